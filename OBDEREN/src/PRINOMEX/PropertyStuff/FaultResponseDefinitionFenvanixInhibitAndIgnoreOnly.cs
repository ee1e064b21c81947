using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// FENVANIX definition with only two choices and no retry. The choices are Ignore, and
    /// Inhibit, which holds the output off until the IC is re-enabled.
    /// </summary>
    public class FaultResponseDefinitionFenvanixInhibitAndIgnoreOnly : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get { return false; } }

        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        public override bool HasRetry { get { return false; } }

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    // The base table must contain an Ignore entry. If it does not, the indexer
                    // throws KeyNotFoundException.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, base.shutdownFieldDefs[eFaultShutdownAction.Ignore]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, new ShutdownFieldDefinition(eFaultShutdownAction.Inhibit, "IC_IOUT_OC_Fault_Response_Shutdown.Inhibit_Restart_Immediate", "Turn off immediate - Till re-enbale of IC"));
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
