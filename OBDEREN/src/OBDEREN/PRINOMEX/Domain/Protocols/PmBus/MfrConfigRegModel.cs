/*
 * Presents a 16-bit configuration word as named booleans and one enum for a property grid, each
 * property reading or writing its own bit field of the dataValue word held by RegisterModelBase.
 * The bit layout lives in static FieldDef objects that createFields builds once, walking down from
 * bit 15. calcFields then packs them, in that bit order, into the array handed to the base
 * constructor. Every instance therefore shares one set of definitions, and each holds only its own
 * word.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region using
    using System.ComponentModel;

    using OBDEREN.PRINOMEX.Domain.Protocols;

    using VisualHint.SmartPropertyGrid;
    #endregion
    
    /// <summary>
    /// Configuration word with four reserved bits at the top and named control bits below, laid out
    /// by createFields.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class MfrConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// calcFields runs inside the base-constructor argument list, so the static definitions
        /// exist before the base class receives them. A null fvp passes a null name and a null pair
        /// to the base rather than throwing here.
        /// </summary>
        public MfrConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region fields
        /// <summary>
        /// Bits 15 to 12 are reserved and have no property. They are defined so that the array
        /// handed to the base covers all 16 bits.
        /// </summary>
        static FieldDef fieldReserved15;
        static FieldDef fieldReserved14;
        static FieldDef fieldReserved13;
        static FieldDef fieldReserved12;
        /// <summary>
        /// With the layout running from bit 15 down, this is bit 11.
        /// </summary>
        static FieldDef fieldFastServoOff;
        static FieldDef fieldSupervisorIsLoRes;
        static FieldDef fieldAdcIsHiRes;
        static FieldDef fieldUseControl1;
        static FieldDef fieldServoContinuous;
        static FieldDef fieldServoOnWarn;
        static FieldDef fieldDacMode;
        static FieldDef fieldVoenWpuEn;
        static FieldDef fieldVoenWpdEn;
        static FieldDef fieldDacGain25;
        static FieldDef fieldDacPolarityIsNonInverting;


        /// <summary>
        /// Guards createFields so the field definitions are built once, whatever number of
        /// calcFields calls.
        /// </summary>
        static bool _createdFields;
        /// <summary>
        /// Every calcFields call replaces this with a new array. The FieldDef objects inside it
        /// stay the same ones, because createFields builds them once.
        /// </summary>
        static FieldDef[] _fieldDefs;

        #endregion



        #region PmBus Variable in GUI

        /// <summary>
        /// Properties in this region have no storage of their own. Each goes through its static
        /// FieldDef to the instance's dataValue, so a setter changes the register word itself.
        /// </summary>
        [System.ComponentModel.DisplayName("supervisor_lo_res")]
        [System.ComponentModel.Description("this is a sub-field description")]
        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) Supervisor is lo-res", "(0x0) Supervisor is hi-res")]
        public bool SupervisorIsLoRes
        {
            // SupervisorIsLoRes is bit 10, the bit after fast_servo_off in the layout.
            get => fieldSupervisorIsLoRes.GetValueAsBool(dataValue);
            set => fieldSupervisorIsLoRes.SetValueAsBool(dataValue, value);
        }

        [System.ComponentModel.DisplayName("adc_hi_res"),]
        [System.ComponentModel.Description("this is a sub-field description")]
        [SortedProperty(2)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) ADC is hi-res", "(0x0) ADC is lo-res")]
        public bool AdcIsHiRes
        {
            // AdcIsHiRes is bit 9.
            get => fieldAdcIsHiRes.GetValueAsBool(dataValue);
            set => fieldAdcIsHiRes.SetValueAsBool(dataValue, value);
        }

        [System.ComponentModel.DisplayName("use_control_1")]
        [System.ComponentModel.Description("this is a sub-field description")]
        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) use CONTROL1", "(0x0) use CONTROL0")]
        public bool UseControl1
        {
            // UseControl1 is bit 8, the lowest bit of the upper byte.
            get => fieldUseControl1.GetValueAsBool(dataValue);
            set => fieldUseControl1.SetValueAsBool(dataValue, value);
        }

        [System.ComponentModel.DisplayName("servo_continuous"),]
        [System.ComponentModel.Description("this is a sub-field description")]
        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) Servo Continuously", "(0x0) Do NOT servo continuously")]
        public bool ServoContinuous
        {
            // ServoContinuous is bit 7.
            get => fieldServoContinuous.GetValueAsBool(dataValue);
            set => fieldServoContinuous.SetValueAsBool(dataValue, value);
        }

        [System.ComponentModel.DisplayName("servo_on_warn")]
        [System.ComponentModel.Description("this is a sub-field description")]
        [SortedProperty(5)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) Servo on warning", "(0x0) Do NOT servo on warning")]
        public bool ServoOnWarn
        {
            // ServoOnWarn is bit 6, the last single bit above dac_mode.
            get => fieldServoOnWarn.GetValueAsBool(dataValue);
            set => fieldServoOnWarn.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// Unlike the checkbox properties, this one carries no feel or look attributes, so the grid
        /// shows it as the enum type's values.
        /// </summary>
        [System.ComponentModel.DisplayName("dac_mode")]
        [System.ComponentModel.Description("this is a sub-field2 description")]
        [SortedProperty(6)]
        public CltObderen2978MfrConfigDataValue.eDacMode DacMode
        {
            // dac_mode is bits 5 and 4. The two-bit value is read and converted to the enum
            // through GetValueAsEnum.
            get => fieldDacMode.GetValueAsEnum<CltObderen2978MfrConfigDataValue.eDacMode>(dataValue);
            // Writes the enum back into the same two bits. Other bits of the word are left to
            // SetValueAsEnum to preserve.
            set => fieldDacMode.SetValueAsEnum<CltObderen2978MfrConfigDataValue.eDacMode>(dataValue, value);
        }

        [System.ComponentModel.DisplayName("voen_wpu_en")]
        [System.ComponentModel.Description("this is a sub-field description")]
        [SortedProperty(7)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) enable weak pullup on voen", "(0x0) Do NOT enable weak pullup on voen")]
        public bool VoenWpuEn
        {
            // VoenWpuEn is bit 3, one below the two-bit dac_mode.
            get => fieldVoenWpuEn.GetValueAsBool(dataValue);
            set => fieldVoenWpuEn.SetValueAsBool(dataValue, value);
        }

        [System.ComponentModel.DisplayName("voen_wpd_en"),]
        [System.ComponentModel.Description("this is a sub-field description")]
        [SortedProperty(8)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) enable weak pulldown on voen", "(0x0) Do NOT enable weak pulldown on voen")]
        public bool VoenWpdEn
        {
            // VoenWpdEn is bit 2.
            get => fieldVoenWpdEn.GetValueAsBool(dataValue);
            set => fieldVoenWpdEn.SetValueAsBool(dataValue, value);
        }

        [System.ComponentModel.DisplayName("dac_gain_high")]
        [System.ComponentModel.Description("this is a sub-field description")]
        [SortedProperty(9)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) Dac gain is 2.5V", "(0x0) DAC gain is 1.25V")]
        public bool DacGainIs25
        {
            // DacGainIs25 is bit 1.
            get => fieldDacGain25.GetValueAsBool(dataValue);
            set => fieldDacGain25.SetValueAsBool(dataValue, value);
        }

        [System.ComponentModel.DisplayName("dac_pol")]
        [System.ComponentModel.Description("this is a sub-field description")]
        [SortedProperty(10)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) Dac polarity is non-inverting", "(0x0) DAC polarity is inverting")]
        public bool DacPolarityIsNonInverting
        {
            // DacPolarityIsNonInverting is bit 0, the last bit of the layout.
            get => fieldDacPolarityIsNonInverting.GetValueAsBool(dataValue);
            set => fieldDacPolarityIsNonInverting.SetValueAsBool(dataValue, value);
        }

        #endregion


        #region private, internal, protected methdods
        /// <summary>
        /// The array order follows bit order from bit 15 down, matching createFields; reserved bits
        /// are listed so the whole word is covered.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            // Field definitions must exist before they go into the array, or the entries would be
            // null.
            createFields();
            // An entry left out here would vanish from the base class's view of the word.
            // Reordering the entries would break the bit-order match with createFields.
            _fieldDefs = new FieldDef[]
            {
                fieldReserved15,
                fieldReserved14,
                fieldReserved13,
                fieldReserved12,
                fieldFastServoOff,
                fieldSupervisorIsLoRes,
                fieldAdcIsHiRes,
                fieldUseControl1,
                fieldServoContinuous,
                fieldServoOnWarn,
                fieldDacMode,
                fieldVoenWpuEn,
                fieldVoenWpdEn,
                fieldDacGain25,
                fieldDacPolarityIsNonInverting
            };
            // Returns the same array now held in the static field. A model built earlier keeps
            // whatever array reference its base stored.
            return _fieldDefs;
        }

        /// <summary>
        /// Builds every static definition on the first call. Later calls return at once because of
        /// the guard, so all instances share one layout.
        /// </summary>
        private static void createFields()
        {
            // A second run would rebuild the static definitions and swap out the objects already
            // held by _fieldDefs.
            if (_createdFields)
                return;
            
            // Fields are laid out from bit 15 downward; each Append takes its width from start and
            // moves it on, so reordering these lines moves every later field.
            var start = 15;
            // Starting at 15 means the first one-bit field sits at the top bit of the word.
            fieldReserved15 = FieldDef.Append(ref start, 1);
            fieldReserved14 = FieldDef.Append(ref start, 1);
            fieldReserved13 = FieldDef.Append(ref start, 1);
            fieldReserved12 = FieldDef.Append(ref start, 1);
            // After four one-bit reserved fields, start has moved to 11 for fast_servo_off.
            fieldFastServoOff = FieldDef.Append(ref start, 1);
            fieldSupervisorIsLoRes = FieldDef.Append(ref start, 1);
            fieldAdcIsHiRes = FieldDef.Append(ref start, 1);
            fieldUseControl1 = FieldDef.Append(ref start, 1);
            fieldServoContinuous = FieldDef.Append(ref start, 1);
            // ServoOnWarn takes bit 6, which leaves start at 5 for the two-bit dac_mode.
            fieldServoOnWarn = FieldDef.Append(ref start, 1);
            // dac_mode is the only two-bit field here, so every field after it sits one bit lower
            // than its position in the list would suggest.
            fieldDacMode = FieldDef.Append(ref start, 2);
            // dac_mode took bits 5 and 4, so this field begins at bit 3.
            fieldVoenWpuEn = FieldDef.Append(ref start, 1);
            fieldVoenWpdEn = FieldDef.Append(ref start, 1);
            fieldDacGain25 = FieldDef.Append(ref start, 1);
            // Widths total 4 + 6 + 2 + 4 = 16. This last field lands on bit 0, so the layout
            // exactly fills the word.
            fieldDacPolarityIsNonInverting = FieldDef.Append(ref start, 1);

            // Set only after every field is assigned, so an exception partway leaves the flag
            // false and a later call rebuilds everything.
            _createdFields = true;
        }
        #endregion
    }
}
