using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Deglitched definition for the OBDEREN2974 current protection. Its shutdown table is written
    /// out in full here and does not reuse any base entries.
    /// </summary>
    public class FaultResponseDefinitionObderen2974CurrentWithDeglitch : FaultResponseDefinitionObderen2974Base
    {
        public override bool IsDeglitched { get { return true; } }

        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;


        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                // The table is built once and cached. Dictionary.Add throws on a duplicate key, so
                // each action may appear only once in this table.
                if (_shutdownFieldDefs == null)
                {
                    // The OBDEREN2974 current protect does not have a hold off field

                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    // These are the shutdown fields that are different for deglitched with retry.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, "IC_IOUT_OC_Fault_Response_Shutdown.Ignore_Retry_Immediate", "Ignore at load - Retries immediate"));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, "IC_IOUT_OC_Fault_Response_Shutdown.Ignore_Retry_Immediate", "Ignore at load - Retries immediate"));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Deglitched_Off, "IC_IOUT_OC_Fault_Response_Shutdown.Deglitched_Off_Retry_Immediate", "IC_IOUT_OC_Fault_Response_Shutdown.Deglitched_Off_Retry_Immediate"));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, new ShutdownFieldDefinition(eFaultShutdownAction.Immediate_Off, "IC_IOUT_OC_Fault_Response_Shutdown.Immediate_Off_Retry_Immediate", "Turn off Immediately - Retries immediate"));
                }

                return _shutdownFieldDefs;

            }
        }
    }
}
