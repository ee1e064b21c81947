/*
 * Models a one-byte manufacturer-specific status register for display and editing in a property
 * grid: five single-bit flags and a three-bit shutdown-cause code. Each of these is read from and
 * written to the base class's dataValue through static field definitions. The static constructor
 * creates those definitions before the instance constructor's call to calcFields runs, and
 * calcFields passes them to the base class in descending offset order. Attributes on each property
 * choose a checkbox or radio-button editor, set the display order and give the text shown for each
 * value. Two hidden summary properties report whether any flag is set and whether any warning
 * exists.
 */
using System.ComponentModel;

using VisualHint.SmartPropertyGrid;

using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A register model over a byte-wide value. Every property works directly on the dataValue held
    /// by the base class and keeps no copy of its own.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Adm127XStatusMfrSpecificRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// When the pair is null, the base receives a null name instead of dereferencing
        /// PmbusCommand. calcFields runs on every construction. Calling a static method of a class
        /// that has an explicit static constructor triggers that constructor first, so the field
        /// definitions are already set when the array is built.
        /// </summary>
        public Adm127XStatusMfrSpecificRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        //-----------------------------------------------

        private static FieldDef _fldFetHealthFault;
        /// <summary>
        /// These field definitions are shared by every instance. Each property passes its own
        /// instance's dataValue on every read and write.
        /// </summary>
        private static FieldDef _fldUvCmpOut;
        private static FieldDef _fldOvCmpOut;
        private static FieldDef _fldSevereOcFault;
        private static FieldDef _fldHsInlimFault;
        private static FieldDef _fldHsShutdownCause;

        /// <summary>
        /// Bit flag: the getter reads the field from dataValue and the setter writes it back, so
        /// toggling the checkbox changes the stored register value at once. The two strings label
        /// the set state and the clear state.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) An FET health fault has been detected (this bit is latched)", "(1'b 0) No FET health problems have been detected")]
        [SortedProperty(1)] 
        public bool FET_HEALTH_FAULT { get { return _fldFetHealthFault.GetValueAsBool(dataValue); } set { _fldFetHealthFault.SetValueAsBool(dataValue, value); } }

        [PropertyValueDisplayedAs("(1'b 1) Input voltage to UV pin is below threshold", "(1'b 0) Input voltage to UV pin is above threshold")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        public bool UV_CMP_OUT { get { return _fldUvCmpOut.GetValueAsBool(dataValue); } set { _fldUvCmpOut.SetValueAsBool(dataValue, value); } }

        [PropertyValueDisplayedAs("(1'b 1) Input voltage to OV pin is above threshold", "(1'b 0) Input voltage to OV pin is below threshold")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(3)]
        public bool OV_CMP_OUT { get { return _fldOvCmpOut.GetValueAsBool(dataValue); } set { _fldOvCmpOut.SetValueAsBool(dataValue, value); } }

        [PropertyValueDisplayedAs("(1'b 1) A severe overcurrent has been detected by the hot swap (this bit is latched)", "(1'b 0) A severe overcurrent has not been detected by the hot swap")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(4)]
        public bool SEVERE_OC_FAULT { get { return _fldSevereOcFault.GetValueAsBool(dataValue); } set { _fldSevereOcFault.SetValueAsBool(dataValue, value); } }

        [PropertyValueDisplayedAs("(1'b 1) The hot swap has actively limited current into the load", "(1'b 0) The hot swap has not actively limited the current into the load")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(5)]
        public bool HS_INLIM_FAULT { get { return _fldHsInlimFault.GetValueAsBool(dataValue); } set { _fldHsInlimFault.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// Codes for the three-bit shutdown-cause field. Only six of the eight possible codes are
        /// named; 5 and 7 have no member.
        /// </summary>
        public enum eHsShutdownCause
        {
            [PropertyValueDisplayedAs("(3'b 000) The hot swap is either enabled and working correctly, or has been shut down using the OPERATION command")]
            No_Fault = 0,

            [PropertyValueDisplayedAs("(3'b 001) An OT_FAULT condition occurred that caused the hot swap to shut down")]
            OT_Fault = 1,

            [PropertyValueDisplayedAs("(3'b 010) An IOUT_OC_FAULT condition occurred that caused the hot swap to shut down")]
            IOUT_OC_Fault = 2,

            [PropertyValueDisplayedAs("(3'b 011) An FET_HEALTH_FAULT condition occurred that caused the hot swap to shut down")]
            FET_Health_Fault = 3,

            [PropertyValueDisplayedAs("(3'b 100) A VIN_UV_FAULT condition occurred that caused the hot swap to shut down")]
            VIN_UV_Fault = 4,

            [PropertyValueDisplayedAs("(3'b 110) A VIN_OV_FAULT condition occurred that caused the hot swap to shut down")]
            VIN_OV_Fault = 6,
        }

        /// <summary>
        /// Read and written as the enum through the three-bit field. SortedProperty(6) places it
        /// after the five flags.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(6)]
        public eHsShutdownCause HS_SHUTDOWN_CAUSE { get { return _fldHsShutdownCause.GetValueAsEnum<eHsShutdownCause>(dataValue); } set { _fldHsShutdownCause.SetValueAsEnum<eHsShutdownCause>(dataValue, value); } }


        //-------------------------------
        // Calculations
        //-------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Adm127XStatusMfrSpecificRegModel()
        {
            // The one-bit flags take offsets 7, 6, 5, 4 and 3, and the shutdown cause takes offset
            // 2 with width 3. Changing an offset or width here moves that property's bits for
            // every instance.
            _fldFetHealthFault = new FieldDef(7, 1);
            _fldUvCmpOut = new FieldDef(6, 1);
            _fldOvCmpOut = new FieldDef(5, 1);
            _fldSevereOcFault = new FieldDef(4, 1);
            _fldHsInlimFault = new FieldDef(3, 1);
            _fldHsShutdownCause = new FieldDef(2, 3);
        }

        //-------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // This array order, highest offset first, is the order the base class receives. The
            // static array is rebuilt and reassigned on each construction, with the same six
            // definitions every time.
            _FieldDefs = new FieldDef[]
            {
                _fldFetHealthFault,
                _fldUvCmpOut, 
                _fldOvCmpOut, 
                _fldSevereOcFault, 
                _fldHsInlimFault, 
                _fldHsShutdownCause 
            };

            return _FieldDefs;
        }

        static FieldDef[] _FieldDefs;

        /// <summary>
        /// Returns an empty string, so no value text is produced for this register.
        /// </summary>
        public override string ValueString
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("");
            }
        }

        /// <summary>
        /// Hidden from the grid. True when any one of the five one-bit flags is set, including the
        /// two comparator outputs. The shutdown cause is not consulted: a nonzero HS_SHUTDOWN_CAUSE
        /// with all five flags clear gives false.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool AnyFaults
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return FET_HEALTH_FAULT || UV_CMP_OUT || OV_CMP_OUT || SEVERE_OC_FAULT || HS_INLIM_FAULT;
            }
        }

        /// <summary>
        /// Always false, because no field of this register is treated as a warning.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool AnyWarns
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }
    }
}
