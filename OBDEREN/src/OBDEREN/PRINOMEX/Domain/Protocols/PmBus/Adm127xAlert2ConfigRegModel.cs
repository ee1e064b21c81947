/*
 * Presents one register value as sixteen checkbox properties in a SmartPropertyGrid, each backed
 * by its own FieldDef applied to the inherited dataValue. The static constructor builds the
 * sixteen FieldDef objects once for the type. Each instance constructor then calls calcFields
 * during its base call, which gathers those same objects into an array for the base class. The
 * properties hold no state of their own: every read and write goes through a FieldDef and
 * dataValue. ValueString supplies a localized label, not a value.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The type converter controls how the grid shows this object as a whole; the per-field
    /// checkboxes come from the attributes on each property.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Adm127XAlert2ConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// The register name comes from the command in fvp. A null fvp gives a null name, and the
        /// null fvp is still passed to the base. calcFields runs as part of the base call and needs
        /// the FieldDef fields already filled; the runtime runs the static constructor before any
        /// instance is built, so they are.
        /// </summary>
        public Adm127XAlert2ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// One descriptor per flag, shared by all instances. They are assigned only in the static
        /// constructor and must be set before calcFields reads them.
        /// </summary>
        private static FieldDef fldFetHealthFault;
        private static FieldDef fldIoutOcFault;
        private static FieldDef fldVinOvFault;
        private static FieldDef fldVinUvFault;
        private static FieldDef fldCmlError;
        private static FieldDef fldIoutOcWarn;
        private static FieldDef fldHysteric;
        private static FieldDef fldVinOvWarn;
        private static FieldDef fldVinUvWarn;
        private static FieldDef fldVoutOvWarn;
        private static FieldDef fldVoutUvWarn;
        private static FieldDef fldHsInlim;
        private static FieldDef fldPinOpWarn;
        private static FieldDef fldOtFault;
        private static FieldDef fldOtWarn;
        private static FieldDef fldINegEn;

        /// <summary>
        /// Runs once, before the first instance is constructed or a static member is used, so every
        /// instance shares these same sixteen descriptor objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Adm127XAlert2ConfigRegModel()
        {
            // Across these sixteen lines the first argument steps from 15 down to 0 with no
            // repeats, and every second argument is 1. A new field needs an unused first argument
            // and must also be added to calcFields.
            fldFetHealthFault = new FieldDef(15, 1);
            fldIoutOcFault = new FieldDef(14, 1);
            fldVinOvFault = new FieldDef(13, 1);
            fldVinUvFault = new FieldDef(12, 1);
            fldCmlError = new FieldDef(11, 1);
            fldIoutOcWarn = new FieldDef(10, 1);
            fldHysteric = new FieldDef(9, 1);
            fldVinOvWarn = new FieldDef(8, 1);
            fldVinUvWarn = new FieldDef(7, 1);
            fldVoutOvWarn = new FieldDef(6, 1);
            fldVoutUvWarn = new FieldDef(5, 1);
            fldHsInlim = new FieldDef(4, 1);
            fldPinOpWarn = new FieldDef(3, 1);
            fldOtFault = new FieldDef(2, 1);
            fldOtWarn = new FieldDef(1, 1);
            fldINegEn = new FieldDef(0, 1);
        }

        /// <summary>
        /// SortedProperty numbers run from 1 to 16 in the same order that the FieldDef first
        /// arguments run from 15 to 0, so the grid lists the fields from the highest descriptor
        /// down. In each display pair the first text is the 1 case and the second is the 0 case.
        /// </summary>
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) FET health fault ENABLED", "(1'b 0) FET health fault DISABLED")]
        public bool FET_HEALTH_FAULT_EN2
        {
            // Reads the flag from dataValue on every access, with no cached copy, so the checkbox
            // reflects whatever dataValue holds at that moment.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldFetHealthFault.GetValueAsBool(dataValue); }
            // Passes dataValue and the new flag to the same descriptor the getter uses, so a read
            // after a write goes through the identical field definition.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldFetHealthFault.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) IOUT overcurrent fault ENABLED", "(1'b 0) IOUT overcurrent fault DISABLED")]
        public bool IOUT_OC_FAULT_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldIoutOcFault.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldIoutOcFault.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VIN overvoltage fault ENABLED", "(1'b 0) VIN overvoltage fault DISABLED")]
        public bool VIN_OV_FAULT_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldVinOvFault.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldVinOvFault.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VIN undervoltage fault ENABLED", "(1'b 0) VIN undervoltage fault DISABLED")]
        public bool VIN_UV_FAULT_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldVinUvFault.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldVinUvFault.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Fifth grid entry, backed by the descriptor whose first argument is 11; the other
        /// properties follow the same getter and setter pattern with their own descriptor.
        /// </summary>
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Communications error ENABLED", "(1'b 0) Communications error DISABLED")]
        public bool CML_ERROR_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldCmlError.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldCmlError.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) IOUT overcurrent warning ENABLED", "(1'b 0) IOUT overcurrent warning DISABLED")]
        public bool IOUT_OC_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldIoutOcWarn.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldIoutOcWarn.SetValueAsBool(dataValue, value); }
        }
        /// <summary>
        /// The property is named HYSTERETIC_EN2 while its descriptor field is fldHysteric. Both
        /// refer to the descriptor built with first argument 9.
        /// </summary>
        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Hysteretic output ENABLED", "(1'b 0) Hysteretic output DISABLED")]
        public bool HYSTERETIC_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldHysteric.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldHysteric.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VIN overvoltage warning ENABLED", "(1'b 0) VIN overvoltage warning DISABLED")]
        public bool VIN_OV_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldVinOvWarn.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldVinOvWarn.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VIN undervoltage warning ENABLED", "(1'b 0) VIN undervoltage warning DISABLED")]
        public bool VIN_UV_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldVinUvWarn.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldVinUvWarn.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(10)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VOUT overvoltage warning ENABLED", "(1'b 0) VOUT overvoltage warning DISABLED")]
        public bool VOUT_OV_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldVoutOvWarn.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldVoutOvWarn.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(11)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VOUT undervoltage warning ENABLED", "(1'b 0) VOUT undervoltage warning DISABLED")]
        public bool VOUT_UV_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldVoutUvWarn.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldVoutUvWarn.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(12)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Hot swap in-limit ENABLED", "(1'b 0) Hot swap in-limit DISABLED")]
        public bool HS_INLIM_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldHsInlim.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldHsInlim.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(13)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) PIN overpower warning ENABLED", "(1'b 0) PIN overpower warning DISABLED")]
        public bool PIN_OP_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldPinOpWarn.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldPinOpWarn.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(14)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Overtemperature fault ENABLED", "(1'b 0) Overtemperature fault DISABLED")]
        public bool OT_FAULT_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldOtFault.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldOtFault.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(15)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Overtemperature warning ENABLED", "(1'b 0) Overtemperature warning DISABLED")]
        public bool OT_WARN_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldOtWarn.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldOtWarn.SetValueAsBool(dataValue, value); }
        }
        /// <summary>
        /// Last grid entry (SortedProperty 16), backed by the descriptor whose first argument is 0.
        /// </summary>
        [SortedProperty(16)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Negative current detected alert ENABLED", "(1'b 0) Negative current detected alert DISABLED")]
        public bool INEG_EN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fldINegEn.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fldINegEn.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// string.Format gets an empty argument array, so the localized text stored under this key
        /// must contain no {n} placeholders, or the call throws FormatException. Doubled braces in
        /// that text still collapse to single ones.
        /// </summary>
        public override String ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format(OBDEREN.PRINOMEX.Utilities.LanguageMgrI.Instance.Strings["MD_ADM127X_ALERT2_CONFIG_REG_LNG"], new object[] { }); }
        }


        /// <summary>
        /// Builds a new array on every call, which is once per constructed instance, and also
        /// stores it in the static _FieldDefs, so that field holds the array from the latest call.
        /// The array order matches the descriptors' first arguments from 15 down to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // A descriptor left out of this list is not passed to the base class, even though its
            // property still reads and writes through it.
            _FieldDefs = new FieldDef[] {fldFetHealthFault, fldIoutOcFault, fldVinOvFault, fldVinUvFault,
                                            fldCmlError, fldIoutOcWarn, fldHysteric, fldVinOvWarn, fldVinUvWarn,
                                            fldVoutOvWarn, fldVoutUvWarn, fldHsInlim, fldPinOpWarn, fldOtFault, fldOtWarn, fldINegEn
            };
            return _FieldDefs;
        }
        /// <summary>
        /// Holds the array from the most recent calcFields call. It stays null until the first
        /// instance is constructed.
        /// </summary>
        private static FieldDef[] _FieldDefs;

    }
}
