/*
 * Models a small set of PMBus registers of one device for display in a property grid, each class
 * wrapping a FieldValuePair and handing it to RegisterModelBase. The two bit-field classes declare
 * one-bit FieldDefs, pass an array of them to the base constructor, and expose each bit as a bool
 * property that reads and writes the base's dataValue through its FieldDef. The two voltage
 * classes pass no field array and instead turn the pair's current raw 16-bit value into volts with
 * a per-register coefficient set. Every ValueString reads _fvp.CurrentValue directly, so the pair
 * needs a current value before it is displayed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Fault register view. It uses only bits 5 down to 0, at the same positions as the matching
    /// bits in Obderen4280StatusRegModel. Bits 6 and 7 have no field here.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4280FaultRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null pair yields a null register name; otherwise the name comes from the pair's PMBus
        /// command. calcFields runs on every construction, before the base constructor body.
        /// </summary>
        public Obderen4280FaultRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Field definitions
        /// <summary>
        /// One-bit fields from bit 5 down to bit 0, shared by all instances because they are
        /// static. Static initializers run before the first constructor call, so calcFields always
        /// finds them set.
        /// </summary>
        static FieldDef fieldFetShortPresent = new FieldDef(5, 1);
        static FieldDef fieldEnPinStatus = new FieldDef(4, 1);
        static FieldDef fieldPowerBad = new FieldDef(3, 1);
        static FieldDef fieldOCCooldownStatus = new FieldDef(2, 1);
        static FieldDef fieldUVStatus = new FieldDef(1, 1);
        static FieldDef fieldOVStatus = new FieldDef(0, 1);

        /// <summary>
        /// Holds the array from the most recent calcFields call; each call builds a fresh array, so
        /// each instance receives its own array while this field keeps only the last one.
        /// </summary>
        static FieldDef[] _fieldDefs;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDef[] calcFields()
        {
            // Order runs from bit 5 to bit 0, matching the property sort keys 4 through 9.
            _fieldDefs = new FieldDef[] { fieldFetShortPresent, fieldEnPinStatus, fieldPowerBad, fieldOCCooldownStatus, fieldUVStatus, fieldOVStatus };
            return _fieldDefs;
        }

        #endregion

        #region RegisterModelBase overrides
        /// <summary>
        /// Mask covers the low 16 bits, wider than the six bits defined here.
        /// </summary>
        public override ulong VerificationMask { [MethodImpl(MethodImplOptions.NoInlining)]get { return 0xFFFFul; } }

        /// <summary>
        /// A new list is built on every read, so a caller can change the returned list without
        /// affecting later reads.
        /// </summary>
        public override List<string> ExtraLtProdFields { [MethodImpl(MethodImplOptions.NoInlining)]get { return new List<string>(new[] { "ULTRASOUND" }); } }
        #endregion
        #region Model properties
        /// <summary>
        /// Shown as a disabled checkbox in the grid; the setter still lets code change bit 5 of
        /// dataValue.
        /// </summary>
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Potential FET Short was Detected When Measured Current Sense Voltage Exceeded 2mV", "(1'b 0) OK")]
        [PropertyDisable]
        public bool FET_SHORT_OCCURRED { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldFetShortPresent.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldFetShortPresent.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// Bit 4 here reports a change of the ENB state, while the status view reads the same bit
        /// position as the ENB pin level.
        /// </summary>
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) ENB changed state", "(1'b 0) ENB unchanged")]
        [PropertyDisable]
        public bool ENB_STATE_CHANGE { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldEnPinStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldEnPinStatus.SetValueAsBool(dataValue, value); } }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Power was Bad When FB Went Low, while  Gate-to-Source was High", "(1'b 0) OK")]
        [PropertyDisable]
        public bool POWER_BAD_FAULT_OCCURRED { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldPowerBad.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldPowerBad.SetValueAsBool(dataValue, value); } }

        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) An overcurrent fault occurred", "(1'b 0) OK")]
        [PropertyDisable]
        public bool OC_FAULT_OCCURRED { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldOCCooldownStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldOCCooldownStatus.SetValueAsBool(dataValue, value); } }

        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Input Undervoltage Fault Occurred", "(1'b 0) OK")]
        [PropertyDisable]
        public bool UV_FAULT_OCCURRED { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldUVStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldUVStatus.SetValueAsBool(dataValue, value); } }

        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Input overvoltage fault occurred", "(1'b 0) OK")]
        [PropertyDisable]
        public bool OV_FAULT_OCCURRED { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldOVStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldOVStatus.SetValueAsBool(dataValue, value); } }  


        /// <summary>
        /// Prints the raw value as lower-case hex padded to at least two digits: 0x05 gives "05",
        /// 0x2A gives "2a", and a wider value such as 0x123 gives "123" with nothing cut off.
        /// </summary>
        public override string ValueString { [MethodImpl(MethodImplOptions.NoInlining)]get { return string.Format(@"{0:x2}", new object[] { _fvp.CurrentValue.RawUShortVal }); } }

        #endregion
    }

    /// <summary>
    /// Voltage view for the SENSE_E reading. It differs from Obderen4280SourceFRegModel only in
    /// the coefficient set it passes.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4280SenseERegModel: RegisterModelBase
    {
        /// <summary>
        /// Passes no field definitions, so this register is presented only through AdcVoltage and
        /// ValueString.
        /// </summary>
        public Obderen4280SenseERegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region Readonly model properties. Could be either measurements or parts of fields.

        /// <summary>
        /// Hidden from the grid by Browsable(false), so ValueString is where the voltage appears.
        /// The conversion runs on every read with the SENSE_E coefficients, so a new raw value
        /// shows up at once.
        /// </summary>
        [SortedProperty(2)]
        [PropertyDisable]
        [Browsable(false)]
        public double AdcVoltage { [MethodImpl(MethodImplOptions.NoInlining)]get { return directConvert(_fvp.CurrentValue.RawUShortVal, CltPmbusCommand.Coefficients.Obderen4280.SENSE_E); } }
        #endregion
        #region RegisterModelBase overrides
        
        /// <summary>
        /// Hands the raw word together with the coefficient set's M, B, R and two's-complement flag
        /// to the shared direct-mode converter and returns its result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double directConvert(ushort val, CltPmbusCommand.DirectCoefficients coef)
        {
            return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
        }
        
        /// <summary>
        /// The string from FormatNum, called with 3 and a " V" suffix, is then used as the format
        /// string with an empty argument array, so it passes through unchanged as long as it
        /// contains no brace characters.
        /// </summary>
        public override string ValueString { [MethodImpl(MethodImplOptions.NoInlining)]get { return string.Format(NumUtil.FormatNum(AdcVoltage, 3, " V", false), new object[] { }); } }
        #endregion
    }

    /// <summary>
    /// Voltage view for the SOURCE_F reading, built the same way as Obderen4280SenseERegModel and
    /// differing only in the coefficient set it passes.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4280SourceFRegModel: RegisterModelBase
    {
        /// <summary>
        /// Like the SENSE_E view, passes a null field array, so no bit fields are defined for this
        /// register.
        /// </summary>
        public Obderen4280SourceFRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        /// <summary>
        /// Uses the SOURCE_F coefficients; hidden from the grid and shown only through ValueString.
        /// </summary>
        [SortedProperty(2)]
        [PropertyDisable]
        [Browsable(false)]
        public double AdcVoltage { [MethodImpl(MethodImplOptions.NoInlining)]get { return directConvert(_fvp.CurrentValue.RawUShortVal, CltPmbusCommand.Coefficients.Obderen4280.SOURCE_F); } }
        #region RegisterModelBase overrides
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double directConvert(ushort val, CltPmbusCommand.DirectCoefficients coef)
        {
            return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
        }
        
        public override string ValueString { [MethodImpl(MethodImplOptions.NoInlining)]get { return string.Format(NumUtil.FormatNum(AdcVoltage, 3, " V", false), new object[] { }); } }
        #endregion
    }

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4280StatusRegModel : RegisterModelBase
    {
        /// <summary>
        /// Same null handling as the fault view; calcFields here supplies only the bit 7 and bit 6
        /// definitions to the base.
        /// </summary>
        public Obderen4280StatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Field definitions
        /// <summary>
        /// Eight one-bit fields from bit 7 down to bit 0; bits 5 to 0 sit at the same positions as
        /// the fault register's fields.
        /// </summary>
        static FieldDef fieldOnStatus = new FieldDef(7, 1);
        static FieldDef fieldGpioStatus = new FieldDef(6, 1);
        static FieldDef fieldFetShortPresent = new FieldDef(5, 1);
        static FieldDef fieldEnPinStatus = new FieldDef(4, 1);
        static FieldDef fieldPowerBad = new FieldDef(3, 1);
        static FieldDef fieldOCCooldownStatus = new FieldDef(2, 1);
        static FieldDef fieldUVStatus = new FieldDef(1, 1);
        static FieldDef fieldOVStatus = new FieldDef(0, 1);

        static FieldDef[] _fieldDefs;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDef[] calcFields()
        {
            // Only bits 7 and 6 go into the array given to the base; the properties for bits 5 to
            // 0 still read and write through their static FieldDefs directly.
            _fieldDefs = new FieldDef[] { fieldOnStatus, fieldGpioStatus };
            return _fieldDefs;
        }

        #endregion

        #region RegisterModelBase overrides
        
        /// <summary>
        /// Same 16-bit mask as the fault view.
        /// </summary>
        public override ulong VerificationMask { [MethodImpl(MethodImplOptions.NoInlining)]get { return 0xFFFFul; } }

        public override List<string> ExtraLtProdFields { [MethodImpl(MethodImplOptions.NoInlining)]get { return new List<string>(new[] { "ULTRASOUND" }); } }
        #endregion
        #region Model properties
        /// <summary>
        /// Bit 7, read and written through fieldOnStatus on dataValue like every other property
        /// here.
        /// </summary>
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) MOSFETs commanded to turn on", "(1'b 0) MOSFETs NOT commanded to turn on")]
        [PropertyDisable]
        public bool FET_ON { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldOnStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldOnStatus.SetValueAsBool(dataValue, value); } }

        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) GPIO pin is high", "(1'b 0) GPIo pin is low")]
        [PropertyDisable]
        public bool GPIO_PIN { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldGpioStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldGpioStatus.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// Bit 5, the same position the fault view exposes as FET_SHORT_OCCURRED; here it reports a
        /// present condition rather than a past event.
        /// </summary>
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) ADCs have detected a shorted MOSFET", "(1'b 0) OK")]
        [PropertyDisable]
        public bool FET_SHORT_PRESENT { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldFetShortPresent.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldFetShortPresent.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// A set bit 4 means the ENB pin is low and therefore enabled, so the bool is the inverse
        /// of the pin level.
        /// </summary>
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) ENB pin is low (enabled)", "(1'b 0) ENB pin is high (disabled)")]
        [PropertyDisable]
        public bool ENB_PIN { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldEnPinStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldEnPinStatus.SetValueAsBool(dataValue, value); } }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Power is BAD", "(1'b 0) Power is Good")]
        [PropertyDisable]
        public bool POWER_BAD { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldPowerBad.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldPowerBad.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// Bit 2 reports an ongoing cool-down after an overcurrent, where the fault view reads the
        /// same bit as a past overcurrent event.
        /// </summary>
        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) An overcurrent fault has occurred and the part is going through a cool-down cycle.", "(1'b 0) OK")]
        [PropertyDisable]
        public bool OC_COOLDOWN { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldOCCooldownStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldOCCooldownStatus.SetValueAsBool(dataValue, value); } }

        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Input under-voltage ", "(1'b 0) OK")]
        [PropertyDisable]
        public bool UV_STATUS { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldUVStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldUVStatus.SetValueAsBool(dataValue, value); } }

        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Input is over-voltage", "(1'b 0) OK")]
        [PropertyDisable]
        public bool OV_STATUS { [MethodImpl(MethodImplOptions.NoInlining)]get { return fieldOVStatus.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)]set { fieldOVStatus.SetValueAsBool(dataValue, value); } }


        /// <summary>
        /// Same hex formatting as the fault view's ValueString, so a raw value of 0xC3 gives "c3".
        /// </summary>
        public override string ValueString { [MethodImpl(MethodImplOptions.NoInlining)]get { return string.Format(@"{0:x2}", new object[] { _fvp.CurrentValue.RawUShortVal }); } }

        #endregion
    }
}
