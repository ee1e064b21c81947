/*
 * Describes a set of PMBus phases, each addressed by a device address and page, and reads and
 * checks their status for a test. A SystemDescriptor keeps the PhaseDescriptor entries in order
 * under a mutex. SystemStatus builds one PhaseStatus per entry, in index order, over a shared
 * master. Each PhaseStatus selects its page and reads a vout_mode byte when it is constructed.
 * FetchStatus must run first: it refreshes every cached reading, while CheckStatus,
 * CheckReadVoutLimits, BusyFaultCount and the report properties only look at those cached values.
 * Failures are rethrown as ApplicationException with the original as inner exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Linear.common.mh.LabInterfaces;

namespace Linear.ixteno.belvatec.common.CommonTestStructures
{
	/// <summary>
	/// Address and page are fixed at construction; only Obderen2978 can change later. PhaseStatus
	/// reads that flag on every fetch and getter, so setting it later changes what is read and
	/// reported.
	/// </summary>
	public class PhaseDescriptor
	{
		private readonly int deviceAddress;
		private readonly byte page;
		private bool obderen2978;

		/// <summary>
		/// This constructor leaves Obderen2978 false, so the phase's current and current status are
		/// read.
		/// </summary>
		public PhaseDescriptor(int deviceAddress, byte page)
		{
			this.deviceAddress = deviceAddress;
			this.page = page;
		}

		public PhaseDescriptor(int deviceAddress, byte page, bool obderen2978)
		{
			this.deviceAddress = deviceAddress;
			this.page = page;
			this.Obderen2978 = obderen2978;
		}

		/// <summary>
		/// For example, address 0x40 and page 1 give "Device: 0x40, page: 0x01"; addresses above
		/// 0xFF print more than two hex digits.
		/// </summary>
		public override string ToString()
		{
			return String.Format("Device: 0x{0:x2}, page: 0x{1:x2}", deviceAddress, page);
		}

		public int DeviceAddress
		{
			get
			{
				return deviceAddress;
			}
		}

		public byte Page
		{
			get
			{
				return page;
			}
		}

		public bool Obderen2978
		{
			get
			{
				return this.obderen2978;
			}

			set
			{
				this.obderen2978 = value;
			}
		}
	}

	/// <summary>
	/// Caches one phase's readings. All values stay zero until FetchStatus runs, and a fetch that
	/// fails partway leaves the earlier fields updated and the later ones unchanged.
	/// </summary>
	public class PhaseStatus : PMBusBase
	{
		private readonly PhaseDescriptor phaseDescriptor;
		private readonly Linear16Unsigned readVout;
		private readonly Linear11Signed readIout;
		private UInt16 statusWord;
		private byte statusInput;
		private byte statusVout;
		private byte statusIout;
		private byte statusTemperature;
		private byte statusCML;
		private byte statusMfrSpecific;

		public PhaseStatus(IPMBusMaster1p2 master, PhaseDescriptor phaseDescriptor)
			: base(master)
		{
			try
			{
				this.phaseDescriptor = phaseDescriptor;
				// Selects the phase's page before reading vout_mode. That byte is read only here
				// and fixed into readVout, which FetchStatus reuses on every later reading.
				this.Master.WriteByte(phaseDescriptor.DeviceAddress, 0x00, phaseDescriptor.Page);
				byte vout_mode = this.Master.ReadByte(phaseDescriptor.DeviceAddress, 0x20);
				readVout = new Linear16Unsigned(0.0, vout_mode);
				readIout = new Linear11Signed(0.0);
			}
			catch (Exception e)
			{
				throw new ApplicationException(String.Format("Initialization of Phase with {0}:", phaseDescriptor), e);
			}
		}

		public void FetchStatus()
		{
			try
			{
				// Writes the page again on every fetch because the master is shared with other
				// phases, which may have selected a different page since the last call.
				this.Master.WriteByte(phaseDescriptor.DeviceAddress, 0x00, phaseDescriptor.Page);
				readVout.Y = this.Master.ReadWord(phaseDescriptor.DeviceAddress, 0x8B);
				// Channels flagged Obderen2978 skip the current reading and the current status byte;
				// their getters return fixed placeholders instead.
				if (this.phaseDescriptor.Obderen2978 == false)
				{
					readIout.RAW = this.Master.ReadWord(phaseDescriptor.DeviceAddress, 0x8C);
				}
				statusWord = this.Master.ReadWord(phaseDescriptor.DeviceAddress, 0x79);
				statusInput = this.Master.ReadByte(phaseDescriptor.DeviceAddress, 0x7C);
				statusVout = this.Master.ReadByte(phaseDescriptor.DeviceAddress, 0x7A);
				if (this.phaseDescriptor.Obderen2978 == false)
				{
					statusIout = this.Master.ReadByte(phaseDescriptor.DeviceAddress, 0x7B);
				}
				statusTemperature = this.Master.ReadByte(phaseDescriptor.DeviceAddress, 0x7D);
				statusCML = this.Master.ReadByte(phaseDescriptor.DeviceAddress, 0x7E);
				statusMfrSpecific = this.Master.ReadByte(phaseDescriptor.DeviceAddress, 0x80);
			}
			catch (Exception e)
			{
				throw new ApplicationException(String.Format("Fetching Status of Phase with {0}:", phaseDescriptor), e);
			}
		}

		/// <summary>
		/// Bit 0 must be set exactly when some bit of the high byte is set. For example, 0x0801
		/// passes, 0x0001 fails the first test and 0x0800 fails the second.
		/// </summary>
		public void CheckStatus()
		{
			if ((0x0001 & statusWord) != 0x0000 && (0xFF00 & statusWord) == 0x0000)
			{
				throw new ApplicationException(String.Format("Phase with {0} has invalid StatusWord", phaseDescriptor));
			}
			if ((0x0001 & statusWord) == 0x0000 && (0xFF00 & statusWord) != 0x0000)
			{
				throw new ApplicationException(String.Format("Phase with {0} has invalid StatusWord", phaseDescriptor));
			}
			// The busy bit 0x0080 is an error only while the master reports no active SMBAlert.
			// With SMBAlert active the check passes here, but BusyFault still reports the bit.
			if ((0x0080 & statusWord) != 0x0000 && !Master.SMBAlertActive)
			{
				// A phase should never be stopped in PMBus busy state because PMBus needs to be available
				throw new ApplicationException(String.Format("One or more phases are busy from previous SaveConfig or RestoreConfig or RestoreFac command. Please wait until busy bit in status word has cleared."));
			}
		}

		public PhaseDescriptor PhaseDescriptor
		{
			get
			{
				return phaseDescriptor;
			}
		}

		public double ReadVout
		{
			get
			{
				return readVout.DoubleValue;
			}
		}

		public double ReadIout
		{
			get
			{
				if (phaseDescriptor.Obderen2978)
				{
					// Returns 0.0 for Obderen2978 channels because their current is never read.
					return 0.0;
				}
				else
				{
					return readIout.DoubleValue;
				}
			}
		}

		public UInt16 StatusWord
		{
			get
			{
				return statusWord;
			}
		}

		public byte StatusInput
		{
			get
			{
				return statusInput;
			}
		}

		public byte StatusVout
		{
			get
			{
				return statusVout;
			}
		}

		public byte StatusIout
		{
			get
			{
				if (phaseDescriptor.Obderen2978)
				{
					// Returns 0xFF for Obderen2978 channels because this byte is never read for them.
					return 0xFF;
				}
				else
				{
					return statusIout;
				}
			}
		}

		public byte StatusTemperature
		{
			get
			{
				return statusTemperature;
			}
		}

		public byte StatusCML
		{
			get
			{
				return statusCML;
			}
		}

		public byte StatusMfrSpecific
		{
			get
			{
				return statusMfrSpecific;
			}
		}

		/// <summary>
		/// Reads only the cached status word from the last FetchStatus and does not touch the bus.
		/// </summary>
		public bool BusyFault
		{
			get
			{
				return (statusWord & 0x0080) != 0;
			}
		}
	}

	/// <summary>
	/// Holds the master shared by the derived status classes; the reference is stored without a
	/// null check.
	/// </summary>
	public class PMBusBase
	{
		private readonly IPMBusMaster1p2 master;

		public PMBusBase(IPMBusMaster1p2 master)
		{
			this.master = master;
		}

		public IPMBusMaster1p2 Master
		{
			get
			{
				return master;
			}
		}
	}

	/// <summary>
	/// Phases are kept in the order they were added, and that order is the index order SystemStatus
	/// uses. Duplicates and null entries are not rejected.
	/// </summary>
	public class SystemDescriptor : ICollection
	{
		private readonly ArrayList phases;
		/// <summary>
		/// A System.Threading.Mutex is owned by the thread that waited on it and can be reacquired
		/// by that thread. CopyTo relies on this when it reads Count while already holding the
		/// mutex.
		/// </summary>
		private readonly Mutex synchronization;

		public void Add(PhaseDescriptor phaseDescriptor)
		{
			synchronization.WaitOne();
			phases.Add(phaseDescriptor);
			synchronization.ReleaseMutex();
		}

		public int Count
		{
			get
			{
				synchronization.WaitOne();
				int count = phases.Count;
				synchronization.ReleaseMutex();
				return count;
			}
		}

		public PhaseDescriptor this[int index]
		{
			get
			{
				synchronization.WaitOne();
				// Range checks run inside try so that finally releases the mutex even when one of
				// them throws.
				try
				{
					if (index < 0)
					{
						throw new ArgumentOutOfRangeException("index", "index must be non-negative");
					}
					if (index >= phases.Count)
					{
						throw new ArgumentOutOfRangeException("index", "index must be less than Count");
					}
					PhaseDescriptor phaseDescriptor = (PhaseDescriptor)phases[index];
					return phaseDescriptor;
				}
				finally
				{
					synchronization.ReleaseMutex();
				}
			}
		}

		public void CopyTo(System.Array array, int index)
		{
			try
			{
				synchronization.WaitOne();
				if (array == null)
				{
					throw new ArgumentNullException("array", "Array must be non-null");
				}
				if (index < 0)
				{
					throw new ArgumentOutOfRangeException("index", "Index must be non-negative");
				}
				if (array.Rank != 1)
				{
					throw new ArgumentException("Multidimensional arrays not supported", "array");
				}
				// index equal to array.Length is allowed, which only succeeds when the list is
				// empty: with Count 0 the room check passes and nothing is copied.
				if (index > array.Length)
				{
					throw new ArgumentException("index must not be greater than array.Length", "index");
				}
				// Copies the whole list into the array starting at index. For example, with Count 5
				// and index 2, the five items go to array[2..6].
				int length = Count;
				if (array.Length - index < length)
				{
					throw new ArgumentException("Insufficient room in target array", "array");
				}
				for (int i = 0; i < length; i++)
				{
					array.SetValue(phases[i], i + index);
				}
			}
			finally
			{
				synchronization.ReleaseMutex();
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return true;
			}
		}

		public object SyncRoot
		{
			get
			{
				return phases;
			}
		}

		/// <summary>
		/// The enumerator takes its copy under the lock, so enumeration itself holds no lock and
		/// does not see later Adds.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			synchronization.WaitOne();
			SystemDescriptorEnumerator newEnumerator = new SystemDescriptorEnumerator(phases);
			synchronization.ReleaseMutex();
			return newEnumerator;
		}

		public SystemDescriptor()
		{
			phases = new ArrayList();
			synchronization = new Mutex();
		}
	}
	/// <summary>
	/// Iterates over an array copied at construction, with current starting at -1, so MoveNext must
	/// be called before Current.
	/// </summary>
	public class SystemDescriptorEnumerator : IEnumerator<PhaseDescriptor>
	{
		private readonly PhaseDescriptor[] phases;
		private int current;

		internal SystemDescriptorEnumerator(ArrayList members)
		{
			this.phases = new PhaseDescriptor[members.Count];
			members.CopyTo(this.phases);
			this.current = -1;
		}

		public PhaseDescriptor Current
		{
			get
			{
				return this.phases[this.current];
			}
		}

		public void Dispose()
		{
		}

		object System.Collections.IEnumerator.Current
		{
			get
			{
				return this.phases[this.current];
			}
		}

		/// <summary>
		/// Never moves past the last item, so after MoveNext returns false on a non-empty copy,
		/// Current still returns the last item.
		/// </summary>
		public bool MoveNext()
		{
			if (this.current + 1 >= this.phases.Length)
			{
				return false;
			}
			else
			{
				this.current += 1;
				return true;
			}
		}

		public void Reset()
		{
			this.current = -1;
		}
	}

	public class SystemStatus : PMBusBase
	{
		private readonly SystemDescriptor systemDescriptor;
		private readonly PhaseStatus[] phases;

		public SystemStatus(IPMBusMaster1p2 master, SystemDescriptor systemDescriptor)
			: base(master)
		{
			try
			{
				this.systemDescriptor = systemDescriptor;
				// The array is sized from Count once, and each PhaseStatus constructor talks to
				// its device. The first failing phase aborts construction, and the inner exception
				// names that phase.
				phases = new PhaseStatus[systemDescriptor.Count];
				for (int i = 0; i < systemDescriptor.Count; i++)
				{
					phases[i] = new PhaseStatus(master, systemDescriptor[i]);
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException("Initialization of SystemStatus failed", e);
			}
		}

		/// <summary>
		/// Stops at the first phase whose fetch throws; phases before it already hold fresh values
		/// and phases after it keep their old ones.
		/// </summary>
		public void FetchStatus()
		{
			try
			{
				foreach (PhaseStatus p in phases)
				{
					p.FetchStatus();
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException("Fetching SystemStatus failed", e);
			}
		}

		/// <summary>
		/// Counts phases whose cached status word has 0x0080 set; for example, words 0x0080, 0x0000
		/// and 0x0881 give 2.
		/// </summary>
		public int BusyFaultCount
		{
			get
			{
				int busyCount = 0;
				foreach (PhaseStatus p in phases)
				{
					if (p.BusyFault)
						busyCount++;
				}
				return busyCount;
			}
		}

		/// <summary>
		/// Stops at the first phase that fails its check; the inner exception carries that phase's
		/// message.
		/// </summary>
		public void CheckStatus()
		{
			try
			{
				foreach (PhaseStatus p in phases)
				{
					p.CheckStatus();
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException("Fetching SystemStatus failed", e);
			}
		}

		public void ReportStatusWord(TextWriter outStream)
		{
			outStream.WriteLine("StatusWord\t{0}", this.StatusWord);
		}

		/// <summary>
		/// Writes one tab-separated name/value line per quantity, each value being the comma-joined
		/// list from the matching property.
		/// </summary>
		public void ReportStatus(TextWriter outStream)
		{
			outStream.WriteLine("ReadVout (standby)\t{0}", this.ReadVout);
			outStream.WriteLine("ReadIout (standby)\t{0}", this.ReadIout);
			outStream.WriteLine("StatusWord\t{0}", this.StatusWord);
			outStream.WriteLine("StatusVout\t{0}", this.StatusVout);
			outStream.WriteLine("StatusIout\t{0}", this.StatusIout);
			outStream.WriteLine("StatusInput\t{0}", this.StatusInput);
			outStream.WriteLine("StatusCML\t{0}", this.StatusCML);
			outStream.WriteLine("StatusTemperature\t{0}", this.StatusTemperature);
			outStream.WriteLine("StatusMfrSpecific\t{0}", this.StatusMfrSpecific);
		}

		/// <summary>
		/// Collects every out-of-range phase before throwing. For example, with limits 1.0 and 1.5,
		/// a reading of 0.95 adds "Phase Device: 0x40, page: 0x00: ReadVout = 0.950 &lt; 1.000".
		/// </summary>
		public void CheckReadVoutLimits(double minimumAllowed, double maximumAllowed)
		{
			string failures = "";
			try
			{
				foreach (PhaseStatus p in phases)
				{
					if (p.ReadVout < minimumAllowed)
					{
						failures += string.Format("Phase {0}: ReadVout = {1:F3} < {2:F3}" + Environment.NewLine, p.PhaseDescriptor, p.ReadVout, minimumAllowed);
					}
					if (p.ReadVout > maximumAllowed)
					{
						failures += string.Format("Phase {0}: ReadVout = {1:F3} > {2:F3}" + Environment.NewLine, p.PhaseDescriptor, p.ReadVout, maximumAllowed);
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException("Checking SystemStatus failed", e);
			}
			// This is thrown outside the try, so the limits message is not wrapped in "Checking
			// SystemStatus failed".
			if (failures.Length > 0)
			{
				throw new ApplicationException(string.Format("Channel(s) outside of limits:" + Environment.NewLine + "{0}", failures));
			}
		}

		public SystemDescriptor SystemDescriptor
		{
			get
			{
				return this.systemDescriptor;
			}
		}

		/// <summary>
		/// Joins cached readings in phase order with commas and three decimals; for example, 1.2
		/// and 0.9 give "1.200,0.900", and no phases give "".
		/// </summary>
		public string ReadVout
		{
			get
			{
				string readVout = "";
				foreach (PhaseStatus p in phases)
				{
					if (readVout.Length > 0)
					{
						readVout += ",";
					}
					readVout += string.Format("{0:F3}", p.ReadVout);
				}
				return readVout;
			}
		}

		public string ReadIout
		{
			get
			{
				string readIout = "";
				foreach (PhaseStatus p in phases)
				{
					// Obderen2978 channels are left out of the current list, so its positions can
					// differ from those in the voltage list.
					if (p.PhaseDescriptor.Obderen2978 == false)
					{
						if (readIout.Length > 0)
						{
							readIout += ",";
						}
						readIout += string.Format("{0:F3}", p.ReadIout);
					}
				}
				return readIout;
			}
		}

		/// <summary>
		/// Each word is formatted as four hex digits; for example, two phases give "0x0801,0x0000".
		/// </summary>
		public string StatusWord
		{
			get
			{
				string statusWord = "";
				foreach (PhaseStatus p in phases)
				{
					if (statusWord.Length > 0)
					{
						statusWord += ",";
					}
					statusWord += string.Format("0x{0:x4}", p.StatusWord);
				}
				return statusWord;
			}
		}

		public string StatusInput
		{
			get
			{
				string statusInput = "";
				foreach (PhaseStatus p in phases)
				{
					if (statusInput.Length > 0)
					{
						statusInput += ",";
					}
					statusInput += string.Format("0x{0:x2}", p.StatusInput);
				}
				return statusInput;
			}
		}

		public string StatusVout
		{
			get
			{
				string statusVout = "";
				foreach (PhaseStatus p in phases)
				{
					if (statusVout.Length > 0)
					{
						statusVout += ",";
					}
					statusVout += string.Format("0x{0:x2}", p.StatusVout);
				}
				return statusVout;
			}
		}

		public string StatusIout
		{
			get
			{
				string statusIout = "";
				foreach (PhaseStatus p in phases)
				{
					// As with the current readings, Obderen2978 channels are omitted rather than shown
					// as 0xFF.
					if (p.PhaseDescriptor.Obderen2978 == false)
					{
						if (statusIout.Length > 0)
						{
							statusIout += ",";
						}
						statusIout += string.Format("0x{0:x2}", p.StatusIout);
					}
				}
				return statusIout;
			}
		}

		public string StatusTemperature
		{
			get
			{
				string statusTemperature = "";
				foreach (PhaseStatus p in phases)
				{
					if (statusTemperature.Length > 0)
					{
						statusTemperature += ",";
					}
					statusTemperature += string.Format("0x{0:x2}", p.StatusTemperature);
				}
				return statusTemperature;
			}
		}

		public string StatusCML
		{
			get
			{
				string statusCML = "";
				foreach (PhaseStatus p in phases)
				{
					if (statusCML.Length > 0)
					{
						statusCML += ",";
					}
					statusCML += string.Format("0x{0:x2}", p.StatusCML);
				}
				return statusCML;
			}
		}

		/// <summary>
		/// Joins the cached byte of every phase as two hex digits in phase order; Obderen2978
		/// phases are not skipped here.
		/// </summary>
		public string StatusMfrSpecific
		{
			get
			{
				string statusMfrSpecific = "";
				foreach (PhaseStatus p in phases)
				{
					if (statusMfrSpecific.Length > 0)
					{
						statusMfrSpecific += ",";
				}
					statusMfrSpecific += string.Format("0x{0:x2}", p.StatusMfrSpecific);
			}
				return statusMfrSpecific;
		}
	}
	}
}
