/*
 * Holds the non-volatile memory image for one OBDEREN3882 device and passes most reads and writes
 * to a packing-specific layout object chosen from a packing code. That layout object is created
 * either from a packing code given to the constructor or from the code the device reports in
 * LoadFromDevice. The per-command getters and setters and DumpUserNvm all work on this shared
 * layout object. SendToDevice turns its user words into load records that are then run on an SMBus
 * master.
 */
using System;
using System.IO;
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.PMBus;
using Linear.ixteno.obderen3882.common.Implementations;
using Linear.ixteno.belvatec.common;

namespace Linear.ixteno.obderen3882.common
{
	public class NvmData : INvmReaderLoader, INVMData, IPMBusDeviceCommandInformation
	{
		/// <summary>
		/// Layout object for the current packing code; it stays null until CreateInstanceBase runs,
		/// and most members throw ApplicationException while it is null.
		/// </summary>
		Ltcg1NvmPackingBase instanceBase;
		/// <summary>
		/// Packing code given to the last CreateInstanceBase call, returned by PackingCode and sent
		/// with the load records in SendToDevice.
		/// </summary>
		ushort packingCode;
		/// <summary>
		/// Read only by LoadFromDevice when it reads the device; SendToDevice takes its own withPEC
		/// argument instead.
		/// </summary>
		bool pecRequired;

		#region Constructors
		/// <summary>
		/// Leaves the layout object unset, so LoadFromDevice, which creates it from the device's
		/// packing code, must run before the other members are used.
		/// </summary>
		public NvmData()
		{
		}

		/// <summary>
		/// Builds the layout at once; any packing code other than 0x4201 throws
		/// ApplicationException.
		/// </summary>
		public NvmData(ushort myPackingCode)
		{
			CreateInstanceBase(myPackingCode);
		}
		#endregion

		#region Public functions

		/// <summary>
		/// Walks all 256 command locations and writes one line per command that is defined, stored
		/// in NVM and not marked factory. CommandDefined is tested first so FetchCommand is called
		/// only for defined locations; it also makes the method throw when no layout exists.
		/// </summary>
		public void DumpUserNvm(TextWriter dumpStream)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			for (int i = 0; i < 256; i++)
			{
				Ltcg1CommandInfo ci = CommandDefined(i) ? instanceBase.FetchCommand(i) : null;
				if ((ci != null) && ci.Nvm && !ci.Factory)
				{
					dumpStream.WriteLine(ci.ToString());
				}
			} // next command
		}
		#endregion

		#region Protected functions

		/// <summary>
		/// Replaces any existing layout object, so data set before this call is not carried over.
		/// After the layout is built, the fixed product model and user strings are set and then
		/// DataLoaded is called.
		/// </summary>
		protected void CreateInstanceBase(ushort myPackingCode)
		{
			packingCode = myPackingCode;

			switch (packingCode)
			{
				case 0x4201: instanceBase = new PackingCode_0x4201(); break;
				default: throw new System.ApplicationException("Invalid packing code - ");
			}
			instanceBase.LtProdDataModelNumber = "OBDEREN3882";
			instanceBase.LtProdDataUser = "LorveRia";
			instanceBase.DataLoaded();
		}
		#endregion

		#region INvmReaderLoader Members
		public NvmByteStream GetUserByteStream()
		{
			return (instanceBase.GetUserByteStream());
		}
		public void SetUserByteStream(NvmByteStream userNvmByteData)
		{
			instanceBase.SetUserByteStream(userNvmByteData);
		}
		public void SetAllByteStream(NvmByteStream allNvmByteData)
		{
			instanceBase.SetAllByteStream(allNvmByteData);
		}
		/// <summary>
		/// Reads the device's NVM block, using PECRequired, and takes the layout from the packing
		/// code the device reports. The byte stream is applied only after CreateInstanceBase,
		/// because that call replaces the layout object that receives the stream.
		/// </summary>
		public void LoadFromDevice(ISMBusMaster2p0 master, int deviceAddress)
		{
			NvmBlockProgramming nbp = new NvmBlockProgramming(
				master,
				deviceAddress,
				false,
				PECRequired
				);
			NvmByteStream t = new NvmByteStream(nbp.Data);
			CreateInstanceBase(nbp.PackingCode);
			this.instanceBase.SetUserByteStream(t);
		}
		/// <summary>
		/// Repacks the current user words as bytes and queues user-load records with the stored
		/// packing code and the constant 0xfff0. ProcessRecords then runs all queued records on the
		/// given master.
		/// </summary>
		public void SendToDevice(ISMBusMaster2p0 master, int deviceAddress, bool withPEC)
		{
			Linear.common.mh.LabInterfaces.Records.RecordManager rec = new Linear.common.mh.LabInterfaces.Records.RecordManager();

			WordData pd = new WordData(
				instanceBase.GetUserByteStream().RawNvmWords
				);
			rec.AddLoadUserRecords(
				pd.ByteData,
				deviceAddress,
				packingCode,
				0xfff0,
				withPEC
				);

			rec.ProcessRecords(master);
		}
		#endregion

