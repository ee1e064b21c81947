using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Shared base for the OBDEREN2978 definitions. It offers the general shutdown choices, except
    /// for any entry whose action is Inhibit.
    /// </summary>
    public class FaultResponseDefinitionObderen2978Base : FaultResponseDefinitionBase
    {
        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;


        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                // The table is built on first read and cached. Later changes to the base table are
                // not picked up after that.
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    foreach (var @field in base.shutdownFieldDefs)
                    {
                        // Entries are filtered on the action stored in the definition, not on the
                        // dictionary key, so an entry is dropped whenever its Value is Inhibit.
                        if (@field.Value.Value != eFaultShutdownAction.Inhibit)
                        {
                            _shutdownFieldDefs.Add(@field.Key, @field.Value);
                        }
                    }
                }

                return _shutdownFieldDefs;
            }
        }
    }
}
