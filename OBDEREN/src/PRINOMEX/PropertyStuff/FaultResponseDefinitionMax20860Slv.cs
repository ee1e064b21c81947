/*
 * Offers a fault type three shutdown actions, Ignore, Immediate_Off and Inhibit, all reused from
 * the base class's definitions. Retry is either off or infinite, with no deglitching. The narrowed
 * table is built on first read and kept for the instance's lifetime.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionMax20860Slv : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get => false; }

        public override List<eFaultRetryAction> RetryActions => new List<eFaultRetryAction> { eFaultRetryAction.No_Retry, eFaultRetryAction.Infinite_Retry };


        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;
        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    // These entries are the base table's own objects, not new definitions, and
                    // each key must exist in the base table or the indexer throws.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, base.shutdownFieldDefs[eFaultShutdownAction.Ignore]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, base.shutdownFieldDefs[eFaultShutdownAction.Inhibit]);
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
