/*
 * Supplies a fixed list of eight retry choices, from infinite retry through six retries, and
 * reports the definition as deglitched. The shutdown table is inherited unchanged.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// FENVANIX definition that offers a fixed list of retry choices.
    /// </summary>
    public class FenvanixDiscreteRetryFaultResponse : FaultResponseDefinitionBase
    {
        /// <summary>
        /// This field is static, so one list is built on the first read by any instance and then
        /// shared by all instances. A caller that edits the returned list changes it everywhere.
        /// </summary>
        private static List<eFaultRetryAction> _retryActions;

        public override List<eFaultRetryAction> RetryActions
        {
            get
            {
                if (_retryActions == null)
                {
                    _retryActions = new List<eFaultRetryAction>();

                    // Infinite_Retry is added first, ahead of No_Retry, and the counted retries
                    // follow in ascending order.
                    _retryActions.Add(eFaultRetryAction.Infinite_Retry);
                    _retryActions.Add(eFaultRetryAction.No_Retry);
                    _retryActions.Add(eFaultRetryAction.Retry_1_Time);
                    _retryActions.Add(eFaultRetryAction.Retry_2_Times);
                    _retryActions.Add(eFaultRetryAction.Retry_3_Times);
                    _retryActions.Add(eFaultRetryAction.Retry_4_Times);
                    _retryActions.Add(eFaultRetryAction.Retry_5_Times);
                    _retryActions.Add(eFaultRetryAction.Retry_6_Times);
                }

                return _retryActions;
            }
        }

        public override bool IsDeglitched { get { return true; } }
    }
}
