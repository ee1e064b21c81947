/*
 * Builds three fixed lists of PMBus design-rule checks when the class is constructed: one default
 * list and two chip-specific variants. The lists are exposed through properties and a shared
 * static instance. The constructor creates each list and passes it to setupDesignRules, which
 * appends one ordered sequence of warnings and errors but skips some entries depending on the chip
 * value. Many message texts are wrapped by absIfActualNegative, which defers the choice of wording
 * until a check runs against a page's TotalVoutScaleFactor. The properties hand out the lists
 * themselves, so every caller shares the same list objects.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class CommonDesignRules
    {
        #region Private Fields

        /// <summary>
        /// Created during type initialization and shared through Instance. The constructor is
        /// public, so other instances can also exist, and each one builds its own three lists.
        /// </summary>
        private static readonly CommonDesignRules _instance = new CommonDesignRules();

        /// <summary>
        /// Built with eDefault, which passes every conditional in setupDesignRules, so it holds all
        /// 45 rules.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Same as the default list except the TON_MAX_FAULT_RESPONSE field rule, which leaves 44
        /// entries.
        /// </summary>
        private List<DesignRuleCheckBase> _designRulesLt7182S;
        /// <summary>
        /// Same as the default list minus three entries: the IOUT_OC warn-versus-fault check and
        /// both VIN_UV_WARN_LIMIT errors, which leaves 42.
        /// </summary>
        private List<DesignRuleCheckBase> _designRulesDravelio;

        /// <summary>
        /// Only steers which conditional rules setupDesignRules skips; eDefault skips none.
        /// </summary>
        private enum eRulesForChip : int { eDefault, eLt7182S, eDravelio };

        #endregion

        #region Public Constructors

        /// <summary>
        /// Each list is its own List object filled by a separate setupDesignRules call, so changing
        /// one list leaves the other two alone.
        /// </summary>
        public CommonDesignRules()
        {
            _designRules = new List<DesignRuleCheckBase>();
            _designRulesLt7182S = new List<DesignRuleCheckBase>();
            _designRulesDravelio = new List<DesignRuleCheckBase>();

            setupDesignRules(_designRules, eRulesForChip.eDefault);
            setupDesignRules(_designRulesLt7182S, eRulesForChip.eLt7182S);
            setupDesignRules(_designRulesDravelio, eRulesForChip.eDravelio);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// These return the live list rather than a copy, so adding or removing items changes what
        /// every holder of this instance sees.
        /// </summary>
        public List<DesignRuleCheckBase> DesignRules => _designRules;
        public List<DesignRuleCheckBase> DesignRulesLt7182S => _designRulesLt7182S;
        public List<DesignRuleCheckBase> DesignRulesDravelio => _designRulesDravelio;

        public static CommonDesignRules Instance => _instance;

        #endregion

        #region Private Methods

        /// <summary>
        /// Clearing first means a repeat call rebuilds the list instead of appending a second copy
        /// of every rule. The order of the Add calls below is the order of the rules in the list.
        /// Leaving out the chip argument gives the full default set.
        /// </summary>
        private void setupDesignRules(List<DesignRuleCheckBase> designRulesToSetUp, eRulesForChip whichChip = eRulesForChip.eDefault)
        {
            designRulesToSetUp.Clear();

            // These first three rules come from parameterless factories and are added for every
            // chip.
            designRulesToSetUp.Add(LowVoutIgnoreUVRule.CreateWarning());
            designRulesToSetUp.Add(SameBaseAddressRule.CreateWarning());
            designRulesToSetUp.Add(RailAddressDeviceAddressConflictRule.CreateWarning());

            // Only the LT7182S list skips this rule.
            if (whichChip != eRulesForChip.eLt7182S)
            {
                // Register-field warning on TON_MAX_FAULT_RESPONSE using bits 7 and 6, a NotEqual
                // test against 0, and the two given state texts.
                designRulesToSetUp.Add(RegFieldRule.CreateWarning(CltPmbusCommand.TON_MAX_FAULT_RESPONSE, 7, 6, eEquality.NotEqual, 0, "Response PASS", "No Response"));
            }

            // Warns when TON_MAX_FAULT_LIMIT holds the special LIN11 value 0, using the texts
            // "Disabled" and "Zero".
            designRulesToSetUp.Add(new WarnIfSpecialLin11sValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT, 0f, "Disabled", "Zero"));
            designRulesToSetUp.Add(TonMaxLessThanTonRise.CreateWarning());

            // The Dravelio list omits the IOUT_OC warn-versus-fault ordering check. The
            // positive-value checks on both limits just below still apply to it.
            if (whichChip != eRulesForChip.eDravelio)
            {
                designRulesToSetUp.Add(CommandFloatComparison.CreateWarning(CltPmbusCommand.IOUT_OC_WARN_LIMIT, CltPmbusCommand.IOUT_OC_FAULT_LIMIT, FloatComparisonBase.LessThanOrEqual, OBDEREN.PRINOMEX.Language.Labels._146_, OBDEREN.PRINOMEX.Language.Labels._147_));
            }

            // Each IOUT_OC limit is checked on its own to be greater than zero, and the same label
            // fills both message slots.
            designRulesToSetUp.Add(SingleCommandComparison.CreateWarning(CltPmbusCommand.IOUT_OC_FAULT_LIMIT, FloatComparisonBase.GreaterThan, 0, OBDEREN.PRINOMEX.Language.Labels._148_, OBDEREN.PRINOMEX.Language.Labels._148_));
            designRulesToSetUp.Add(SingleCommandComparison.CreateWarning(CltPmbusCommand.IOUT_OC_WARN_LIMIT, FloatComparisonBase.GreaterThan, 0, OBDEREN.PRINOMEX.Language.Labels._155_, OBDEREN.PRINOMEX.Language.Labels._155_));
            // Warn limits must not exceed fault limits. The paged and global over-temperature
            // pairs each get their own rule because they are separate commands.
            designRulesToSetUp.Add(CommandFloatComparison.CreateWarning(CltPmbusCommand.OT_WARN_LIMIT_PAGED, CltPmbusCommand.OT_FAULT_LIMIT_PAGED, FloatComparisonBase.LessThanOrEqual, OBDEREN.PRINOMEX.Language.Labels._163_, OBDEREN.PRINOMEX.Language.Labels._247_));
            designRulesToSetUp.Add(CommandFloatComparison.CreateWarning(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL, CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL, FloatComparisonBase.LessThanOrEqual, OBDEREN.PRINOMEX.Language.Labels._179_, OBDEREN.PRINOMEX.Language.Labels._247_));
            designRulesToSetUp.Add(Obderen388xOverCurrentLimitOutOfRangeCheck.CreateWarning());
            // Both over-temperature fault limits, paged and global, must be greater than zero.
            designRulesToSetUp.Add(SingleCommandComparison.CreateWarning(CltPmbusCommand.OT_FAULT_LIMIT_PAGED, FloatComparisonBase.GreaterThan, 0, OBDEREN.PRINOMEX.Language.Labels._219_, OBDEREN.PRINOMEX.Language.Labels._219_));
            designRulesToSetUp.Add(SingleCommandComparison.CreateWarning(CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL, FloatComparisonBase.GreaterThan, 0, OBDEREN.PRINOMEX.Language.Labels._219_, OBDEREN.PRINOMEX.Language.Labels._219_));
            designRulesToSetUp.Add(SingleCommandComparison.CreateWarning(CltPmbusCommand.VIN_OFF, FloatComparisonBase.GreaterThan, 0, OBDEREN.PRINOMEX.Language.Labels._180_, OBDEREN.PRINOMEX.Language.Labels._269_));
            // The first Error-level rules: VIN_ON must be above VIN_OFF, checked once for the
            // global commands and once for the paged ones. For example, VIN_ON 4.5 and VIN_OFF 4.0
            // satisfy the condition.
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VIN_ON, CltPmbusCommand.VIN_OFF, FloatComparisonBase.GreaterThan, OBDEREN.PRINOMEX.Language.Labels._152_, OBDEREN.PRINOMEX.Language.Labels._152_));
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VIN_ON_PAGED, CltPmbusCommand.VIN_OFF_PAGED, FloatComparisonBase.GreaterThan, OBDEREN.PRINOMEX.Language.Labels._152_, OBDEREN.PRINOMEX.Language.Labels._152_));
            // Under-temperature fault limits are compared with LessThan against the constant 100
            // for both the paged and global commands.
            designRulesToSetUp.Add(SingleCommandComparison.CreateWarning(CltPmbusCommand.UT_FAULT_LIMIT_PAGED, FloatComparisonBase.LessThan, 100, OBDEREN.PRINOMEX.Language.Labels._181_, OBDEREN.PRINOMEX.Language.Labels._182_));
            designRulesToSetUp.Add(SingleCommandComparison.CreateWarning(CltPmbusCommand.UT_FAULT_LIMIT_GLOBAL, FloatComparisonBase.LessThan, 100, OBDEREN.PRINOMEX.Language.Labels._181_, OBDEREN.PRINOMEX.Language.Labels._182_));
            // Both VIN_OV limits must be above VIN_ON. These are errors, while the
            // VIN_UV_FAULT_LIMIT-versus-VIN_OFF checks below are only warnings.
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VIN_OV_WARN_LIMIT, CltPmbusCommand.VIN_ON, FloatComparisonBase.GreaterThan, OBDEREN.PRINOMEX.Language.Labels._183_, OBDEREN.PRINOMEX.Language.Labels._270_));
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VIN_OV_FAULT_LIMIT, CltPmbusCommand.VIN_ON, FloatComparisonBase.GreaterThan, OBDEREN.PRINOMEX.Language.Labels._184_, OBDEREN.PRINOMEX.Language.Labels._271_));

            // The Dravelio list also omits both VIN_UV_WARN_LIMIT-below-VIN_ON errors, the global
            // one here and the paged one further down. The VIN_UV_FAULT_LIMIT warnings still
            // apply.
            if (whichChip != eRulesForChip.eDravelio)
            {
                designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VIN_UV_WARN_LIMIT, CltPmbusCommand.VIN_ON, FloatComparisonBase.LessThan, OBDEREN.PRINOMEX.Language.Labels._185_, OBDEREN.PRINOMEX.Language.Labels._186_));
            }

            // Applies to every chip, including Dravelio, and compares against VIN_OFF rather than
            // VIN_ON.
            designRulesToSetUp.Add(CommandFloatComparison.CreateWarning(CltPmbusCommand.VIN_UV_FAULT_LIMIT, CltPmbusCommand.VIN_OFF, FloatComparisonBase.LessThan, OBDEREN.PRINOMEX.Language.Labels._187_, OBDEREN.PRINOMEX.Language.Labels._272_));
            // Paged copies of the VIN_OV rules above, reusing the same labels as their global
            // counterparts.
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VIN_OV_WARN_LIMIT_PAGED, CltPmbusCommand.VIN_ON_PAGED, FloatComparisonBase.GreaterThan, OBDEREN.PRINOMEX.Language.Labels._183_, OBDEREN.PRINOMEX.Language.Labels._270_));
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VIN_OV_FAULT_LIMIT_PAGED, CltPmbusCommand.VIN_ON_PAGED, FloatComparisonBase.GreaterThan, OBDEREN.PRINOMEX.Language.Labels._184_, OBDEREN.PRINOMEX.Language.Labels._271_));

            if (whichChip != eRulesForChip.eDravelio)
            {
                designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VIN_UV_WARN_LIMIT_PAGED, CltPmbusCommand.VIN_ON_PAGED, FloatComparisonBase.LessThan, OBDEREN.PRINOMEX.Language.Labels._185_, OBDEREN.PRINOMEX.Language.Labels._186_));
            }

            designRulesToSetUp.Add(CommandFloatComparison.CreateWarning(CltPmbusCommand.VIN_UV_FAULT_LIMIT_PAGED, CltPmbusCommand.VIN_OFF_PAGED, FloatComparisonBase.LessThan, OBDEREN.PRINOMEX.Language.Labels._187_, OBDEREN.PRINOMEX.Language.Labels._272_));
            // All VOUT rules from here through POWER_GOOD pass their texts through
            // absIfActualNegative. The wording is therefore chosen when the rule runs, from the
            // page's scale-factor sign, not when this list is built.
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_HIGH, CltPmbusCommand.VOUT_OV_FAULT_LIMIT, FloatComparisonBase.LessThan, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._498_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._499_)));
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_HIGH, CltPmbusCommand.VOUT_OV_WARN_LIMIT, FloatComparisonBase.LessThan, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._500_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._501_)));
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_LOW, CltPmbusCommand.VOUT_UV_FAULT_LIMIT, FloatComparisonBase.GreaterThan, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._502_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._503_)));
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_LOW, CltPmbusCommand.VOUT_UV_WARN_LIMIT, FloatComparisonBase.GreaterThan, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._504_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._505_)));
            // Fault and warn limits must sit on the correct side of VOUT_COMMAND: over-voltage
            // limits above it, the under-voltage fault limit below it.
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VOUT_OV_FAULT_LIMIT, CltPmbusCommand.VOUT_COMMAND, FloatComparisonBase.GreaterThan, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._206_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._525_)));
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VOUT_OV_WARN_LIMIT, CltPmbusCommand.VOUT_COMMAND, FloatComparisonBase.GreaterThan, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._506_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._507_)));
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VOUT_UV_FAULT_LIMIT, CltPmbusCommand.VOUT_COMMAND, FloatComparisonBase.LessThan, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._214_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._526_)));
            // VOUT_MAX must be at least VOUT_COMMAND and both margin values. GreaterThanOrEqual
            // lets them be equal, for example VOUT_MAX 1.2 with VOUT_MARGIN_HIGH 1.2 satisfies it.
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VOUT_MAX, CltPmbusCommand.VOUT_COMMAND, FloatComparisonBase.GreaterThanOrEqual, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._512_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._527_)));
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VOUT_MAX, CltPmbusCommand.VOUT_MARGIN_HIGH, FloatComparisonBase.GreaterThanOrEqual, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._513_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._528_)));
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VOUT_MAX, CltPmbusCommand.VOUT_MARGIN_LOW, FloatComparisonBase.GreaterThanOrEqual, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._514_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._529_)));
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_LOW, CltPmbusCommand.VOUT_COMMAND, FloatComparisonBase.LessThanOrEqual, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._530_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._531_)));
            // POWER_GOOD_ON must be strictly above POWER_GOOD_OFF, so equal values do not meet the
            // condition.
            designRulesToSetUp.Add(CommandFloatComparison.CreateError(CltPmbusCommand.POWER_GOOD_ON, CltPmbusCommand.POWER_GOOD_OFF, FloatComparisonBase.GreaterThan, absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._495_), absIfActualNegative(OBDEREN.PRINOMEX.Language.Labels._496_)));
            designRulesToSetUp.Add(ExternalFrequencySwitchCheck.CreateWarning());
            // Percentage-based warnings give a constant percentage as the third argument. For
            // example, 104.75% of 1.0 is 1.0475. The same literal text fills both message slots,
            // so no label lookup or sign-based wording applies to these four rules.
            designRulesToSetUp.Add(CommandPercentFloatComparison.CreateWarning(CltPmbusCommand.VOUT_OV_FAULT_LIMIT, CltPmbusCommand.VOUT_COMMAND, 104.75f, FloatComparisonBase.GreaterThanOrEqual, "Vout Command may be aliased if UV/OV fault limits are set higher than 104.75%", "Vout Command may be aliased if UV/OV fault limits are set higher than 104.75%"));
            designRulesToSetUp.Add(CommandPercentFloatComparison.CreateWarning(CltPmbusCommand.VOUT_UV_FAULT_LIMIT, CltPmbusCommand.VOUT_COMMAND, 95.25f, FloatComparisonBase.LessThanOrEqual, "Vout Command may be aliased if UV/OV fault limits are set lower than 95.25%", "Vout Command may be aliased if UV/OV fault limits are set lower than 95.25%"));
            designRulesToSetUp.Add(CommandPercentFloatComparison.CreateWarning(CltPmbusCommand.VOUT_MARGIN_HIGH, CltPmbusCommand.VOUT_OV_FAULT_LIMIT, 98.25f, FloatComparisonBase.LessThanOrEqual, "Vout Margin High may be aliased if OV fault limit is set lower than 98.25% of margin high", "Vout Margin High may be aliased if OV fault limit is set lower than 98.25% of margin high"));
            designRulesToSetUp.Add(CommandPercentFloatComparison.CreateWarning(CltPmbusCommand.VOUT_MARGIN_LOW, CltPmbusCommand.VOUT_UV_FAULT_LIMIT, 101.75f, FloatComparisonBase.GreaterThanOrEqual, "Vout Margin Low may be aliased if UV fault limit is set higher than 101.75% of margin low", "Vout Margin Low may be aliased if UV fault limit is set higher than 101.75% of margin low"));
            // The last rule for every chip. Because the list is ordered, it is always the final
            // entry.
            designRulesToSetUp.Add(Obderen388xOperationEqualsOnOffWhenPulseRunLowCheck.CreateWarning());
        }

        /// <summary>
        /// Returns a message delegate instead of a string, so each check can choose wording per
        /// PagePropertyBag. The absMessage text is captured once, when setupDesignRules runs. The
        /// label that gets removed is read again on every call. A null absMessage fails only when
        /// the delegate runs, not here.
        /// </summary>
        public static DesignRuleCheckBase.MessageDelegate absIfActualNegative(string absMessage)
        {
            return delegate (PagePropertyBag x)
                {
                    // A scale factor of zero counts as non-negative. For a factor of 1.0 or 0,
                    // every occurrence of label _614_'s text is removed from the message. For
                    // -1.0, the message is returned unchanged.
                    return (x.TotalVoutScaleFactor >= 0) ? absMessage.Replace(OBDEREN.PRINOMEX.Language.Labels._614_, string.Empty) : absMessage;
                };
        }
        #endregion
    }
}
