/*
 * Builds text, time table and RTF reports from an Obderen2974 fault log that is already parsed
 * into a preamble and loops. Its layout matches the Obderen2972 result except for the chip type
 * its warning checks, and its ToString has no first-fault section and writes no trace line. The
 * accessors read the preamble directly and ask the log for its loops, passing the NVM flag, on
 * every call. ReadTime forwards to the value the base recorded at construction.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Same layout as the other fault log results, but its warning text applies only to
	/// Obderen2974 chips.
	/// </summary>
	public class FaultLogReadResultObderen2974 : FaultLogReadResultBase, IMfrFaultLogReadResultObderen2974, IMfrFaultLogReadResult
	{
		/// <summary>
		/// Parsed log from the caller. Every accessor and report dereferences it and its preamble,
		/// so a null log makes them throw.
		/// </summary>
		private FaultLogObderen2974 _log;
		/// <summary>
		/// This field is never assigned. The ReadTime property below returns the base ReadTime,
		/// which holds the real read time.
		/// </summary>
		private DateTime _readTime;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FaultLogReadResultObderen2974(IChip chip, FaultLogObderen2974 log, bool readOk, bool ramWasLocked, byte[] rawByteBlockValue)
			: base(chip, readOk, ramWasLocked, rawByteBlockValue)
		{
			_log = log;
		}

		public override string WarningMessage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// No timeout means no warning, so the status banner in ToString receives an empty
				// string.
				if (!TimedOut)
					return String.Empty;

				string tmpWarning = String.Empty;
				// Only Obderen2974 gets the clearing advice. Other device types get the warning
				// frame with an empty message.
				if (_chip.DeviceType == Linear.Common.Interfaces.eMfrType.Obderen2974)
				{
					tmpWarning = String.Format("DATASHEET6 BIT: The datasheet states this bit reports the number of times the log loaded with faults since last clearing of the fault log and incremented once per powerup cycle. When polling the log for faults it may be cleared by something this device polls. To prevent clearing, insert a line of code at the beginning of your PowerOnDeviceCode section, after the NVM is loaded to disable bit 6 clear functionality:  FieldName=[log_disable_clear_bits], RawValue=10000000 ");
				}

				// The bullet with its line break and the advice are passed as the format arguments
				// of Constants.WarningTextWithFormat.
				return String.Format(String.Format(Constants.WarningTextWithFormat, "•  \r\n", tmpWarning));
			}
		}

		public byte PositionLast
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log._preamble._positionLast; }
		}

		public FaultLogPreambleObderen2974 Preamble
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log._preamble; }
		}

		/// <summary>
		/// Asks the log again on each access, so the loop set follows the NVM flag given at
		/// construction.
		/// </summary>
		public PartialFaultLogReadLoopObderen2974[] Loops
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log.GetLoops(_ramWasLocked); }
		}

		public override FaultLogTimeStamp TimeStamp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log._preamble._sharedTime; }
		}

		/// <summary>
		/// Hides the base property but returns the same value, so callers see the same time through
		/// either type.
		/// </summary>
		public DateTime ReadTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.ReadTime; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ToTimeTableString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(faultLogReadHeaderString);

			PartialFaultLogReadLoopObderen2974[] loops = _log.GetLoops(_ramWasLocked);

			// The position is a byte, so the three digits always begin with 0; 0xFF prints as
			// 0x0FF.
			sb.AppendFormat("Position Last: 0x{0:X3}", _log._preamble._positionLast);

			sb.Append(_newlineSep);

			string str = _log._preamble._peaks.ToString();
			sb.Append("Peaks: ");
			sb.Append(str);
			sb.Append(" (PEAK_IOUT left blank, use READ_IOUT instead)");

			sb.Append(_newlineSep);

			// Passed by reference so that each loop's rows continue from the time the previous
			// loop reached, starting at zero.
			float sharedtimemsecs = 0f;
			int counter = 0;
			sb.Append(TimeTableRow.ColumnsString);
			foreach (PartialFaultLogReadLoopObderen2974 loop in loops)
			{
				sb.Append(loop.ToTimeTableString(ref sharedtimemsecs));
				counter++;
			}

			return sb.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			string tmpFaultsAndWarns = Constants.GetStatusFaultsWarns(true, false);

			// The status banner comes first and wraps the timeout warning, or an empty string when
			// there is none.
			sb.AppendFormat(Constants.WrapWithFormat(tmpFaultsAndWarns, this.WarningMessage));

			sb.Append(faultLogReadHeaderString);

			PartialFaultLogReadLoopObderen2974[] loops = _log.GetLoops(_ramWasLocked);

			sb.AppendFormat("Position Last: 0x{0:X3}", _log._preamble._positionLast);

			sb.Append(_newlineSep);

			string tmpPeaks = _log._preamble._peaks.ToString();
			sb.Append("Peaks: ");
			sb.Append(tmpPeaks);
			sb.Append(" (PEAK_IOUT left blank,");
			sb.Append(" use READ_IOUT instead)");

			sb.Append(_newlineSep);

			int counter = 0;
			foreach (PartialFaultLogReadLoopObderen2974 loop in loops)
			{
				// Headings number the loops from 0, in the order the log returns them.
				string tmpLoopHeader = Constants.WrapWithFormat(loop.HeaderFormat, string.Format("Loop {0}", counter));
				sb.Append(tmpLoopHeader);
				sb.Append(_newlineSep);
				sb.Append(loop.ToString());
				sb.Append(_newlineSep);
				counter++;
			}

			return sb.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToRtfString()
		{
			string tmpRetVal = this.ToString();

			// Line breaks are swapped for the RTF separator before the text is placed between the
			// RTF header and tail.
			tmpRetVal = tmpRetVal.Replace(PmBusDef.NEW_LINE_CHAR, PmBusDef.NEW_LINE_SEPARATOR);

			return global::PRINOMEX.PropertyStuff.AppPreferences.FaultLogRtfHeader + tmpRetVal + PmBusDef.RTF_TAIL;
		}
	}
}
