/*
 * Holds the bits of a 16-bit fault-enable word as a flags enum, one member per bit from 0x8000
 * down to 1, so a setting is any OR of members. The property grid shows each bit with the set and
 * clear texts from BooleanDescriptions and marks reserved bits with PropertyDisable.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System;
    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// Flags makes a value a set of bits: VOUT_OV_FAULT | VOUT_UV_FAULT | IOUT_OC_FAULT is 0x7, and
    /// adding SHORT_CMD_CYCLE gives 0x4007.
    /// </summary>
    [Flags]
    public enum eMfrFaultEnableLt7182S
    {
        [BooleanDescriptions("(0x1) Asserts FAULT*B low when VOUT would be enabled but VOUT has not decayed below 12.5% of VOUT_COMMAND (up to 6ms delay)", "(0x0) Does Not Affect on FAULT*B")]
        VOUT_ENABLE_WHILE_NOT_DECAYED = 0x8000,
        [BooleanDescriptions("(0x1) Asserts FAULT*B low if commanded off then on before the output has sequenced off. Re-asserts high 120ms after sequence off.", "(0x0) Does Not Affect on FAULT*B")]
        SHORT_CMD_CYCLE = 0x4000,
        [BooleanDescriptions("(0x1) Asserts FAULT*B low on fault", "(0x0) Does Not Affect on FAULT*B")]
        TON_MAX_FAULT = 0x2000,
        [BooleanDescriptions("(0x1) PGOODB Behavior -- Asserts FAULT*B low when VOUT below UV (up to 250us delay)", "(0x0) Does Not Affect on FAULT*B")]
        VOUT_BELOW_UV_FAST_PGOOD = 0x1000,
        /// <summary>
        /// Bits 11 to 8, 6, 5 and 3 are reserved but still get members marked PropertyDisable, so
        /// every bit of the word has a named member.
        /// </summary>
        [PropertyDisable]
        RESERVED11 = 0x800,
        [PropertyDisable]
        RESERVED10 = 0x400,
        [PropertyDisable]
        RESERVED9 = 0x200,
        [PropertyDisable]
        RESERVED8 = 0x100,
        [BooleanDescriptions("(0x1) Asserts FAULT*B low on fault (up to 24ms delay)", "(0x0) Does Not Affect on FAULT*B")]
        INTERNAL_OT_FAULT = 0x80,
        [PropertyDisable]
        RESERVED6 = 0x40,
        [PropertyDisable]
        RESERVED5 = 0x20,
        [BooleanDescriptions("(0x1) Asserts FAULT*B low on fault (up to 24ms delay)", "(0x0) Does Not Affect on FAULT*B")]
        VIN_OV_FAULT = 0x10,
        [PropertyDisable]
        RESERVED3 = 8,
        [BooleanDescriptions("(0x1) Asserts FAULT*B low on fault", "(0x0) Does Not Affect on FAULT*B")]
        IOUT_OC_FAULT = 4,
        [BooleanDescriptions("(0x1) Asserts FAULT*B low on fault", "(0x0) Does Not Affect on FAULT*B")]
        VOUT_UV_FAULT = 2,
        [BooleanDescriptions("(0x1) Asserts FAULT*B low on fault", "(0x0) Does Not Affect on FAULT*B")]
        VOUT_OV_FAULT = 1
    }
}
