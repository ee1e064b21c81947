/*
 * Holds one fault log read from a chip and builds the text that every chip-specific report shares:
 * a header line, an optional shared-timestamp line, and a hex dump of the raw bytes. A subclass
 * passes the chip, the read status, the NVM flag and the raw block to the constructor, then
 * supplies TimeStamp, WarningMessage and ToRtfString. The header reads the subclass's TimeStamp
 * whenever HasTimeStamp is true, so TimeStamp must return a usable value in that case. TimedOut
 * looks only at the bytes at the end of the raw block.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public abstract class FaultLogReadResultBase : IMfrFaultLogReadResult
	{
		protected bool _ramWasLocked;
		protected bool _readOK;

		protected IChip _chip;

		/// <summary>
		/// The block is kept by reference, not copied. TimedOut, RawBytes and the hex dump all read
		/// this same array, and a null block makes TimedOut and the dump throw.
		/// </summary>
		protected byte[] _rawByteBlockValue;
		private string _sep;
		protected string _newlineSep;

		protected DateTime _readDateTime;

		/// <summary>
		/// The report's line break and the RTF paragraph mark ToRtfString puts in its place (as
		/// PmBusDef.NEW_LINE_CHAR and NEW_LINE_SEPARATOR).
		/// </summary>
		protected const string isSpecialReadArrowOffline = PmBusDef.NEW_LINE_CHAR;
		protected const string isWarningChar = PmBusDef.NEW_LINE_SEPARATOR;

		public abstract string WarningMessage { get; }

		public abstract FaultLogTimeStamp TimeStamp { get; }

		public abstract string ToRtfString();

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected FaultLogReadResultBase(IChip chip, bool readOk, bool ramWasLocked, byte[] rawByteBlockValue)
		{
			_sep = " ";
			// Line break placed between report sections; subclasses append it directly.
			_newlineSep = "\r\n";

			_chip = chip;
			_readOK = readOk;
			_ramWasLocked = ramWasLocked;
			_rawByteBlockValue = rawByteBlockValue;

			// Taken when this object is constructed, in local time, and ReadTime returns this
			// value.
			_readDateTime = DateTime.Now;
		}

		public virtual bool TimedOut
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int tmpCountMaxedOut = 0;

				// Counts 0xFF bytes backward from the end and stops at the first other value. For
				// example, a block ending in 11 bytes of 0xFF gives 11, so TimedOut is true, while
				// ten trailing 0xFF bytes give false. An empty block gives 0.
				for (int j = _rawByteBlockValue.Length - 1; j >= 0 && _rawByteBlockValue[j] == 0xFF; j--)
					tmpCountMaxedOut++;

				return tmpCountMaxedOut > 10;
			}
		}

		public bool ReadOK
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._readOK;
			}
		}

		/// <summary>
		/// Returns the flag given as ramWasLocked, which the header prints as "NVM Log".
		/// </summary>
		public bool IsNVMLog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _ramWasLocked; }
		}

		public byte[] RawBytes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _rawByteBlockValue; }
		}

		public DateTime ReadTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _readDateTime; }
		}

		public virtual bool HasTimeStamp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return true; }
		}

		protected string faultLogReadHeaderString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendFormat("NVM Log: {0}, ChipType: {1}, ReadTime: {2}",
				   _ramWasLocked ? "True" : "False",
				   _chip.Name,
				   this._readDateTime.ToString());
				sb.Append(_newlineSep);

				// HasTimeStamp is virtual, so a subclass can drop this line. When it stays,
				// TimeStamp.SharedTime200us is wrapped once and printed both as ticks and as a
				// timespan.
				if (HasTimeStamp)
				{
					Shared10UsTickTimespan tmpSharedTickTimeSpan = new Shared10UsTickTimespan(this.TimeStamp.SharedTime200us);
					sb.AppendFormat("  Shared Timestamp:                  {0}", tmpSharedTickTimeSpan.FormatTicks("HH:mm:ss.ffffff"));
					sb.AppendFormat("  Shared Timestamp:                  {0}", tmpSharedTickTimeSpan.FormatTimespan("HH:mm:ss.ffffff"));

					sb.AppendLine();
				}

				return sb.ToString();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string RawByteBlockString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(_newlineSep);

			sb.AppendFormat("Raw Byte Block Dump:");
			sb.Append(_newlineSep);

			sb.AppendFormat("   index:0    1    2    3    4    5    6    7    8    9    A    B    C    D    E    F");

			// Dumps every byte of the block, starting at index 0.
			sb.AppendFormat(mBuildRawByteString(_rawByteBlockValue, 0x0000, _rawByteBlockValue.Length));

			return sb.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string mBuildRawByteString(Byte[] bytes, int startIndex, int length)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = startIndex; i < (startIndex + length); i++)
			{
				// Each entry is the index in four hex digits followed by the byte in two, so index
				// 10 holding 0x3F gives " 000A:   3F". No line break is added between entries.
				sb.AppendFormat(" {0:X4}:   {1:X2}", i, bytes[i]);
			}

			return sb.ToString();
		}
	}
}
