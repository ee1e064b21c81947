/*
 * Builds, on first read, a deglitched shutdown table holding the base table's Ignore,
 * Deglitched_Off and Immediate_Off entries unchanged. Its getter matches the share-clock
 * definition line for line.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Deglitched FENVANIX definition that offers Ignore, Deglitched_Off and Immediate_Off, all
    /// taken from the base table.
    /// </summary>
    public class FaultResponseDefinitionFenvanixTableXWithDeglitch : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get { return true; } }

        /// <summary>
        /// Stays null until the first get. From then on, the one dictionary built for this instance
        /// is returned.
        /// </summary>
        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, base.shutdownFieldDefs[eFaultShutdownAction.Ignore]);
                    // Base entries under any other key are dropped, and each of these three keys
                    // must exist in the base table or the read throws.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off, base.shutdownFieldDefs[eFaultShutdownAction.Deglitched_Off]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
