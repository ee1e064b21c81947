using Linear.Common;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.Tests.Workspace
{
    /// <summary>
    /// The program's container as its start-up makes it, and the steps ApplicationController takes to
    /// open a project configuration and to add a chip while offline.
    /// </summary>
    public static class ProgramParts
    {
        public static void Install()
        {
            UserInterfaceRegistry.BootstrapStructureMapConfiguration();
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
