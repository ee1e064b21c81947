using System.Collections.Generic;
using System.Security.Permissions;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

namespace PRINOMEX
{
    /// <summary>
    /// This class is the Domain level representation of a chip group.  A chip group is a set of chips that
    /// regulate a given power rail. Different rails can be regulated by the same chip.
    /// </summary>
    public class ChipGroup
    {
        /// <summary>
        /// Holds the chips in this group; a single chip may appear in several groups because one
        /// chip can regulate more than one rail.
        /// </summary>
        private List<IChip> _chips;
    }
}
