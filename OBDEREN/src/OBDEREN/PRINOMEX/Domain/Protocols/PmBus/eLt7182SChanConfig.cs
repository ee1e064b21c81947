/*
 * Names the eleven single-bit fields of a channel configuration word, from 0x1 up to 0x400, and
 * pairs each bit with display texts for its set and clear states. Because every value is a
 * distinct power of two, members combine with | and are tested with &, giving masks within 0x7FF.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System;

    /// <summary>
    /// Bit flags for a channel configuration word; several bits can be set at once.
    /// </summary>
    [Flags]
    public enum eLt7182SChanConfig
    {
        /// <summary>
        /// In each BooleanDescriptions pair, the first text describes the bit set (0x1) and the
        /// second describes it clear (0x0).
        /// </summary>
        [BooleanDescriptions("0x1 (Do NOT pulldown on PGOOD when VOUT > OV)", "0x0 (Pulldown on PGOOD when VOUT > OV)")]
        EnableOVPgood = 0x400,
        /// <summary>
        /// Bit 9; together with EnableOVPgood this gives 0x200 | 0x400 = 0x600.
        /// </summary>
        [BooleanDescriptions("0x1 (Pulldown on PGOOD during output transitions)", "0x0 (Do NOT pulldown on PGOOD during output transitions)")]
        EnableTransitionPgood = 0x200,
        /// <summary>
        /// The warning about the ITH pin lives only in the description text; the enum itself does
        /// not stop this bit being combined with others.
        /// </summary>
        [BooleanDescriptions("0x1 (Polyphase slave mode enabled.  Do NOT set this when ITH pin is tied high)", "0x0 (Polyphase slave mode disabled)")]
        PolyphaseSlaveEnable = 0x100,
        [BooleanDescriptions("0x1 (Enable SHARE_CLK pulldown when VIN falls below VIN_OFF)", "0x0 (Do Not pull down on SHARE_CLK when Vin falls below VIN_OFF)")]
        EnableShareClkPulldown = 0x80,
        /// <summary>
        /// Example: EnableActivePulldown | DisableRunLow gives 0x40 | 0x10 = 0x50.
        /// </summary>
        [BooleanDescriptions("0x1 (Enable 200Ohm output pulldown when off and during TOFF_FALL)", "0x0 (No active pulldown when turning off)")]
        EnableActivePulldown = 0x40,
        [BooleanDescriptions("0x1 (Enable fault logging of fault pin)", "0x0 (Disable fault logging of fault pin)")]
        EnableFaultPinLogging = 0x20,
        /// <summary>
        /// Setting this bit turns the RUN low pulse off, so a cleared word (0x0) keeps the pulse.
        /// </summary>
        [BooleanDescriptions("0x1 (RUN pin is NOT pulsed low if commanded OFF)", "0x0 (RUN pin IS pulsed low if commanded OFF)")]
        DisableRunLow = 0x10,
        /// <summary>
        /// Written in decimal, but 8 equals 0x8, bit 3, like the hex members above.
        /// </summary>
        [BooleanDescriptions("0x1 (Output will immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)", "0x0 (output will NOT immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)")]
        ShortCycle = 8,
        [BooleanDescriptions("0x1 (Output will be disabled if SHARE_CLOCK held low)", "0x0 (output will NOT be disabled if SHARE_CLOCK held low)")]
        ShareClkControl = 4,
        /// <summary>
        /// As with DisableRunLow, the set state suppresses the behaviour (ALERT pulldown) and the
        /// clear state keeps it.
        /// </summary>
        [BooleanDescriptions("0x1 (ALERT will NOT be pulled low if GPIO is pulled low externally)", "0x0 (ALERT WILL be pulled low if GPIO is pulled low externally)")]
        NoGPIOBAlertb = 2,
        /// <summary>
        /// Lowest bit; OR-ing all eleven members gives 0x7FF.
        /// </summary>
        [BooleanDescriptions("0x1 (Will DISABLE the VOUT decay value requirement for MFR_RETRY_TIME processing)", "0x0 (Will Enable the VOUT decay value requirement for MFR_RETRY_TIME processing)")]
        DisableVoutDecayLimit = 1
    }
}
