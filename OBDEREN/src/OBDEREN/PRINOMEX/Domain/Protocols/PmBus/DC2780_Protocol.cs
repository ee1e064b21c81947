/*
 * Defines enumerations for PMBus channel, fault and chip-connection settings, and holds no
 * executable code. The per-channel flag masks put channel n at bit n, so one int can carry a
 * choice for each of up to eight channels. Several masks also give each bit a BooleanDescriptions
 * pair, with one text for the set state and one for the clear state. The other enums are plain
 * ordinals for fault ids, retry counts, shutdown actions, number formats, connection mode and
 * state, fault groups and check status. There is also a fault list with explicit values and a set
 * of high-order debug bits.
 */
#region /* Using Directives */
using System;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
#endregion

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region /* Enums */

    // PMBus 1.3 Spec, Mar 2012, Part II (Section 9); TPS53679 User Guide, Mar 2015, pga 85
    public enum eFaultId
        : int { ChanVOutOVFault = 0, ChanVOutOVWarn, ChanVOutUVFault, ChanVOutUVWarn, OT, UT, VInOVFault, VInUVFault, AllFaults };

    /// <summary>
    /// Each member is a single bit, with channel n at 1 &lt;&lt; n, so channels combine with OR.
    /// For example, chan0 | chan2 gives 0x05. The members cover bits 0 to 7 only.
    /// </summary>
    [Flags]
    public enum e8ChannelBitMask : int
    {
        chan7 = 1 << 7,
        chan6 = 1 << 6,
        chan5 = 1 << 5,
        chan4 = 1 << 4,
        chan3 = 1 << 3,
        chan2 = 1 << 2,
        chan1 = 1 << 1,
        chan0 = 1 << 0
    };
    /// <summary>
    /// Uses the same channel layout as e8ChannelBitMask plus wdog at 1 &lt;&lt; 8 (0x100), so a
    /// value that uses it needs nine bits rather than one byte. Each attribute pairs a 0x1 text
    /// with a 0x0 text for its bit.
    /// </summary>
    [Flags]
    public enum e8ChannelPowerGoodEnBitMask : int
    {
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        wdog = 1 << 8,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan7 = 1 << 7,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan6 = 1 << 6,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan5 = 1 << 5,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan4 = 1 << 4,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan3 = 1 << 3,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan2 = 1 << 2,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan1 = 1 << 1,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan0 = 1 << 0
    };
    /// <summary>
    /// Channel n sits at 1 &lt;&lt; n, and each bit's attribute text tells the set state from the
    /// clear state. For example, 0x81 marks channels 0 and 7.
    /// </summary>
    [Flags]
    public enum e8ChannelPageFFBitMask : int
    {
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan7 = 1 << 7,
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan6 = 1 << 6,
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan5 = 1 << 5,
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan4 = 1 << 4,
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan3 = 1 << 3,
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan2 = 1 << 2,
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan1 = 1 << 1,
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan0 = 1 << 0
    };
    /// <summary>
    /// Bit n holds the VOUT_UV response for channel n, in the same 1 &lt;&lt; n layout as the other
    /// channel masks. A value can therefore be cast between these enums without shifting: 0x10 is
    /// channel 4 in each.
    /// </summary>
    [Flags]
    public enum e8ChannelVinenUvFaultResponseBitMask : int
    {
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_UV)", "0x0 (No Action on VOUT_UV)")]
        uv_fault_response_chan7 = 1 << 7,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_UV)", "0x0 (No Action on VOUT_UV)")]
        uv_fault_response_chan6 = 1 << 6,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_UV)", "0x0 (No Action on VOUT_UV)")]
        uv_fault_response_chan5 = 1 << 5,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_UV)", "0x0 (No Action on VOUT_UV)")]
        uv_fault_response_chan4 = 1 << 4,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_UV)", "0x0 (No Action on VOUT_UV)")]
        uv_fault_response_chan3 = 1 << 3,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_UV)", "0x0 (No Action on VOUT_UV)")]
        uv_fault_response_chan2 = 1 << 2,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_UV)", "0x0 (No Action on VOUT_UV)")]
        uv_fault_response_chan1 = 1 << 1,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_UV)", "0x0 (No Action on VOUT_UV)")]
        uv_fault_response_chan0 = 1 << 0
    };
    /// <summary>
    /// This is the over-voltage counterpart of the VOUT_UV mask, bit for bit.
    /// ov_fault_response_chan3 is 0x08, just as uv_fault_response_chan3 is.
    /// </summary>
    [Flags]
    public enum e8ChannelVinenOvFaultResponseBitMask : int
    {
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan7 = 1 << 7,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan6 = 1 << 6,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan5 = 1 << 5,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan4 = 1 << 4,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan3 = 1 << 3,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan2 = 1 << 2,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan1 = 1 << 1,
        [BooleanDescriptions("0x1 (Pull VINEN Lo on VOUT_OV)", "0x0 (No Action on VOUT_OV)")]
        ov_fault_response_chan0 = 1 << 0
    };

    /// <summary>
    /// DontPropagate is 0 and Propagate is 1, so the value maps straight onto one bit. Both members
    /// carry the same description pair.
    /// </summary>
    public enum eFaultBzPropagate
        : int { [BooleanDescriptions("0x1 (Propagate)", "0x0 (Don't Propagate)")]
        DontPropagate = 0, [BooleanDescriptions("0x1 (Propagate)", "0x0 (Don't Propagate)")]
    Propagate };

    /// <summary>
    /// Implicit values run from 0 to 7, and each member's number matches its retry count up to six,
    /// with Infinite_Retry taking 7. The whole range fits in three bits.
    /// </summary>
    public enum eFaultRetryAction
        : int { No_Retry = 0, Retry_1_Time, Retry_2_Times, Retry_3_Times, Retry_4_Times, Retry_5_Times, Retry_6_Times, Infinite_Retry };

    /// <summary>
    /// The values run 0 to 3 and fit in two bits, with Ignore as the zero value. None is another name
    /// for Ignore: no action is taken, so there is nothing to retry.
    /// </summary>
    public enum eFaultShutdownAction
        : int { Ignore = 0, Deglitched_Off, Immediate_Off, Inhibit, [PropertyHide] None = Ignore };

    /// <summary>
    /// The ordinals 0 and 1 select which number format a value uses. LinearFormats is the default
    /// for an unset field.
    /// </summary>
    public enum eFloatingPointRepresentation
        : int { LinearFormats = 0, IEEEHalfFloatFormat };

    /// <summary>
    /// Offline is 0, so it is what an unset field of this type holds.
    /// </summary>
    public enum eChipConnectionMode
        : int { Offline = 0, Online };

    /// <summary>
    /// Three ordinals run from 0 to 2. StayingOffline is the default zero value for a field of this
    /// type.
    /// </summary>
    public enum eChipConnectionState
        : int { StayingOffline = 0, LookingForChip, FoundChip };

    // This unambiguously describes a fault.  Can be used to read telemetry and description via the aggregator.
    public enum eChannelFaultsSlim
        : int
    {
        /// <summary>
        /// Every member has an explicit value, and the values run without gaps from 0 to 60, 61 in
        /// all. A value can therefore index a 61-entry array directly, and moving lines around does
        /// not renumber the members.
        /// </summary>
        VOUT_OV_FAULT = 0,
        VOUT_OV_WARN = 1,
        VOUT_UV_FAULT = 2,
        VOUT_UV_WARN = 3,
        VOUT_MAX = 4,
        VIN_OV_FAULT = 5,
        VIN_OV_WARN = 6,
        VIN_UV_WARN = 7,
        VIN_UV_FAULT = 8,
        OT_FAULT = 9,
        OT_WARN = 10,
        UT_FAULT = 11,
        UT_WARN = 12,
        CML_INVALID_DATA = 13,
        CML_INVALID_COMMAND = 14,
        CML_PEC_FAILED = 15,
        CML_MEMORY_FAULT = 16,
        CML_PROCESSOR_FAULT = 17,
        CML_OTHER_COM_FAULT = 18,
        CML_OTHER_MEMORY_LOGIC_FAULT = 19,
        POWER_GOOD_ON = 20,
        POWER_GOOD_OFF = 21,
        TON_MAX_FAULT = 22,
        INPUT_OFF = 23,
        TOFF_MAX_WARNING = 24,
        VOUT_TRACKING_ERROR = 25,
        IIN_OVER_CURRENT_FAULT = 26,
        IIN_OVER_CURRENT_WARNING = 27,
        WATCHDOG_FAULT = 28,
        DAC_SATURATED = 29,
        VINEN_FAULTED_OFF = 30,
        DISCHARGE_FAULT = 31,
        FAULT0_IN = 32,
        FAULT1_IN = 33,
        IOUT_OC_FAULT = 34,
        IOUT_OVER_CURRENT_LOW_VOLTAGE_FAULT = 35,
        IOUT_OC_WARN = 36,
        IOUT_UC_FAULT = 37,
        MUX_SEG_CONNECT_FAULT = 38,
        MUX_SEG_ALERT = 39,
        MUX_TIMEOUT_FAULT = 40,
        NVM_CRC_FAULT = 41,
        FAULT_LOG_PRESENT = 42,
        GPIOB_ASSERTED_LO = 43,
        MFR_OT_FAULT = 44,
        MFR_OT_WARN = 45,
        PLL_UNLOCKED = 46,
        SHARE_CLK_LOW = 47,
        VDD33_UV_OR_OV_FAULT = 48,
        OBDEREN_TC_WARN = 49,
        SHORT_CYCLE_FAULT = 50,
        VIN_CAUSED_OFF = 51,
        BUSY = 52,
        MFR_SENSOR_OVER_FAULT = 53,
        MFR_SENSOR_OVER_WARN = 54,
        MFR_SENSOR_UNDER_FAULT = 55,
        MFR_SENSOR_UNDER_WARN = 56,
        MFR_SENSOR_TSENSE_OPEN = 57,
        MFR_SENSOR_TSENSE_SHORT = 58,
        MFR_SENSOR_TSENSE_SATURATE = 59,
        UNUSED43 = 60,
    };

    /// <summary>
    /// Sixteen ordinals run from 0 to 15, so any group fits in four bits.
    /// </summary>
    public enum eChanFaultGroup
        : int { Group0 = 0, Group1, Group2, Group3, Group4, Group5, Group6, Group7, Group8, Group9, Group10, Group11, Group12, Group13, Group14, Group15 };

    /// <summary>
    /// The members are bits 13, 14 and 15 of a 16-bit word, so they combine with OR. Control1 |
    /// Control0 gives 0xC000, and all three together give 0xE000.
    /// </summary>
    [Flags]
    public enum eFpgaDebugBit
        : int { ResetFpga = 0x2000, Control1 = 0x4000, Control0 = 0x8000 };

    /// <summary>
    /// No is 0, so a default field reads as No.
    /// </summary>
    public enum eCheckStatus
        : int { No = 0, Yes };

    #endregion /* Enums */
};
