/*
 * Presents a PMBus fault-response register as editable properties for a property grid. A static
 * constructor builds one shared FieldDef per bit field. calcFields hands those fields to the base
 * class at construction. Each property then reads or writes its bit range of the inherited
 * dataValue through its FieldDef. Enum members carry the binary code and the label the grid shows
 * for each setting, while status bits 13:10 are disabled in the grid and ValueString summarises
 * bits 9:0 with the decoded settings.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937FaultResponseRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp passes a null name to the base instead of dereferencing fvp; calcFields is
        /// evaluated as a base-constructor argument, so the field list exists before the base
        /// constructor runs.
        /// </summary>
        public Obderen2937FaultResponseRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        ///     Enumeration list
        /// </summary>
        #region Enums
        public enum eFaultResponseAction
        {
            /// <summary>
            /// Member values match the 2-bit codes in their labels, so the raw bits 4:3 read
            /// directly as a member; the label is the text the grid lists for that choice.
            /// </summary>
            [PropertyValueDisplayedAs("(2'b 00) Continue Operating")]
            Ignore = 0,
            [PropertyValueDisplayedAs("(2'b 01) Immediate Off, Retry after Discharge")]
            ImmediateOffRetryAfterDecay = 1,
            [PropertyValueDisplayedAs("(2'b 10) Immediate Off, Retry after Delay")]
            ImmediateOffRetryAfterDelay = 2,
            [PropertyValueDisplayedAs("(2'b 11) Immediate Off, Retry after Delay THEN Discharge")]
            ImmediateOffRetryAfterDecayAndTime = 3
        }

        public enum eFaultRetryAction
        {
            [PropertyValueDisplayedAs("(3'b 000) No Retry")]
            NoRetry = 0,
            [PropertyValueDisplayedAs("(3'b 001) Retry 1x")]
            Retry1x = 1,
            [PropertyValueDisplayedAs("(3'b 010) Retry 2x")]
            Retry2x = 2,
            [PropertyValueDisplayedAs("(3'b 011) Retry 3x")]
            Retry3x = 3,
            [PropertyValueDisplayedAs("(3'b 100) Retry 4x")]
            Retry4x = 4,
            [PropertyValueDisplayedAs("(3'b 101) Retry 5x")]
            Retry5x = 5,
            [PropertyValueDisplayedAs("(3'b 110) Retry 6x")]
            Retry6x = 6,
            [PropertyValueDisplayedAs("(3'b 111) Infinite Retry")]
            InfiniteRetry = 7
        }

        /// <summary>
        /// Members have no explicit values, so they number 0 to 7 in declaration order and match
        /// the 3-bit codes in their labels; for example ms1640 is 4, shown as 3'b100. Reordering
        /// members would change which delay each code decodes to.
        /// </summary>
        public enum eFaultRetryDelay
        {
            [PropertyValueDisplayedAs("(3'b 000) 0 ms")]
            ms0,
            [PropertyValueDisplayedAs("(3'b 001) 205 ms")]
            ms205,
            [PropertyValueDisplayedAs("(3'b 010) 410 ms")]
            ms410,
            [PropertyValueDisplayedAs("(3'b 011) 820 ms")]
            ms820,
            [PropertyValueDisplayedAs("(3'b 100) 1.64 s")]
            ms1640,
            [PropertyValueDisplayedAs("(3'b 101) 3.28 s")]
            ms3280,
            [PropertyValueDisplayedAs("(3'b 110) 6.55 s")]
            ms6550,
            [PropertyValueDisplayedAs("(3'b 111) 13.1 s")]
            ms13100
        }
        #endregion

        /// <summary>
        ///     variables
        /// </summary>
        #region variables

        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// Set once by the static constructor and shared by every instance; each instance applies
        /// them to its own dataValue.
        /// </summary>
        private static FieldDef fieldStatusRetryCount;

        private static FieldDef fieldStatusFaultPinLevel;

        private static FieldDef fieldFaultBMask;

        private static FieldDef fieldSystemFreezeControl;

        private static FieldDef fieldRetryDelay;

        private static FieldDef fieldFaultResponseAction;

        private static FieldDef fieldFaultRetryAction;

        #endregion

        // properties
        #region Properties
        #region VerificationMask
        public override ulong VerificationMask => (1 << 9) | 0x3FF;
        #endregion
        #region status_retry_count
        /// <summary>
        /// Has no setter and is disabled in the grid; the 3-bit field holds at most 7, so the byte
        /// cast keeps every bit.
        /// </summary>
        [SortedProperty(1)]
        [DisplayName("retry_count (b[13:11] -- status)")]
        [PropertyDisable]
        public byte status_retry_count => (byte) fieldStatusRetryCount.GetValue(dataValue);
        #endregion
        #region status_fault_pin
        /// <summary>
        /// Disabled in the grid even though a setter exists, so bit 10 can only be written from
        /// code.
        /// </summary>
        [DisplayName("faultb_state (b[10] -- status)")]
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyDisable]
        [PropertyValueDisplayedAs("(1'b 1) FAULTB pin is high", "(1'b 0) FAULTB pin is low.")]
        public bool status_fault_pin
        {
            get => fieldStatusFaultPinLevel.GetValueAsBool(dataValue);
            set => fieldStatusFaultPinLevel.SetValueAsBool(dataValue, value);
        }
        #endregion
        #region faultb_mask
        [DisplayName("faultb_mask (b[9])")]
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Respond to external FAULTB pull-down", "(1'b 0) Ignore external FAULTB pull-down.")]
        public bool faultb_mask
        {
            get => fieldFaultBMask.GetValueAsBool(dataValue);
            set => fieldFaultBMask.SetValueAsBool(dataValue, value);
        }
        #endregion
        #region freeze
        [DisplayName("freeze (b[8])")]
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Freeze device state on fault", "(1'b 0) Do not freeze on fault")]
        public bool freeze
        {
            get => fieldSystemFreezeControl.GetValueAsBool(dataValue);
            set => fieldSystemFreezeControl.SetValueAsBool(dataValue, value);
        }
        #endregion
        #region retry_delay
        [DisplayName("retry_delay (b[7:5])")]
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eFaultRetryDelay retry_delay
        {
            get => fieldRetryDelay.GetValueAsEnum<eFaultRetryDelay>(dataValue);
            set => fieldRetryDelay.SetValueAsEnum(dataValue, value);
        }
        #endregion
        #region fault_response_action
        [DisplayName("fault_response_action (b[4:3])")]
        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eFaultResponseAction fault_response_action
        {
            get => fieldFaultResponseAction.GetValueAsEnum<eFaultResponseAction>(dataValue);
            set => fieldFaultResponseAction.SetValueAsEnum(dataValue, value);
        }
        #endregion
        #region fault_retry_action
        [DisplayName("retry_number (b[2:0])")]
        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eFaultRetryAction retry_number
        {
            get => fieldFaultRetryAction.GetValueAsEnum<eFaultRetryAction>(dataValue);
            set => fieldFaultRetryAction.SetValueAsEnum(dataValue, value);
        }
        #endregion

        /// <summary>
        /// Bits 9:0 are read through a new FieldDef(9, 10) rather than a stored one and printed as
        /// three hex digits, which fits the 10-bit maximum of 0x3FF; for example, bits 9:0 holding
        /// 0x2A5 print as 0x2A5. The enums are formatted by name, so text such as ms410 appears
        /// here, not the grid labels.
        /// </summary>
        public override string ValueString => string.Format(
            "SWOFF_config_ctl : 0x{0:X3}\r\n" +
            "retry_delay: {1}\r\n" +
            "fault_response_action: {2}\r\n" +
            "retry_number: {3}\r\n",
            new FieldDef(9, 10).GetValue(dataValue), retry_delay, fault_response_action, retry_number);

        /// <summary>
        /// Called from the instance constructor; the static constructor has already run by then, so
        /// every entry is non-null. _fieldDefs is replaced on each call with a new array of the
        /// same shared FieldDefs, ordered from the highest bits down.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new[] {fieldStatusRetryCount, fieldStatusFaultPinLevel, fieldFaultBMask, fieldSystemFreezeControl, fieldRetryDelay, fieldFaultResponseAction, fieldFaultRetryAction};
            return _fieldDefs;
        }
        #endregion Properties

        // constructor
        #region Constructor

        static Obderen2937FaultResponseRegModel()
        {
            // Arguments are (highest bit, width): (7, 3) spans bits 7:5 and (2, 3) spans bits 2:0,
            // matching the display names. Together the seven fields cover bits 13:0 without
            // overlap.
            fieldStatusRetryCount = new FieldDef(13, 3);
            fieldStatusFaultPinLevel = new FieldDef(10, 1);
            fieldFaultBMask = new FieldDef(9, 1);
            fieldSystemFreezeControl = new FieldDef(8, 1);
            fieldRetryDelay = new FieldDef(7, 3);
            fieldFaultResponseAction = new FieldDef(4, 2);
            fieldFaultRetryAction = new FieldDef(2, 3);
        }

        #endregion Constructor
    }
}
