/*
 * Limits one fault type's response options: it is never deglitched, its retry is either off or
 * infinite, and its only shutdown actions are Ignore and Inhibit. The shutdown table is built on
 * first read and then cached.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionMax20860IoutOc : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get => false; }

        /// <summary>
        /// Each read builds a new list, so a caller's changes to it do not carry over to the next
        /// read.
        /// </summary>
        public override List<eFaultRetryAction> RetryActions  => new List<eFaultRetryAction> { eFaultRetryAction.No_Retry, eFaultRetryAction.Infinite_Retry };


        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;
        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, base.shutdownFieldDefs[eFaultShutdownAction.Ignore]);
                    // Inhibit gets its own definition here, with its own label and field string,
                    // instead of the base class's entry.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, new ShutdownFieldDefinition(eFaultShutdownAction.Inhibit,  "Inhibit Tickle Off",  "4_18"));
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
