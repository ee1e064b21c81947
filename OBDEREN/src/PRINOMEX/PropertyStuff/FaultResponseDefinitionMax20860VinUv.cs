/*
 * Allows a fault type only infinite retry, no deglitching, and either Immediate_Off or Inhibit on
 * shutdown, both reused from the base definitions. The table is filled once, on first access.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionMax20860VinUv : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get => false; }

        public override List<eFaultRetryAction> RetryActions => new List<eFaultRetryAction> { eFaultRetryAction.Infinite_Retry };


        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;
        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    // Ignore is not copied in, so this table offers only the two actions added
                    // here.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, base.shutdownFieldDefs[eFaultShutdownAction.Inhibit]);
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
