using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using MS;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max165XXVoltageRegModel : RegModelDatasheetDirectBase
    {
        /// <summary>
        /// Codes are limited to 10 bits, 0 to 1023.
        /// </summary>
        public Max165XXVoltageRegModel(FieldValuePair fvp) : base(fvp) { maxValue = 1023; }
        protected override double datasheet_M { get { return 7578.0; } }
        protected override int datasheet_R { get { return -2; } }
        protected override double datasheet_B { get { return 0.0; } }
        /// <summary>
        /// The raw code is read as two's complement, so codes in the top half of the range give
        /// negative volts.
        /// </summary>
        protected override bool twosComps { get { return true; } }
        protected override string unit { get { return PmBusStrings.V; } }

        /// <summary>
        /// Expose the underlying value in Volts and format it 
        /// </summary>
        [TypeConverter(typeof(SciVoltageConverter3))]
        [DisplayName("Value in Volts (V)")]
        [SortedProperty(3)]
        [PropertyHide]
        public double RealWorldValue { get { return codeToValue(codeValue); } set { codeValue = valueToCode(value); } }

        public override string ValueString
        {
            get
            {
                // Every file has its own text formatting, as it should
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }
    }

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max165XXCurrentRegModel : RegModelDatasheetDirectBase
    {
        public Max165XXCurrentRegModel(FieldValuePair fvp) : base(fvp) { maxValue = 1023; }
        /// <summary>
        /// The slope scales with RLOAD for the current working mode, so the same code reads as a
        /// different current when the mode changes.
        /// </summary>
        protected override double datasheet_M { get {  return 3.824 * Max165XXhelpers.RLOAD(_fvp.WorkingModes); } }
        protected override int datasheet_R { get { return -3; } }
        protected override double datasheet_B { get { return -4300.0; } }
        protected override string unit { get { return PmBusStrings.A; } }
        /// <summary>
        /// Expose the underlying value in Amps and format it 
        /// </summary>
        [TypeConverter(typeof(SciCurrentConverter3))]
        [DisplayName("Value in Amps (A)")]
        [SortedProperty(3)]
        [PropertyHide]
        public double RealWorldValue { get { return codeToValue(codeValue); } set { codeValue = valueToCode(value); } }

        public override string ValueString
        {
            get
            {
                // Every file has its own text formatting, as it should
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }

    }

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max165XXPowerRegModel : RegModelDatasheetDirectBase
    {
        /// <summary>
        /// Power alone uses the full 16-bit range, 0 to 65535.
        /// </summary>
        public Max165XXPowerRegModel(FieldValuePair fvp) : base(fvp) { maxValue = 65535; }
        /// <summary>
        /// As with current, the power slope follows RLOAD of the working mode and is read on every
        /// conversion, not fixed at construction.
        /// </summary>
        protected override double datasheet_M { get { return 0.895 * Max165XXhelpers.RLOAD(_fvp.WorkingModes); } }
        protected override int datasheet_R { get { return -2; } }
        protected override double datasheet_B { get { return -9100.0; } }
        protected override string unit { get { return PmBusStrings.W; } }
        /// <summary>
        /// Expose the underlying value in Watts and format it 
        /// </summary>
        [TypeConverter(typeof(SciPowerConverter3))]
        [DisplayName("Value in Watts (W)")]
        [SortedProperty(3)]
        [PropertyHide]
        public double RealWorldValue { get { return codeToValue(codeValue); } set { codeValue = valueToCode(value); } }

        public override string ValueString
        {
            get
            {
                // Every file has its own text formatting, as it should
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }

    }

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max165XXTempRegModel : RegModelDatasheetDirectBase
    {
        public Max165XXTempRegModel(FieldValuePair fvp) : base(fvp) { maxValue = 1023; }
        protected override double datasheet_M { get { return 199.0; } }
        protected override int datasheet_R { get { return -2; } }
        /// <summary>
        /// Temperature has a non-zero offset B, so a code of 0 does not read as 0 °C.
        /// </summary>
        protected override double datasheet_B { get { return 7046.0; } }
        protected override string unit { get { return "°C"; } }

        /// <summary>
        /// Expose the underlying value in °C and format it 
        /// </summary>
        [TypeConverter(typeof(SciTempConverter3))]
        [DisplayName("Value in °C")]
        [SortedProperty(3)]
        [PropertyHide]
        public double RealWorldValue { get { return codeToValue(codeValue); } set { codeValue = valueToCode(value); } }

        public override string ValueString
        {
            // Temperature shows one decimal place where the other quantities show three.
            get
            {
                // Every file has its own text formatting, as it should
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 1, unit));
            }
        }

    }

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max165XXHysteresisRegModel : RegModelDatasheetDirectBase
    {
        public Max165XXHysteresisRegModel(FieldValuePair fvp) : base(fvp) { maxValue = 1023; }
        /// <summary>
        /// The slope is 1000 divided by CURRENT_LSB for the working mode, so that LSB must never be
        /// zero here.
        /// </summary>
        protected override double datasheet_M { get { return (1000.0) / LT4201helpers.CURRENT_LSB(_fvp.WorkingModes); } }
        /// <summary>
        /// When hysteresis is a power value the exponent drops to -1, so one code step is ten times
        /// finer than in current mode; the unit below switches to match.
        /// </summary>
        protected override int datasheet_R { get { return LT4201helpers.HystIsPower(_fvp.WorkingModes) ? -1 : 0; } }
        protected override double datasheet_B { get { return 0.0; } }
        /// <summary>
        /// Unit must follow the same HystIsPower test as datasheet_R, or the shown unit and scaling
        /// disagree.
        /// </summary>
        protected override string unit { get { return LT4201helpers.HystIsPower(_fvp.WorkingModes) ? PmBusStrings.W : PmBusStrings.A; } }

        /// <summary>
        /// Expose the underlying value in Amps or Watts and format it 
        /// </summary>
        [TypeConverter(typeof(SciCurrentConverter3))]
        [DisplayName("Value in Amps or Watts")]
        [SortedProperty(3)]
        [PropertyHide]
        public double RealWorldValue { get { return codeToValue(codeValue); } set { codeValue = valueToCode(value); } }

        public override string ValueString
        {
            get
            {
                // Every file has its own text formatting, as it should
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }

    }


    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Max165XXDateRegModel : RegisterModelLongFieldsBase
    {
        public Max165XXDateRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, _FieldDefLongs = new FieldDefLong[] { })
        {
            // The date is the whole word (ValueString), so the field table has no bit fields.
        }

        private static FieldDefLong[] _FieldDefLongs;
        /// <summary>
        /// Build the Manufacturer date string from the raw 16-bit word,
        /// read as a month counter starting at January 2014.
        /// </summary>        
        public override string ValueString
        {
            get
            {
                // The raw word counts months from January 2014, so year and month come from
                // integer division and remainder by 12. Example: 30 gives 30/12 = 2 and 30%12 = 6,
                // shown as "7/2016"; 0 shows "1/2014".
                var rw = Fvp.CurrentValue.RawUShortVal;
                // Integer division keeps this a whole year; the unsigned word tops out at 65535,
                // so the year never exceeds 2014 + 5461.
                var lo8_year = 2014 + (rw / 12);
                // The remainder runs 0 to 11, so adding 1 gives a month of 1 to 12.
                var lo8_month = rw % 12 + 1;
                return string.Format("{0}/{1}", lo8_month, lo8_year);
            }
        }
    }

    /// <summary>
    /// Simple, generic register comparer for logical grouping of registers.  Actions (like COMMANDS) generally appear first, 
    /// followed by telemetry, and (finally) status
    /// </summary>
    public class RegModelComparer : IComparer<RegisterModelBase>
    {
        /// <summary>
        /// Orders registers by SortOrder, then by name, so actions come first, then telemetry, then
        /// status.
        /// </summary>
        public int Compare(RegisterModelBase regModelX, RegisterModelBase regModelY)
        {
            // Same reference, including both null, must compare equal so the ordering stays
            // consistent for sorting.
            if (ReferenceEquals(regModelX, regModelY))
            {
                return 0;
            }
            // A null model sorts before any real model.
            if (regModelX == null)
            {
                return -1;
            }
            if (regModelY == null)
            {
                return 1;
            }
            // SortOrder decides first; only equal SortOrder falls back to the register name,
            // compared with the invariant culture so the order does not change with the user's
            // locale.
            return regModelX.SortOrder < regModelY.SortOrder ? -1
                :  regModelX.SortOrder > regModelY.SortOrder ? 1 
                : string.Compare(regModelX.RegName, regModelY.RegName, StringComparison.InvariantCulture);
        }
    }

    /// <summary>
    /// Vout for VOUT_COMMAND, VOUT_MAX or VOUT_MARGIN_HIGH/LOW is usually either a Linear16 (always with a VOUT_MODE) or a half float of some sort
    /// The property gridview converters needs to know when it's Linear16 or FloatXX to make proper formatting in the Value field.
    /// </summary>
    [TypeConverter(typeof(AlwaysVoutPercentConverter))]
    public class AlwaysVoutPercentLinear16orHalfFloatRegModel : Linear16orHalfFloatRegModel
    {
        /// <summary>
        /// Nothing is added here; the class exists so the grid picks AlwaysVoutPercentConverter
        /// through its TypeConverter attribute.
        /// </summary>
        public AlwaysVoutPercentLinear16orHalfFloatRegModel(FieldValuePair fvp, bool useLinear) : base(fvp, useLinear)
        {
        }
    }



    /// This register class uses the datasheet formula x = (RawVal * 1/R  - B) / M to convert to volts
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max17616VoltageRegModel : RegModelDatasheetDirectBase
    {
        /// <summary>
        /// Codes are limited to 12 bits, 0 to 4095.
        /// </summary>
        public Max17616VoltageRegModel(FieldValuePair fvp) : base(fvp) { maxValue = 4095; }
        /// <summary>
        /// With M = 512 and R = -1, one volt spans 51.2 codes, so 512 reads as 10 V.
        /// </summary>
        protected override double datasheet_M { get { return 512; } }
        protected override int datasheet_R { get { return -1; } }
        protected override double datasheet_B { get { return 0; } }
        /// <summary>
        /// Two's complement is on here too; the current and temperature models in this group leave
        /// it at the base default.
        /// </summary>
        protected override bool twosComps { get { return true; } }
        protected override string unit { get { return PmBusStrings.V; } }

        /// <summary>
        /// Expose the underlying value in volts and format it 
        /// </summary>
        [TypeConverter(typeof(SciVoltageConverter3))]
        [DisplayName("Value in Volts (V)")]
        [SortedProperty(3)]
        [PropertyHide]
        public double RealWorldValue { get { return codeToValue(codeValue); } set { codeValue = valueToCode(value); } }

        public override string ValueString
        {
            get
            {
                // Every file has its own text formatting, as it should
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }
    }

    /// This register class uses the datasheet formula x = (RawVal * 1/R  - B) / M to convert to amps
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max17616CurrentRegModel : RegModelDatasheetDirectBase
    {
        public Max17616CurrentRegModel(FieldValuePair fvp) : base(fvp) { maxValue = 4095; }
        protected override double datasheet_M { get { return 5851; } }
        protected override int datasheet_R { get { return -1; } }
        protected override double datasheet_B { get { return 0; } }
        protected override string unit { get { return PmBusStrings.A; } }
        /// <summary>
        /// Expose the underlying value in amps and format it 
        /// </summary>
        [TypeConverter(typeof(SciCurrentConverter3))]
        [DisplayName("Value in Amps (A)")]
        [SortedProperty(3)]
        [PropertyHide]
        public double RealWorldValue { get { return codeToValue(codeValue); } set { codeValue = valueToCode(value); } }

        public override string ValueString
        {
            get
            {
                // Every file has its own text formatting, as it should
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }

    }

    /// This register class uses the datasheet formula x = (RawVal * 1/R  - B) / M to convert to degrees C
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max17616TempRegModel : RegModelDatasheetDirectBase
    {
        public Max17616TempRegModel(FieldValuePair fvp) : base(fvp) { maxValue = 4095; }
        protected override double datasheet_M { get { return 67; } }
        protected override int datasheet_R { get { return -1; } }
        /// <summary>
        /// With M = 67, R = -1 and B = 19655, the offset dominates the conversion, so codes near
        /// zero read as large negative temperatures.
        /// </summary>
        protected override double datasheet_B { get { return 19655; } }
        protected override string unit { get { return "°C"; } }

        /// <summary>
        /// Expose the underlying value in degrees C and format it 
        /// </summary>
        [TypeConverter(typeof(SciTempConverter3))]
        [DisplayName("Value in °C")]
        [SortedProperty(3)]
        [PropertyHide]
        public double RealWorldValue { get { return codeToValue(codeValue); } set { codeValue = valueToCode(value); } }

        public override string ValueString
        {
            get
            {
                // Every file has its own text formatting, as it should
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 1, unit));
            }
        }

    }

    /// Class(es) for state and action registers used in  the Max20860
    /// 
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860AmsOptRegModel : RegisterModelBase
    {
        public Max20860AmsOptRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        /// <summary>
        /// This defines the enum
        /// </summary>
        public enum eAmsOpt
        {
            /// <summary>
            /// The upper two bits of the option pick the mirror ratio and the lower two pick RREF;
            /// a low pair of 00 always means AMS is disabled.
            /// </summary>
            [PropertyValueDisplayedAs("(0x00) AMS Disabled")]
            AMS_0,

            [PropertyValueDisplayedAs("(0x01) 100% Mirror Ratio / RREF 120R")]
            AMS_1,

            [PropertyValueDisplayedAs("(0x02) 100% Mirror Ratio / RREF 80R")]
            AMS_2,

            [PropertyValueDisplayedAs("(0x03) 100% Mirror Ratio / RREF 60R")]
            AMS_3,

            [PropertyValueDisplayedAs("(0x04) AMS Disabled")]
            AMS_4,

            [PropertyValueDisplayedAs("(0x05) 66.7% Mirror Ratio / RREF 120R")]
            AMS_5,

            [PropertyValueDisplayedAs("(0x06) 66.7% Mirror Ratio / RREF 80R")]
            AMS_6,

            [PropertyValueDisplayedAs("(0x07) 66.7% Mirror Ratio / RREF 60R")]
            AMS_7,

            [PropertyValueDisplayedAs("(0x08) AMS Disabled")]
            AMS_8,

            [PropertyValueDisplayedAs("(0x09) 133% Mirror Ratio / RREF 120R")]
            AMS_9,

            [PropertyValueDisplayedAs("(0x0A) 133% Mirror Ratio / RREF 80R")]
            AMS_A,

            [PropertyValueDisplayedAs("(0x0B) 133% Mirror Ratio / RREF 60R")]
            AMS_B,

            [PropertyValueDisplayedAs("(0x0C) AMS Disabled")]
            AMS_C,

            /// <summary>
            /// Options 0x0D to 0x0F repeat the 100% ratio of 0x01 to 0x03.
            /// </summary>
            [PropertyValueDisplayedAs("(0x0D) 100% Mirror Ratio / RREF 120R")]
            AMS_D,

            [PropertyValueDisplayedAs("(0x0E) 100% Mirror Ratio / RREF 80R")]
            AMS_E,

            [PropertyValueDisplayedAs("(0x0F) 100% Mirror Ratio / RREF 60R")]
            AMS_F
        }

	    /// <summary>
	    /// One 8-bit field starting at bit 7 covers the whole low byte, though only the 16 options
	    /// 0x00 to 0x0F have names.
	    /// </summary>
	    private static readonly FieldDef _amsOpt = new FieldDef(7, 8);

        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eAmsOpt AMS_OPT { get { return _amsOpt.GetValueAsEnum<eAmsOpt>(dataValue); } set { _amsOpt.SetValueAsEnum(dataValue, value); } }

        /// <summary>
        /// The option is used straight as an index into displayValues, so that array must hold at
        /// least 16 entries by the time this is read.
        /// </summary>
        public override string ValueString { get { return displayValues[(UInt16) AMS_OPT]; } }

        private static FieldDef[] _fieldDefinitions=null;
        /// <summary>
        /// Builds the field list once into the static array and returns it, so every instance
        /// shares the same definitions.
        /// </summary>
        private static FieldDef[] buildFieldDefinitions()
        {
	        _fieldDefinitions = new[] {_amsOpt };
	        return _fieldDefinitions;
        }
        internal string[] displayValues = null;

    }

    /// <summary>
    /// These display values are for detailed information, should not be used for standard users.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Max20860BOperationRegModel : RegisterModelBase
    {
        public Max20860BOperationRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        /// <summary>
        /// This defines the enum
        /// </summary>
        public enum eOperation
        {
            /// <summary>
            /// Only these three byte values have names; the enum values are the raw OPERATION codes
            /// themselves, not indices.
            /// </summary>
            [PropertyValueDisplayedAs("(0x0A) Immediate Off")]
            ImmediateOff = 0x0A,

            [PropertyValueDisplayedAs("(0x4A) Soft Off")]
            SoftOff = 0x4A,

            [PropertyValueDisplayedAs("(0x8A) On/Nominal Voltage")]
            On = 0x8A
        }

        // This defines the field
        private static readonly FieldDef _operation = new FieldDef(7, 8);

        [PropertyFeel("radiobutton")]
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eOperation OPERATION { get { return _operation.GetValueAsEnum<eOperation>(dataValue); } set { _operation.SetValueAsEnum(dataValue, value); } }

        // This defines a string representation of the field
        public override string ValueString { get { return OPERATION.ToString(); } }

        // This creates an array of fields - handy if lots of fields
        private static FieldDef[] _fieldDefinitions=null;
        private static FieldDef[] buildFieldDefinitions()
        {
            _fieldDefinitions = new[] { _operation };
            return _fieldDefinitions;
        }


    }

}
