using System;
using System.Text;
using System.Linq;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Fault log result for Obderen2971, laid out as its sibling FaultLogReadResultObderen2972; the
	/// type parameters give each channel's VOUT exponent and sign.
	/// </summary>
	public class FaultLogReadResultObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> : FaultLogReadResultBase, IMfrFaultLogReadResultObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>, IMfrFaultLogReadResult
		where CH0EXP : VOUTExponenetDefBase, new()
		where CH0NEG : BoolBase, new()
		where CH1EXP : VOUTExponenetDefBase, new()
		where CH1NEG : BoolBase, new()
	{
		private FaultLogObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> _log;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FaultLogReadResultObderen2971(IChip chip, FaultLogObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> log, bool readOk, bool ramWasLocked, byte[] rawByteBlockValue)
			: base(chip, readOk, ramWasLocked, rawByteBlockValue)
		{
			_log = log;
		}

		public override string WarningMessage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The clearing advice is shown only when the raw block ends in a long run of 0xFF
				// bytes; otherwise no warning text is produced at all.
				if (!TimedOut)
					return String.Empty;

				string tmpWarning = String.Empty;
				// The advice text is only filled in for the 2971 types. Any other chip still gets
				// the wrapped warning frame, with an empty message inside it.
				if (global::PRINOMEX.ChipInfo.MfrIs2971Flavor(_chip.DeviceType))
				{
					tmpWarning = String.Format("DATASHEET6 BIT: The datasheet states this bit reports the number of times the log loaded with faults since last clearing of the fault log and incremented once per powerup cycle. When polling the log for faults it may be cleared by something this device polls. To prevent clearing, insert a line of code at the beginning of your PowerOnDeviceCode section, after the NVM is loaded to disable bit 6 clear functionality:  FieldName=[log_disable_clear_bits], RawValue=10000000 ");
				}

				// Whatever the inner format returns is used again as a format string, so a literal
				// brace in the warning text would throw a FormatException here.
				return String.Format(String.Format(Constants.WarningTextWithFormat, "•  \r\n", tmpWarning));
			}
		}

		public override FaultLogTimeStamp TimeStamp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log._preamble._sharedTime; }
		}

		public byte PositionLast
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log._preamble._positionLast; }
		}

		public IFaultLogPreambleObderen2971 Preamble
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log; }
		}

		public PartialFaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>[] Loops
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _log.GetLoops(_ramWasLocked); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ToTimeTableString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(faultLogReadHeaderString);

			PartialFaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>[] loops = _log.GetLoops(_ramWasLocked);

			sb.AppendFormat("Position Last: 0x{0:X3}", _log._preamble._positionLast);

			sb.Append(_newlineSep);

			string str = _log._preamble._peaks.ToString();
			sb.Append("Peaks: ");
			sb.Append(str);
			sb.Append(" (PEAK_IOUT left blank, use READ_IOUT instead)");

			sb.Append(_newlineSep);

			// The running time is passed by ref, so each loop row continues from the time the
			// previous loop reached. Loop order therefore matters.
			float sharedtimemsecs = 0f;
			int counter = 0;
			sb.Append(TimeTableRow.ColumnsString);
			foreach (PartialFaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> loop in loops)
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

			Trace.WriteLine("FaultLogReadResult ToString()");

			// The status and warning block comes first, so a timed-out log opens with its warning
			// before any data.
			string tmpFaultsAndWarns = Constants.GetStatusFaultsWarns(true, false);

			sb.AppendFormat(Constants.WrapWithFormat(tmpFaultsAndWarns, this.WarningMessage));

			sb.Append(faultLogReadHeaderString);

			// The first-fault word is decoded twice: once for the page, command and bit fields,
			// and once through a GUI proxy for its text and fault source.
			CltMfrFirstFaultValue tmpT_firstfault = CltMfrFirstFaultValue.Create(Preamble.FirstFault.FirstFault.WordValue);
			MfrFirstFaultGuiProxy tmpFF = new MfrFirstFaultGuiProxy(tmpT_firstfault);

			byte tmpFirstFaultTimeStamp = this.Preamble.FirstFault.FirstFaultTimeLsByte;

			sb.AppendFormat("First Fault:");
			// None of these AppendFormat calls adds a line break, so the first-fault fields run
			// together on one line unless the format strings supply one.
			sb.AppendFormat("  FirstFaultTimeLsByte: {0} count", tmpFirstFaultTimeStamp);
			sb.AppendFormat("  FirstFault .WordValue: {0} ({1})", tmpFF.ToString(), Preamble.FirstFault.FirstFault.WordValue);
			sb.AppendFormat("  FirstFault Decode:");
			sb.AppendFormat("    FaultPage: {0}", tmpT_firstfault.FaultPage);
			sb.AppendFormat("    FaultCommandCode: {0} {1}", tmpT_firstfault.FaultCommandCode, tmpFF.FaultSource);
			sb.AppendFormat("    FaultBitNum: {0}", tmpT_firstfault.FaultBitNum);

			PartialFaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>[] loops = _log.GetLoops(_ramWasLocked);

			sb.AppendFormat("Position Last: 0x{0:X3}", _log._preamble._positionLast);

			sb.Append(_newlineSep);

			string tmpPeaks = _log._preamble._peaks.ToString();
			sb.Append("Peaks: ");
			sb.Append(tmpPeaks);
			sb.Append(" (PEAK_IOUT left blank,");
			sb.Append(" use READ_IOUT instead)");

			sb.Append(_newlineSep);

			int counter = 0;
			foreach (PartialFaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> loop in loops)
			{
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

			// Newline characters are swapped for the RTF line separator before the header and tail
			// are added, so the header and tail themselves are not rewritten.
			tmpRetVal = tmpRetVal.Replace(PmBusDef.NEW_LINE_CHAR, PmBusDef.NEW_LINE_SEPARATOR);

			return global::PRINOMEX.PropertyStuff.AppPreferences.FaultLogRtfHeader + tmpRetVal + PmBusDef.RTF_TAIL;
		}
	}
}
