/*
 * Marks the OBDEREN2978 definition as deglitched. On first read it copies every entry of the 2978
 * base table into a dictionary kept by this instance.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Deglitched OBDEREN2978 definition. It reuses the 2978 base table, which already has the
    /// Inhibit entries removed.
    /// </summary>
    public class FaultResponseDefinitionObderen2978WithDeglitch : FaultResponseDefinitionObderen2978Base
    {
        public override bool IsDeglitched { get { return true; } }

        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;


        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    // The 2978 base getter has already dropped each entry whose definition action
                    // is Inhibit, so this copy never holds one either. The keys stay unique, so
                    // Add cannot throw.
                    foreach (var @field in base.shutdownFieldDefs)
                    {
                        _shutdownFieldDefs.Add(@field.Key, @field.Value);
                    }
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
