/*
 * Restricts a fault type to one shutdown action, Inhibit, with retry either off or infinite and no
 * deglitching. The table is created on first read and cached.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionMax20860IoutUc : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get => false; }

        public override List<eFaultRetryAction> RetryActions => new List<eFaultRetryAction> { eFaultRetryAction.No_Retry, eFaultRetryAction.Infinite_Retry };


        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;
        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                // The null check makes the table build once per instance, and later reads return
                // the same dictionary.
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    // The table holds only this Inhibit entry, defined locally rather than copied
                    // from the base table.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, new ShutdownFieldDefinition(eFaultShutdownAction.Inhibit,  "Inhibit Tickle Off",  "4_18"));
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
