/*
 * Output over-voltage variant that offers Ignore, Deglitched_Off and Immediate_Off. Inhibit is
 * left out, so its pair in ShutdownFieldValuePairs has a null name, and a response with that
 * action cannot be summarized by ConvertToString.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionLt71xxVoutOv : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched => true;

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
                    // Only Ignore gets a new description. The other two entries are the same
                    // objects as in the base table.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore,          new ShutdownFieldDefinition(eFaultShutdownAction.Ignore,          "Ignore",       "cannot latch off because of the internal OV lower latch off threshold. External OV fault response will behave same way as external UV (eg 1040 or 10D0)"));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off,  base.shutdownFieldDefs[eFaultShutdownAction.Deglitched_Off]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off,   base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                }
                return _shutdownFieldDefs;
            }
        }

        Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;
    }
}
