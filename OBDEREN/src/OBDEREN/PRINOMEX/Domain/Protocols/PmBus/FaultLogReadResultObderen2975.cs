/*
 * Formats a parsed Obderen2975 fault log as a text report, a time table or RTF. Like the
 * Obderen2974 result, its ToString has no first-fault section; like the Obderen2972 result, it
 * writes a trace line each time ToString runs. The timeout advice is given for both Obderen2975
 * and Ltm4673 device types. The accessors read the log's preamble directly and ask the log for its
 * loops, with the NVM flag, on every call.
 */
using System;
using System.Text;
using System.Linq;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Fault log result for Obderen2975. Its warning also covers Ltm4673 chips, and its report has
	/// no first-fault section.
	/// </summary>
	public class FaultLogReadResultObderen2975 : FaultLogReadResultBase, IMfrFaultLogReadResultObderen2975, IMfrFaultLogReadResult
	{
		/// <summary>
		/// Parsed log from the caller. Every accessor and report dereferences it and its preamble,
		/// so a null log makes them throw.
		/// </summary>
		private FaultLogObderen2975 _log;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FaultLogReadResultObderen2975(IChip chip, FaultLogObderen2975 log, bool readOk, bool ramWasLocked, byte[] rawByteBlockValue)
			: base(chip, readOk, ramWasLocked, rawByteBlockValue)
		{
			_log = log;
		}

		public override string WarningMessage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The warning stays empty unless the trailing run of 0xFF bytes in the raw block
				// is longer than ten.
				if (!TimedOut)
					return String.Empty;

				string tmpWarning = String.Empty;
				// The clearing advice is given only for Obderen2975 and Ltm4673. Other types get
				// the frame with an empty message.
				if (_chip.DeviceType == Linear.Common.Interfaces.eMfrType.Obderen2975 || _chip.DeviceType == Linear.Common.Interfaces.eMfrType.Ltm4673)
				{
					tmpWarning = String.Format("DATASHEET6 BIT: The datasheet states this bit reports the number of times the log loaded with faults since last clearing of the fault log and incremented once per powerup cycle. When polling the log for faults it may be cleared by something this device polls. To prevent clearing, insert a line of code at the beginning of your PowerOnDeviceCode section, after the NVM is loaded to disable bit 6 clear functionality:  FieldName=[log_disable_clear_bits], RawValue=10000000 ");
				}

				// The bullet with its line break and the advice text are the format arguments of
				// Constants.WarningTextWithFormat.
				return String.Format(String.Format(Constants.WarningTextWithFormat, "•  \r\n", tmpWarning));
			}
		}

		public byte PositionLast
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log._preamble._positionLast; }
		}

		public FaultLogPreambleObderen2975 Preamble
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log._preamble; }
		}

		public PartialFaultLogReadLoopObderen2975[] Loops
		{
			// Fetched from the log again on each access, using the NVM flag.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log.GetLoops(_ramWasLocked); }
		}

		public override FaultLogTimeStamp TimeStamp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log._preamble._sharedTime; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ToTimeTableString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(faultLogReadHeaderString);

			PartialFaultLogReadLoopObderen2975[] loops = _log.GetLoops(_ramWasLocked);

			// Three hex digits after 0x, so a position of 0x2A prints as 0x02A.
			sb.AppendFormat("Position Last: 0x{0:X3}", _log._preamble._positionLast);

			sb.Append(_newlineSep);

			string str = _log._preamble._peaks.ToString();
			sb.Append("Peaks: ");
			sb.Append(str);
			sb.Append(" (PEAK_IOUT left blank, use READ_IOUT instead)");

			sb.Append(_newlineSep);

			// Each loop receives this running time by reference and can advance it, so the next
			// loop's rows continue from the updated value.
			float sharedtimemsecs = 0f;
			int counter = 0;
			sb.Append(TimeTableRow.ColumnsString);
			foreach (PartialFaultLogReadLoopObderen2975 loop in loops)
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

			// Written to the trace listeners each time a report is built, before any text is
			// produced.
			Trace.WriteLine("FaultLogReadResult ToString()");

			string tmpFaultsAndWarns = Constants.GetStatusFaultsWarns(true, false);

			sb.AppendFormat(Constants.WrapWithFormat(tmpFaultsAndWarns, this.WarningMessage));

			sb.Append(faultLogReadHeaderString);

			PartialFaultLogReadLoopObderen2975[] loops = _log.GetLoops(_ramWasLocked);

			sb.AppendFormat("Position Last: 0x{0:X3}", _log._preamble._positionLast);

			sb.Append(_newlineSep);

			string tmpPeaks = _log._preamble._peaks.ToString();
			sb.Append("Peaks: ");
			sb.Append(tmpPeaks);
			sb.Append(" (PEAK_IOUT left blank,");
			sb.Append(" use READ_IOUT instead)");

			sb.Append(_newlineSep);

			int counter = 0;
			foreach (PartialFaultLogReadLoopObderen2975 loop in loops)
			{
				// Each loop's own header format wraps its heading, and the headings are numbered
				// from 0.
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

			// Line breaks become the RTF separator, and the text is then wrapped in the app's RTF
			// header and PmBusDef.RTF_TAIL.
			tmpRetVal = tmpRetVal.Replace(PmBusDef.NEW_LINE_CHAR, PmBusDef.NEW_LINE_SEPARATOR);

			return global::PRINOMEX.PropertyStuff.AppPreferences.FaultLogRtfHeader + tmpRetVal + PmBusDef.RTF_TAIL;
		}
	}
}
