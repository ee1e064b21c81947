/*
 * Paged error-level design rule for multiphase projects: IsGood fetches the project configuration
 * from ObjectFactory, and it passes a page when the project has no multiphase configuration or
 * when the page's chip is not in Gx voltage mode.
 */
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;


namespace PRINOMEX.Domain
{
    public class MultiphaseObderen3882OneSlavedDCMCheck : DesignRuleCheckBase
    {
        private string _summary;
        private string _message;

        /// <summary>
        /// Protected so that instances come from CreateError, which fixes the Error rule type.
        /// </summary>
        protected MultiphaseObderen3882OneSlavedDCMCheck()
            : base (eDesignRuleType.Error)
        {}

        public override bool PagedRule { get { return true; } }

        public static MultiphaseObderen3882OneSlavedDCMCheck CreateError()
        {
            return new MultiphaseObderen3882OneSlavedDCMCheck();
        }

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            var projectConfig = ObjectFactory.GetInstance<IProjectConfigState>();
            if (!projectConfig.HasMultiphaseConfig) return true; // This rule doesn't apply to this project

            if (!bag.ChipInfo.IsGxVoltageMode) return true;

            return true;
        }
    }
}
