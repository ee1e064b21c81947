/*
 * Warns when the TOFF_MAX_WARN_LIMIT value on a page is nonzero but below 120. A page without that
 * field passes at once. CreateWarning is the only public way to build the rule, and it always
 * builds it as a warning.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
namespace PRINOMEX.Domain
{
    public class FenvanixCheckUnachievableTOffMaxWarn : PagedDesignRuleBase
    {
        #region member variables
        CltPmbusCommand _cmd;
        #endregion

        #region constructors

        //***********************************
        protected FenvanixCheckUnachievableTOffMaxWarn()
            : base(eDesignRuleType.Warning)
        {
        }

        public static DesignRuleCheckBase CreateWarning()
        {
            return new FenvanixCheckUnachievableTOffMaxWarn();
        }

        #endregion constructors

        //***********************************
        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Check if TOFF_MAX_WARN_LIMIT not present
            if (!bag.HasFieldValue(CltPmbusCommand.TOFF_MAX_WARN_LIMIT.Name))
            {
                return true;
            }

            float toffMaxWarn = bag.GetFieldValue(CltPmbusCommand.TOFF_MAX_WARN_LIMIT.Name).FloatVal;

            // The result is built before the comparison, so it is written even on a page that
            // passes.
            result = new DRCResult(bag, _ruleType,
                DRCStrings.Str_DRCWarning_MaxOffTimeNotAchievable,
                DRCStrings.ID_MaxOffTimeNotAchievable);   // ID

            // Zero passes, and so does any value of 120 or more. For example, 50 gives false and
            // raises the warning, while 0 or 150 gives true.
            return ((toffMaxWarn == 0.0f) || (toffMaxWarn >= 120.0f));
        }

    }
}
