/*
 * Builds a two-entry shutdown table for a non-deglitched current protection on first read. Ignore
 * is taken as-is from the base table, and Inhibit is a new definition carrying the base
 * Immediate_Off field name and description.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Non-deglitched FENVANIX definition that offers only Ignore and Inhibit.
    /// </summary>
    public class FaultResponseDefinitionFenvanixOtherCurrent : FaultResponseDefinitionBase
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

                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, base.shutdownFieldDefs[eFaultShutdownAction.Ignore]);
                    // The action is Inhibit but the field is the one Immediate_Off uses. The base
                    // table needs both Ignore and Immediate_Off keys, or the indexer throws.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, new ShutdownFieldDefinition(eFaultShutdownAction.Inhibit, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off].Name, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off].Description));
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
