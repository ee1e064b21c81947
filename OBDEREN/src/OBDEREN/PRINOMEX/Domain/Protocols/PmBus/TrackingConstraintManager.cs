/*
 * Keeps rise and fall timing in step across all pages of a standard PMBus project. The static
 * instance registers a listener with BindingRuleManager. When TON_RISE, VOUT_COMMAND or TOFF_FALL
 * changes on one page, that page's timing is read and written to every other page's bag. In
 * Coincident mode the values are scaled so all rails ramp at the same rate; in other active modes
 * they are copied unchanged. A flag blocks nested calls while an update runs.
 */
using System;
using Linear.Common;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class TrackingConstraintManager
    {
        private static TrackingConstraintManager _instance = new TrackingConstraintManager();

        public static TrackingConstraintManager Instance
        {
            get => _instance;
        }

        bool _handlingChange = false;
        /// <summary>
        /// Every instance created registers its own listener, the static one included.
        /// </summary>
        public TrackingConstraintManager()
        {
            BindingRuleManager.Instance.RegisterAnyFieldChangedListener(handleAnyFieldChanged);
        }

        private void handleAnyFieldChanged(FieldValuePair fvp)
        {
            if (!AppPreferences.Instance.IsStandardPmbusDevice)
                return;

            if (AppPreferences.Instance.TrackingConstraint == AppPreferences.eTrackingConstraint.None)
                return;


            // While the flag is set, any further call returns at once, so field changes made
            // during propagation are not propagated again.
            if (_handlingChange)
                return;
            _handlingChange = true;

            // Only these three commands drive tracking; other field changes still set and clear
            // the flag and do nothing else.
            if (fvp.PmbusCommand.Equals(CltPmbusCommand.TON_RISE) || fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_COMMAND) || fvp.PmbusCommand.Equals(CltPmbusCommand.TOFF_FALL))
            {
                var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
                var pageBagDictionary = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                // The changed page is the control page; its output voltage and rise time give the
                // ramp slope, e.g. vout 2 and TON_RISE 4 give tonRatio 0.5.
                var bag = fvp.WorkingModes as PagePropertyBag;
                float tonRise = bag.GetFieldValue((int)CltPmbusCommand.TON_RISE.Command).CurrentValue.LinearFloatValue5_11;
                float curVout = fvp.WorkingModes.VoutValue;
                float tonRatio = curVout / tonRise;
                // -1 marks that the control page has no TOFF_FALL, which skips the Coincident fall
                // branch below.
                float toffFallRatio = -1;
                float toffFall = -1, toffDelay = -1;
                if (bag.HasFieldValue(CltPmbusCommand.TOFF_FALL.Command))
                {
                    toffDelay = bag.GetFieldValue((int)CltPmbusCommand.TOFF_DELAY.Command).CurrentValue.LinearFloatValue5_11;
                    toffFall = bag.GetFieldValue((int)CltPmbusCommand.TOFF_FALL.Command).CurrentValue.LinearFloatValue5_11;
                    toffFallRatio = curVout / toffFall;
                }

                // Every chip in the hierarchy is visited, not only those in view.
                var loopChips = hierarchy.AllChips;
                foreach (var chip in loopChips)
                {
                    foreach (var page in chip.DevicePages)
                    {
                        if (!page.PageRef.Equals(fvp.WorkingModes.PageRef)) // don't do control page
                        {
                            var workerBag = pageBagDictionary.GetPageBag(page.PageRef);
                            var workerTonFvp = workerBag.GetFieldValue(CltPmbusCommand.TON_RISE.Name);
                            FieldValuePair workerToffFallFvp = null;
                            if (workerBag.HasFieldValue(CltPmbusCommand.TOFF_FALL.Command))
                            {
                                workerToffFallFvp = workerBag.GetFieldValue((int)CltPmbusCommand.TOFF_FALL.Command);
                            }
                            var workerVout = workerBag.VoutValue;
                            if (AppPreferences.Instance.TrackingConstraint == AppPreferences.eTrackingConstraint.Coincident)
                            {
                                if (fvp.PmbusCommand.Equals(CltPmbusCommand.TON_RISE) || fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_COMMAND))
                                {
                                    // Gives each worker the same slope: worker vout 1 with
                                    // tonRatio 0.5 gets TON_RISE 2.
                                    var desiredVout = workerVout / tonRatio;
                                    workerTonFvp.CurrentValue.LinearFloatValue5_11 = desiredVout;
                                }

                                if ((fvp.PmbusCommand.Equals(CltPmbusCommand.TOFF_FALL) || fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_COMMAND)) && toffFall != -1 && workerToffFallFvp != null)
                                {
                                    // Fall time is scaled like rise time, and the delay is shifted
                                    // so delay plus fall matches the control page. Control fall 4,
                                    // delay 1 and vout 2 with worker vout 1 give fall 2 and delay
                                    // 4 - 2 + 1 = 3, ending at 5 like the control.
                                    var desiredVout = workerVout / toffFallRatio;
                                    var newToffDelay = toffFall - desiredVout + toffDelay;

                                    workerToffFallFvp.CurrentValue.LinearFloatValue5_11 = desiredVout;
                                    workerBag.GetFieldValue((int)CltPmbusCommand.TOFF_DELAY.Command).CurrentValue.LinearFloatValue5_11 = newToffDelay;
                                }
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.TON_RISE))
                            {
                                // In any other non-None mode, rise and fall times are copied
                                // unchanged, and a VOUT_COMMAND change alters nothing.
                                workerTonFvp.CurrentValue.LinearFloatValue5_11 = tonRise;
                            }
                            else if(fvp.PmbusCommand.Equals(CltPmbusCommand.TOFF_FALL) && workerToffFallFvp != null)
                            {
                                workerToffFallFvp.CurrentValue.LinearFloatValue5_11 = toffFall;
                            }
                        }
                    }
                }
            }

            // Cleared only after the whole loop, so any call arriving during the loop stays
            // blocked.
            _handlingChange = false;
        }
    }
}
