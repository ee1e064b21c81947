/*
 * Returns a shutdown table for a deglitched share-clock fault. It holds three entries copied by
 * key from the base table, Ignore, Deglitched_Off and Immediate_Off, added in that order, and is
 * built once per instance on first read.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// FENVANIX share-clock fault definition. It offers the same three base choices as the
    /// TableX deglitched variant.
    /// </summary>
    public class FaultResponseDefinitionFenvanixShareClockFault : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get { return true; } }

        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    // Base entries under any other key, such as Inhibit, are left out. Reading one
                    // of these three keys from a base table that lacks it throws
                    // KeyNotFoundException.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, base.shutdownFieldDefs[eFaultShutdownAction.Ignore]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off, base.shutdownFieldDefs[eFaultShutdownAction.Deglitched_Off]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
