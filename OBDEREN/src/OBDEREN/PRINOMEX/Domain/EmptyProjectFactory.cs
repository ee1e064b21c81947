using System.Collections.Generic;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// Builds a project with no chips, without touching hardware (Project.CreateEmpty).
    /// </summary>
    public class EmptyProjectFactory : IProjectFactory
    {
        public IPmbusProject CreateNew()
        {
            return CreateNew(new List<IChip>());
        }

        public IPmbusProject CreateNew(List<IChip> systems)
        {
            return new Project(new PmbusPhysicalChips(systems), new ProjectDescription(), new ProjectFileLocation(),
                ProjectDefinition.CreateFromReal(systems), ObjectFactory.GetInstance<IProjectConfigState>());
        }
    }
}
