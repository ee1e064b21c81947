/*
 * Presents the ALERT1_CONFIG register value as sixteen boolean flags that a SmartPropertyGrid
 * shows as checkboxes or radio buttons. A static constructor creates one shared FieldDef per flag.
 * calcFields gathers those FieldDefs into an array that is handed to RegisterModelBase. Each
 * property getter or setter passes the inherited dataValue and the flag to its FieldDef, so the
 * grid edits go through the same value that ValueString later shows in hex.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Adm1275Alert1ConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null register name, but fvp itself is still passed to the base
        /// unchanged. calcFields runs as a base-constructor argument, before this body. That works
        /// because C# has already run the static constructor, so every FieldDef is set by then.
        /// </summary>
        public Adm1275Alert1ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Holds the array most recently built by calcFields. Each construction replaces it with a
        /// new array that refers to the same shared FieldDef objects.
        /// </summary>
        static FieldDef[] _FieldDefs;
        /// <summary>
        /// Every FieldDef is static and shared by all instances. The register value each one reads
        /// or writes is always the instance's dataValue, passed in on every call.
        /// </summary>
        static FieldDef fldFetHealthFault;
        static FieldDef fldIoutOcFault;
        static FieldDef fldVinOvFault;
        static FieldDef fldVinUvFault;
        static FieldDef fldCmlError;
        static FieldDef fldIoutOcWarn;
        static FieldDef fldIoutWarn2;
        static FieldDef fldVinOvWarn;
        static FieldDef fldVinUvWarn;
        static FieldDef fldVoutOvWarn;
        static FieldDef fldVoutUvWarn;
        static FieldDef fldHsInlim;

        // Smbalert_mask
        static FieldDef fldInvertAlert;
        /// <summary>
        /// The last three flags concern the role and output level of the GPO1/Alert1/CONV pin, per
        /// their display texts.
        /// </summary>
        static FieldDef fldConvert;
        static FieldDef fldGpoEnable;
        static FieldDef fldGpoData;

        /// <summary>
        /// The array order follows SortedProperty 1 to 16, which is first FieldDef arguments 15
        /// down to 0. Called before the static constructor, every entry would be null. Reaching it
        /// through the instance constructor rules that out.
        /// </summary>
        static FieldDef[] calcFields()
        {
            _FieldDefs = new FieldDef[] { fldFetHealthFault, fldIoutOcFault, fldVinOvFault, fldVinUvFault, 
                fldCmlError, fldIoutOcWarn, fldIoutWarn2, fldVinOvWarn, fldVinUvWarn, fldVoutOvWarn, fldVoutUvWarn, fldHsInlim,

                fldInvertAlert, fldConvert, fldGpoEnable, fldGpoData }; 

            return _FieldDefs;
        }

        /// <summary>
        /// SortedProperty fixes the row order in the grid. PropertyValueDisplayedAs supplies the
        /// label for the set state (1'b 1) first and the cleared state (1'b 0) second.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1)]
		[PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) FET health fault ENABLED", "(1'b 0) FET health fault DISABLED")]
        public bool FET_HEALTH_FAULT_EN2
        {
            // For example, this first-sorted flag uses FieldDef(15, 1), the highest first
            // argument. GPO1_DATA, sorted sixteenth, uses FieldDef(0, 1).
            get { return fldFetHealthFault.GetValueAsBool(dataValue); }
            set { fldFetHealthFault.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) IOUT overcurrent fault ENABLED", "(1'b 0) IOUT overcurrent fault DISABLED")]
        public bool IOUT_OC_FAULT_EN2
        {
            get { return fldIoutOcFault.GetValueAsBool(dataValue); }
            set { fldIoutOcFault.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(3)]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VIN overvoltage fault ENABLED", "(1'b 0) VIN overvoltage fault DISABLED")]
        public bool VIN_OV_FAULT_EN2
        {
            get { return fldVinOvFault.GetValueAsBool(dataValue); }
            set { fldVinOvFault.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(4)]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VIN undervoltage fault ENABLED", "(1'b 0) VIN undervoltage fault DISABLED")]
        public bool VIN_UV_FAULT_EN2
        {
            get { return fldVinUvFault.GetValueAsBool(dataValue); }
            set { fldVinUvFault.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(5)]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Communications error ENABLED", "(1'b 0) Communications error DISABLED")]
        public bool CML_ERROR_EN2
        {
            get { return fldCmlError.GetValueAsBool(dataValue); }
            set { fldCmlError.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(6)]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) IOUT overcurrent warning ENABLED", "(1'b 0) IOUT overcurrent warning DISABLED")]
        public bool IOUT_OC_WARN_EN2
        {
            get { return fldIoutOcWarn.GetValueAsBool(dataValue); }
            set { fldIoutOcWarn.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) IOUT2_WARN2 warning ENABLED", "(1'b 0) IOUT2_WARN2 warning DISABLED")]
        public bool IOUT_WARN2_EN2
        {
            // Same pattern as the other enable flags. Only the label differs: it names IOUT2_WARN2
            // rather than an overcurrent or voltage condition.
            get { return fldIoutWarn2.GetValueAsBool(dataValue); }
            set { fldIoutWarn2.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VIN overvoltage warning ENABLED", "(1'b 0) VIN overvoltage warning DISABLED")]
        public bool VIN_OV_WARN_EN2
        {
            get { return fldVinOvWarn.GetValueAsBool(dataValue); }
            set { fldVinOvWarn.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(9)]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VIN undervoltage warning ENABLED", "(1'b 0) VIN undervoltage warning DISABLED")]
        public bool VIN_UV_WARN_EN2
        {
            get { return fldVinUvWarn.GetValueAsBool(dataValue); }
            set { fldVinUvWarn.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(10)]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VOUT overvoltage warning ENABLED", "(1'b 0) VOUT overvoltage warning DISABLED")]
        public bool VOUT_OV_WARN_EN2
        {
            get { return fldVoutOvWarn.GetValueAsBool(dataValue); }
            set { fldVoutOvWarn.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(11)]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) VOUT undervoltage warning ENABLED", "(1'b 0) VOUT undervoltage warning DISABLED")]
        public bool VOUT_UV_WARN_EN2
        {
            get { return fldVoutUvWarn.GetValueAsBool(dataValue); }
            set { fldVoutUvWarn.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(12)]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Hot swap in-limit ENABLED", "(1'b 0) Hot swap in-limit DISABLED")]
        public bool HS_INLIM_EN2
        {
            get { return fldHsInlim.GetValueAsBool(dataValue); }
            set { fldHsInlim.SetValueAsBool(dataValue, value); }
        }

        // smbalert_mask
        [SortedProperty(13)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) SMBAlert is active HIGH when a fault/warning bit that is enabled becomes set", "(1'b 0) SMBAlert is active LOW when a fault/warning bit that is enabled becomes set")]
        public bool INVERT_SMBALERT_2
        {
            // Per its label, this flag only chooses the SMBAlert polarity for enabled
            // fault/warning bits. The model stores it like any other bit.
            get { return fldInvertAlert.GetValueAsBool(dataValue); }
            set { fldInvertAlert.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Per its label, setting this makes the other ALERT1_CONFIG settings ignored. The model
        /// still stores and edits every flag on its own, and nothing here clears or locks the
        /// others when this is true.
        /// </summary>
        [SortedProperty(14)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) GPO1/Alert1/CONV is configured as an INPUT pin (all other settings in ALERT1_CONFIG are ignored)",
            "(1'b 0) GPO1/Alert1/CONV is configured as an OUTPUT pin")]
        public bool CONVERT_EN
        {
            get { return fldConvert.GetValueAsBool(dataValue); }
            set { fldConvert.SetValueAsBool(dataValue, value); }
        }
        /// <summary>
        /// Unlike the checkboxes, this flag uses a radio-button look. The object array pairs each
        /// bool with its label, false first, then true.
        /// </summary>
        [SortedProperty(15)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeelAttribute("radiobutton")]
        [PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) GPO1/Alert1/CONV can be configured as either a power monitor convert input or an SMBAlert output", true, "(1'b 1) GPO1/Alert1/CONV is configured as a general-purpose output unless CONVERT_EN is set to 1" })]
        public bool GPO1_EN
        {
            get { return fldGpoEnable.GetValueAsBool(dataValue); }
            set { fldGpoEnable.SetValueAsBool(dataValue, value); }
        }
        /// <summary>
        /// Per its label, this level only matters when the pin is a general-purpose output, meaning
        /// GPO1_EN is set and CONVERT_EN is clear. The setter writes it whatever those flags hold.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeelAttribute("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Sets GPO1/Alert1/CONV HIGH when configured as a general-purpose output", "(1'b 0) Sets GPO1/Alert1/CONV LOW when configured as a general-purpose output")]
        [SortedProperty(16)]
        public bool GPO1_DATA
        {
            get { return fldGpoData.GetValueAsBool(dataValue); }
            set { fldGpoData.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Gives the combined value of all sixteen flags as dataValue's hex text instead of listing
        /// each flag.
        /// </summary>
        public override string ValueString => $"{dataValue.HexValueString}";

        /// <summary>
        /// C# runs this once, before the first instance is created or any static member is used.
        /// That ordering is what lets calcFields in the instance constructor see filled fields.
        /// Each flag gets its own first argument, from 15 down to 0, and every second argument is
        /// 1.
        /// </summary>
        static Adm1275Alert1ConfigRegModel()
        {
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
            // The four flags listed after the Smbalert_mask comment take the lowest first
            // arguments, 3 down to 0, in the same order as their SortedProperty values 13 to 16.
            fldInvertAlert = new FieldDef(3, 1);
            fldConvert = new FieldDef(2, 1);
            fldGpoEnable = new FieldDef(1, 1);
            fldGpoData = new FieldDef(0, 1);
        }
    }
}
