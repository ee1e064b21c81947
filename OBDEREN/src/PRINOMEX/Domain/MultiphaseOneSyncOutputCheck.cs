/*
 * Project-level design rule that fails when more than one chip in a multiphase rail is left
 * unslaved. Bit 0x0010 of MFR_CONFIG_ALL is read as the slaved flag. IsGood is not paged. It exits
 * early when the project has no multiphase config, for Fenvanix, Obderen3883 and Ltm4676 chips,
 * for pages outside any rail, and when the given bag already has the bit set. Otherwise it counts
 * the rail's unique member chips whose chip bag has the bit clear. When the count exceeds one, it
 * writes a message into the _summary and _message fields, which then feed the DRCResult.
 */
namespace PRINOMEX.Domain
{
    using OBDEREN.PRINOMEX.Domain;
    using OBDEREN.PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using Linear.Common.Interfaces;
    using Linear.Common;
    using PRINOMEX.PropertyStuff;

    public class MultiphaseOneSyncOutputCheck : DesignRuleCheckBase
    {
		#region member variables -------------------------------------------------------------------------
		/// <summary>
		/// Both fields are written only on failure, just before the DRCResult is built from them,
		/// and they keep the last failure's text between calls.
		/// </summary>
		private string _summary;
        private string _message;

		#endregion
        // Constructors ===============================================================================
        #region Constructors -----------------------------------------------------------------------------

        protected MultiphaseOneSyncOutputCheck()
            : base(eDesignRuleType.Error)
        {
        }

        #endregion

        // Properties =================================================================================
        #region Properties -------------------------------------------------------------------------------
        public override bool PagedRule { get { return false; } }

        #endregion

        // Methods ====================================================================================
        #region Methods ----------------------------------------------------------------------------------

        public static MultiphaseOneSyncOutputCheck CreateError()
        {
            return (new MultiphaseOneSyncOutputCheck());
        }

        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            IProjectConfigState projectConfig = ObjectFactory.GetInstance<IProjectConfigState>();

            // No multiphase - Exit
            if (!projectConfig.HasMultiphaseConfig)
            {
                return true;
            }

            // skip this rule for FENVANIX, OBDEREN3883, LTM4676 devices
            switch (bag.ChipInfo.MfrAndRev.MfrType)
            {
                // These chip types pass without reading MFR_CONFIG_ALL.
                case eMfrType.Fenvanix:
                case eMfrType.Obderen3883:
                case eMfrType.Ltm4676:
                    {
                        return true;
                    }
            }

            // If no multiphase, we're good to go
            bool isGood = true;

            if (projectConfig.HasMultiphaseConfig)
            {
                // Project has multiphase config. Validate multiphase settings
                // Get registry
                IPagePropertyRegistry pageRegisty = ObjectFactory.GetInstance<IPagePropertyRegistry>();

                // Get rail for channel
                MultiphaseRailGroup rail = projectConfig.MultiphaseConfigState.GetRailForChan(bag.PageRef);

                // A page that belongs to no rail keeps isGood true.
                if (rail != null)
                {
                    // Check only chan 0 - all others should already be slaved
                    FieldValuePair chan0Syncable = bag.GetFieldValue((int)CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882.CommandByte);


                    // Check if chan 0 is already marked as slaved
                    if ((chan0Syncable.CurrentValue.RawUShortVal & 0x0010) != 0)
                    {
                        // If the page under test is already marked slaved, the rail's chips are
                        // not counted from this page.
                        return true;
                    }

                    // Counted per chip, not per page, because UniqueMemberChips is walked and the
                    // value is read from each chip bag.
                    int numUnslaved = 0;
                    
                    // Get all bags
                    foreach (IChip lChip in rail.UniqueMemberChips)
                    {
                        var chipBag = pageRegisty.GetChipBag(lChip);

                        FieldValuePair chipSyncable = chipBag.GetFieldValue((int)CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882.CommandByte);

                        // Example: three chips whose bit is clear, set and clear give numUnslaved
                        // 2, which fails. A single chip with the bit clear gives 1 and passes.
                        if ( ( chipSyncable.CurrentValue.RawUShortVal & 0x0010) == 0 )
                        {
                            numUnslaved++;
                        }
                    }

                    // only select one for syncing
                    if (numUnslaved > 1)
                    {
                        // The count in the message is numUnslaved, the total number of unslaved
                        // chips found in the rail.
                        _summary = _message = string.Format("For the multiphase rail '{0}', only one output may be synced to the PLLIN. To fix this, select only one to use the PLLIN, and unselect the other {1}",
                                                                            rail.RailName,
                                                                            numUnslaved);
                        isGood = false;
                    }
                }
            }

            if (!isGood)
            {
                // The result points at the page under test rather than at any of the unslaved
                // chips.
                result = new DRCResult(bag, _ruleType, _summary, _message);
            }

            return isGood;

        }

        #endregion
    }
}
