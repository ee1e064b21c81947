/*
 * Output over-current variant whose shutdown table drops Deglitched_Off and renames Immediate_Off
 * to "Latch Off". Everything else is inherited from the base definition.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff
{
    public class FaultResponseDefinitionLt71xxIoutOc : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched => true;

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore,        "Ignore",      "cannot latch off because the die is capable of 100% overcurrent"));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Immediate_Off, "Latch Off",    "latches off with no glitch filter delay"));
                    // Inhibit takes the base Immediate_Off name "Immediate Off", so
                    // ConvertToString's name check passes for Inhibit here and the retry stays in
                    // the summary. Immediate_Off itself, named "Latch Off", shows retry only when
                    // the response is not inhibit.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit,       new ShutdownFieldDefinition(eFaultShutdownAction.Inhibit,       base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off].Name, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off].Description));
                }
                return _shutdownFieldDefs;
            }
        }

        /// <summary>
        /// This cache is separate from the base class's private field of the same name.
        /// </summary>
        Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;
    }
}
