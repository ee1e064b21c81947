/*
 * A saved project: its file name, chip hierarchy, configuration state and the format version it
 * had on disk.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Persistence
{
    public interface IPersistedProject
    {
        string Filename { get; set; }
        IPersistedProjectHierarchy Hierarchy { get; }
        IProjectConfigState ConfigState { get; }
        ProjectRepository.ePersistedProjectVersion VersionOnDisk { get; set; }
    }
}
