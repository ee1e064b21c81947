using System.Collections.Generic;
using Linear.Common.ProjectConfig.V3;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The chips a V3 project file describes, one ConfigFileChipStructure per chip config in file
    /// order, each named by its U number (U0, U1, ...: the file holds no chip names, and two chips of
    /// one model must not share a name). No page bags exist for these chips yet, so nothing here reads a base address.
    /// </summary>
    public class ConfigFileProjectHierarchy : IPersistedProjectHierarchy
    {
        private IChipStructurePersistence[] _allChips;

        public ConfigFileProjectHierarchy(ProjectConfig config)
        {
            var chips = new List<IChipStructurePersistence>();
            foreach (ChipConfig chipConfig in config.ChipConfigs)
            {
                chips.Add(new ConfigFileChipStructure(chipConfig, string.Format("U{0}", chips.Count)));
            }
            _allChips = chips.ToArray();
        }

        /// <summary>
        /// A project file gives its hierarchy no name, so this is null.
        /// </summary>
        public string Name
        {
            get { return null; }
        }

        public IChipStructurePersistence[] AllChips
        {
            get { return _allChips; }
        }

        public IEnumerable<IProjectItem> AllProjectItems
        {
            get
            {
                foreach (var chip in _allChips)
                {
                    var item = chip as IProjectItem;
                    if (item != null)
                    {
                        yield return item;
                    }
                }
            }
        }

        public bool AnyBaseProgrammableManagers
        {
            get
            {
                foreach (var chip in _allChips)
                {
                    if (chip.ChipInfo.Is297x && chip.ChipInfo.SupportsProgrammableBaseAddress)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool AnyBaseProgrammableControllers
        {
            get
            {
                foreach (var chip in _allChips)
                {
                    if ((chip.ChipInfo.Is388x || chip.ChipInfo.IsLT718x) && chip.ChipInfo.SupportsProgrammableBaseAddress)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The base address lives in the chips' page bags, which a file hierarchy does not have, so
        /// no common address is known.
        /// </summary>
        public byte? GetCommonBaseAddress(bool managers)
        {
            return null;
        }
    }
}
