using static lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM;

using Linear.common.mh.LabInterfaces;
using Linear.common.mh.LabInterfaces.Records;
using Linear.common.mh.PMBus;
using Linear.ixteno.belvatec.common;
using System;
using System.IO;

namespace Linear.ixteno.ltm4676.common
{
    /// <summary>
    /// Wraps a packing-specific layout object that holds one module's configuration memory image,
    /// and forwards the command-information and get/set calls to it. Every operation needs that
    /// object to exist first.
    /// </summary>
    public class NvmData : INVMData, IPMBusDeviceCommandInformation, Linear.common.mh.LabInterfaces.INvmReaderLoader
    {
        Ltcg1NvmPackingBase instanceBase;
        ushort packingCode;
        bool pecRequired;
        bool _justInit;
        byte _privateInit;
        /// <summary>
        /// This constructor creates no layout object. Most members then throw until LoadFromDevice
        /// or the packing-code constructor has run.
        /// </summary>
        public NvmData()
        {
            zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.lQVmSXbzOS2Yf();
        }

        /// <summary>
        /// The packing code picks the layout class, and CreateInstanceBase throws for any code it
        /// does not list.
        /// </summary>
        public NvmData(ushort myPackingCode, bool justInit, byte privateInit)
        {
            zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.lQVmSXbzOS2Yf(); _justInit = justInit; _privateInit = privateInit; CreateInstanceBase(myPackingCode);
        }

        /// <summary>
        /// Writes one line per stored user setting, in ascending command order. Commands not kept
        /// in memory, and factory settings, are left out.
        /// </summary>
        public void DumpUserNvm(TextWriter dumpStream)
        {
            if (instanceBase == null)
            {
                throw new ApplicationException(eHKWi70hB(663164));
            }


            // Tries every possible one-byte command code, 0x00 through 0xFF.
            for (int x = 0; x < 0x100; x++)
            {
                // FetchCommand is called only for defined codes. Undefined ones become null and
                // are skipped.
                Ltcg1CommandInfo info = (CommandDefined(x)) ? instanceBase.FetchCommand(x) : null;
                if ((info != null) && (info.Nvm) && (!info.Factory))
                {
                    dumpStream.WriteLine(info.ToString());
                }
            }
        }

        protected void CreateInstanceBase(ushort myPackingCode)
        {
            this.packingCode = myPackingCode;
            // 0x400 is the only packing code handled here. Any other code throws before a new
            // layout object is built.
            switch (packingCode)
            {
                case 0x400:
                    instanceBase=
        new Linear.ixteno.ltm4676.common.Implementations.PackingCode_0x0400();
                    break;
                default:
                    throw new ApplicationException(eHKWi70hB(714198));
            }
            // Runs on every newly built layout object, before any stream is set or read.
            instanceBase.DataLoaded();
        }

        public NvmByteStream GetUserByteStream()
        {
            return instanceBase.GetUserByteStream();
        }

        public void LoadFromDevice(ISMBusMaster2p0 master, int deviceAddress)
        {
            // Reads with the current PECRequired value, so set that property before calling.
            NvmBlockProgramming ProgrammingDataObject = new NvmBlockProgramming(master, deviceAddress, false, pecRequired);

            NvmByteStream stream = new NvmByteStream(ProgrammingDataObject.Data);

            // The layout is chosen from the packing code read back from the device, not the one
            // given at construction. This replaces any image held before.
            CreateInstanceBase(ProgrammingDataObject.PackingCode);

            // Must follow CreateInstanceBase. The new layout object would otherwise not hold the
            // data just read.
            instanceBase.SetUserByteStream(stream);

        }

        /// <summary>
        /// Precondition: an image must already be held. Unlike the accessors, this method has no
        /// check of its own.
        /// </summary>
        public void SendToDevice(ISMBusMaster2p0 master, int deviceAddress, bool withPEC)
        {
            // The PEC choice comes from withPEC, not from PECRequired.
            RecordManager recordManager = new RecordManager();
            WordData wordData = new WordData(instanceBase.GetUserByteStream().RawNvmWords);
            // The records carry the packing code held by this object, so the device gets the same
            // layout the data was read or created with.
            recordManager.AddLoadUserRecords(wordData.ByteData,deviceAddress, packingCode, 0xFFFF, withPEC);
            recordManager.ProcessRecords(master);
        }

        //=====================================
        // IPMBusDeviceCommandInformation
        //====================================

        /// <summary>
        /// Determine if a command is defined
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <returns>true if command defined</returns>
        public bool CommandDefined(int commandLocation)
        {
            // The getters and setters below all guard this way, then pass the command code and,
            // where given, the page straight to the layout object.
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            return instanceBase.CommandDefined(commandLocation);
        }

