/*
 * Formats a raw fault-log byte block for a chip whose log is not parsed into records, decoding the
 * bytes through register models built over field values from the chip's property bag. The
 * constructor keeps the raw block, and ToString walks it by fixed offsets. Byte 0 is read as a
 * fault status register, bytes 1 to 5 as an ADC alarm log, and bytes 6 to 8 and 9 to 11 as two
 * min, max and instantaneous triples. PositionFault and TimeStamp return zero and a default time
 * stamp. ToRtfString converts the text.
 */
using System;
using System.Text;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using NDde.Client;
using Linear.Common;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class FaultLogReadResultObderen4284 : FaultLogReadResultBase, IMfrFaultLogReadResult
    {
        private byte[] data;

        public FaultLogReadResultObderen4284(IChip chip, bool readOk, byte[] rawByteBlockValue)
            : base(chip, readOk: readOk, ramWasLocked: true, rawByteBlockValue: rawByteBlockValue)
        {
            // ToString reads indices 0 to 11, so the block must hold at least 12 bytes or an
            // IndexOutOfRangeException is thrown.
            data = rawByteBlockValue;
        }

        public override string WarningMessage
        {
            get
            {
                if (!TimedOut)
                {
                    return string.Empty; // Get rid of warning for normal state.
                }

                string stateString =string.Empty;

                // Unlike the other results, this message uses the SubjectsDevice caption.
                string message = string.Format(Properties.Strings.FaultLogTimeoutWarningMsgWithFmt, Properties.Strings.SubjectsDevice, stateString);
                return string.Format( message);
            }
        }

        public byte PositionFault
        {
            get
            {
                return 0;
            }
        }


        public override FaultLogTimeStamp TimeStamp
        {
            get { return default(FaultLogTimeStamp); } // no timestamp here
        }

        protected string faultLogReadHeaderString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // A locked RAM selects FaultLog_NO_UnlockDt and an unlocked one
                // FaultLog_YES_UnlockDt. The constructor passes ramWasLocked: true.
                sb.AppendFormat(Properties.Strings.FaultLogReadTableHeaderWithFmt, (_ramWasLocked ? Properties.Strings.FaultLog_NO_UnlockDt : Properties.Strings.FaultLog_YES_UnlockDt), _chip.Name, _readDateTime.ToString());
                sb.Append(_newlineSep);
                return sb.ToString();

            }
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            string nonOKTitleToken = Constants.GetStatusFaultsWarns(false);
            string prefix = Constants.WrapWithFormat(nonOKTitleToken, WarningMessage);
            sb.AppendFormat(prefix);

            sb.Append(faultLogReadHeaderString);

            IChip chip = _chip;
            // Field definitions come from the page property registry for this chip. The raw values
            // below are written into the field values returned by Copy().
            var pagebag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(chip);
            FieldValuePair fvp = pagebag.GetFieldValue(CltPmbusCommand.ADIO12_OBDEREN4283__SLASH__4.Name);
            fvp = fvp.Copy();

            Obderen4284FaultStatusRegModel statusReg = new Obderen4284FaultStatusRegModel(fvp);
            // The status byte becomes the field's raw value, so 0x05 gives RawUShortVal 5, before
            // the model's true bit fields are listed.
            fvp.CurrentValue.RawUShortVal = data[0];
            bool hasStatusBits = data[0] != 0;
            string statusString = string.Format("0x{0:X2} {1}", data[0], statusReg.listBitFieldsThatAreTrue());
            // A nonzero status byte is wrapped with Constants.Normal and a zero byte with
            // Constants.Warn.
            string rowString = Constants.WrapWithFormat((hasStatusBits ? Constants.Normal : Constants.Warn), statusString);
            sb.Append(rowString);
            sb.Append(_newlineSep);

            fvp = pagebag.GetFieldValue(CltPmbusCommand.ADC_ALARM_LOG_OBDEREN4283__SLASH__4.Name);
            fvp = fvp.Copy();

            Obderen4284AdcAlarmLogRegModel alarmReg = new Obderen4284AdcAlarmLogRegModel(fvp);
            // Bytes 1 to 5 go to the alarm model as one five-byte block in the order read. They
            // are printed as one hex run, so 00 01 00 00 80 shows as 0x0001000080.
            alarmReg.dataValue.FixedByteBlockValue = new byte[] {data[1], data[2], data[3], data[4], data[5]};
            statusString = string.Format(
                "0x{0:X2}{1:X2}{2:X2}{3:X2}{4:X2} {5}",
                data[1],
                data[2],
                data[3],
                data[4],
                data[5],
                alarmReg.listBitFieldsThatAreTrue());
            rowString = Constants.WrapWithFormat(((data[1] != 0 || data[2] != 0 || data[3] != 0 || data[4] != 0 || data[5] != 0) ? Constants.Normal : Constants.Warn), statusString);
                   
            sb.Append(rowString);
            sb.Append(_newlineSep);

            fvp = pagebag.GetFieldValue(CltPmbusCommand.ADIO12_OBDEREN4283__SLASH__4.Name);
            fvp = fvp.Copy();
            Obderen4284VSenseTelemetryRegModel voltReg = new Obderen4284VSenseTelemetryRegModel("Vsense", fvp);
            sb.AppendFormat("Values use Sense Resistor Value and HS_K Scale Factor from device properties.");
            sb.AppendFormat("  (Sense Resistor = {0} ohm)", voltReg.RSenseValue);
            sb.AppendFormat("  (HS_K Scale Factor = {0})", chip.HS_K1RtnsScaleFactor);
            sb.AppendLine();
            // Each telemetry byte goes into the high byte of the 16-bit raw value, so 0x3C becomes
            // 0x3C00. ValueString is read right after each write, before the next byte overwrites
            // the same field value.
            fvp.CurrentValue.RawUShortVal = (ushort) (data[6] << 8);
            sb.AppendFormat("  Sense Voltage Min: 0x{0:X2} {1}", data[6], voltReg.ValueString);
            fvp.CurrentValue.RawUShortVal = (ushort)(data[7] << 8);
            sb.AppendFormat("  Sense Voltage Max: 0x{0:X2} {1}", data[7], voltReg.ValueString);
            fvp.CurrentValue.RawUShortVal = (ushort)(data[8] << 8);
            sb.AppendFormat("  Sense Voltage Instantaneous: 0x{0:X2} {1}", data[8], voltReg.ValueString);
            sb.AppendLine();
            // Built over the same field value, which still holds the data[8] value until the next
            // line replaces it with data[9].
            Obderen4284RtnsTelemetryRegModel rtnsReg = new Obderen4284RtnsTelemetryRegModel("Vsense", fvp);
            fvp.CurrentValue.RawUShortVal = (ushort)(data[9] << 8);
            sb.AppendFormat("  Sense Voltage Min: 0x{0:X2} {1}", data[9], rtnsReg.ValueString);
            fvp.CurrentValue.RawUShortVal = (ushort)(data[10] << 8);
            sb.AppendFormat("  Sense Voltage Max: 0x{0:X2} {1}", data[10], rtnsReg.ValueString);
            fvp.CurrentValue.RawUShortVal = (ushort)(data[11] << 8);
            sb.AppendFormat("  Sense Voltage Instantaneous: 0x{0:X2} {1}", data[11], rtnsReg.ValueString);
            return sb.ToString();
        }

        
        
        public override string ToRtfString()
        {
            string s = ToString();

            s = s.Replace(@"\n", @"\par ");
            return AppPreferences.FaultLogRtfHeader + s + "}";
        }
    }
}
