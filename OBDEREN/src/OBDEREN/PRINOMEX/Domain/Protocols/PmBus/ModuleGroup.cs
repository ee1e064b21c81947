using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The chips of one multi-chip module, kept together in one group.
    /// </summary>
    [Serializable]
    public class ModuleGroup : GroupBase
    {
        public ModuleGroup()
            : base(eGroupType.ModuleGroup)
        {
        }
    }
}
