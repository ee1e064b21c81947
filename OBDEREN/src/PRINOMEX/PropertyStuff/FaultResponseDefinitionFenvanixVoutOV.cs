/*
 * Builds, on first read, a deglitched output-overvoltage shutdown table of three entries. Ignore
 * is a new definition with its own field name and description, and Deglitched_Off and
 * Immediate_Off are reused from the base table.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Deglitched FENVANIX output overvoltage definition.
    /// </summary>
    public class FaultResponseDefinitionFenvanixVoutOV : FaultResponseDefinitionBase
    {
        public override bool IsDeglitched { get { return true; } }

        /// <summary>
        /// Cached per instance once the getter has filled it.
        /// </summary>
        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    // Only Ignore is redefined here. The other two entries come from
                    // base.shutdownFieldDefs, which must hold those keys or reading them throws
                    // KeyNotFoundException.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, "Protection_Reg_Tbl_1.VOUT_OV_Fault_Response_Shutdown.Ignore_Retry_Immediate", "Ignore at fault - Retries immediate"));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off, base.shutdownFieldDefs[eFaultShutdownAction.Deglitched_Off]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
