/*
 * Over-voltage variant that offers Ignore, Deglitched_Off and Immediate_Off, with no Inhibit. All
 * other behavior is inherited from the base definition.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionObderen7880VoutOV : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched => true;

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
                    // Ignore's description is just "Ignore", so its Description reads "Ignore:
                    // Ignore". The other entries are reused from the base table. With no Inhibit
                    // key, ConvertToString cannot handle an inhibit action.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, "Ignore", "Ignore"));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off, base.shutdownFieldDefs[eFaultShutdownAction.Deglitched_Off]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                }
                return _shutdownFieldDefs;
            }
        }

        Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;
    }
}
