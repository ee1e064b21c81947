/*
 * Design rule that requires the 3888-derived pages of a multiphase rail to carry the same
 * EDRMOS_UV_HW_RESPONSE bit in MFR_PWM_MODE. Only pages from channel 0 up to the first non-3888
 * page take part. IsRailGood reads channel 0 as the reference through eDrMosUvHwForBag. It then
 * compares each following page with that reference and stops at the first mismatch. Any failure is
 * reported against channel 0's bag.
 */
namespace PRINOMEX.Domain
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using global::PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using Linear.Common;
    using OBDEREN.PRINOMEX.Domain;
    using Linear.Common.Interfaces;

    public class MultiphaseObderen3888SameEDrMosUvHwRule : MultiphaseRailDesignRuleBase
    {
        #region constructors -------------------------------------------------


        protected MultiphaseObderen3888SameEDrMosUvHwRule()
            : base(eDesignRuleType.Error)
        {
        }
        public static MultiphaseObderen3888SameEDrMosUvHwRule CreateError()
        {
            return new MultiphaseObderen3888SameEDrMosUvHwRule();
        }

        #endregion

        #region methods ------------------------------------------------------

        public override bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result)
        {
            IPagePropertyRegistry pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();

            // Channel 0 is the reference. An empty MemberChannels list throws here.
            PagePropertyBag chan0 = pageRegistry.GetPageBag(rail.MemberChannels[0].PageRef);
            // As for the pages after it, the comparison ends at channel 0 when it is not derived
            // from 3888: it has no bit to compare with.
            if (chan0.ChipInfo.IsDerivedFrom3888 == false) return true;
            // get the reference value
            bool refEDrMosUvHw = eDrMosUvHwForBag(chan0);

            // until the first none 3888
            bool isGood = true;
            // Starts at 1 because channel 0 is the reference, so a rail with one page skips the
            // loop and passes.
            for (int i = 1; i < rail.MemberChannels.Count; i++)
            {
                IDevicePage page = rail.MemberChannels[i];

                PagePropertyBag gpTemp = pageRegistry.GetPageBag(page.PageRef);
                // Pages after the first non-3888 page are not compared, even if they are
                // 3888-derived.
                if (gpTemp.ChipInfo.IsDerivedFrom3888 == false) break;

                // Example: a reference of true, page 1 true and page 2 false set isGood to false
                // at page 2 and end the loop.
                if (eDrMosUvHwForBag(gpTemp) != refEDrMosUvHw)
                {
                    isGood = false;
                    break;
                }
            }

            if (!isGood)
            {
                result = new DRCResult(chan0, _ruleType, "Multiphase rails must have the same EDrMosUvHw", "Multiphase rails must have the same EDrMosUvHw");
            }

            return isGood;
        }

        /// <summary>
        /// Returns the EDRMOS_UV_HW_RESPONSE bit, or false when the page has no MFR_PWM_MODE value.
        /// A missing field therefore matches a page whose bit is clear.
        /// </summary>
        private bool eDrMosUvHwForBag(PagePropertyBag pageBag)
        {
            bool ret = false;

            if (pageBag.HasFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command))
            {
                ret = pageBag.GetFieldValue((int)CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Command)
                    .CurrentValue.PwmModeObderen3888Value.EDRMOS_UV_HW_RESPONSE;
            }

            return ret;
        }
        #endregion
    }
}
