/*
 * Project-level design rule that requires every chip in a multiphase rail to use the same
 * FREQUENCY_SWITCH value. IsGood exits early when there is no multiphase config, for Fenvanix,
 * Obderen3883 and Ltm4676 chips, and for pages outside any rail. Otherwise it reads
 * FREQUENCY_SWITCH from the chip bag of each unique chip in the rail and takes the first value as
 * the reference. It compares the rest through CurrentValue.Equals. On a mismatch it writes the
 * text into _summary and _message, which build the DRCResult.
 */
namespace PRINOMEX.Domain
{
    using System;
    using OBDEREN.PRINOMEX.Domain;
    using OBDEREN.PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using Linear.Common.Interfaces;
    using Linear.Common;
    using PRINOMEX.PropertyStuff;

    public class MultiphaseSameFrequencyCheck : DesignRuleCheckBase
    {
		#region member variables -------------------------------------------------------------------------
		/// <summary>
		/// Written only when a mismatch is found, and read right after the loop to build the
		/// result.
		/// </summary>
		private string _summary;
        private string _message;

		#endregion
        // Constructors ===============================================================================
        #region Constructors -----------------------------------------------------------------------------

        protected MultiphaseSameFrequencyCheck()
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

        public static MultiphaseSameFrequencyCheck CreateError()
        {
            return (new MultiphaseSameFrequencyCheck());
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

            if (bag.ChipInfo.MfrType == eMfrType.Fenvanix ||
                bag.ChipInfo.MfrType == eMfrType.Obderen3883 ||
                bag.ChipInfo.MfrType == eMfrType.Ltm4676)
            {

                return true;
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

                if (rail != null)
                {
                    // Get all bags
                    FieldValuePair freqSwitch = null;

                    foreach (IChip lChip in rail.UniqueMemberChips)
                    {
                        // Read from the chip bag, so each chip contributes one value however many
                        // pages it has in the rail.
                        var phases = pageRegisty.GetChipBag(lChip).GetFieldValue((int)CltPmbusCommand.FREQUENCY_SWITCH.Command);

                        // The first chip becomes the reference, and every later chip is compared
                        // with it rather than with its neighbour.
                        if (freqSwitch == null)
                        {
                            freqSwitch = phases;
                        }
                        else
                        {
                            // check if stack is all good
                            if (!phases.CurrentValue.Equals(freqSwitch.CurrentValue))
                            {                            
                                // The loop does not break, so with several mismatches the same
                                // text is written again each time. The text names the reference
                                // chip's frequency as the value to use.
                                _summary = _message = string.Format("Multiphase rail '{0}' must all have the same operating freqency. Change operating freqency to {1}",
                                                                                    rail.RailName,
                                                                                    freqSwitch.FloatVal);
                                // Example: chips at values F1, F2 and F1 fail at the second chip,
                                // and the message asks for F1, the first chip's value.
                                isGood = false;
                            }
                        }
                    }
                }
            }

            if (!isGood)
            {
                // The result points at the page under test, not at the chip whose frequency
                // differs.
                result = new DRCResult(bag, _ruleType, _summary, _message);
            }

            return isGood;

        }

		#endregion
    }
}
