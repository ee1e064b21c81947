/*
 * Describes a persisted project as a named set of chips and project items, with flags for base
 * programmable managers and controllers and a nullable common base address.
 */
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IPersistedProjectHierarchy
    {
        string Name { get; }
        IChipStructurePersistence[] AllChips { get; }
        IEnumerable<IProjectItem> AllProjectItems { get; }
        bool AnyBaseProgrammableManagers { get; }
        bool AnyBaseProgrammableControllers { get; }
        byte? GetCommonBaseAddress(bool managers);
    }
}
