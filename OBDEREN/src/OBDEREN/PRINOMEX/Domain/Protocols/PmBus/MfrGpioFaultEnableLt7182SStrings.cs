/*
 * Supplies fixed description texts for the states of a GPIO fault-enable setting. Most texts start
 * with the bit value they describe, (0x1) for set and (0x0) for clear. Several set-state texts
 * state a response delay of up to 6ms, 250us or 24ms.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class MfrGpioFaultEnableLt7182SStrings
    {
        /// <summary>
        /// These two texts and the two FAULT1 texts below carry no bit-value prefix, unlike the
        /// texts that follow them.
        /// </summary>
        public const string assertGPIO1True = "Asserts FAULT1b low on fault";
        public const string doNotAffectGPIO1 = "Does Not Affect on FAULT1B";

        public const string assertFAULT1WhenChannel1PowergoodLoTrue =
            "Asserts FAULT1 low when Channel1 POWER_GOOD is not true (up to 6ms delay)";

        public const string assertFAULT1WhenChannel0PowergoodLoTrue =
            "Asserts FAULT1 low when Channel0 POWER_GOOD is not true (up to 6ms delay)";

        public const string assertFAULTXWhenChannel1PowergoodLoTrue =
            "(0x1) Asserts FAULT*B low when Channel1 POWER_GOOD is not true (up to 6ms delay)";

        public const string assertFAULT0WhenChannel0PowergoodLoTrue =
            "(0x1) Asserts FAULT*B low when Channel0 POWER_GOOD is not true (up to 6ms delay)";

        public const string assertVoutEnableWhileNotDecayedTrue =
            "(0x1) Asserts FAULT*B low when VOUT would be enabled but VOUT has not decayed below 12.5% of VOUT_COMMAND (up to 6ms delay)";

        public const string shortCycleTrue =
            "(0x1) Asserts FAULT*B low if commanded off then on before the output has sequenced off. Re-asserts high 120ms after sequence off.";

        public const string assertVoutBelowUVTrue = "(0x1) PGOODB Behavior -- Asserts FAULT*B low when VOUT below UV (up to 250us delay)";

        /// <summary>
        /// Two alternative set-state texts for the same fault response; the Adc one adds a delay of
        /// up to 24ms.
        /// </summary>
        public const string assertFAULTXTrueAdc = "(0x1) Asserts FAULT*B low on fault (up to 24ms delay)";
        public const string assertFAULTXTrue = "(0x1) Asserts FAULT*B low on fault";
        public const string doNotAffectFAULTX = "(0x0) Does Not Affect on FAULT*B";
        /// <summary>
        /// Reserved bits still get one text per state, so each state shows its bit value.
        /// </summary>
        public const string ReservedTrue = "(0x1) (RESERVED)";
        public const string ReservedFalse = "(0x0) (RESERVED)";
    }
}
