/*
 * Visitor contract with one callback per level of the project model: hierarchy, chip, device page,
 * multiphase rail and group.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    public interface IVisitor 
    {
        void ProcessHierarchy(IProjectHierarchy hierarchy);
        void ProcessChip(IChip chip);
        void ProcessDevicePage(IDevicePage devicePage);
        void ProcessRail(MultiphaseRailGroup rail);
        void ProcessGroup(IGroup group);
    }
}
