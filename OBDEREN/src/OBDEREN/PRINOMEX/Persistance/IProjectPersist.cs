/*
 * Saves an IPmbusProject, and loads one from an IProjectLocation, building it with the
 * IProjectFactory the caller passes in.
 */
using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.Persistance
{
    public interface IProjectPersist
    {
        void SaveProject(IPmbusProject proj);
        IPmbusProject LoadProject(IProjectLocation location, IProjectFactory factory);
    }
}
