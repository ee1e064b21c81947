/*
 * Gives a fault type infinite retry as its only retry action and no deglitching. Its shutdown
 * actions are Ignore, Immediate_Off and Inhibit, drawn from the base class, in a table created
 * lazily and cached.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionMax20860VinOv : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get => false; }

        /// <summary>
        /// No_Retry is absent here, unlike most other definitions in this folder.
        /// </summary>
        public override List<eFaultRetryAction> RetryActions => new List<eFaultRetryAction> { eFaultRetryAction.Infinite_Retry };


        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;
        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                // After the first read the same dictionary is returned, so any entry a caller adds
                // stays for this instance.
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, base.shutdownFieldDefs[eFaultShutdownAction.Ignore]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, base.shutdownFieldDefs[eFaultShutdownAction.Inhibit]);
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
