/*
 * Models a one-byte VGPIO alarm register that has a single threshold field. Reading the threshold
 * converts the stored pair to volts through the VGPIO alarm converter. Setting it or parsing typed
 * text goes the other way, turning volts into a raw code with the same converter. ValueString
 * shows the threshold in volts to three decimals.
 */
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282VGpioAlarmRegModel : RegisterModelByteBase
    {
        public Obderen4282VGpioAlarmRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }


        /// <summary>
        /// calcFields rebuilds this shared array on each construction, always holding just
        /// _fieldThreshold.
        /// </summary>
        static FieldDef[] _fieldDefs = null;
        /// <summary>
        /// Static, so every instance shares this one FieldDef, which writes into whatever dataValue
        /// it is given.
        /// </summary>
        static FieldDef _fieldThreshold = new FieldDef(7, 8);

        [SortedProperty(2)]
        [TypeConverter(typeof(SciVoltageConverter3))]
        [DisplayName("VGPIO Threshold (V)")]
        [Description("Alarm Threshold (V)")]
        public double AlarmThreshold
        {
            get
            {
                // The getter reads through _fvp, while the setter writes dataValue through
                // _fieldThreshold.
                return CltObderen4282VGpioAlarmConverter.GetVoltage(_fvp);
            }
            set
            {
                // The double is narrowed to float before conversion, so precision beyond float is
                // lost.
                ushort raw = CltObderen4282VGpioAlarmConverter.ConvertVoltageToRaw(_fvp, (float)value);
                _fieldThreshold.SetValue(dataValue, raw);
            }
        }

        public override string ValueString
        {
            get
            {
                return String.Format("{0} V", NumUtil.FormatNum(this.AlarmThreshold, 3));
            }
        }

        public override Byte? ParseByteFrom(String strVal)
        {
            try
            {
                // Text is read as volts, and any parse or conversion exception makes the method
                // return null instead of a byte.
                double volts = NumUtil.ParseNum(strVal);

                return (byte)CltObderen4282VGpioAlarmConverter.ConvertVoltageToRaw(_fvp, (float)volts);

            }
            catch (Exception)
            {
                return null;
            }
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                _fieldThreshold
            };
            return _fieldDefs;
        }
    }
}
