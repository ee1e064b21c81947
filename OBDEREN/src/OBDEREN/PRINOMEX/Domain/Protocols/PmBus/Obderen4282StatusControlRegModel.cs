/*
 * Models a one-byte status control register whose two-bit VIN mode field selects one of four input
 * voltages. vinVolts decodes the field to 3.3, 5, 12 or 24 volts, and both the read-only VIN_MODE
 * property and ValueString format that number. The constructor takes its name from the PMBus
 * command of the field-value pair and registers only this field.
 */
using VisualHint.SmartPropertyGrid;
using System;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282StatusControlRegModel : ConvertibleRegisterModelBase
    {
        public Obderen4282StatusControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Members are the raw field codes 0 to 3. The display labels show each code in binary
        /// beside its voltage.
        /// </summary>
        public enum eVinMode
        {
            [PropertyValueDisplayedAs("(2'b 00) 3.3V")] V3p3 = 0,
            [PropertyValueDisplayedAs("(2'b 01) 5V")] V5 = 1,
            [PropertyValueDisplayedAs("(2'b 10) 12V")] V12 = 2,
            [PropertyValueDisplayedAs("(2'b 11) 24V")] V24 = 3,
        }

        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// Two bits wide with position argument 1, enough for the four enum codes.
        /// </summary>
        private static FieldDef fieldVINMode = new FieldDef(1, 2 );

        [PropertyDisable]
        [SortedProperty(10)]
        public string VIN_MODE
        {
            get
            {
                return string.Format("{0}V", vinVolts);
            }
        }

        public override string ValueString
        {
            get
            {
                // For example, field code 2 decodes to 12 and displays as ADC=12V.
                return string.Format("ADC={0}V", vinVolts);
            }
        }

        protected float vinVolts
        {
            get
            {
                float vin = 3.3f;
                // The 3.3f starting value is replaced on every path that returns. Any value that
                // is not one of the four enum members throws ArgumentOutOfRangeException.
                switch (fieldVINMode.GetValueAsEnum<eVinMode>(dataValue))
                {
                    case eVinMode.V3p3: vin = 3.3f; break;
                    case eVinMode.V5: vin = 5f; break;
                    case eVinMode.V12: vin = 12f; break;
                    case eVinMode.V24: vin = 24f; break;
                    default: throw new ArgumentOutOfRangeException();
                }
                return vin;
            }
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldVINMode };
            return _fieldDefs;

        }
    }
}
