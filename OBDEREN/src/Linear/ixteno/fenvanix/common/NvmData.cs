/*
 * Holds one NVM image for the device behind a layout object chosen by packing code, and exposes it
 * through command-level get and set methods. CreateInstanceBase is the single place a layout is
 * made: the packing-code constructor, both LoadDefault methods and LoadFromDevice all go through
 * it, and an unknown code throws ApplicationException. LoadFromDevice reads a block over SMBus and
 * installs its bytes, while SendToDevice turns the current user words back into load records and
 * sends them. Almost every other member checks that a layout exists and then forwards to it.
 */
using System;
using System.IO;
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.PMBus;
using Linear.ixteno.belvatec.common;
using Linear.ixteno.fenvanix.common.Implementations;
using Linear.ixteno.belvatec.common.PackingCode;

namespace Linear.ixteno.fenvanix.common
{
	public class NvmData : INvmReaderLoader, INVMData, IPMBusDeviceCommandInformation
	{
		/// <summary>
		/// Layout object for the current packing code; null until a constructor with a packing code
		/// or a Load method runs, and replaced whole on each load.
		/// </summary>
		private Ltcg1NvmPackingBase instanceBase;

		ushort packingCode;
		/// <summary>
		/// Throws when no layout exists, even though the field itself is assigned as soon as
		/// CreateInstanceBase starts.
		/// </summary>
		public ushort PackingCode
		{
			get
			{
				if (instanceBase == null)
					throw new ApplicationException("Null globalInstance");
				return packingCode;
			}
		}

		/// <summary>
		/// Only LoadFromDevice reads this flag; SendToDevice takes its own withPEC argument
		/// instead.
		/// </summary>
		bool pecRequired = false;

		bool _justInit;
		/// <summary>
		/// Leaves instanceBase null, so every member that checks it throws ApplicationException
		/// until a Load method picks a packing code.
		/// </summary>
		public NvmData()
		{ }
		byte _privateInit;
		public NvmData(ushort myPackingCode, bool justInit, byte privateInit)
		{
			_justInit = justInit;
			_privateInit = privateInit;
			CreateInstanceBase(myPackingCode);
		}

		public void DumpAlgo()
		{
		}

		public bool PECRequired
		{
			get { return pecRequired; }
			set { pecRequired = value; }
		}

		/// <summary>
		/// Builds a new WordData from the layout's raw user NVM words on each get, so the array
		/// returned reflects the stream at that moment.
		/// </summary>
		public ushort[] WordData
		{
			get
			{
				WordData wd = new WordData(instanceBase.GetUserByteStream().RawNvmWords);
				return wd.Data;
			}
		}

		public void DumpUserNvm(TextWriter dumpStream)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			// Scans all 256 command locations; CommandDefined is checked first so FetchCommand
			// runs only for defined ones, and only entries stored in NVM that are not factory
			// entries are written, one per line.
			for (int i = 0; i < 256; ++i)
			{
				Ltcg1CommandInfo ci = CommandDefined(i) ? instanceBase.FetchCommand(i) : null;
				if (ci != null && ci.Nvm && !ci.Factory)
					dumpStream.WriteLine(ci.ToString());
			}
		}

		/// <summary>
		/// Packing code that LoadDefaultNewestPackingCode passes to CreateInstanceBase.
		/// </summary>
		public ushort NewestPackingCode { get { return PackingCodes.FENVANIX_0x0400; } }

		void CreateInstanceBase(ushort myPackingCode)
		{
			// packingCode is set before the switch, so a rejected code leaves this field holding
			// it while instanceBase keeps the previous layout.
			packingCode = myPackingCode;
			switch (packingCode)
			{
				case PackingCodes.FENVANIX_0x0100:
					instanceBase = new PackingCode_0x0100();
					break;
				case PackingCodes.FENVANIX_0x0400:
					instanceBase = new PackingCode_0x0400();
					break;
				case PackingCodes.FENVANIX_0x0F00:
					instanceBase = new PackingCode_0x0F00();
					break;
				case 0xABCD:
					instanceBase = new PackingCode_0xABCD();
					break;
				default:
					throw new ApplicationException("Illegal packing code");
			}
			// Called on every newly created layout before any other use of it.
			instanceBase.DataLoaded();
		}

