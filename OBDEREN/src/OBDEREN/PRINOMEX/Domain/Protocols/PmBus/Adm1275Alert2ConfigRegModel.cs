/*
 * Models a 16-bit PMBus register as one-bit flags that a property grid can show and edit. The
 * static constructor builds one shared FieldDef per bit, from bit 15 down to bit 0. Each instance
 * constructor then hands the base class the command name, the FieldValuePair and a field list from
 * calcFields. Every bool property reads or writes its own bit in the inherited dataValue through
 * its FieldDef. ValueString shows the whole register as hex.
 */
using OBDEREN.PRINOMEX.Domain.Protocols;
using System;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using OBDEREN.PRINOMEX.Domain.Protocols;
    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// Registers HexFieldsRegConverter through the standard ComponentModel TypeConverter attribute,
    /// so anything that asks the type descriptor for this class's converter gets that one.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Adm1275Alert2ConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp is allowed here: the name passed to the base becomes null instead of
        /// dereferencing PmbusCommand. The static constructor has already run by the time this base
        /// call evaluates calcFields, so the list holds initialised FieldDefs and not nulls.
        /// </summary>
        public Adm1275Alert2ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        // Field definition objects
        private static FieldDef[] _FieldDefs;

        /// <summary>
        /// These definitions are static, so every instance shares them; each instance keeps its own
        /// bits only in dataValue.
        /// </summary>
        private static FieldDef fldFetHealthFault;
        private static FieldDef fldIoutOcFault;
        private static FieldDef fldVinOvFault;
        private static FieldDef fldVinUvFault;
        private static FieldDef fldCmlError;
        private static FieldDef fldIoutOcWarn;
        private static FieldDef fldIoutWarn2;
        private static FieldDef fldVinOvWarn;
        private static FieldDef fldVinUvWarn;
        private static FieldDef fldVoutOvWarn;
        private static FieldDef fldVoutUvWarn;
        private static FieldDef fldHsInlim;
        private static FieldDef fldInvertAlert;
        /// <summary>
        /// Gets a definition in the static constructor but has no property and is left out of the
        /// list built in calcFields.
        /// </summary>
        private static FieldDef fldReserved;
        private static FieldDef fldGpoEnable;
        private static FieldDef fldGpoData;

        // Bit positions of each field
        static Adm1275Alert2ConfigRegModel()
        {
            // Each call gives a bit position, per the comment above, and a width of 1. The sixteen
            // calls cover positions 15 through 0 once each, with no gaps or overlaps. If they are
            // read that way, a register value of 0x8001 would show FET_HEALTH_FAULT_EN2 and
            // GPO2_DATA as true and every other flag as false.
            fldFetHealthFault = new FieldDef(15, 1);
            fldIoutOcFault = new FieldDef(14, 1);
            fldVinOvFault = new FieldDef(13, 1);
            fldVinUvFault = new FieldDef(12, 1);
            fldCmlError = new FieldDef(11, 1);
            fldIoutOcWarn = new FieldDef(10, 1);
            fldIoutWarn2 = new FieldDef(9, 1);
            fldVinOvWarn = new FieldDef(8, 1);
            fldVinUvWarn = new FieldDef(7, 1);
            fldVoutOvWarn = new FieldDef(6, 1);
            fldVoutUvWarn = new FieldDef(5, 1);
            fldHsInlim = new FieldDef(4, 1);
            fldInvertAlert = new FieldDef(3, 1);
            // Position 2 is the only reserved bit; keeping a definition here leaves the map of all
            // sixteen bits complete even though nothing exposes it.
            fldReserved = new FieldDef(2, 1);
            fldGpoEnable = new FieldDef(1, 1);
            fldGpoData = new FieldDef(0, 1);
        }

        // Properties for each field
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) FET health fault ENABLED", "(1'b 0) FET health fault DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1)]
        public bool FET_HEALTH_FAULT_EN2
        {
            // Every getter follows this pattern: the shared FieldDef pulls its single bit out of
            // this instance's dataValue and returns it as a bool.
            get { return fldFetHealthFault.GetValueAsBool(dataValue); }
            // Every setter writes the same bit that its getter reads, passing dataValue and not
            // assigning a new value to the field.
            set { fldFetHealthFault.SetValueAsBool(dataValue, value); }
        }
        /// <summary>
        /// In each checkbox property's display strings, the first entry is the label for true ("1'b
        /// 1") and the second the label for false.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) IOUT overcurrent fault ENABLED", "(1'b 0) IOUT overcurrent fault DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        public bool IOUT_OC_FAULT_EN2
        {
            get { return fldIoutOcFault.GetValueAsBool(dataValue); }
            set { fldIoutOcFault.SetValueAsBool(dataValue, value); }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) VIN overvoltage fault ENABLED", "(1'b 0) VIN overvoltage fault DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(3)]
        public bool VIN_OV_FAULT_EN2
        {
            get { return fldVinOvFault.GetValueAsBool(dataValue); }
            set { fldVinOvFault.SetValueAsBool(dataValue, value); }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) VIN undervoltage fault ENABLED", "(1'b 0) VIN undervoltage fault DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(4)]
        public bool VIN_UV_FAULT_EN2
        {
            get { return fldVinUvFault.GetValueAsBool(dataValue); }
            set { fldVinUvFault.SetValueAsBool(dataValue, value); }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Communications error ENABLED", "(1'b 0) Communications error DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(5)]
        public bool CML_ERROR_EN2
        {
            get { return fldCmlError.GetValueAsBool(dataValue); }
            set { fldCmlError.SetValueAsBool(dataValue, value); }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) IOUT overcurrent warning ENABLED", "(1'b 0) IOUT overcurrent warning DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(6)]
        public bool IOUT_OC_WARN_EN2
        {
            get { return fldIoutOcWarn.GetValueAsBool(dataValue); }
            set { fldIoutOcWarn.SetValueAsBool(dataValue, value); }
        }
        /// <summary>
        /// The SortedProperty numbers run 1 to 15 and follow the bit order from 15 down, skipping
        /// the reserved bit, so the grid lists the flags in register order.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) IOUT2_WARN2 warning ENABLED", "(1'b 0) IOUT2_WARN2 warning DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        public bool IOUT_WARN2_EN2
        {
            get { return fldIoutWarn2.GetValueAsBool(dataValue); }
            set { fldIoutWarn2.SetValueAsBool(dataValue, value); }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) VIN overvoltage warning ENABLED", "(1'b 0) VIN overvoltage warning DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        public bool VIN_OV_WARN_EN2
        {
            get { return fldVinOvWarn.GetValueAsBool(dataValue); }
            set { fldVinOvWarn.SetValueAsBool(dataValue, value); }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) VIN undervoltage warning ENABLED", "(1'b 0) VIN undervoltage warning DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(9)]
        public bool VIN_UV_WARN_EN2
        {
            get { return fldVinUvWarn.GetValueAsBool(dataValue); }
            set { fldVinUvWarn.SetValueAsBool(dataValue, value); }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) VOUT overvoltage warning ENABLED", "(1'b 0) VOUT overvoltage warning DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(10)]
        public bool VOUT_OV_WARN_EN2
        {
            get { return fldVoutOvWarn.GetValueAsBool(dataValue); }
            set { fldVoutOvWarn.SetValueAsBool(dataValue, value); }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) VOUT undervoltage warning ENABLED", "(1'b 0) VOUT undervoltage warning DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(11)]
        public bool VOUT_UV_WARN_EN2
        {
            get { return fldVoutUvWarn.GetValueAsBool(dataValue); }
            set { fldVoutUvWarn.SetValueAsBool(dataValue, value); }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Hot swap in-limit ENABLED", "(1'b 0) Hot swap in-limit DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(12)]
        public bool HS_INLIM_EN2
        {
            get { return fldHsInlim.GetValueAsBool(dataValue); }
            set { fldHsInlim.SetValueAsBool(dataValue, value); }
        }
        /// <summary>
        /// Unlike the enable flags above, this bit sets the polarity of SMBAlert: true makes it
        /// active high and false active low.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) SMBAlert is active HIGH when a fault/warning bit that is enabled becomes set", "(1'b 0) SMBAlert is active LOW when a fault/warning bit that is enabled becomes set" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(13)]
        public bool INVERT_SMBALERT_2
        {
            get { return fldInvertAlert.GetValueAsBool(dataValue); }
            set { fldInvertAlert.SetValueAsBool(dataValue, value); }
        }
        /// <summary>
        /// Uses radio buttons, so the display attribute pairs each value with its label explicitly:
        /// false selects the SMBAlert output and true the general-purpose output.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) GPO2/Alert2 is configured as an SMBAlert output", true, "(1'b 1) GPO2/Alert2 is configured as a general-purpose output" })]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(14)]
        public bool GPO2_EN
        {
            get { return fldGpoEnable.GetValueAsBool(dataValue); }
            set { fldGpoEnable.SetValueAsBool(dataValue, value); }
        }
        /// <summary>
        /// By its labels, this bit sets the pin level only when GPO2_EN is true; the code itself
        /// does not check GPO2_EN, so the bit can be written in either mode.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Sets GPO2/Alert2 HIGH when configured as a general-purpose output", "(1'b 0) Sets GPO2/Alert2 LOW when configured as a general-purpose output" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(15)]
        public bool GPO2_DATA
        {
            get { return fldGpoData.GetValueAsBool(dataValue); }
            set { fldGpoData.SetValueAsBool(dataValue, value); }
        }

        // Returns a long hex string for the register
        public override string ValueString
        {
            // The format item has no specifier, so the result is just the default string form of
            // dataValue.HexValueString.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Format("{0:}", dataValue.HexValueString); }
        }

        // Collects the field definitions into one list
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDef[] calcFields()
        {
            // Builds a new array of 15 definitions on each call and stores it in the shared
            // _FieldDefs, replacing the one from the previous construction. The order runs from
            // bit 15 down and matches the SortedProperty numbers. fldReserved is left out, so bit
            // 2 is not in the list given to the base class.
            _FieldDefs = new FieldDef[] { fldFetHealthFault, fldIoutOcFault, fldVinOvFault, fldVinUvFault, fldCmlError, fldIoutOcWarn, fldIoutWarn2, fldVinOvWarn, fldVinUvWarn, fldVoutOvWarn, fldVoutUvWarn, fldHsInlim, fldInvertAlert, fldGpoEnable, fldGpoData };
            // Returns the same array that was just stored in _FieldDefs, so the base class and the
            // static field refer to one object.
            return _FieldDefs;
        }
    }
}
