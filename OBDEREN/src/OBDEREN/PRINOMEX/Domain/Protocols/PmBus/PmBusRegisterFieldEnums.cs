/*
 * Names the raw encodings of PMBus register fields so they can be held and edited as typed
 * properties. Plain enums give one member per code of a multi-bit field. [Flags] enums give one
 * member per bit, so a register byte or word is held as a combination of set bits. The attributes
 * supply display text, grid sort order, set and cleared wording per bit, and disabled markers for
 * VisualHint.SmartPropertyGrid. No type here holds state or code, so each numeric value must stay
 * equal to the encoding shown in its display text.
 */
using System;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus  {
    /// <summary>
    /// Each display string spells the 4-bit value in binary, for example Temp = 15 shows as 4'b
    /// 1111. Codes 11 to 14 have no member, so casting such a raw value gives an unnamed enum value
    /// that formats as its number.
    /// </summary>
    public enum eGpioSel3 {
        [PropertyValueDisplayedAs("(4'b 0000) Tri-State")]
        Tristate = 0,
        [PropertyValueDisplayedAs("(4'b 0001) GPO3")]
        Gpo4 = 1,
        [PropertyValueDisplayedAs("(4'b 0010) CMPOUT")]
        CmpOut = 2,
        [PropertyValueDisplayedAs("(4'b 0011) PWR_GOOD")]
        PwrGood = 3,
        [PropertyValueDisplayedAs("(4'b 0100) FAULT")]
        Fault = 4,
        [PropertyValueDisplayedAs("(4'b 0101) IOUT_OC_STATUS")]
        IoutOcStatus = 5,
        [PropertyValueDisplayedAs("(4'b 0110) ADC_SS_DONE (OBDEREN4287 only)")]
        AdcSsDone = 6,
        [PropertyValueDisplayedAs("(4'b 0111) SHED_LOADS")]
        ShedLoads = 7,
        [PropertyValueDisplayedAs("(4'b 1000) OP1_STATUS")]
        Op1Status = 8,
        [PropertyValueDisplayedAs("(4'b 1001) ALERT")]
        Alert = 9,
        [PropertyValueDisplayedAs("(4'b 1010) L_ALERT")]
        LAlert = 10,
        [PropertyValueDisplayedAs("(4'b 1111) TEMP")]
        Temp = 15,
    }

    /// <summary>
    /// Codes 0 to 10 match eGpioSel3, but there is no member for 15, so a raw 4-bit value from 11
    /// to 15 read into this type has no name.
    /// </summary>
    public enum eGpioSel4 {
        [PropertyValueDisplayedAs("(4'b 0000) Tri-State")]
        Tristate = 0,
        [PropertyValueDisplayedAs("(4'b 0001) GPOn")]
        Gpo4 = 1,
        [PropertyValueDisplayedAs("(4'b 0010) CMPOUT")]
        CmpOut = 2,
        [PropertyValueDisplayedAs("(4'b 0011) PWR_GOOD")]
        PwrGood = 3,
        [PropertyValueDisplayedAs("(4'b 0100) FAULT")]
        Fault = 4,
        [PropertyValueDisplayedAs("(4'b 0101) IOUT_OC_STATUS")]
        IoutOcStatus = 5,
        [PropertyValueDisplayedAs("(4'b 0110) ADC_SS_DONE (OBDEREN4287 only)")]
        AdcSsDone = 6,
        [PropertyValueDisplayedAs("(4'b 0111) SHED_LOADS")]
        ShedLoads = 7,
        [PropertyValueDisplayedAs("(4'b 1000) OP1_STATUS")]
        Op1Status = 8,
        [PropertyValueDisplayedAs("(4'b 1001) ALERT")]
        Alert = 9,
        [PropertyValueDisplayedAs("(4'b 1010) L_ALERT")]
        LAlert = 10,
    }

    /// <summary>
    /// Each member is a whole byte code. MarginHigh 0xA8 is 0x80 | 0x20 | 0x08 and MarginLow 0x98
    /// is 0x80 | 0x10 | 0x08, so both share bit 7 with On. Each IgnoreFaults variant swaps 0x08 for
    /// 0x04, giving 0xA4 and 0x94. ImmediateOff is 0, so default(eGroupOperation) and any
    /// unassigned field of this type read as ImmediateOff.
    /// </summary>
    public enum eGroupOperation {
        On = 0x80,
        MarginHigh = 0xA8,
        MarginHighIgnoreFaults = 0xA4,
        MarginLowIgnoreFaults = 0x94,
        MarginLow = 0x98,
        SoftOff = 0x40,
        ImmediateOff = 0x00,
        CycleOffThenOn = 0x01,
    }

    /// <summary>
    /// UserGroup is 0, so an unassigned value of this type reads as a user group.
    /// </summary>
    public enum eGroupType {
        UserGroup = 0,
        ModuleGroup = 1,
    }

    /// <summary>
    /// This is a one-bit choice, and 0, the default, selects Power.
    /// </summary>
    public enum eHSMeterModeIntegrates {
        Power = 0,
        Current = 1,
    }

    /// <summary>
    /// This is a 2-bit status field: 1 is a low violation and 2 a high one. Naming 3 Reserved gives
    /// every encoding a member.
    /// </summary>
    public enum eObderen2933VStatus_1 {
        NoViolation = 0,
        LowLimitViolation = 1,
        HighLimitViolation = 2,
        Reserved = 3,
    }

    /// <summary>
    /// This is a 2-bit range select. The value written is 0 to 3, not a voltage; the pin voltage
    /// span appears only in the display text.
    /// </summary>
    public enum eObderen2937Range {
        [PropertyValueDisplayedAs("(2'b 00) High Range (1 to 6V at pins)")]
        HighRange = 0,
        [PropertyValueDisplayedAs("(2'b 01) Low Range (0.5 to 3V at pins)")]
        LowRange = 1,
        [PropertyValueDisplayedAs("(2'b 10) Adjustable Range Positive Polarity (0.2 to 1.2V at pins)")]
        PrecisionRangePositivePolarity = 2,
        [PropertyValueDisplayedAs("(2'b 11) Adjustable Range Negative Polarity (-0.2 to -1.2V at pins)")]
        PrecisionRangeNegativePolarity = 3,
    }

    /// <summary>
    /// There is one bit per monitored input at bits 0 to 6, so several can be set at once. For
    /// example, temp | vdd is 0x40 | 0x01 = 0x41, and bits above 6 have no member.
    /// </summary>
    [Flags]
    public enum eObderen2970AdcMon {
        temp = (1 << 6),
        ch1_b = (1 << 5),
        ch1_a = (1 << 4),
        ch0_b = (1 << 3),
        ch0_a = (1 << 2),
        v12 = (1 << 1),
        vdd = (1 << 0),
    }

    /// <summary>
    /// Bit N holds the OV response for channel N, so both channels set gives 0x03. The first
    /// BooleanDescriptions string describes the bit set, the second the bit cleared.
    /// </summary>
    [Flags]
    public enum eObderen2972MfrConfig2BitMask {
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan1 = (1 << 1),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan0 = (1 << 0),
    }

    /// <summary>
    /// The layout matches the MfrConfig2 mask with UV in place of OV: channel 0 is bit 0 and
    /// channel 1 is bit 1.
    /// </summary>
    [Flags]
    public enum eObderen2972MfrConfig3BitMask {
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on VOUT_UV)", "0x0 (No Action on VOUT_UV)")]
        uv_fault_response_chan1 = (1 << 1),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on VOUT_UV)", "0x0 (No Action on VOUT_UV)")]
        uv_fault_response_chan0 = (1 << 0),
    }

    /// <summary>
    /// The lower nibble holds the OV response for channels 0 to 3 at bits 0 to 3. The upper nibble
    /// holds the OC response, so channel N's OC bit is N + 4. For example, OC on channel 2 plus OV
    /// on channel 0 is 0x40 | 0x01 = 0x41.
    /// </summary>
    [Flags]
    public enum eObderen2974MfrConfig2BitMask {
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on IOUT_OC)", "0x0 (No Action on IOUT_OC)")]
        oc_fault_response_chan3 = (1 << 7),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on IOUT_OC)", "0x0 (No Action on IOUT_OC)")]
        oc_fault_response_chan2 = (1 << 6),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on IOUT_OC)", "0x0 (No Action on IOUT_OC)")]
        oc_fault_response_chan1 = (1 << 5),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on IOUT_OC)", "0x0 (No Action on IOUT_OC)")]
        oc_fault_response_chan0 = (1 << 4),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan3 = (1 << 3),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan2 = (1 << 2),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan1 = (1 << 1),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan0 = (1 << 0),
    }

    /// <summary>
    /// The upper nibble is the UC response per channel, with channel N at bit N + 4. The lower
    /// nibble is the tracked-slave flag, with channel N at bit N. All eight bits are named, so any
    /// byte maps to a combination of members.
    /// </summary>
    [Flags]
    public enum eObderen2974MfrConfig3BitMask {
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on IOUT_UC)", "0x0 (No Action on IOUT_UC)")]
        uc_fault_response_chan3 = (1 << 7),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on IOUT_UC)", "0x0 (No Action on IOUT_UC)")]
        uc_fault_response_chan2 = (1 << 6),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on IOUT_UC)", "0x0 (No Action on IOUT_UC)")]
        uc_fault_response_chan1 = (1 << 5),
        [BooleanDescriptions("0x1 (Pull AUXFAULTB Lo on IOUT_UC)", "0x0 (No Action on IOUT_UC)")]
        uc_fault_response_chan0 = (1 << 4),
        [BooleanDescriptions("0x1 (Channel is a slave in a tracked power supply system)", "0x0 (Channel is NOT a slave in a tracked power supply system)")]
        track_en_chan3 = (1 << 3),
        [BooleanDescriptions("0x1 (Channel is a slave in a tracked power supply system)", "0x0 (Channel is NOT a slave in a tracked power supply system)")]
        track_en_chan2 = (1 << 2),
        [BooleanDescriptions("0x1 (Channel is a slave in a tracked power supply system)", "0x0 (Channel is NOT a slave in a tracked power supply system)")]
        track_en_chan1 = (1 << 1),
        [BooleanDescriptions("0x1 (Channel is a slave in a tracked power supply system)", "0x0 (Channel is NOT a slave in a tracked power supply system)")]
        track_en_chan0 = (1 << 0),
    }

    /// <summary>
    /// This is a 2-bit pin mode where every encoding from 0 to 3 has a member, and FastPullDown is
    /// the zero default.
    /// </summary>
    public enum eObderen2978VinEn {
        FastPullDown = 0,
        CurrentLimitedPullDown = 1,
        CurrentLimitedPullUp = 2,
        TriStated = 3,
    }

    /// <summary>
    /// These are bits 0 to 4 of a channel configuration byte. For instance, DisableRunLow |
    /// ShortCycle is 0x10 | 0x08 = 0x18, and bits 5 and up have no member here.
    /// </summary>
    [Flags]
    public enum eFenvanixChanConfig {
        [BooleanDescriptions("0x1 (RUN pin is NOT pulsed low if commanded OFF)", "0x0 (RUN pin IS pulsed low if commanded OFF)")]
        DisableRunLow = (1 << 4),
        [BooleanDescriptions("0x1 (Output will immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)", "0x0 (output will NOT immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)")]
        ShortCycle = (1 << 3),
        [BooleanDescriptions("0x1 (Output will be disabled if SHARE_CLOCK held low)", "0x0 (output will NOT be disabled if SHARE_CLOCK held low)")]
        ShareClkControl = (1 << 2),
        [BooleanDescriptions("0x1 (ALERT will NOT be pulled low if GPIO is pulled low externally)", "0x0 (ALERT WILL be pulled low if GPIO is pulled low externally)")]
        NoGPIOBAlertb = (1 << 1),
        [BooleanDescriptions("0x1 (Will DISABLE the VOUT decay value requirement for MFR_RETRY_TIME processing)", "0x0 (Will Enable the VOUT decay value requirement for MFR_RETRY_TIME processing)")]
        DisableVoutDecayLimit = (1 << 0),
    }

    /// <summary>
    /// Only the two codes 0x00 and 0xC0 are named, and any other raw byte has no member.
    /// SortedProperty lists Ignore first and Inhibit second, whatever order the attributes appear
    /// in on each member.
    /// </summary>
    public enum eFenvanixShareClockFaultResponse {
        [PropertyValueDisplayedAs(new string[] { "(0x00) Ignore" })]
        [SortedProperty(1)]
        Ignore = 0x00,
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(new string[] { "(0xC0) Inhibit" })]
        Inhibit = 0xC0,
    }

    /// <summary>
    /// Same as eFenvanixChanConfig plus bit 5 for the output voltage off threshold.
    /// </summary>
    [Flags]
    public enum eObderen3886_1ChanConfig {
        [BooleanDescriptions("0x1 (Residual Voltage on the channel's output will prevent the PWM from shutting down)", "0x0 (Residual Voltage on the channel's output will NOT prevent the PWM from shutting down)")]
        EnableMfrVoffThreshold = (1 << 5),
        /// <summary>
        /// From here down, bits 0 to 4 match eFenvanixChanConfig in value and wording, so a raw
        /// byte masked with 0x1F reads the same in both types.
        /// </summary>
        [BooleanDescriptions("0x1 (RUN pin is NOT pulsed low if commanded OFF)", "0x0 (RUN pin IS pulsed low if commanded OFF)")]
        DisableRunLow = (1 << 4),
        [BooleanDescriptions("0x1 (Output will immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)", "0x0 (output will NOT immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)")]
        ShortCycle = (1 << 3),
        [BooleanDescriptions("0x1 (Output will be disabled if SHARE_CLOCK held low)", "0x0 (output will NOT be disabled if SHARE_CLOCK held low)")]
        ShareClkControl = (1 << 2),
        [BooleanDescriptions("0x1 (ALERT will NOT be pulled low if GPIO is pulled low externally)", "0x0 (ALERT WILL be pulled low if GPIO is pulled low externally)")]
        NoGPIOBAlertb = (1 << 1),
        [BooleanDescriptions("0x1 (Will DISABLE the VOUT decay value requirement for MFR_RETRY_TIME processing)", "0x0 (Will Enable the VOUT decay value requirement for MFR_RETRY_TIME processing)")]
        DisableVoutDecayLimit = (1 << 0),
    }

    /// <summary>
    /// Bits 2 to 5 are named settings, while bits 0 and 1 are reserved and marked PropertyDisable.
    /// </summary>
    [Flags]
    public enum eObderen3888ChanConfig {
        /// <summary>
        /// Bit 5 chooses pin 8's function, and the text limits this to page 0.
        /// </summary>
        [BooleanDescriptions("0x1 (Pin 8 functions as VDR_MON -- Page 0 only)", "0x0 (Pin 8 functions as TSNS0 -- Page 0 Only)")]
        Pin8IsVdrMon = (1 << 5),
        [BooleanDescriptions("0x1 (RUN pin is NOT pulsed low if commanded OFF)", "0x0 (RUN pin IS pulsed low if commanded OFF)")]
        DisableRunLow = (1 << 4),
        [BooleanDescriptions("0x1 (Output will immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)", "0x0 (output will NOT immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)")]
        ShortCycle = (1 << 3),
        [BooleanDescriptions("0x1 (Output will be disabled if SHARE_CLOCK held low)", "0x0 (output will NOT be disabled if SHARE_CLOCK held low)")]
        ShareClkControl = (1 << 2),
        [PropertyDisable]
        [BooleanDescriptions("0x1 (RESERVED)", "0x0 (RESERVED)")]
        RESERVED1 = (1 << 1),
        [BooleanDescriptions("0x1 (RESERVED)", "0x0 (RESERVED)")]
        [PropertyDisable]
        RESERVED0 = (1 << 0),
    }

    /// <summary>
    /// Bits 0 and 2 to 5 are named but bit 1 is not. A value with bit 1 set, such as 0x03,
    /// therefore formats as a plain number instead of as named flags.
    /// </summary>
    [Flags]
    public enum eLtm4708AdcMon {
        ch2 = (1 << 5),
        vo2sns = (1 << 4),
        ch1 = (1 << 3),
        vo1sns = (1 << 2),
        vdd5 = (1 << 0),
    }

    /// <summary>
    /// The member value is the 2-bit field code, not the gain multiplier: (int)Gain2x is 1 and
    /// (int)Gain5x is 2. SortedProperty keeps the grid order High, Medium, Low Range.
    /// </summary>
    public enum eMfrEinGain {
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(new string[] { "0x0 (High Range)" })]
        Gain1x = 0,
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(new string[] { "0x1 (Medium Range)" })]
        Gain2x = 1,
        [PropertyValueDisplayedAs(new string[] { "0x2 (Low Range)" })]
        [SortedProperty(3)]
        Gain5x = 2,
    }

    /// <summary>
    /// Bit 0 is the OC hiccup setting and bit 1 the OV one, so both enabled is 0x03.
    /// </summary>
    [Flags]
    public enum eMfrFaultResponseObderen7131 {
        [BooleanDescriptions("0x1 (Hiccup Mode Enabled)", "0x0 (Hiccup Mode Disabled)")]
        OV_HICCUP_MODE = (1 << 1),
        [BooleanDescriptions("0x1 (Hiccup Mode Enabled)", "0x0 (Hiccup Mode Disabled)")]
        OC_HICCUP_MODE = (1 << 0),
    }

    /// <summary>
    /// This is a 16-bit mask where every bit from 0 to 15 has a member, so 0xFFFF is the set of all
    /// members. Bits 10, 9, 6, 5 and 3 are reserved, marked disabled and carry no
    /// BooleanDescriptions. A sample setting is VOUT_OV | VOUT_UV | IOUT_OC = 0x0007.
    /// </summary>
    [Flags]
    public enum eMfrGpioFaultEnableFenvanix {
        [BooleanDescriptions("(0x1) Asserts GPIO*B low when VOUT would be enabled but VOUT has not decayed below 12.5% of VOUT_COMMAND (up to 120ms delay)", "(0x0) Does Not Affect on GPIO*B")]
        VOUT_ENABLE_WHILE_NOT_DECAYED = (1 << 15),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low if commanded off then on before the output has sequenced off. Re-asserts high 120ms after sequence off.", "(0x0) Does Not Affect on GPIO*B")]
        SHORT_CMD_CYCLE = (1 << 14),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault", "(0x0) Does Not Affect on GPIO*B")]
        TON_MAX_FAULT = (1 << 13),
        [BooleanDescriptions("(0x1) PGOODB Behavior -- Asserts GPIO*B low when VOUT below UV (up to 250us delay)", "(0x0) Does Not Affect on GPIO*B")]
        VOUT_BELOW_UV_FAST_PGOOD = (1 << 12),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault (up to 120ms delay)", "(0x0) Does Not Affect on GPIO*B")]
        INTERNAL_OT_FAULT = (1 << 11),
        [PropertyDisable]
        RESERVED10 = (1 << 10),
        [PropertyDisable]
        RESERVED9 = (1 << 9),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault (up to 120ms delay)", "(0x0) Does Not Affect on GPIO*B")]
        EXTERNAL_UT_FAULT = (1 << 8),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault (up to 120ms delay)", "(0x0) Does Not Affect on GPIO*B")]
        EXTERNAL_OT_FAULT = (1 << 7),
        [PropertyDisable]
        RESERVED6 = (1 << 6),
        [PropertyDisable]
        RESERVED5 = (1 << 5),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault (up to 120ms delay)", "(0x0) Does Not Affect on GPIO*B")]
        VIN_OV_FAULT = (1 << 4),
        [PropertyDisable]
        RESERVED3 = (1 << 3),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault", "(0x0) Does Not Affect on GPIO*B")]
        IOUT_OC_FAULT = (1 << 2),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault", "(0x0) Does Not Affect on GPIO*B")]
        VOUT_UV_FAULT = (1 << 1),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault", "(0x0) Does Not Affect on GPIO*B")]
        VOUT_OV_FAULT = (1 << 0),
    }

    /// <summary>
    /// The bit positions match eMfrGpioFaultEnableFenvanix, but here bit 12 is reserved, bit 2 is
    /// IIN_OC instead of IOUT_OC, and bit 1 is reserved instead of VOUT_UV. Copying a mask between
    /// the two types keeps the bits but changes what bits 1, 2 and 12 mean.
    /// </summary>
    [Flags]
    public enum eMfrGpioFaultEnableObderen7880 {
        [BooleanDescriptions("(0x1) Asserts GPIO*B low when VOUT would be enabled but VOUT has not decayed below 12.5% of VOUT_COMMAND (up to 120ms delay)", "(0x0) Does Not Affect on GPIO*B")]
        VOUT_ENABLE_WHILE_NOT_DECAYED = (1 << 15),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low if commanded off then on before the output has sequenced off. Re-asserts high 120ms after sequence off.", "(0x0) Does Not Affect on GPIO*B")]
        SHORT_CMD_CYCLE = (1 << 14),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault", "(0x0) Does Not Affect on GPIO*B")]
        TON_MAX_FAULT = (1 << 13),
        [BooleanDescriptions("(0x1) PGOODB Behavior -- Asserts GPIO*B low when VOUT below UV (up to 250us delay)", "(0x0) Does Not Affect on GPIO*B")]
        [PropertyDisable]
        RESERVED12 = (1 << 12),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault (up to 120ms delay)", "(0x0) Does Not Affect on GPIO*B")]
        INTERNAL_OT_FAULT = (1 << 11),
        RESERVED10 = (1 << 10),
        RESERVED9 = (1 << 9),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault (up to 120ms delay)", "(0x0) Does Not Affect on GPIO*B")]
        EXTERNAL_UT_FAULT = (1 << 8),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault (up to 120ms delay)", "(0x0) Does Not Affect on GPIO*B")]
        EXTERNAL_OT_FAULT = (1 << 7),
        [PropertyDisable]
        RESERVED6 = (1 << 6),
        [PropertyDisable]
        RESERVED5 = (1 << 5),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault (up to 120ms delay)", "(0x0) Does Not Affect on GPIO*B")]
        VIN_OV_FAULT = (1 << 4),
        [PropertyDisable]
        RESERVED3 = (1 << 3),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault", "(0x0) Does Not Affect on GPIO*B")]
        IIN_OC_FAULT = (1 << 2),
        [PropertyDisable]
        RESERVED2 = (1 << 1),
        [BooleanDescriptions("(0x1) Asserts GPIO*B low on fault", "(0x0) Does Not Affect on GPIO*B")]
        VOUT_OV_FAULT = (1 << 0),
    }

    /// <summary>
    /// This is a 3-bit field: 0 to 6 are literal retry counts and 7 means infinite retry. Each
    /// SortedProperty order is the value plus one, so the grid lists the choices in numeric order.
    /// </summary>
    public enum eMfrObderen2974RetryCount {
        [PropertyValueDisplayedAs(new string[] { "(0x0) No Retry" })]
        [SortedProperty(1)]
        no_retry = 0,
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(new string[] { "(0x1) Retry 1 Time" })]
        retry_1 = 1,
        [PropertyValueDisplayedAs(new string[] { "(0x2) Retry 2 Times" })]
        [SortedProperty(3)]
        retry_2 = 2,
        [SortedProperty(4)]
        [PropertyValueDisplayedAs(new string[] { "(0x3) Retry 3 Times" })]
        retry_3 = 3,
        [SortedProperty(5)]
        [PropertyValueDisplayedAs(new string[] { "(0x4) Retry 4 Times" })]
        retry_4 = 4,
        [PropertyValueDisplayedAs(new string[] { "(0x5) Retry 5 Times" })]
        [SortedProperty(6)]
        retry_5 = 5,
        [PropertyValueDisplayedAs(new string[] { "(0x6) Retry 6 Times" })]
        [SortedProperty(7)]
        retry_6 = 6,
        [PropertyValueDisplayedAs(new string[] { "(0x7) Infinite Retry" })]
        [SortedProperty(8)]
        retry_infinite = 7,
    }

    /// <summary>
    /// Codes 0x00 to 0x14 are contiguous, and each display string repeats its own hex code. 0x00 is
    /// No Fault, and a raw code above 0x14 has no member.
    /// </summary>
    public enum eMfrLtp8800FirstFault {
        [PropertyValueDisplayedAs(new string[] { "(0x00) No Fault" })]
        no_fault = 0x00,
        [PropertyValueDisplayedAs(new string[] { "(0x01) VOUT_OV" })]
        vout_ov = 0x01,
        [PropertyValueDisplayedAs(new string[] { "(0x02) VOUT_OV_FAST" })]
        vout_ov_fast = 0x02,
        [PropertyValueDisplayedAs(new string[] { "(0x03) VOUT_UV" })]
        vout_uv = 0x03,
        [PropertyValueDisplayedAs(new string[] { "(0x04) IOUT_OC_LV" })]
        iout_oc_lv = 0x04,
        [PropertyValueDisplayedAs(new string[] { "(0x05) VIN_OV" })]
        vin_ov = 0x05,
        [PropertyValueDisplayedAs(new string[] { "(0x06) VIN_UV" })]
        vin_uv = 0x06,
        [PropertyValueDisplayedAs(new string[] { "(0x07) OT" })]
        ot = 0x07,
        [PropertyValueDisplayedAs(new string[] { "(0x08) TON_MAX" })]
        ton_max = 0x08,
        [PropertyValueDisplayedAs(new string[] { "(0x09) POUT_OP" })]
        pout_op = 0x09,
        [PropertyValueDisplayedAs(new string[] { "(0x0a) GPIO1" })]
        gpio1 = 0x0A,
        [PropertyValueDisplayedAs(new string[] { "(0x0b) GPIO2" })]
        gpio2 = 0x0B,
        [PropertyValueDisplayedAs(new string[] { "(0x0c) GPIO3" })]
        gpio3 = 0x0C,
        [PropertyValueDisplayedAs(new string[] { "(0x0d) GPIO4" })]
        gpio4 = 0x0D,
        [PropertyValueDisplayedAs(new string[] { "(0x0e) IOUT_OC" })]
        iout_oc = 0x0E,
        [PropertyValueDisplayedAs(new string[] { "(0x0f) IOUT_OC_FAST" })]
        iout_oc_fast = 0x0F,
        [PropertyValueDisplayedAs(new string[] { "(0x10) IOUT_UC" })]
        iout_uc = 0x10,
        [PropertyValueDisplayedAs(new string[] { "(0x11) IOUT_UC_FAST" })]
        iout_uc_fast = 0x11,
        [PropertyValueDisplayedAs(new string[] { "(0x12) IIN_OC" })]
        iin_oc = 0x12,
        [PropertyValueDisplayedAs(new string[] { "(0x13) IIN_OC_FAST" })]
        iin_oc_fast = 0x13,
        [PropertyValueDisplayedAs(new string[] { "(0x14) ISHARE" })]
        ishare = 0x14,
    }
} //Namespace
