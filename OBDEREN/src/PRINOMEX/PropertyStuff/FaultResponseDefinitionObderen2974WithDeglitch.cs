/*
 * Marks the OBDEREN2974 definition as deglitched. On first read it builds a new dictionary, kept
 * by this instance, holding every key and value of the base class's shutdown table unchanged.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Deglitched variant of the OBDEREN2974 definition that offers the same shutdown choices as
    /// its base.
    /// </summary>
    public class FaultResponseDefinitionObderen2974WithDeglitch : FaultResponseDefinitionObderen2974Base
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

                    // The keys come from another dictionary, so they are already unique and Add
                    // does not throw. An empty base table gives an empty result.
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
