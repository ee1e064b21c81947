/*
 * Models a 16-bit configuration register as editable SmartPropertyGrid properties. Going by their
 * display labels, its bits enable or disable individual fault and warning conditions and set how
 * the GPO2 pin behaves. The static constructor builds fifteen shared FieldDefs, and calcFields
 * gathers them into the array the base constructor receives. After that, every property getter and
 * setter goes through its own FieldDef, which reads or writes the base class's dataValue as a bool
 * or as an eGpo2Mode value. ValueString renders the whole register in hex.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// The converter and base class are the general register variants, not the byte-wide ones,
    /// because the FieldDefs here reach a first argument of 15 and so need a value wider than one
    /// byte.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Adm1276Alert2ConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp yields a null name instead of a dereference of fvp.PmbusCommand. calcFields
        /// is evaluated while the base-constructor arguments are built, and the static constructor
        /// has already filled every FieldDef by that point.
        /// </summary>
        public Adm1276Alert2ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// _FieldDefs only holds the array most recently built by calcFields. The per-field
        /// definitions below are assigned once, in the static constructor, and are shared by all
        /// instances.
        /// </summary>
        private static FieldDef[] _FieldDefs;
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
        private static FieldDef fldPinOpWarn;
        private static FieldDef fldGpo2Mode;
        private static FieldDef fldGpo2Invert;

        /// <summary>
        /// The array lists the fields in the same order as their SortedProperty values 1 to 15,
        /// which is also the order of descending first FieldDef argument from 15 to 0. Every call
        /// allocates a new array and overwrites _FieldDefs before returning it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields() => 
            (_FieldDefs = new FieldDef[] { 
                fldFetHealthFault, fldIoutOcFault, fldVinOvFault, fldVinUvFault, fldCmlError, fldIoutOcWarn, fldIoutWarn2, fldVinOvWarn, fldVinUvWarn, fldVoutOvWarn, fldVoutUvWarn, fldHsInlim, fldPinOpWarn, fldGpo2Mode, fldGpo2Invert
             });

        /// <summary>
        /// Each one-bit property reads and writes its own bit of the shared dataValue through its
        /// FieldDef. True corresponds to the ENABLED label, which is listed first, and false to
        /// DISABLED.
        /// </summary>
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) FET health fault ENABLED", "(1'b 0) FET health fault DISABLED" }), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(1)]
        public bool FET_HEALTH_FAULT_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldFetHealthFault.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldFetHealthFault.SetValueAsBool(dataValue, value);
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) IOUT overcurrent fault ENABLED", "(1'b 0) IOUT overcurrent fault DISABLED" }), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(2)]
        public bool IOUT_OC_FAULT_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldIoutOcFault.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldIoutOcFault.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox"), SortedProperty(3), PropertyValueDisplayedAs(new string[] { "(1'b 1) VIN overvoltage fault ENABLED", "(1'b 0) VIN overvoltage fault DISABLED" }), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VIN_OV_FAULT_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldVinOvFault.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldVinOvFault.SetValueAsBool(dataValue, value);
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) VIN undervoltage fault ENABLED", "(1'b 0) VIN undervoltage fault DISABLED" }), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(4)]
        public bool VIN_UV_FAULT_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldVinUvFault.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldVinUvFault.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// Communications-error enabling sits between the fault enables and the warning enables in
        /// both the display order and the descending field positions.
        /// </summary>
        [PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "(1'b 1) Communications error ENABLED", "(1'b 0) Communications error DISABLED" }), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(5)]
        public bool CML_ERROR_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldCmlError.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldCmlError.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox"), SortedProperty(6), PropertyValueDisplayedAs(new string[] { "(1'b 1) IOUT overcurrent warning ENABLED", "(1'b 0) IOUT overcurrent warning DISABLED" }), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool IOUT_OC_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldIoutOcWarn.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldIoutOcWarn.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "(1'b 1) IOUT2_WARN2 warning ENABLED", "(1'b 0) IOUT2_WARN2 warning DISABLED" }), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(7)]
        public bool IOUT_WARN2_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldIoutWarn2.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldIoutWarn2.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "(1'b 1) VIN overvoltage warning ENABLED", "(1'b 0) VIN overvoltage warning DISABLED" }), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(8)]
        public bool VIN_OV_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldVinOvWarn.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldVinOvWarn.SetValueAsBool(dataValue, value);
        }

        [SortedProperty(9), PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "(1'b 1) VIN undervoltage warning ENABLED", "(1'b 0) VIN undervoltage warning DISABLED" }), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VIN_UV_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldVinUvWarn.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldVinUvWarn.SetValueAsBool(dataValue, value);
        }

        [SortedProperty(10), PropertyValueDisplayedAs(new string[] { "(1'b 1) VOUT overvoltage warning ENABLED", "(1'b 0) VOUT overvoltage warning DISABLED" }), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VOUT_OV_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldVoutOvWarn.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldVoutOvWarn.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new string[] { "(1'b 1) VOUT undervoltage warning ENABLED", "(1'b 0) VOUT undervoltage warning DISABLED" }), SortedProperty(11)]
        public bool VOUT_UV_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldVoutUvWarn.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldVoutUvWarn.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// The hot-swap in-limit enable is a single bit like the others, handled through
        /// fldHsInlim.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new string[] { "(1'b 1) Hot swap in-limit ENABLED", "(1'b 0) Hot swap in-limit DISABLED" }), PropertyFeel("checkbox"), SortedProperty(12)]
        public bool HS_INLIM_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldHsInlim.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldHsInlim.SetValueAsBool(dataValue, value);
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) PIN overpower warning ENABLED", "(1'b 0) PIN overpower warning DISABLED" }), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox"), SortedProperty(13)]
        public bool PIN_OP_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldPinOpWarn.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldPinOpWarn.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// Reads and writes a two-bit field as eGpo2Mode, which the grid shows as radio buttons
        /// labelled from the enum members' PropertyValueDisplayedAs text.
        /// </summary>
        [SortedProperty(14), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
        public eGpo2Mode GPO2_MODE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldGpo2Mode.GetValueAsEnum<eGpo2Mode>(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldGpo2Mode.SetValueAsEnum<eGpo2Mode>(dataValue, value);
        }

        /// <summary>
        /// According to the Gpo2Mode1 label, this bit sets the pin's output state in
        /// general-purpose output mode. Its own labels describe it as choosing active HIGH when set
        /// and active LOW when clear.
        /// </summary>
        [SortedProperty(15), PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "(1'b 1) GPO2 is active HIGH", "(1'b 0) GPO2 is active LOW" }), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPO2_INVERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldGpo2Invert.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldGpo2Invert.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// X02 pads to at least two uppercase hex digits, so the text width follows the value:
        /// 0x8000 prints as 0x8000, while 0x0040 prints as 0x40.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                $"0x{base.dataValue:X02}";
        }

        /// <summary>
        /// Runs once, before the first instance or any use of calcFields, so every FieldDef is
        /// non-null by the time a property touches dataValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Adm1276Alert2ConfigRegModel()
        {
            // The first arguments descend from 15 in the same order as the properties'
            // SortedProperty values, and each single-bit field takes 1 as its second argument.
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
            fldPinOpWarn = new FieldDef(3, 1);
            // GPO2_MODE is the only field with 2 as its second argument, matching the two-bit
            // codes in the eGpo2Mode labels. No FieldDef takes 1 as its first argument.
            fldGpo2Mode = new FieldDef(2, 2);
            fldGpo2Invert = new FieldDef(0, 1);
        }

        /// <summary>
        /// Only the codes 0, 1 and 3 are declared. There is no member for 2'b 10, so a raw 2 read
        /// from the field has neither a name nor a display label here.
        /// </summary>
        public enum eGpo2Mode
        {
            [PropertyValueDisplayedAs("(2'b 00) GPO2 is configured to generate SMBAlerts")]
            Gpo2Mode0 = 0,
            [PropertyValueDisplayedAs("(2'b 01) GPO2 can be used as a general-purpose digital output pin (the GPO2_INVERT bit is used to change the output state)")]
            Gpo2Mode1 = 1,
            /// <summary>
            /// The explicit value 3 ties this member to the 2'b 11 code, skipping 2.
            /// </summary>
            [PropertyValueDisplayedAs("(2'b 11) GPO2 is configured for digital comparator mode")]
            Gpo2Mode3 = 3
        }
    }
}
