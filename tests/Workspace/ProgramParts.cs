using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Linear.Common;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Workspace;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.Tests.Workspace
{
    /// <summary>
    /// The program's parts that the project jobs take from the container (the first commit holds no
    /// registration of them), and the steps ApplicationController takes to start a project and to add
    /// a chip while offline.
    /// </summary>
    public class ProgramParts : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            register<IProjectHierarchy, ProjectHierarchy>(container);
            register<IProjectConfigState, ProjectConfigState>(container);
            register<IProjectRepository, ProjectRepository>(container);
            register<IEventPublisher, ChipEventPublisher>(container);
            register<IPagePropertyRegistry, PagePropertyRegistry>(container);
            register<IPhysicalPageRegistry, PhysicalPageRegistry>(container);
        }

        private static void register<TService, TImpl>(IWindsorContainer container) where TService : class where TImpl : TService
        {
            if (!container.Kernel.HasComponent(typeof(TService)))
            {
                container.Register(Component.For<TService>().ImplementedBy<TImpl>());
            }
        }

        public static void Install()
        {
            if (ObjectFactory.Container == null)
            {
                ObjectFactory.InitContainer<ProgramParts>();
            }
            else
            {
                new ProgramParts().Install(ObjectFactory.Container, null);
            }
        }

        /// <summary>
        /// What loadProjectFromFileOrStream does with the configuration it read (an empty one for a new project).
        /// </summary>
        public static void OpenConfig(ProjectConfig config, bool fromTextFile)
        {
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            var state = ObjectFactory.GetInstance<IProjectConfigState>();
            state.ClearAll();
            ObjectFactory.GetInstance<IPhysicalPageRegistry>().ClearAll();
            hierarchy.RebuildFrom(ConfigFileProjectHierarchyRegistry.Instance[config]);
            state.CopyFrom(config, fromTextFile);
            if (!fromTextFile)
            {
                hierarchy.ConnectAllPropbagsToModels();
            }
        }

        /// <summary>
        /// ApplicationController.AddNewChip for a single-chip type.
        /// </summary>
        public static IChip AddNewChip()
        {
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            var chipDef = hierarchy.NextAvailableChipDef();
            IChip chip = CltPmbusSystemFactory.CreateSingleDeviceSystem(chipDef.Address, false, false, false, false)[0];
            chip.Name = chipDef.Name;
            chip.Hierarchy = hierarchy;
            hierarchy.AddChip(chip);
            return chip;
        }
    }
}
