/*
 * Limits a fault type to Ignore or Immediate_Off on shutdown, with no retry and no deglitching.
 * Both shutdown entries come from the base table and are copied into a per-instance dictionary the
 * first time it is read.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionMax20860Snsp: FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get => false; }

        /// <summary>
        /// The list has a single item, No_Retry, and is rebuilt on each read.
        /// </summary>
        public override List<eFaultRetryAction> RetryActions => new List<eFaultRetryAction>() { eFaultRetryAction.No_Retry };

        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;
        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, base.shutdownFieldDefs[eFaultShutdownAction.Ignore]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
