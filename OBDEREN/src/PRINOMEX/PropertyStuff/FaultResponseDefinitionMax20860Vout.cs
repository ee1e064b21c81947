/*
 * Lets a fault type retry never or indefinitely, without deglitching, and shut down by Ignore or
 * Immediate_Off only. Both entries are taken from the base table and cached on first read.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionMax20860Vout : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get => false; }

        /// <summary>
        /// A new list is built on every read, so two reads return different list objects.
        /// </summary>
        public override List<eFaultRetryAction> RetryActions => new List<eFaultRetryAction> { eFaultRetryAction.No_Retry, eFaultRetryAction.Infinite_Retry };


        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;
        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, base.shutdownFieldDefs[eFaultShutdownAction.Ignore]);
                    // Dictionary.Add throws ArgumentException on a repeated key, so each action
                    // can appear only once.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
