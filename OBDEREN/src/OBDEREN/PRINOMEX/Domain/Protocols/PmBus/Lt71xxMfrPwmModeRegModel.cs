/*
 * Models the MFR_PWM_MODE register as five bit fields packed into a long data value, each shown in
 * the property grid as a radio-button enum. The static constructor creates the field definitions,
 * and buildFieldDefinitions gathers them into the shared array passed to the base constructor.
 * Every property getter and setter reads or writes its own bits in dataValue through its
 * definition. ValueString returns fixed text, so the summary line never shows the field values.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// PMBus 0xE0, MFR_PWM_MODE
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Lt71xxMfrPwmModeRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// Builds the field array for each new model so the base receives all five definitions;
        /// derived models can supply their own array through the protected overload.
        /// </summary>
        public Lt71xxMfrPwmModeRegModel(FieldValuePair fvp)
            : this(fvp, buildFieldDefinitions())
        {
        }

        /// <summary>
        /// A null fvp passes a null register name to the base instead of reading PmbusCommand.
        /// </summary>
        protected Lt71xxMfrPwmModeRegModel(FieldValuePair fvp, FieldDefLong[] fieldDefinitions)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, fieldDefinitions)
        {
        }

        #region Field Definitions
        /// <summary>
        /// Static and shared by every instance and subclass; set once by the static constructor and
        /// then only read by the property accessors.
        /// </summary>
        protected static FieldDefLong _valleyCurrentLimit;
        protected static FieldDefLong _internalCompC;
        protected static FieldDefLong _internalCompR;
        protected static FieldDefLong _useForceContinuousDuringToffFall;
        protected static FieldDefLong _pwmMode;
        /// <summary>
        /// Refilled by every buildFieldDefinitions call with the same five references, so its
        /// contents never differ between instances.
        /// </summary>
        protected static FieldDefLong[] _fieldDefinitions;
        #endregion Field Definitions

        #region Enumerations
        /// <summary>
        /// Two-bit field: the values 0 to 3 cover every pattern the width of _valleyCurrentLimit
        /// allows.
        /// </summary>
        public enum eValleyCurrentLimit
        {
            Limit0 = 0,
            Limit1 = 1,
            Limit2 = 2,
            Limit3 = 3
        }

        /// <summary>
        /// Three-bit field: C0 to C7 count up from 0, matching the eight patterns of
        /// _internalCompC.
        /// </summary>
        public enum eInternalCompC
        {
            C0 = 0,
            C1,
            C2,
            C3,
            C4,
            C5,
            C6,
            C7
        }

        /// <summary>
        /// Three-bit field: R0 to R7 are 0 to 7, one name for each pattern of _internalCompR.
        /// </summary>
        public enum eInternalCompR
        {
            R0 = 0,
            R1,
            R2,
            R3,
            R4,
            R5,
            R6,
            R7
        }

        /// <summary>
        /// One-bit field, so only 0 and 1 exist.
        /// </summary>
        public enum eUseForceContinuousDuringToffFall
        {
            NoForceContinuousDuringToffFall = 0,
            UseForceContinuousDuringToffFall = 1
        }
        /// <summary>
        /// One-bit field at bit 0; 0 selects forced continuous and 1 selects pulse skip.
        /// </summary>
        public enum ePwmMode
        {
            Fored_Continuous = 0,
            Pulse_Skip = 1
        }
        #endregion Enumerations

        #region Properties
        #region Set 2
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public virtual eValleyCurrentLimit VALLEY_CURRENT_LIMIT
        {
            get { return _valleyCurrentLimit.GetValueAsEnum<eValleyCurrentLimit>(dataValue); }
            set { _valleyCurrentLimit.SetValueAsEnum<eValleyCurrentLimit>(dataValue, value); }
        }
        #endregion Set 2
        #region Featherweight Only
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public virtual eInternalCompC INTERNAL_COMP_C_VALUE
        {
            get { return _internalCompC.GetValueAsEnum<eInternalCompC>(dataValue); }
            set { _internalCompC.SetValueAsEnum<eInternalCompC>(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public virtual eInternalCompR INTERNAL_COMP_R_VALUE
        {
            get { return _internalCompR.GetValueAsEnum<eInternalCompR>(dataValue); }
            set { _internalCompR.SetValueAsEnum<eInternalCompR>(dataValue, value); }
        }
        #endregion Featherweight Only
        /// <summary>
        /// Each enum value is followed by its grid text, and the leading hex number in that text is
        /// the raw field value.
        /// </summary>
        [PropertyValueDisplayedAs(true, new object[] { eUseForceContinuousDuringToffFall.NoForceContinuousDuringToffFall, "0x00 (Do NOT use Force Continuous during TOFF_FALL)",
                                  eUseForceContinuousDuringToffFall.UseForceContinuousDuringToffFall, "0x01 (Use Force Continuous during TOFF_FALL)" })]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public virtual eUseForceContinuousDuringToffFall USE_FORCE_CONTINUOUS_DURING_TOFF_FALL 
        {
            get { return _useForceContinuousDuringToffFall.GetValueAsEnum<eUseForceContinuousDuringToffFall>(dataValue); }
            set { _useForceContinuousDuringToffFall.SetValueAsEnum<eUseForceContinuousDuringToffFall>(dataValue, value); }
        }
        #region ALl Chips Except Featherweight Stand Alone
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true, new object[] { ePwmMode.Fored_Continuous, "0x00 (Forced Continouous Mode)",
                                  ePwmMode.Pulse_Skip, "0x01 (Pulse-Skip Mode)" })]
        public virtual ePwmMode PWM_MODE
        {
            get { return _pwmMode.GetValueAsEnum<ePwmMode>(dataValue); }
            set { _pwmMode.SetValueAsEnum<ePwmMode>(dataValue, value); }
        }
        #endregion ALl Chips Except Featherweight Stand Alone
        #endregion Properties

        /// <summary>
        /// Always the same text, whatever the fields hold.
        /// </summary>
        public override string ValueString
        {
            get
            {
                return "LT71 MFR_PWM_MODE";
            }
        }
        #region Utilities
        /// <summary>
        /// This is called from the constructor argument list, before the base constructor runs.
        /// Because it is a static member access, the static constructor has already run, so the
        /// array holds the five created definitions and not nulls.
        /// </summary>
        static FieldDefLong[] buildFieldDefinitions()
        {
            _fieldDefinitions = new FieldDefLong[]{
                _valleyCurrentLimit,
                _internalCompC,
                _internalCompR,
                _useForceContinuousDuringToffFall,
                _pwmMode
            };
            return _fieldDefinitions;
        }
        #endregion Utilities
        /// <summary>
        /// Reading the pairs as top bit and width, as FieldDef(7, 2) means bits 7 and 6 in
        /// FaultResponseRegModel, gives: valley limit bits 10-9, comp C bits 8-6, comp R bits 5-3,
        /// force continuous bit 2 and PWM mode bit 0. No field here covers bit 1.
        /// </summary>
        static Lt71xxMfrPwmModeRegModel()
        {
            _valleyCurrentLimit = new FieldDefLong(10, 2);
            _internalCompC = new FieldDefLong(8, 3);
            _internalCompR = new FieldDefLong(5, 3);
            _useForceContinuousDuringToffFall = new FieldDefLong(2, 1);
            _pwmMode = new FieldDefLong(0, 1);
        }
    }
}
