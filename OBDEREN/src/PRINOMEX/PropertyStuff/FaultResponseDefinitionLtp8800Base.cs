/*
 * Keeps the base's four shutdown entries and widens the retry choices from two to eight: no retry,
 * one to six retries, and infinite retry. RetryieldValuePairs then lists all eight with their
 * names.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionLtp8800Base : FaultResponseDefinitionBase
    {
        public override List<eFaultRetryAction> RetryActions => new List<eFaultRetryAction>( new eFaultRetryAction[]{ eFaultRetryAction.No_Retry, eFaultRetryAction.Retry_1_Time, eFaultRetryAction.Retry_2_Times, eFaultRetryAction.Retry_3_Times, eFaultRetryAction.Retry_4_Times, eFaultRetryAction.Retry_5_Times, eFaultRetryAction.Retry_6_Times, eFaultRetryAction.Infinite_Retry });

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
                    // Copies each base entry into this instance's own dictionary, sharing the same
                    // definition objects. Subclasses of this class can then add or remove entries
                    // without touching the base cache.
                    foreach (var kvp in base.shutdownFieldDefs)
                    {
                        _shutdownFieldDefs.Add(kvp.Key, kvp.Value);
                    }
                }
                return _shutdownFieldDefs;
            }
        }

        /// <summary>
        /// Defers to the base, so the retry names stay the enum identifiers.
        /// </summary>
        protected override string getRetryActionName(eFaultRetryAction retryAction)
        {
            return base.getRetryActionName(retryAction);
        }

        Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;
    }
}
