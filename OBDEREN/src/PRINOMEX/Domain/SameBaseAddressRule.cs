/*
 * Project-wide design rule that requires every chip with an MFR_I2C_BASE_ADDRESS value to hold the
 * same byte there. IsGood does its work only for page 0 of the project's first chip, and every
 * other page passes at once. For that page it walks all chips of the project hierarchy. It takes
 * the first chip with the field as the reference and marks the project bad when any chip's byte
 * differs.
 */
namespace PRINOMEX.Domain
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using Linear.Common;
    using OBDEREN.PRINOMEX.Domain;
    using PRINOMEX.PropertyStuff;

    public class SameBaseAddressRule : GlobalDesignRuleBase          // IsGood only called once per project, with first bag
    {

        #region constructors -------------------------------------------------

        protected SameBaseAddressRule()
            : base(eDesignRuleType.Error)
        {
        }

        #endregion

        #region methods ------------------------------------------------------

        /// <summary>
        /// Construction for this class.  Calling method should only handle exceptions of type
        /// DesignRuleCheckException.
        /// </summary>
        public static SameBaseAddressRule CreateWarning()
        {
            return new SameBaseAddressRule();
        }

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // Only page 0 continues, so the pages of multi-page chips do not repeat the
            // project-wide scan.
            if (bag.PageRef.PageNum != 0)
            {
                return true;
            }

            PageRef firstPageRef = new PageRef(bag.PageRef.ChipId, 0);
            IPagePropertyRegistry pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            PagePropertyBag firstPageBag = pageRegistry.GetPageBag(firstPageRef);

            // A chip other than the first passes here when its page 0 lacks the field. The next
            // test passes every such chip in any case.
            if (firstPageBag.HasFieldValue(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN.Name) == false
                && bag.PageRef.ChipId != ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip.ChipId)
            {
                return true;
            }

            if (bag.PageRef.ChipId != ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip.ChipId)
            {
                return true;
            }

            bool isGood = true;
            // Null until the first chip with the field is seen. Chips without the field neither
            // set the reference nor fail the comparison.
            byte? firstVal = null;
            IPagePropertyRegistry bagCache = ObjectFactory.GetInstance<IPagePropertyRegistry>();

            // Look at all chips 
            foreach ( IChip currentChip in ObjectFactory.GetInstance<IProjectHierarchy>().AllUnumberChips )
            {
                if (bagCache.GetChipBag(currentChip).HasFieldValue(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN.Name)) // it has to check, otherwise it cause exception when generating .s19 file
                {
                    // all chips have this field
                    byte currentVal = bagCache.GetChipBag(currentChip).GetFieldValue(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;

                    if (firstVal.HasValue == false)
                    {
                        firstVal = currentVal;
                    }
                    else if (currentVal != firstVal)
                    {
                        // There is no break, so every chip is visited, but one difference is
                        // enough to fail. Example: bytes 10, 10, 12 fail, and 10, 12, 10 also fail
                        // because each byte is compared with the first, 10.
                        isGood = false;
                    }
                }
            }

            if (isGood == false)
            {
                // The result is attached to the first chip's page 0, not to the chip whose byte
                // differs.
                result = new DRCResult(bag, _ruleType, "All chips should have same MFR_I2C_BASE_ADDRESS", "All chips should have same MFR_I2C_BASE_ADDRESS");
            }

            return isGood;
        }
 
        #endregion
    }
}