		#region INvmData Members
		/// <summary>
		/// Each INVMData member below checks for a layout object and then passes its arguments
		/// through unchanged.
		/// </summary>
		public bool CommandDefined(int commandLocation)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			return (instanceBase.CommandDefined(commandLocation));
		}
		public bool CommandPaged(int commandLocation)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			return (instanceBase.CommandPaged(commandLocation));
		}
		public PMBusDataType CommandType(int commandLocation)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			return (instanceBase.CommandType(commandLocation));
		}
		public int MaximumBlockLength(int commandLocation)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			return (instanceBase.MaximumBlockLength(commandLocation));
		}
		/// <summary>
		/// Overloads with a page argument reach the copy of a paged command for that page.
		/// </summary>
		public int MaximumBlockLength(int commandLocation, byte page)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			return (instanceBase.MaximumBlockLength(commandLocation, page));
		}
		public int NPages
		{
			get
			{
				if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
				return (instanceBase.NPages);
			}
		}
		public Byte GetCommandByte(int commandLocation)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			return (instanceBase.GetCommandByte(commandLocation));
		}
		public Byte GetCommandByte(int commandLocation, byte page)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			return (instanceBase.GetCommandByte(commandLocation, page));
		}
		public UInt16 GetCommandWord(int commandLocation)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			return (instanceBase.GetCommandWord(commandLocation));
		}
		public UInt16 GetCommandWord(int commandLocation, byte page)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			return (instanceBase.GetCommandWord(commandLocation, page));
		}
		public Byte[] GetCommandBlock(int commandLocation)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			return (instanceBase.GetCommandBlock(commandLocation));
		}
		public Byte[] GetCommandBlock(int commandLocation, byte page)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			return (instanceBase.GetCommandBlock(commandLocation, page));
		}
		public void SetCommandByte(int commandLocation, Byte data)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			instanceBase.SetCommandByte(commandLocation, data);
		}
		public void SetCommandByte(int commandLocation, byte page, Byte data)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			instanceBase.SetCommandByte(commandLocation, page, data);
		}
		public void SetCommandWord(int commandLocation, UInt16 data)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			instanceBase.SetCommandWord(commandLocation, data);
		}
		public void SetCommandWord(int commandLocation, byte page, UInt16 data)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			instanceBase.SetCommandWord(commandLocation, page, data);
		}
		public void SetCommandBlock(int commandLocation, Byte[] data)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			instanceBase.SetCommandBlock(commandLocation, data);
		}
		public void SetCommandBlock(int commandLocation, byte page, Byte[] data)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			instanceBase.SetCommandBlock(commandLocation, page, data);
		}

		/// <summary>
		/// Uses the full NVM word array the caller supplies, not the user stream held here.
		/// </summary>
		public void GenerateLtProdFile(UInt16[] allNvmData, string fileName)
		{
			if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
			instanceBase.GenerateLtProdFile(allNvmData, fileName);
		}

		/// <summary>
		/// Returns the current user stream's raw words after they pass through the LabInterfaces
		/// WordData wrapper.
		/// </summary>
		public ushort[] WordData
		{
			get
			{
				Linear.common.mh.LabInterfaces.WordData wd = new Linear.common.mh.LabInterfaces.WordData(instanceBase.GetUserByteStream().RawNvmWords);
				return (wd.Data);
			}
		}

		/// <summary>
		/// The null check makes this throw until a layout exists, even though the stored code
		/// itself is set earlier.
		/// </summary>
		public ushort PackingCode
		{
			get
			{
				if (instanceBase == null) throw new System.ApplicationException("No instance base defined.");
				return (packingCode);
			}
		}
		public void DumpAlgo()
		{

		}
		#endregion

		/// <summary>
		/// Set this before LoadFromDevice for it to affect how the device is read.
		/// </summary>
		public bool PECRequired
		{
			get { return pecRequired; }
			set { pecRequired = value; }
		}
	}
}
