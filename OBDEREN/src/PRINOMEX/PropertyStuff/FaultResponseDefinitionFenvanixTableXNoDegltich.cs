/*
 * Builds, once per instance, a non-deglitched shutdown table with two entries copied from the base
 * table, Ignore and Immediate_Off. Deglitched_Off is left out, which matches IsDeglitched
 * returning false.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Non-deglitched FENVANIX definition that offers only Ignore and Immediate_Off.
    /// </summary>
    public class FaultResponseDefinitionFenvanixTableXNoDegltich : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get { return false; } }

        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    // Both keys must exist in the base table, or the base indexer throws
                    // KeyNotFoundException on the first read.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, base.shutdownFieldDefs[eFaultShutdownAction.Ignore]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
