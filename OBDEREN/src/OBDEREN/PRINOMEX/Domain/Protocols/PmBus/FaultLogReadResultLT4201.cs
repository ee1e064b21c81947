/*
 * Turns a raw fault-log block read from a chip into colored display text and an RTF version of
 * that text. The constructor hands the block to the base class and keeps its own reference for
 * decoding. ToString writes the timeout warning and a header, then reads fixed byte positions 0 to
 * 9. For each position it copies the matching field value from the chip's page property bag, puts
 * the byte into it as a raw value, and lets a register model produce the display string.
 * ToRtfString reuses ToString and only changes line breaks and adds an RTF wrapper.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.Text;
using Linear.Common;
using System.Linq;
using Linear;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class FaultLogReadResultLT4201 : FaultLogReadResultBase, IMfrFaultLogReadResult
	{
        /// <summary>
        /// The array reference as passed in, not a copy, so later writes by the caller show up in
        /// ToString; null or fewer than 10 bytes makes ToString print the "nothing read" text
        /// instead.
        /// </summary>
        private byte[] data;

		public FaultLogReadResultLT4201(IChip chip, bool readOk, byte[] rawByteBlockValue)
			: base(chip, readOk, true, rawByteBlockValue)
		{
            data = rawByteBlockValue;           
		}

		#region overrides
		/// <summary>
		/// Non-empty only when the base reports a timeout, in which case it is the fault-log
		/// timeout constant text.
		/// </summary>
		public override string WarningMessage
		{
			get
			{
				if (TimedOut)
				{
					var reasonStr = "";					
					return string.Format(string.Format("{0}{1}", Constants.FaultLogTimeout, reasonStr));
				}

				return string.Empty;
			}
		}

        /// <summary>
        /// Constant 0 for this result type, whatever bytes were read.
        /// </summary>
        public byte PositionFault
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Builds a new default timestamp on every get; no time is decoded from the data bytes.
        /// </summary>
        public override FaultLogTimeStamp TimeStamp
        {
            get
            {
                return new FaultLogTimeStamp();
            }
        }

        // This header is shown for all variants of OBDEREN power management controllers and modules fault logs
        protected string faultLogReadHeaderString
        {
            get
            {
                StringBuilder sb = new StringBuilder();                

                // Produces, for example, "RAM Locked      <chip name>      <read time>", followed
                // by the separator line.
                sb.AppendFormat("RAM {0}      {1}      {2}", _ramWasLocked ? "Locked" : "Unlocked", _chip.Name, _readDateTime.ToString());
                sb.AppendLine(_newlineSep);
                
                return sb.ToString();
            }
        }

		/// <summary>
		/// Byte layout decoded below: 0 shutdown cause, 1 system status, 2 to 5 eight-bit VIN,
		/// current, peak current and peak VIN, 6 and 7 a 16-bit peak input power, 8 and 9 two peak
		/// temperatures; each line shows the raw number and then the model's text.
		/// </summary>
		public override string ToString()
        {
            StringBuilder buff = new StringBuilder();            

            string useColor = Constants.GetStatusFaultsWarns(false, true);
            // The warning is wrapped in the status color even when it is empty.
            buff.AppendFormat(Constants.WrapWithFormat(useColor, WarningMessage));
            buff.Append(faultLogReadHeaderString);

            // Indexes 0 to 9 are read, so ten bytes is the minimum; any bytes after index 9 are
            // ignored.
            if (data != null && data.Length >= 10)
            {
                IChip chip = _chip;
                // The chip's property bag supplies the field definitions; each field value is
                // obtained through Copy() before its raw value is overwritten.
                PagePropertyBag pagePropBag = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(chip);
                byte currentByte;
                string txt;
                string formatted;

                currentByte = data[0];
                ushort txtCode = (ushort)currentByte;

                var localFv = pagePropBag.GetFieldValue(CltPmbusCommand.MFR_SD_CAUSE.Name).Copy();
                localFv.CurrentValue.RawUShortVal = txtCode;
                var regModel = new LT4201MfrSdCauseRegModel(localFv);
                txt = string.Format("MFR_SD_CAUSE: {0} {1}", txtCode, EnumHelper.GetDisplayValue(regModel.HOTSWAP_SD_CAUSE));
                // A zero cause is shown in the warning color and any non-zero cause in the fault
                // color; the status byte below follows the same rule.
                formatted = Constants.WrapWithFormat(txtCode == 0 ? Constants.StatusWarnsHi : Constants.StatusFaultsHi, txt);
                buff.AppendLine(formatted);

                currentByte = data[1];
                // The byte is cast straight to the flags enum, so its ToString names every set
                // flag, for example two names for a byte with two bits set.
                LT4201MfrSystemStatus.eStatusFlags msv = (LT4201MfrSystemStatus.eStatusFlags)currentByte;
                txt = string.Format("MFR_SYSTEM_STATUS: {0} {1}", currentByte, msv.ToString());
                formatted = Constants.WrapWithFormat(currentByte == 0 ? Constants.StatusWarnsHi : Constants.StatusFaultsHi, txt);
                buff.AppendLine(formatted);
                buff.AppendLine(_newlineSep);

                currentByte = data[2];

                localFv = pagePropBag.GetFieldValue(CltPmbusCommand.READ_VIN_REGMODEL.Name).Copy();
                // The 8-bit sample goes into the register's raw value shifted left 4 bits, e.g.
                // 0x9C becomes 0x9C0 (2496); the printed number is still the unshifted byte.
                localFv.CurrentValue.RawUShortVal = (ushort)(currentByte << 4);
                var vRegModel = new LT4201VoltageRegModel(localFv);
                txt = string.Format("READ_VIN: {0} {1}", currentByte, vRegModel.ValueString);
                buff.AppendLine(txt);

                currentByte = data[3];                

                localFv = pagePropBag.GetFieldValue(CltPmbusCommand.READ_IOUT_REGMODEL.Name).Copy();
                localFv.CurrentValue.RawUShortVal = (ushort)(currentByte << 4);
                var iRegModel = new LT4201CurrentRegModel(localFv);
                txt = string.Format("READ_I: {0} {1}", currentByte, iRegModel.ValueString);
                buff.AppendLine(txt);

                currentByte = data[4];

                localFv = pagePropBag.GetFieldValue(CltPmbusCommand.MFR_PEAK_IOUT_LT4201.Name).Copy();
                localFv.CurrentValue.RawUShortVal = (ushort)(currentByte << 4);
                iRegModel = new LT4201CurrentRegModel(localFv);
                txt = string.Format("MFR_PEAK_IOUT: {0} {1}", currentByte, iRegModel.ValueString);
                buff.AppendLine(txt);

                currentByte = data[5];

                localFv = pagePropBag.GetFieldValue(CltPmbusCommand.MFR_PEAK_VIN_LT4201.Name).Copy();
                localFv.CurrentValue.RawUShortVal = (ushort)(currentByte << 4);
                vRegModel = new LT4201VoltageRegModel(localFv);
                txt = string.Format("MFR_PEAK_VIN: {0} {1}", currentByte, vRegModel.ValueString);
                buff.AppendLine(txt);

                // Little-endian pair: data[6] = 0x34 and data[7] = 0x12 give 0x1234 (4660), which
                // is passed to the power model unshifted.
                ushort txtCode16Bit = (ushort)((data[7] << 8) + data[6]);

                localFv = pagePropBag.GetFieldValue(CltPmbusCommand.MFR_PEAK_PIN_LT4201.Name).Copy();
                localFv.CurrentValue.RawUShortVal = txtCode16Bit;
                var pwrModel = new LT4201PowerRegModel(localFv);
                txt = string.Format("MFR_PEAK_PIN: {0} {1}", txtCode16Bit, pwrModel.ValueString);
                buff.AppendLine(txt);

                currentByte = data[8];                

                localFv = pagePropBag.GetFieldValue(CltPmbusCommand.MFR_PEAK_TEMP_1_LT4201.Name).Copy();
                // Temperature bytes are shifted left only 1 bit, e.g. 100 becomes 200, before the
                // temperature model formats them.
                localFv.CurrentValue.RawUShortVal = (ushort)(currentByte << 1);
                var tempRegModel = new LT4201TempRegModel(localFv);
                txt = string.Format("MFR_PEAK_TEMP_1: {0} {1}", currentByte, tempRegModel.ValueString);
                buff.AppendLine(txt);

                currentByte = data[9];                

                localFv = pagePropBag.GetFieldValue(CltPmbusCommand.MFR_PEAK_TEMP_2_LT4201.Name).Copy();
                localFv.CurrentValue.RawUShortVal = (ushort)(currentByte << 1);
                tempRegModel = new LT4201TempRegModel(localFv);
                txt = string.Format("MFR_PEAK_TEMP_2: {0} {1}", currentByte, tempRegModel.ValueString);
                buff.AppendLine(txt);
                buff.AppendLine(_newlineSep);
            }
            else
            {                
                // Reached for a null block or one shorter than ten bytes.
                buff.AppendLine("Nothing read from fault log.");
                buff.AppendLine(_newlineSep);
            }
                     

            return buff.ToString();
        }

        public override string ToRtfString()
        {
            var rawstr = ToString();
            // Each "\n" written by AppendLine becomes an RTF \line control word, so the text keeps
            // its line breaks inside RTF.
            rawstr = rawstr.Replace("\n", "\\line ");
            // The header from preferences goes in front, and the closing brace is appended after
            // the converted body.
            return global::PRINOMEX.PropertyStuff.AppPreferences.FaultLogRtfHeader + rawstr + "}";
        }
		#endregion
	}
}
