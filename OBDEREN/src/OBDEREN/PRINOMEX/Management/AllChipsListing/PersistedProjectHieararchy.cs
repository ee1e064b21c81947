/*
 * Builds a persistable view of a project, with one chip-structure entry per chip. The entries come
 * from either the live project hierarchy or another persisted hierarchy, and that source is kept
 * so project items can be read through it. The other members use the physical page registry to
 * find the chip behind each entry's first device page and check its chip info. From that they tell
 * whether any manager or controller parts have a programmable base address, and whether those
 * parts share one address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Management.Dataflash;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Management.AllChipsListing
{
	[Serializable]
	public class PersistedProjectHieararchy : IPersistedProjectHierarchy
	{
		private string _Name;
		private IChipStructurePersistence[] _AllChips;

        /// <summary>
        /// Only one of these two sources is set, depending on which constructor ran; the other
        /// stays null.
        /// </summary>
        private IPersistedProjectHierarchy _persistedProjectHierarchy;
        private Domain.IProjectHierarchy _projectHierarchy;
		
		/// <summary>
		/// Each live chip is wrapped in a new ChipStructurePersistence, keeping the order of
		/// hierarchy.AllChips.
		/// </summary>
		public PersistedProjectHieararchy(Domain.IProjectHierarchy hierarchy)
		{
			List<IChipStructurePersistence> listChipStructs = new List<IChipStructurePersistence>();
			foreach (IChip chip in hierarchy.AllChips)
			{
                listChipStructs.Add(new ChipStructurePersistence(chip));											
			}

			_projectHierarchy = hierarchy;
            _AllChips = listChipStructs.ToArray();
		}

        /// <summary>
        /// Protected, so copies are made through CreateFrom; each persisted chip entry is passed
        /// through ChipStructurePersistence.CreateFrom.
        /// </summary>
        protected PersistedProjectHieararchy(IPersistedProjectHierarchy hierarchy)
        {
            List<IChipStructurePersistence> listChipStructs = new List<IChipStructurePersistence>();
            foreach (IChipStructurePersistence persistedChip in hierarchy.AllChips)
            {
                listChipStructs.Add(ChipStructurePersistence.CreateFrom(persistedChip));
            }

            _persistedProjectHierarchy = hierarchy;
            _AllChips = listChipStructs.ToArray();
        }

		public string Name
		{
			get { return _Name; }
		}

		public IChipStructurePersistence[] AllChips
		{
			get { return _AllChips; }
		}

        /// <summary>
        /// Items are read lazily from the source hierarchy each time this is enumerated, and the
        /// persisted source is preferred. With neither source set, the sequence is empty.
        /// </summary>
        public IEnumerable<IProjectItem> AllProjectItems
        {
            get
            {
                if (_persistedProjectHierarchy != null)
                {
                    foreach (var item in _persistedProjectHierarchy.AllProjectItems)
                    {
                        yield return item;
                    }
                }
                else if (_projectHierarchy != null)
                {
                    foreach (var item in _projectHierarchy.AllProjectItems)
                    {
                        yield return item;
                    }
                }
            }
        }

        /// <summary>
        /// True at the first chip that is a 297x part with a programmable base address. Only the
        /// first device page of each entry is used to find the chip, so every entry needs at least
        /// one page.
        /// </summary>
        public bool AnyBaseProgrammableManagers
        {
            get
            {
                var registry = Linear.Common.ObjectFactory.GetInstance<IPhysicalPageRegistry>();
                foreach (var chip in AllChips)
                {
                    var device = registry.GetPage(chip.DevicePages[0].PageRef).Chip;
                    if (device.GetChipInfo.Is297x && device.GetChipInfo.SupportsProgrammableBaseAddress)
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
                var registry = Linear.Common.ObjectFactory.GetInstance<IPhysicalPageRegistry>();
                foreach (var chip in AllChips)
                {
                    var device = registry.GetPage(chip.DevicePages[0].PageRef).Chip;
                    // Controllers are 388x or LT718x parts, and they count only if they also
                    // support a programmable base address.
                    if (device.GetChipInfo.Is388x || device.GetChipInfo.IsLT718x)
                    {
                        if (device.GetChipInfo.SupportsProgrammableBaseAddress)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public static IPersistedProjectHierarchy CreateFrom(IPersistedProjectHierarchy hierarchy)
        {
            return new PersistedProjectHieararchy(hierarchy);
        }

        /// <summary>
        /// Returns the base address shared by all programmable-base parts of the chosen kind, or
        /// null. The kind is 297x when managers is true, otherwise 388x or LT718x. For example, two
        /// controllers at 0x40 and 0x40 give 0x40. An address of 0x40 followed by 0x41 stops the
        /// loop and gives null, and so does having no matching part.
        /// </summary>
        public byte? GetCommonBaseAddress(bool managers)
        {
            bool sameAddress = true;
            bool firstPassDone = false;
            byte? retVal = null;
            var registry = Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>();
            var physical = Linear.Common.ObjectFactory.GetInstance<IPhysicalPageRegistry>();
            byte? baseAddress = null;

            foreach (var chip in AllChips)
            {
                var device = physical.GetPage(chip.DevicePages[0].PageRef).Chip;
                var bag = registry.GetChipBag(device);

                if (device.GetChipInfo.SupportsProgrammableBaseAddress)
                {
                    bool compatibleWithConfig = device.GetChipInfo.Is297x;
                    if (!managers)
                    {
                        compatibleWithConfig = device.GetChipInfo.Is388x || device.GetChipInfo.IsLT718x;
                    }
                    if (compatibleWithConfig)
                    {
                        if (!firstPassDone)
                        {
                            firstPassDone = true;
                            // The first matching part's address becomes the reference that every
                            // later part is compared with. If that first value is null, a later
                            // non-null address counts as a mismatch.
                            retVal = bag.GetBaseAddress();
                        }
                        else
                        {
                            if (retVal != bag.GetBaseAddress())
                            {
                                sameAddress = false;
                                break;
                            }
                        }
                    }
                }
            }

            if((retVal != null) && sameAddress)
            {
                baseAddress = retVal;
            }

            return baseAddress;
        }
    }
}
