/*
 * Presents a decoded Obderen2977 fault log as a text or RTF report on top of
 * FaultLogReadResultBase, using a RAM-lock flag and a high-resolution channel mask supplied by the
 * caller. ToString writes the warning and header, then uses GetFieldNameAtOffset to name the loop
 * field that the preamble's last position falls in. It then reports the cyclic valid count and the
 * peaks, and prints the loops, limiting how many by that count and by whether the fault RAM was
 * locked. ToRtfString reuses ToString's text; ToTimeTableString gives only the header.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using PRINOMEX;
using System.Reflection;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class FaultLogReadResultObderen2977 : FaultLogReadResultBase, IMfrFaultLogReadResultObderen2977
    {
        FaultLogObderen2977 _log = null;

        /// <summary>
        /// Handed on unchanged to the peak and loop formatters.
        /// </summary>
        e8ChannelBitMask _hiResChanMask;

        public FaultLogReadResultObderen2977(IChip chip, FaultLogObderen2977 log, bool readOk, bool ramWasLocked, e8ChannelBitMask hiResChanMask, byte[] rawByteBlockValue)
            : base(chip, readOk, ramWasLocked, rawByteBlockValue)
        {
            _log = log;
            _hiResChanMask = hiResChanMask;
        }

        public override string WarningMessage
        {
            get
            {
                if (TimedOut)
                {
                    string additionalWarningText = "";
                    // Extra advice is added only when a read timed out on a 297x-family chip.
                    if (_chip.GetChipInfo.Is297x)
                        additionalWarningText = "  The fault log size has likely been trimmed to the last few loops due to time constraints for this chip family.\nTo view the full log, increase the max @I2c timeout.";

                    return string.Format(string.Format("{0}{1}", Constants.OBDEREN_WARNING_HEADER, additionalWarningText));
                }

                return string.Empty;
            }
        }

        public byte PositionLast
        {
            get
            {
                return _log._preamble._positionLast;
            }
        }

        public FaultLogPreambleObderen2977 Preamble
        {
            get
            {
                return _log._preamble;
            }
        }

        public override FaultLogTimeStamp TimeStamp
        {
            get
            {
                return _log._preamble._sharedTime;
            }
        }

        public string ToTimeTableString()
        {
            var strb = new StringBuilder();
            strb.Append(faultLogReadHeaderString);
            return strb.ToString();
        }

        /// <summary>
        /// Turns a byte offset into a field path by walking the marshaled layout of t. A type with
        /// no non-public instance field of an IStatusObject type counts as a leaf and returns the
        /// name built so far. Otherwise it picks the field with the largest offset not above
        /// position, names it and recurses into that field's type with the remaining offset.
        /// Example: fields at 0, 4 and 10 with position 12 pick the one at 10 and recurse with 2.
        /// </summary>
        public string GetFieldNameAtOffset(Type t, string baseName, int position)
        {
            Type cType = t;

            FieldInfo foundFieldInfo = null;
            int maxNewOffset = -int.MaxValue;
            var allFields = cType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);

            bool isNextDownCompound = false;
            foreach (var field in allFields)
            {
                if(typeof(IStatusObject).IsAssignableFrom(field.FieldType))
                {
                    isNextDownCompound = true;
                    break;
                }
            }
            if(!isNextDownCompound)
            {
                return baseName;
            }

            foreach(var field in allFields)
            {
                // Marshal.OffsetOf requires t to have a marshalable layout and throws
                // ArgumentException otherwise.
                int offset = System.Runtime.InteropServices.Marshal.OffsetOf(cType,field.Name).ToInt32();
                if(offset <= position && offset > maxNewOffset)
                {
                    maxNewOffset = offset;
                    foundFieldInfo = field;
                }
            }

            // Reached only when every field starts after position.
            if(foundFieldInfo == null)
            {
                return baseName;
            }
            // Drops the first character and uppercases the rest, so a field _vout under baseName
            // LOOP becomes LOOP_VOUT.
            string fieldName = foundFieldInfo.Name.Substring(1).ToUpper();
            if(!string.IsNullOrEmpty(baseName))
            {
                fieldName = baseName + "_" + fieldName;
            }

            var adjpos = position - maxNewOffset;
            return GetFieldNameAtOffset(foundFieldInfo.FieldType, fieldName, adjpos);
        }

        public override string ToString()
        {
            StringBuilder strb = new StringBuilder();
            string unmarkedFaults = Constants.GetStatusFaultsWarns(true, false);

            strb.AppendFormat(Constants.WrapWithFormat(unmarkedFaults,WarningMessage));
            strb.Append(faultLogReadHeaderString);

            // When the fault RAM was not locked, the warning is added; the same 46 is later
            // subtracted from the number of loops printed.
            if (!_ramWasLocked)
            {
                strb.AppendFormat(Constants.WrapWithFormat("\nWARNING: FaultRAM WAS UNLOCKED.\nThe last 46 loops MAY HAVE BEEN INCOMPLETE and we do not perform CRC check on this chip.\nUse the Minimal Read method for complete safety.\nIf you are monitoring a telemetry counter, and telemetry is running, then you can increase your I2C read timeout in the bus settings to make reads more likely to complete.\n\n", WarningMessage));
            }

            var fieldHitByPositionLast = GetFieldNameAtOffset(typeof(FaultLogReadLoopObderen2977),String.Empty,_log._preamble._positionLast);
            strb.AppendFormat("\nPositionLast:\t{0}\tCorresponds to {1}", _log._preamble._positionLast, fieldHitByPositionLast);

            // 255 marks the count as undefined for this chip. Only other values get the estimate
            // line and cap the loops printed.
            strb.AppendFormat("\nCYCLIC_DATA_VALID_COUNT:\t{0}\t{1}", _log._preamble._cyclic_data_valid_Count, (_log._preamble._cyclic_data_valid_Count == 255) ? "(Not def for this chip, 0xFF is a NOP)" : "");
            if(_log._preamble._cyclic_data_valid_Count != 255)
                strb.AppendFormat("\n\t\t\t(Therefore ~{0} of the most recent loops should be valid, and the rest invalid)", _log._preamble._cyclic_data_valid_Count);
            strb.Append(_newlineSep);
            strb.Append("Peaks: ");
            strb.Append(_log._preamble._peaks.ToString(_hiResChanMask));
            strb.Append("\n");
            strb.Append("\nKEY: OT:Over Temperature   UT:Under Temperature   OC:Over Current   OV:Over Voltage   UV:Under Voltage   TO:Time Out");
            strb.Append(_newlineSep);

            // The loop budget is 166 by default, or the cyclic valid count, minus 46 if the RAM
            // was unlocked. Each AllLoops entry takes up to 46 of it, and entries after the budget
            // runs out are skipped. Example: a count of 100 with locked RAM gives 46, 46, 8, then
            // nothing; unlocked leaves 54, giving 46 then 8.
            int loopsToPrint = 166;
            if (_log._preamble._cyclic_data_valid_Count != 255)
                loopsToPrint = _log._preamble._cyclic_data_valid_Count;
            if (!_ramWasLocked)
                loopsToPrint -= 46;
            int i = 0;
            foreach (FaultLogReadLoopObderen2977 loop in _log.AllLoops)
            {
                int increment = Math.Min(loopsToPrint,46);
                if (increment > 0)
                {
                    strb.Append(Constants.WrapWithFormat(loop.HeaderFormat(), String.Format("Loop {0}:", i)));
                    strb.Append(_newlineSep);
                    // increment is the third argument here, so the last printed entry receives
                    // only the remainder of the budget.
                    strb.Append(loop.ToString(_hiResChanMask, _log._preamble._positionLast, increment));
                    strb.Append(_newlineSep);
                }
                loopsToPrint -= 46;
                ++i;
            }

            return strb.ToString();
        }

        public override string ToRtfString()
        {
            string regularRTF = ToString();
            // Swaps the isSpecialReadArrowOffline marker for isWarningChar, then wraps the result
            // in the preference-supplied RTF header and footer.
            regularRTF = regularRTF.Replace(isSpecialReadArrowOffline, isWarningChar);

            return global::PRINOMEX.PropertyStuff.AppPreferences.FaultLogRtfHeader + regularRTF + global::PRINOMEX.PropertyStuff.AppPreferences.FaultLogRtfFooter;
        }
    }
}
