using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A group made by the user, such as the top-level groups of a project hierarchy.
    /// </summary>
    [Serializable]
    public class UserGroup : GroupBase
    {
        public UserGroup()
            : base(eGroupType.UserGroup)
        {
        }
    }
}
