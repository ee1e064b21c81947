/*
 * Builds the shutdown-choice table for a deglitched output-overcurrent protection on first read
 * and caches it per instance. Ignore and Immediate_Off get their own field names here, while
 * Inhibit borrows the name and description of the base table's Immediate_Off entry, not those of
 * this class.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Deglitched FENVANIX output overcurrent definition. It uses its own field names for
    /// Ignore and Immediate_Off.
    /// </summary>
    public class FaultResponseDefinitionFenvanixIOUT_OC : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get { return true; } }

        /// <summary>
        /// Null until the first read of shutdownFieldDefs; after that the same dictionary is
        /// returned on every read.
        /// </summary>
        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    // Individually define the shutdown field definitions to use these field names
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, "Protection_Reg_Tbl_1.IOUT_OC_Fault_Response_Shutdown.Ignore_Retry_Immediate", "Ignore at Fault"));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Immediate_Off, "IC_IOUT_OC_Fault_Response_Shutdown.Deglitched_Off_Retry_Immediate", "Turn off immediately"));
                    // base.shutdownFieldDefs runs the base getter, so the base table must hold an
                    // Immediate_Off key or this read throws KeyNotFoundException.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, new ShutdownFieldDefinition(eFaultShutdownAction.Inhibit, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off].Name, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off].Description));
                }

                return _shutdownFieldDefs;

            }
        }


    }
}
