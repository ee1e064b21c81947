/*
 * Builds PMBus projects for IProjectFactory: each Project combines physical chips, a fresh
 * description and file location, a definition derived from those chips, and the config state from
 * ObjectFactory. ProjectTestMockFactory supplies a simulated device system, while SixRailFactory
 * wraps the chip list it is given.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common;

namespace OBDEREN.PRINOMEX.Domain
{
    public class ProjectTestMockFactory : IProjectFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IPmbusProject CreateNew()
        {
            return CreateNew(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IPmbusProject CreateNew(List<IChip> systems)
        {
            // Chips come from a simulated device system at a fixed address, not from the systems
            // list.
            IPmbusPhysicalChips pmBusChips = new PmbusPhysicalChips(CltPmbusSystemFactory.CreateMaxSimulatedDeviceSystem(new PmBusAddress(0xE0, 0)));

            return new Project(pmBusChips, new ProjectDescription(), new ProjectFileLocation(),
                ProjectDefinition.CreateFromReal(pmBusChips.Chips), ObjectFactory.GetInstance<IProjectConfigState>());
        }
    }
    public class SixRailFactory : IProjectFactory
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IPmbusProject CreateNew(List<IChip> systems)
        {
            return new Project(new PmbusPhysicalChips(systems), new ProjectDescription(), new ProjectFileLocation(),
                ProjectDefinition.CreateFromReal(systems), ObjectFactory.GetInstance<IProjectConfigState>());
        }
    }
}
