/*
 * Exposes register values of a PMBus device as typed properties that a VisualHint
 * SmartPropertyGrid can edit. Most classes wrap the register value held in a FieldValuePair,
 * passing the pair's command name to RegisterModelBase, and read and write `dataValue` through
 * static FieldDef descriptions. They offer each field as an enum or bool whose
 * PropertyValueDisplayedAs attributes pair each raw code with a grid label. A ValueString
 * override, where present, turns the current member name into a short summary. Two classes extend
 * other register models only to hide or disable properties in the grid.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The converter is generic over DpllFlagsMax20860.eDpllFlags, so that enum supplies the flags
    /// the grid lists, while storage and construction come from EnumFlagsRegModelBase.
    /// </summary>
    [TypeConverter(typeof(PropertyStuff.RegModelEnumFlagsConverter<DpllFlagsMax20860.eDpllFlags>))]
    public class Max20860DpllFlagsRegModel : EnumFlagsRegModelBase
    {
        public Max20860DpllFlagsRegModel(FieldValuePair fvp) : base(fvp)
        {
        }

        /// <summary>
        /// Shows every property except those whose name begins with a lowercase "b"; the test is
        /// case-sensitive, so a name starting with "B" stays visible, and a null name throws.
        /// </summary>
        public override bool ShowProperty(string propertyName)
        {
            return !propertyName.StartsWith("b");
        }
    }

    /// <summary>
    /// Holds a single FREQUENCY_SWITCH property whose value is one register code picked from a
    /// fixed list and shown through HexFieldsRegConverter.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860FrequencySwitchRegModel : RegisterModelBase
    {
        /// <summary>
        /// The base receives the pair's PMBus command name, or null when no pair is given; a pair
        /// whose PmbusCommand is null throws NullReferenceException here. The field-definition
        /// argument is passed as null.
        /// </summary>
        public Max20860FrequencySwitchRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region EnumTypeDefs.FrequencySwitch
        /// <summary>
        /// Each member's value is the raw code stored in the register, and its attribute is the
        /// label the grid shows, so a new choice needs both a code and a label.
        /// </summary>
        public enum eFrequencySwitch
        {
            [PropertyValueDisplayedAs("(0x089A) 308 kHz")]
            FrequencySwitch_308 = 0x089A,
            [PropertyValueDisplayedAs("(0x08C8) 400 kHz")]
            FrequencySwitch_400 = 0x08C8,
            [PropertyValueDisplayedAs("(0x08DE) 444 kHz")]
            FrequencySwitch_444 = 0x08DE,
            [PropertyValueDisplayedAs("(0x08FA) 500 kHz")]
            FrequencySwitch_500 = 0x08FA,
            [PropertyValueDisplayedAs("(0x091E) 571 kHz")]
            FrequencySwitch_571 = 0x091E,
            [PropertyValueDisplayedAs("(0x094E) 667 kHz")]
            FrequencySwitch_667 = 0x094E,
            [PropertyValueDisplayedAs("(0x0990) 800 kHz")]
            FrequencySwitch_800 = 0x0990,
            [PropertyValueDisplayedAs("(0x09F4) 1000 kHz")]
            FrequencySwitch_1000 = 0x09F4,
            [PropertyValueDisplayedAs("(0x0A9B) 1333 kHz")]
            FrequencySwitch_1333 = 0x0A9B,
            [PropertyValueDisplayedAs("(0x0BE8) 2000 kHz")]
            FrequencySwitch_2000 = 0x0BE8,
        }
        #endregion
        /// <summary>
        /// Static, so one description is shared by every instance of this class; each instance's
        /// own `dataValue` is what the property reads and writes through it.
        /// </summary>
        static readonly FieldDef _frequencySwitch = new FieldDef(15, 16);
        /// <summary>
        /// Assigned only inside buildFieldDefinitions.
        /// </summary>
        static FieldDef[] _fieldDefinitions;

        /// <summary>
        /// Shown as a radio-button list of the enum members, sorted first.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(1)]
        public eFrequencySwitch FREQUENCY_SWITCH
        {
            get { return _frequencySwitch.GetValueAsEnum<eFrequencySwitch>(dataValue); }
            set { _frequencySwitch.SetValueAsEnum<eFrequencySwitch>(dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                // Enum ToString gives the member name, so FrequencySwitch_308 becomes "308". If
                // the getter returns a value that has no member, ToString gives its decimal number
                // instead, e.g. "2048" for 0x0800. The "b" replacement changes only names
                // containing that letter, and none of the current members does.
                return (FREQUENCY_SWITCH.ToString()).Replace("FrequencySwitch_", "").Replace("b", "¼");
            }
        }

        /// <summary>
        /// Builds a new one-element array holding `_frequencySwitch`, stores it in
        /// `_fieldDefinitions` and returns it; each call replaces the stored array.
        /// </summary>
        private static FieldDef[] buildFieldDefinitions()
        {
            _fieldDefinitions = new[] { _frequencySwitch };
            return _fieldDefinitions;
        }

        static Max20860FrequencySwitchRegModel()
        {
        }
    }

    /// <summary>
    /// Same single-field pattern as the frequency model, applied to a phase-delay code.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860InterleaveRegModel : RegisterModelBase
    {
        public Max20860InterleaveRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region EnumTypeDefs.Interleave
        /// <summary>
        /// Two codes, 0x0180 and 0x0160, are both labelled 0; the second member is named
        /// PhaseDelay_0b because enum member names must be unique.
        /// </summary>
        public enum eInterleave
        {
            [PropertyValueDisplayedAs("(0x0180) 0")]
            PhaseDelay_0 = 0x0180,
            [PropertyValueDisplayedAs("(0x0160) 0")]
            PhaseDelay_0b = 0x0160,
            [PropertyValueDisplayedAs("(0x0181) 45")]
            PhaseDelay_45 = 0x0181,
            [PropertyValueDisplayedAs("(0x0161) 60")]
            PhaseDelay_60 = 0x0161,
            [PropertyValueDisplayedAs("(0x0182) 90")]
            PhaseDelay_90 = 0x0182,
            [PropertyValueDisplayedAs("(0x0162) 120")]
            PhaseDelay_120 = 0x0162,
            [PropertyValueDisplayedAs("(0x0183) 135")]
            PhaseDelay_135 = 0x0183,
            [PropertyValueDisplayedAs("(0x0163) 180")]
            PhaseDelay_180 = 0x0163,
        }
        #endregion
        static readonly FieldDef _interleave = new FieldDef(15, 16);
        static FieldDef[] _fieldDefinitions;

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        public eInterleave INTERLEAVE
        {
            get { return _interleave.GetValueAsEnum<eInterleave>(dataValue); }
            set { _interleave.SetValueAsEnum<eInterleave>(dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                // After the prefix is removed, PhaseDelay_0b becomes "0b" and then "0", so both
                // zero-delay codes summarise identically; PhaseDelay_135 gives "135".
                return (INTERLEAVE.ToString()).Replace("PhaseDelay_", "").Replace("b","");
            }
        }

        private static FieldDef[] buildFieldDefinitions()
        {
            // One-element array in the same form as the other single-field models.
            _fieldDefinitions = new[] { _interleave };
            return _fieldDefinitions;
        }

        static Max20860InterleaveRegModel()
        {
        }
    }

    /// <summary>
    /// Single-field model choosing a current fault limit from fixed codes.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860IoutOcFaultLimitRegModel : RegisterModelBase
    {
        public Max20860IoutOcFaultLimitRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region EnumTypeDefs.Iout_OC_FAULT_LIMIT
        /// <summary>
        /// Each label adds the phase count that goes with the limit; the members are not in value
        /// order, for example FaultLimit_105 (0xF1A4) is listed before FaultLimit_100 (0xF190).
        /// </summary>
        public enum eFaultLimit
        {
            [PropertyValueDisplayedAs("(0xF064) 25A (1-phase operation)")]
            FaultLimit_25 = 0xF064,
            [PropertyValueDisplayedAs("(0xF078) 30A (1-phase operation)")]
            FaultLimit_30 = 0xF078,
            [PropertyValueDisplayedAs("(0xF08C) 35A (1-phase operation)")]
            FaultLimit_35 = 0xF08C,
            [PropertyValueDisplayedAs("(0xF0A0) 40A (1-phase operation)")]
            FaultLimit_40 = 0xF0A0,
            [PropertyValueDisplayedAs("(0xF0C8) 50A (2-phase operation)")]
            FaultLimit_50 = 0xF0C8,
            [PropertyValueDisplayedAs("(0xF0F0) 60A (2-phase operation)")]
            FaultLimit_60 = 0xF0F0,
            [PropertyValueDisplayedAs("(0xF118) 70A (2-phase operation)")]
            FaultLimit_70 = 0xF118,
            [PropertyValueDisplayedAs("(0xF12C) 75A (3-phase operation)")]
            FaultLimit_75 = 0xF12C,
            [PropertyValueDisplayedAs("(0xF140) 80A (2-phase operation)")]
            FaultLimit_80 = 0xF140,
            [PropertyValueDisplayedAs("(0xF168) 90A (3-phase operation)")]
            FaultLimit_90 = 0xF168,
            [PropertyValueDisplayedAs("(0xF1A4) 105A (3-phase operation)")]
            FaultLimit_105 = 0xF1A4,
            [PropertyValueDisplayedAs("(0xF190) 100A (4-phase operation)")]
            FaultLimit_100 = 0xF190,
            [PropertyValueDisplayedAs("(0xF1E0) 120A (3-phase or 4-phase operation)")]
            FaultLimit_120 = 0xF1E0,
            [PropertyValueDisplayedAs("(0xF230) 140A (4-phase operation)")]
            FaultLimit_140 = 0xF230,
            [PropertyValueDisplayedAs("(0xF280) 160A (4-phase operation)")]
            FaultLimit_160 = 0xF280,
        }
        #endregion
        static readonly FieldDef _faultLimit = new FieldDef(15, 16);
        static FieldDef[] _fieldDefinitions;

        [PropertyFeel("radiobutton")]
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eFaultLimit FAULT_LIMIT
        {
            get { return _faultLimit.GetValueAsEnum<eFaultLimit>(dataValue); }
            set { _faultLimit.SetValueAsEnum<eFaultLimit>(dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                // FaultLimit_120 gives "120"; the phase-count note from the label does not appear
                // in this summary.
                return (FAULT_LIMIT.ToString()).Replace("FaultLimit_", "");
            }
        }

        private static FieldDef[] buildFieldDefinitions()
        {
            _fieldDefinitions = new[] { _faultLimit };
            return _fieldDefinitions;
        }

        static Max20860IoutOcFaultLimitRegModel()
        {
        }
    }

    /// <summary>
    /// Inherits all behaviour from OnOffConfigRegModel except which properties the grid allows
    /// editing.
    /// </summary>
    public class Max20860OnOffConfigRegModel : OnOffConfigRegModel
    {
        public Max20860OnOffConfigRegModel(FieldValuePair fvp) : base(fvp)
        {
        }

        /// <summary>
        /// Decides without calling base.EnableProperty, so whatever the base would decide is
        /// replaced here. Names are matched exactly and case-sensitively; for example "pu" stays
        /// enabled.
        /// </summary>
        public override bool EnableProperty(string propertyName)
        {
            bool enabled;

            //Enable prop only if not PU, PD, or DEL
            if ((propertyName == "PU") || (propertyName == "PD") || (propertyName == "DEL"))
            {
                enabled = false;
            }
            else
            {
                enabled = true;
            }
            return enabled;
        }
    }

    /// <summary>
    /// Uses HexFieldsByteRegConverter rather than HexFieldsRegConverter, and every listed code fits
    /// in one byte.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Max20860OperationRegModel : RegisterModelBase
    {
        public Max20860OperationRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region EnumTypeDefs.Operation
        /// <summary>
        /// Four fixed codes from 0x0A to 0xBA; the two "On" members differ in which command sets
        /// the output voltage, as their labels state.
        /// </summary>
        public enum eOperation
        {
            [PropertyValueDisplayedAs("(0x0A) Immediate Off")]
            Off = 0x0A,
            [PropertyValueDisplayedAs("(0x4A) Soft Off")]
            SoftOff = 0x4A,
            [PropertyValueDisplayedAs("(0x8A) On/Nominal use VOUT_COMMAND")]
            On_PMBusControlsVout = 0x8A,
            [PropertyValueDisplayedAs("(0xBA) On/Nominal use AVS_VOUT_COMMAND")]
            On_AVSBusControlsVout = 0xBA,
        }
        #endregion
        /// <summary>
        /// Uses (7, 8) where the other single-field models here use (15, 16), in line with the byte
        /// converter above.
        /// </summary>
        static readonly FieldDef _operation = new FieldDef(7, 8);
        static FieldDef[] _fieldDefinitions;

        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(1)]
        public eOperation OPERATION
        {
            get { return _operation.GetValueAsEnum<eOperation>(dataValue); }
            set { _operation.SetValueAsEnum<eOperation>(dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                // Returns the bare member name, such as "SoftOff" or "On_PMBusControlsVout";
                // unlike the other models, no prefix is stripped.
                return OPERATION.ToString();
            }
        }

        private static FieldDef[] buildFieldDefinitions()
        {
            _fieldDefinitions = new[] { _operation };
            return _fieldDefinitions;
        }

        static Max20860OperationRegModel()
        {
        }
    }

    /// <summary>
    /// Single-field model choosing a temperature fault limit from four codes.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860OtFaultLimitRegModel : RegisterModelBase
    {
        public Max20860OtFaultLimitRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region EnumTypeDefs.OT_FAULT_LIMIT
        /// <summary>
        /// Each member name carries only the first (Tr) value from its label; for example 0xF26C,
        /// labelled "Tr 155 / Tf 135", is FaultLimit_155.
        /// </summary>
        public enum eFaultLimit
        {
            [PropertyValueDisplayedAs("(0xF250) Tr 148 / Tf 127")]
            FaultLimit_148 = 0xF250,
            [PropertyValueDisplayedAs("(0xF26C) Tr 155 / Tf 135")]
            FaultLimit_155 = 0xF26C,
            [PropertyValueDisplayedAs("(0xF2AC) Tr 171 / Tf 150")]
            FaultLimit_171 = 0xF2AC,
            [PropertyValueDisplayedAs("(0xF2D8) Tr 182 / Tf 160")]
            FaultLimit_182 = 0xF2D8,
        }
        #endregion
        static readonly FieldDef _faultLimit = new FieldDef(15, 16);
        static FieldDef[] _fieldDefinitions;

        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(1)]
        public eFaultLimit FAULT_LIMIT
        {
            get { return _faultLimit.GetValueAsEnum<eFaultLimit>(dataValue); }
            set { _faultLimit.SetValueAsEnum<eFaultLimit>(dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                // The summary is therefore just the Tr value, e.g. "155", and the Tf value is not
                // shown.
                return (FAULT_LIMIT.ToString()).Replace("FaultLimit_", "");
            }
        }

        private static FieldDef[] buildFieldDefinitions()
        {
            _fieldDefinitions = new[] { _faultLimit };
            return _fieldDefinitions;
        }

        static Max20860OtFaultLimitRegModel()
        {
        }
    }

    /// <summary>
    /// Single-field model with only two warning-limit choices.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860OtWarnLimitRegModel : RegisterModelBase
    {
        public Max20860OtWarnLimitRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region EnumTypeDefs.OT_WARN_LIMIT
        public enum eWarnLimit
        {
            [PropertyValueDisplayedAs("(0xF1A4) 105")]
            WarnLimit_105 = 0xF1A4,
            [PropertyValueDisplayedAs("(0xF1F4) 125")]
            WarnLimit_125 = 0xF1F4,
        }
        #endregion
        static readonly FieldDef _warnLimit = new FieldDef(15, 16);
        static FieldDef[] _fieldDefinitions;

        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(1)]
        public eWarnLimit WARN_LIMIT
        {
            get { return _warnLimit.GetValueAsEnum<eWarnLimit>(dataValue); }
            set { _warnLimit.SetValueAsEnum<eWarnLimit>(dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                // WarnLimit_125 gives "125".
                return (WARN_LIMIT.ToString()).Replace("WarnLimit_", "");
            }
        }

        private static FieldDef[] buildFieldDefinitions()
        {
            _fieldDefinitions = new[] { _warnLimit };
            return _fieldDefinitions;
        }

        static Max20860OtWarnLimitRegModel()
        {
        }
    }

    /// <summary>
    /// Two independent fields share one register value: both properties work on the same
    /// `dataValue` through different FieldDefs. With no ValueString override, the summary comes
    /// from RegisterModelBase.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860RampSlpRegModel : RegisterModelBase
    {
        public Max20860RampSlpRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region EnumTypeDefs.PWM_RAMP
        /// <summary>
        /// Eight codes from 0 to 7 for RAMP_SLP2, each labelled with its current.
        /// </summary>
        public enum ePwmRamp
        {
            [PropertyValueDisplayedAs("(0x0) 420 nA")]
            Ramp_420 = 0x0,
            [PropertyValueDisplayedAs("(0x1) 630 nA")]
            Ramp_630 = 0x1,
            [PropertyValueDisplayedAs("(0x2) 840 nA")]
            Ramp_840 = 0x2,
            [PropertyValueDisplayedAs("(0x3) 1050 nA")]
            Ramp_1050 = 0x3,
            [PropertyValueDisplayedAs("(0x4) 1260 nA")]
            Ramp_1260 = 0x4,
            [PropertyValueDisplayedAs("(0x5) 1470 nA")]
            Ramp_1470 = 0x5,
            [PropertyValueDisplayedAs("(0x6) 1680 nA")]
            Ramp_1680 = 0x6,
            [PropertyValueDisplayedAs("(0x7) 1890 nA")]
            Ramp_1890 = 0x7,
        }
        #endregion
        #region EnumTypeDefs.EARLY_RAMP
        /// <summary>
        /// Two codes, 0 and 1, for RAMP_SLP1.
        /// </summary>
        public enum eEarlyRamp
        {
            [PropertyValueDisplayedAs("(0x0) 6 uA")]
            Ramp_6 = 0x0,
            [PropertyValueDisplayedAs("(0x1) 12 uA")]
            Ramp_12 = 0x1,
        }
        #endregion
        /// <summary>
        /// RAMP_SLP2 uses FieldDef(6, 3) and RAMP_SLP1 uses FieldDef(0, 1); both are static and
        /// shared by every instance.
        /// </summary>
        static readonly FieldDef _rampslp2 = new FieldDef(6, 3);
        static readonly FieldDef _rampslp1 = new FieldDef(0, 1);
        static FieldDef[] _fieldDefinitions;

        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(1)]
        public ePwmRamp RAMP_SLP2
        {
            get { return _rampslp2.GetValueAsEnum<ePwmRamp>(dataValue); }
            set { _rampslp2.SetValueAsEnum<ePwmRamp>(dataValue, value); }
        }

        /// <summary>
        /// Sort order 2 places this property after RAMP_SLP2 in the grid.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(2)]
        public eEarlyRamp RAMP_SLP1
        {
            get { return _rampslp1.GetValueAsEnum<eEarlyRamp>(dataValue); }
            set { _rampslp1.SetValueAsEnum<eEarlyRamp>(dataValue, value); }
        }

        private static FieldDef[] buildFieldDefinitions()
        {
            // Lists the RAMP_SLP2 field before the RAMP_SLP1 field, the same order as their
            // SortedProperty values.
            _fieldDefinitions = new[] { _rampslp2, _rampslp1 };
            return _fieldDefinitions;
        }

        static Max20860RampSlpRegModel()
        {
        }
    }

    /// <summary>
    /// Combines a bool field and an enum field in one register value; with no ValueString override,
    /// the summary comes from the base class.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860RocrRegModel : RegisterModelBase
    {
        public Max20860RocrRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region EnumTypeDefs.OrthogonalGain
        /// <summary>
        /// Codes 2 and 3 are both labelled 0.25; the "b" suffix only keeps the member names
        /// distinct.
        /// </summary>
        public enum eOrthogonalGain
        {
            [PropertyValueDisplayedAs("(0x0) 1.00")]
            Gain_1P00 = 0x0,
            [PropertyValueDisplayedAs("(0x1) 0.50")]
            Gain_0P50 = 0x1,
            [PropertyValueDisplayedAs("(0x2) 0.25")]
            Gain_0P25 = 0x2,
            [PropertyValueDisplayedAs("(0x3) 0.25")]
            Gain_0P25b = 0x3,
        }
        #endregion
        /// <summary>
        /// The checkbox property uses FieldDef(7, 4) and the gain uses FieldDef(3, 4); both read
        /// and write the same `dataValue`.
        /// </summary>
        static readonly FieldDef _minimumOffTimeBehavior = new FieldDef(7, 4);
        static readonly FieldDef _orthogonalCurrentRebalancingGain = new FieldDef(3, 4);
        static FieldDef[] _fieldDefinitions;

        /// <summary>
        /// Shown as a checkbox whose two display strings are the texts for the set and cleared
        /// states, in that order, and sorted first.
        /// </summary>
        [PropertyFeel("checkbox") , PropertyValueDisplayedAs("1b: Minimum OFF-Time for every switching cycle enforced","0b: Minimum OFF-Time for every switching cycle not enforced") , SortedProperty(1) ,PropertyLook(typeof(PropertyCheckboxLook)) ]
        public bool MINIMUM_OFF_TIME
        {
            // Read and written as a bool through GetValueAsBool and SetValueAsBool rather than as
            // an enum.
            get { return _minimumOffTimeBehavior.GetValueAsBool(dataValue); }
            set { _minimumOffTimeBehavior.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Sort order 2 places the gain after MINIMUM_OFF_TIME.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(2)]
        public eOrthogonalGain ORTHOGONAL_GAIN
        {
            get { return _orthogonalCurrentRebalancingGain.GetValueAsEnum<eOrthogonalGain>(dataValue); }
            set { _orthogonalCurrentRebalancingGain.SetValueAsEnum<eOrthogonalGain>(dataValue, value); }
        }

        private static FieldDef[] buildFieldDefinitions()
        {
            // Lists the checkbox field before the gain field, matching their sort order.
            _fieldDefinitions = new[] { _minimumOffTimeBehavior, _orthogonalCurrentRebalancingGain };
            return _fieldDefinitions;
        }

        static Max20860RocrRegModel()
        {
        }
    }
}
