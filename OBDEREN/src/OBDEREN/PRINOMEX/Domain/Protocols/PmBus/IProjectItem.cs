/*
 * Declares two near-identical views of a project item, each with a name, device pages,
 * manufacturer type, chip info and address strings; IProjectItemPersistence drops MfrRoootType and
 * lists its chips as IChipStructurePersistence instead of IChip.
 */
using System.Collections.Generic;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IProjectItem
    {
        string NameWithoutAddress { get; set;  }  // Need set for NC330.
        IPageStructurePersistence[] DevicePages { get; }
        eMfrType MfrType { get; }
        eMfrType MfrRoootType { get; }
        IChipInfo ChipInfo { get; }
        bool IsMultiChipAssembly { get; }
        /// <summary>
        /// SevenBitAddressString and NameWithAddress are read-only, so NameWithoutAddress is the
        /// only name an implementation must let callers change.
        /// </summary>
        string SevenBitAddressString { get; }
        IEnumerable<IChip> AllChips { get; }
        string NameWithAddress { get; }
    }

    /// <summary>
    /// Same members as IProjectItem apart from MfrRoootType, with chips typed for persistence.
    /// </summary>
    public interface IProjectItemPersistence
    {
        string NameWithoutAddress { get; set; }  // Need set for NC330.
        IPageStructurePersistence[] DevicePages { get; }
        eMfrType MfrType { get; }
        IChipInfo ChipInfo { get; }
        bool IsMultiChipAssembly { get; }
        string SevenBitAddressString { get; }
        IEnumerable<IChipStructurePersistence> AllChips { get; }
        string NameWithAddress { get; }
    }
}
