//
// TITLE:   ixteno.obderen3883/common/NVMData.cs
// VERSION: 15-08-03
//
// PURPOSE: Class NvmData.
//

using System;
using System.IO;

using Linear.ixteno.obderen3883.common.Implementations;
using Linear.ixteno.belvatec.common;
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.PMBus;
using Linear.common.mh.LabInterfaces.Records;

namespace Linear.ixteno.obderen3883.common
   {
   /// <summary>
   /// Implements INvmReaderLoader, INVMData and IPMBusDeviceCommandInformation
   /// for the OBDEREN3883.
   /// The device-and-firmware specific pieces for NVM processing are delegated
   /// to the packing base, referencing a PackingCode_0x0400.
   /// </summary>
   public class NvmData : INvmReaderLoader, INVMData, IPMBusDeviceCommandInformation
      {
      /// <summary>
      /// Packing-specific implementation that the command accessors delegate to. It stays null
      /// after the parameterless constructor until LoadFromDevice or the three-argument constructor
      /// creates it, and the guarded members throw ApplicationException while it is null.
      /// </summary>
      Ltcg1NvmPackingBase instanceBase;
      /// <summary>
      /// Packing code last handed to CreateInstanceBase; PackingCode returns it, and SendToDevice
      /// passes it to the record manager with the user records.
      /// </summary>
      ushort packingCode;
      /// <summary>
      /// Read by LoadFromDevice when it builds the block reader, so set PECRequired before loading
      /// for it to affect the read; SendToDevice uses its own withPEC argument instead.
      /// </summary>
      bool pecRequired;
      bool _justInit;
      byte _privateInit;

      public NvmData()
         {
         }

      /// <summary>
      /// Builds the packing base at once from the given code, so the instance can be queried and
      /// edited without reading a device first; an unsupported code throws from CreateInstanceBase.
      /// </summary>
      public NvmData(ushort myPackingCode, bool justInit, byte privateInit)
         {
         _justInit = justInit;
         _privateInit = 0;
         CreateInstanceBase(myPackingCode);
         }

      /// <summary>
      /// Visits every command location 0 to 255 and writes one line, the command info's ToString,
      /// for each one that is defined, stored in NVM and not marked Factory.
      /// </summary>
      public void DumpUserNvm(TextWriter dumpStream)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }

         for (int counter = 0; counter < 256; counter++)
            {
            // CommandDefined is tested first so FetchCommand is only asked for defined locations;
            // undefined ones give null and are skipped by the next test.
            Ltcg1CommandInfo info = CommandDefined(counter) ? instanceBase.FetchCommand(counter) : null;
            if (info != null && info.Nvm && !info.Factory)
               {
               dumpStream.WriteLine(info.ToString());
               }
            }
         }

      /// <summary>
      /// Every load path goes through here: it records the code, picks the implementation, stamps
      /// the model and user names and then calls DataLoaded. Only 0x0400 is accepted; any other
      /// code throws ApplicationException.
      /// </summary>
      private void CreateInstanceBase(ushort myPackingCode)
         {
         packingCode = myPackingCode;
         switch (packingCode)
            {
            case 0x0400:
               instanceBase = new PackingCode_0x0400();
               break;
            default:
               throw new ApplicationException("The packing code is not supported by the OBDEREN3883.");
            }
         // Set on each newly created base, so a base replaced by a later load also gets these
         // names.
         instanceBase.LtProdDataModelNumber = "OBDEREN3883";
         instanceBase.LtProdDataUser = "User";
         instanceBase.DataLoaded();
         }

      #region Implementing INvmReaderLoader

      /// <summary>
      /// Reads the raw NVM block from the device, then replaces instanceBase with a fresh base
      /// chosen by the packing code the read reports, and fills it with the user byte stream. Edits
      /// made through an earlier base are discarded by this call.
      /// </summary>
      public void LoadFromDevice(ISMBusMaster2p0 master, int deviceAddress)
         {
         // Pass "false" to NvmBlockProgramming because we do not want it to Unlock the
         // device before reading the NVM.
         NvmBlockProgramming blockReader = new NvmBlockProgramming(
               master, deviceAddress, false, pecRequired);

         // The stream is built from the block data before the base exists; it is handed over only
         // after CreateInstanceBase has chosen the implementation matching the reported packing
         // code.
         NvmByteStream nvmByteStream = new NvmByteStream(blockReader.Data);
         CreateInstanceBase(blockReader.PackingCode);
         instanceBase.SetUserByteStream(nvmByteStream);
         }

      /// <summary>
      /// Takes the base's current user NVM words, converts them to bytes, queues load-user records
      /// for the device address with the stored packing code and the caller's PEC choice, and runs
      /// them on the master in one step.
      /// </summary>
      public void SendToDevice(
            ISMBusMaster2p0 master,
            int deviceAddress,
            bool withPEC)
         {
         RecordManager records = new RecordManager();

         // WordData bridges word and byte form: built from RawNvmWords here, its ByteData gives
         // the bytes the record manager expects.
         WordData wordData = new WordData(
               instanceBase.GetUserByteStream().RawNvmWords);

         records.AddLoadUserRecords(
               wordData.ByteData,
               deviceAddress,
               65535,
               packingCode,
               withPEC);

         records.ProcessRecords(master);
         }

      #endregion

      #region Implementing IPMBusDeviceCommandInformation

      /// <summary>
      /// The IPMBusDeviceCommandInformation members all follow the same pattern: guard against an
      /// unloaded base, then pass the location straight to the packing base, which holds the
      /// device's command table.
      /// </summary>
      public bool CommandDefined(int commandLocation)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         return instanceBase.CommandDefined(commandLocation);
         }

      public bool CommandPaged(int commandLocation)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         return instanceBase.CommandPaged(commandLocation);
         }

      public PMBusDataType CommandType(int commandLocation)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         return instanceBase.CommandType(commandLocation);
         }

      public int MaximumBlockLength(int commandLocation)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         return instanceBase.MaximumBlockLength(commandLocation);
         }

      /// <summary>
      /// Paged overload: the page selects which page's copy of a paged command is asked about;
      /// NPages gives the number of pages the base reports.
      /// </summary>
      public int MaximumBlockLength(int commandLocation, byte page)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         return instanceBase.MaximumBlockLength(commandLocation, page);
         }

      #endregion

      #region Basic Commands

      public int NPages
         {
         get
            {
            if (instanceBase == null)
               {
               throw new ApplicationException("NVMData has not been loaded with a device.");
               }
            return instanceBase.NPages;
            }
         }

      /// <summary>
      /// Getters without a page argument forward to the base's unpaged overloads; which page, if
      /// any, those use is decided by the base.
      /// </summary>
      public byte GetCommandByte(int commandLocation)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         return instanceBase.GetCommandByte(commandLocation);
         }

      public byte GetCommandByte(int commandLocation, byte page)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         return instanceBase.GetCommandByte(commandLocation, page);
         }

      public ushort GetCommandWord(int commandLocation)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         return instanceBase.GetCommandWord(commandLocation);
         }

      public ushort GetCommandWord(int commandLocation, byte page)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         return instanceBase.GetCommandWord(commandLocation, page);
         }

      /// <summary>
      /// Block getters return whatever array the base gives; a caller that needs the size
      /// beforehand can ask MaximumBlockLength for the same location.
      /// </summary>
      public byte[] GetCommandBlock(int commandLocation)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         return instanceBase.GetCommandBlock(commandLocation);
         }

      public byte[] GetCommandBlock(int commandLocation, byte page)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         return instanceBase.GetCommandBlock(commandLocation, page);
         }

      //----------------------------------------------------------------------
      // SetCommandByte

      public void SetCommandByte(int commandLocation, byte data)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         instanceBase.SetCommandByte(commandLocation, data);
         }

      public void SetCommandByte(int commandLocation, byte page, byte data)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         instanceBase.SetCommandByte(commandLocation, page, data);
         }

      public void SetCommandWord(int commandLocation, ushort data)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         instanceBase.SetCommandWord(commandLocation, data);
         }

      public void SetCommandWord(int commandLocation, byte page, ushort data)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         instanceBase.SetCommandWord(commandLocation, page, data);
         }

      public void SetCommandBlock(int commandLocation, byte[] data)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         instanceBase.SetCommandBlock(commandLocation, data);
         }

      public void SetCommandBlock(int commandLocation, byte page, byte[] data)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         instanceBase.SetCommandBlock(commandLocation, page, data);
         }

      #endregion

      /// <summary>
      /// Forwards the caller's full word array and file name to the base, which writes the file
      /// using the model and user names set in CreateInstanceBase.
      /// </summary>
      public void GenerateLtProdFile(ushort[] allNvmData, string fileName)
         {
         if (instanceBase == null)
            {
            throw new ApplicationException("NVMData has not been loaded with a device.");
            }
         instanceBase.GenerateLtProdFile(allNvmData, fileName);
         }

      /// <summary>
      /// Throws while nothing is loaded, even though the field itself is assigned, so a code is
      /// only reported once a base exists.
      /// </summary>
      public ushort PackingCode
         {
         get
            {
            if (instanceBase == null)
               {
               throw new ApplicationException("NVMData has not been loaded with a device.");
               }
            return packingCode;
            }
         }

      public void DumpAlgo()
         {
         }

      /// <summary>
      /// Plain storage with no range or load check; it affects only reads made by later
      /// LoadFromDevice calls.
      /// </summary>
      public bool PECRequired
         {
         get { return pecRequired; }
         set { pecRequired = value; }
         }

      /// <summary>
      /// Each get builds a new WordData from the base's current user byte stream, so the array
      /// returned reflects edits made up to that call.
      /// </summary>
      public ushort[] WordData
         {
         get
            {
            WordData wordData = new WordData(
                  instanceBase.GetUserByteStream().RawNvmWords);
            return wordData.Data;
            }
         }
      }
   }