		public void LoadDefaultNewestPackingCode()
		{
			CreateInstanceBase(NewestPackingCode);
		}

		public void LoadDefaultFromPackingCode(ushort packingCode)
		{
			CreateInstanceBase(packingCode);
		}

		public void LoadFromDevice(ISMBusMaster2p0 master, int deviceAddress)
		{
			// The block read from the device supplies both the data and its packing code, so the
			// layout chosen below matches what was read.
			NvmBlockProgramming nbp = new NvmBlockProgramming(master, deviceAddress, false, pecRequired);
			NvmByteStream newStream = new NvmByteStream(nbp.Data);
			CreateInstanceBase(nbp.PackingCode);
			// Must follow CreateInstanceBase, which builds a fresh default layout; setting the
			// stream replaces that default with the device's data.
			instanceBase.SetUserByteStream(newStream);
		}

		public void SendToDevice(ISMBusMaster2p0 master, int deviceAddress, bool withPEC)
		{
			Linear.common.mh.LabInterfaces.Records.RecordManager rm = new Linear.common.mh.LabInterfaces.Records.RecordManager();
			// The user words are turned into bytes and queued as load records with the stored
			// packing code; nothing reaches the bus until ProcessRecords runs.
			WordData wd = new WordData(instanceBase.GetUserByteStream().RawNvmWords);
			rm.AddLoadUserRecords(wd.ByteData, deviceAddress, packingCode, 0xffff, withPEC);
			rm.ProcessRecords(master);
		}

		public bool CommandDefined(int commandLocation)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.CommandDefined(commandLocation);
		}

		public bool CommandPaged(int commandLocation)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.CommandPaged(commandLocation);
		}

		public PMBusDataType CommandType(int commandLocation)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.CommandType(commandLocation);
		}

		/// <summary>
		/// MaximumBlockLength and the Get and Set methods below come in two forms, one without a
		/// page and one taking a page byte; both forward unchanged to the layout after the null
		/// check.
		/// </summary>
		public int MaximumBlockLength(int commandLocation)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.MaximumBlockLength(commandLocation);
		}

		public int MaximumBlockLength(int commandLocation, byte page)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.MaximumBlockLength(commandLocation, page);
		}

		public int NPages
		{
			get { if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.NPages; }
		}

		public byte GetCommandByte(int commandLocation)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.GetCommandByte(commandLocation);
		}

		public byte GetCommandByte(int commandLocation, byte page)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.GetCommandByte(commandLocation, page);
		}

		public ushort GetCommandWord(int commandLocation)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.GetCommandWord(commandLocation);
		}

		public ushort GetCommandWord(int commandLocation, byte page)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.GetCommandWord(commandLocation, page);
		}

		public byte[] GetCommandBlock(int commandLocation)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.GetCommandBlock(commandLocation);
		}

		public byte[] GetCommandBlock(int commandLocation, byte page)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			return instanceBase.GetCommandBlock(commandLocation, page);
		}

		public void SetCommandByte(int commandLocation, byte data)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			instanceBase.SetCommandByte(commandLocation, data);
		}

		public void SetCommandByte(int commandLocation, byte page, byte data)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			instanceBase.SetCommandByte(commandLocation, page, data);
		}

		public void SetCommandWord(int commandLocation, ushort data)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			instanceBase.SetCommandWord(commandLocation, data);
		}

		public void SetCommandWord(int commandLocation, byte page, ushort data)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			instanceBase.SetCommandWord(commandLocation, page, data);
		}

		public void SetCommandBlock(int commandLocation, byte[] data)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			instanceBase.SetCommandBlock(commandLocation, data);
		}

		public void SetCommandBlock(int commandLocation, byte page, byte[] data)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			instanceBase.SetCommandBlock(commandLocation, page, data);
		}

		/// <summary>
		/// Writes from the caller's allNvmData array, not from this object's WordData.
		/// </summary>
		public void GenerateLtProdFile(ushort[] allNvmData, string fileName)
		{
			if (instanceBase == null)
				throw new ApplicationException("Null globalInstance");
			instanceBase.GenerateLtProdFile(allNvmData, fileName);
		}
	}
}
