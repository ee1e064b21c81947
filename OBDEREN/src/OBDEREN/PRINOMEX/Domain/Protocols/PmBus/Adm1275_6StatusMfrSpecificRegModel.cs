/*
 * Exposes a one-byte manufacturer-specific status register as typed properties for a VisualHint
 * SmartPropertyGrid. The static constructor creates one FieldDef per field. Each property getter
 * or setter hands the base class's dataValue to its FieldDef to read or write a bool or an enum.
 * The instance constructor passes the command name, the FieldValuePair and the array from
 * calcFields to RegisterModelByteBase. AnyFaults and AnyWarns fold chosen bits into summary flags,
 * and Browsable(false) keeps those flags out of the grid.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// The property attributes drive the grid. SortedProperty sets the display order, PropertyLook
    /// and PropertyFeel choose checkbox or radio-button editing, and PropertyValueDisplayedAs
    /// supplies the text for the set state first and the clear state second.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Adm1275_6StatusMfrSpecificRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// A null fvp gives the base a null name rather than dereferencing fvp.PmbusCommand, and
        /// fvp itself is still passed on as null. calcFields is evaluated as a base-constructor
        /// argument, so it runs before this body.
        /// </summary>
        public Adm1275_6StatusMfrSpecificRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Filled only by calcFields; the individual fields are
        /// set by the static constructor.
        /// </summary>
        private static FieldDef[] _FieldDefs;
        /// <summary>
        /// Each of these FieldDefs stays null until the static constructor assigns it, and all
        /// instances share them.
        /// </summary>
        private static FieldDef fldFetHealthFault;
        private static FieldDef fldUvCmpOut;
        private static FieldDef fldOvCmpOut;
        private static FieldDef fldSevereOcFault;
        private static FieldDef fldHsInlimFault;
        private static FieldDef fldHsShutdownCause;
        private static FieldDef fldIoutWarn2;

        /// <summary>
        /// Reads the seven static FieldDefs, so it depends on the static constructor having run
        /// first. C# guarantees this before the first instance is created or this static member is
        /// used. Each call builds a fresh array, stores it in _FieldDefs and returns it to the base
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields() => 
            (_FieldDefs = new FieldDef[] { fldFetHealthFault, fldUvCmpOut, fldOvCmpOut, fldSevereOcFault, fldHsInlimFault, fldHsShutdownCause, fldIoutWarn2 });

        [SortedProperty(1), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new string[] { "(1'b 1) An FET health fault has been detected (this bit is latched)", "(1'b 0) No FET health problems have been detected" }), PropertyFeel("checkbox")]
        public bool FET_HEALTH_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldFetHealthFault.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldFetHealthFault.SetValueAsBool(dataValue, value);
        }

        [SortedProperty(2), PropertyValueDisplayedAs(new string[] { "(1'b 1) Input voltage to UV pin is below threshold", "(1'b 0) Input voltage to UV pin is above threshold" }), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox")]
        public bool UV_CMP_OUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldUvCmpOut.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldUvCmpOut.SetValueAsBool(dataValue, value);
        }

        [SortedProperty(3), PropertyValueDisplayedAs(new string[] { "(1'b 1) Input voltage to OV pin is above threshold", "(1'b 0) Input voltage to OV pin is below threshold" }), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox")]
        public bool OV_CMP_OUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldOvCmpOut.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldOvCmpOut.SetValueAsBool(dataValue, value);
        }

        [SortedProperty(5), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "(1'b 1) The hot swap has actively limited current into the load", "(1'b 0) The hot swap has not actively limited the current into the load" })]
        public bool HS_INLIM_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldHsInlimFault.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldHsInlimFault.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// This is a two-bit field, so the raw values 0 to 3 map onto the four eHsShutdownCause
        /// members in their declaration order.
        /// </summary>
        [SortedProperty(6), PropertyLook(typeof(PropertyRadioButtonLook)), PropertyFeel("radiobutton")]
        public eHsShutdownCause HS_SHUTDOWN_CAUSE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldHsShutdownCause.GetValueAsEnum<eHsShutdownCause>(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldHsShutdownCause.SetValueAsEnum<eHsShutdownCause>(dataValue, value);
        }

        [SortedProperty(7), PropertyValueDisplayedAs(new string[] { "(1'b 1) An undercurrent or overcurrent condition on the output supply was detected by the power monitor using the IOUT_WARN2_LIMIT command", "(1'b 0) No overcurrent condition on the output supply detected by the power monitor using the IOUT_WARN2_LIMIT command" }), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox")]
        public bool IOUT_WARN2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fldIoutWarn2.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fldIoutWarn2.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// The X02 format pads to at least two uppercase hex digits: a dataValue of 5 gives 0x05,
        /// and 0xA4 gives 0xA4.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                $"0x{base.dataValue:X02}";
        }

        /// <summary>
        /// True when any of the four one-bit fault flags is set; evaluation stops at the first true
        /// operand. HS_SHUTDOWN_CAUSE is not consulted, so a nonzero shutdown cause on its own
        /// leaves this false.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                ((FET_HEALTH_FAULT || UV_CMP_OUT) || OV_CMP_OUT) || HS_INLIM_FAULT;
        }

        /// <summary>
        /// IOUT_WARN2 is the only warning property, so this flag mirrors it exactly.
        /// </summary>
        [Browsable(false)]
        public bool AnyWarns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                IOUT_WARN2;
        }

        /// <summary>
        /// The first arguments run from 7 down to 0 across the byte, in the same order as the
        /// fields listed in calcFields. The shutdown-cause field gets 2 as its second argument,
        /// matching the two-bit codes in its enum labels, and no FieldDef takes 1 as its first
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Adm1275_6StatusMfrSpecificRegModel()
        {
            fldFetHealthFault = new FieldDef(7, 1);
            fldUvCmpOut = new FieldDef(6, 1);
            fldOvCmpOut = new FieldDef(5, 1);
            fldSevereOcFault = new FieldDef(4, 1);
            fldHsInlimFault = new FieldDef(3, 1);
            fldHsShutdownCause = new FieldDef(2, 2);
            fldIoutWarn2 = new FieldDef(0, 1);
        }

        /// <summary>
        /// Members take the implicit values 0 to 3, matching the binary codes in their labels.
        /// Reordering or inserting members would change which code each name stands for.
        /// </summary>
        public enum eHsShutdownCause
        {
            [PropertyValueDisplayedAs("(2'b 00) The hot swap is either enabled and working correctly, or has been shut down using the OPERATION command")]
            No_Fault,
            [PropertyValueDisplayedAs("(2'b 01) An IOUT_OC_FAULT condition occurred that caused the hot swap to shut down")]
            IOUT_OC_Fault,
            [PropertyValueDisplayedAs("(2'b 10) A VIN_UV_FAULT condition occurred that caused the hot swap to shut down")]
            VIN_UV_Fault,
            [PropertyValueDisplayedAs("(2'b 11) A VIN_OV_FAULT condition occurred that caused the hot swap to shut down")]
            VIN_OV_Fault
        }
    }
}
