/*
 * Over-temperature variant that is not deglitched and offers only Inhibit and Immediate_Off,
 * reusing the base entries. ConvertToString needs the response's action to be one of these two.
 * ShutdownFieldValuePairs still lists Ignore and Deglitched_Off, but with null names.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionLt71xxOt : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched => false;

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, base.shutdownFieldDefs[eFaultShutdownAction.Inhibit]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                }
                return _shutdownFieldDefs;
            }
        }

        Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;
    }
}