        /// <summary>
        /// Determine if a command is paged
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <returns>true if command is paged</returns>
        public bool CommandPaged(int commandLocation)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            return instanceBase.CommandPaged(commandLocation);
        }
        /// <summary>
        /// Determine the data type of a command
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <returns>data type class for the command</returns>
        public PMBusDataType CommandType(int commandLocation)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            return instanceBase.CommandType(commandLocation);
        }
        /// <summary>
        /// Return the maximum block length for the device.
        /// Only valid for command of block type. 
        /// If the length is not fixed it will return the maximum device length.
        /// </summary>
        /// <param name="commandLocation"></param>
        /// <returns>maximum block length in bytes</returns>
        public int MaximumBlockLength(int commandLocation)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            return instanceBase.MaximumBlockLength(commandLocation);
        }
        /// <summary>
        /// Return the maximum block length for a paged device.
        /// Only valid for command of block type. 
        /// If the length is not fixed it will return the maximum device length.
        /// </summary>
        /// <param name="commandLocation"></param>
        /// <param name="page">the paged device page </param>
        /// <returns>maximum block length in bytes</returns>
        public int MaximumBlockLength(int commandLocation, byte page)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            return instanceBase.MaximumBlockLength(commandLocation, page);
        }

        public int NPages
        {
            get
            {
                if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
                return instanceBase.NPages;
            }
        }

        /// <summary>
        /// Get a simple 1-byte command's value. 
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <returns>1-byte command value</returns>
        public byte GetCommandByte(int commandLocation)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            return instanceBase.GetCommandByte(commandLocation);
        }
        /// <summary>
        /// Get a simple 1-byte command's value. 
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <param name="page">the device page; ignorable for unpaged device </param>
        /// <returns>1-byte command value</returns>
        public byte GetCommandByte(int commandLocation, byte page)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            return instanceBase.GetCommandByte(commandLocation, page);
        }
        /// <summary>
        /// Get a simple 2-byte command's value.
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <returns>2-byte command value</returns>
        public ushort GetCommandWord(int commandLocation)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            return instanceBase.GetCommandWord(commandLocation);
        }
        /// <summary>
        /// Get a simple 2-byte command's value. 
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <param name="page">the device page; ignorable for unpaged device </param>
        /// <returns>2-byte command value</returns>
        public ushort GetCommandWord(int commandLocation, byte page)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            return instanceBase.GetCommandWord(commandLocation, page);
        }
        /// <summary>
        /// Get the data block of the specified command
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <returns>the command block</returns>
        public byte[] GetCommandBlock(int commandLocation)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            return instanceBase.GetCommandBlock(commandLocation);
        }
        /// <summary>
        /// Get the data block of the specified command
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <param name="page">the device page; ignorable for unpaged device </param>
        /// <returns>the command block</returns>
        public byte[] GetCommandBlock(int commandLocation, byte page)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            return instanceBase.GetCommandBlock(commandLocation, page);
        }
        /// <summary>
        /// Set the value of a simple 1 byte command
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <param name="data">command byte</param>
        public void SetCommandByte(int commandLocation, byte data)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            instanceBase.SetCommandByte(commandLocation, data);
        }
        /// <summary>
        /// Set the value of a simple 1 byte command
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <param name="page">the device page; ignorable for unpaged device </param>
        /// <param name="data">command byte</param>
        public void SetCommandByte(int commandLocation, byte page, byte data)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            instanceBase.SetCommandByte(commandLocation, page, data);
        }
        /// <summary>
        /// Set the value of a simple 2 byte command
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <param name="data">command word</param>
        public void SetCommandWord(int commandLocation, ushort data)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            instanceBase.SetCommandWord(commandLocation, data);
        }
        /// <summary>
        /// Set the value of a simple 2 byte command
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <param name="page">the device page; ignorable for unpaged device </param>
        /// <param name="data">command word</param>
        public void SetCommandWord(int commandLocation, byte page, ushort data)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            instanceBase.SetCommandWord(commandLocation, page, data);
        }
        /// <summary>
        /// Set the data area of the specified command
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <param name="data">the data to be assigned to the command</param>
        public void SetCommandBlock(int commandLocation, byte[] data)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            instanceBase.SetCommandBlock(commandLocation, data);
        }
        /// <summary>
        /// Set the data area of the specified command
        /// </summary>
        /// <param name="commandLocation"> the device command </param>
        /// <param name="page">the device page; ignorable for unpaged device </param>
        /// <param name="data">the data to be assigned to the command</param>
        public void SetCommandBlock(int commandLocation, byte page, byte[] data)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            instanceBase.SetCommandBlock(commandLocation, page, data);
        }

        /// <summary>
        /// allNvmData and the output path go straight to the layout object; this wrapper adds no
        /// checks of its own.
        /// </summary>
        public void GenerateLtProdFile(ushort[] allNvmData, string fileName)
        {
            if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
            instanceBase.GenerateLtProdFile(allNvmData, fileName);
        }

        // the WordData is the "NVM image" of the user data held by this object.
        public ushort [] WordData
        {
            get {
                WordData words = new WordData(instanceBase.GetUserByteStream().RawNvmWords);
                return words.Data;
            }
        }

        public ushort PackingCode
        {
            get
            {
                if (instanceBase == null) throw new ApplicationException(eHKWi70hB(663164));
                return packingCode;
            }
        }

        public void DumpAlgo()
        {
        }

        /// <summary>
        /// Only LoadFromDevice reads this value.
        /// </summary>
        public bool PECRequired { get => pecRequired; set => pecRequired = value; }
    }
}
