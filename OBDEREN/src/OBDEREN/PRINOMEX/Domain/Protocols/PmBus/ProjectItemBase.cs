/*
 * Abstract base that leaves pages, addresses, names and chip lists to the single-chip and group
 * items. It derives the manufacturer type from whichever ChipInfo the derived class exposes.
 * MfrRoootType folds the two numbered variants of one manufacturer type into their shared type.
 */
using System.Collections.Generic;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public abstract class ProjectItemBase : IProjectItem
    {
        #region Fields

        private IChipInfo _chipInfo;
        private string _name;

        #endregion

        #region Constructors

        /// <summary>
        /// The body stores neither argument, and both derived classes override ChipInfo and the
        /// NameWithoutAddress getter to supply those values.
        /// </summary>
        public ProjectItemBase(IChipInfo chipInfo, string name)
        {
        }

        #endregion

        #region Abstract Propertys

        public abstract IPageStructurePersistence[] DevicePages { get; }

        public abstract bool IsMultiChipAssembly { get; }

        public abstract string SevenBitAddressString { get; }

        public abstract IEnumerable<IChip> AllChips { get; }

        public abstract string NameWithAddress { get; }

        #endregion


        #region Propertys

        public virtual string NameWithoutAddress { get => _name; set => _name = value; }

        /// <summary>
        /// This reads the virtual ChipInfo, so a null ChipInfo, as from a group with no first chip,
        /// makes it throw NullReferenceException.
        /// </summary>
        public eMfrType MfrType => ChipInfo.MfrType;

        /// <summary>
        /// Obderen3882_1 and Obderen3882_2 both map to Obderen3882, and any other type is returned
        /// unchanged.
        /// </summary>
        public eMfrType MfrRoootType
        {
            get
            {
                var mfrType = MfrType;
                switch (mfrType)
                {
                    case eMfrType.Obderen3882_1:
                    case eMfrType.Obderen3882_2:
                        {
                            mfrType = eMfrType.Obderen3882;
                            break;
                        }
                }

                return mfrType;
            }
        }

        public virtual IChipInfo ChipInfo => _chipInfo;

        #endregion
    }
}
