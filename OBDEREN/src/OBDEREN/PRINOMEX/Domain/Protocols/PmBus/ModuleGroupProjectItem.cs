/*
 * Wraps a chip group as a multi-chip project item. Name and chip info come from the group's first
 * chip, with null returned when the group or that chip is missing. The address string, names and
 * chip enumeration read every chip in the group on each access. Device pages are not supported for
 * groups, and equality and hashing delegate to the wrapped group.
 */
using System.Collections.Generic;
using System.Linq;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class ModuleGroupProjectItem : ProjectItemBase
    {
        #region Fields

        private IGroup _group;

        #endregion

        #region Constructors

        /// <summary>
        /// The first chip may be null, but group must not be, since it is dereferenced in the base
        /// call.
        /// </summary>
        public ModuleGroupProjectItem(IGroup group)
            : base(group.FirstChip?.GetChipInfo, group.FirstChip?.NameWithoutAddress)
        {
            _group = group;
        }

        #endregion


        #region Propertys

        /// <summary>
        /// Every read throws NotSupportedException, unlike the single-chip item.
        /// </summary>
        public override IPageStructurePersistence[] DevicePages => throw new System.NotSupportedException();

        public override string NameWithoutAddress
        { get => _group != null && _group.FirstChip != null ? _group.FirstChip.NameWithoutAddress : null; set => base.NameWithoutAddress = value; }

        public override IChipInfo ChipInfo => _group != null && _group.FirstChip != null ? _group.FirstChip.GetChipInfo : null;

        public override bool IsMultiChipAssembly => true;

        /// <summary>
        /// Addresses are joined by single spaces in group order, so chips at 64 and 65 give "0x40
        /// 0x41", and an empty group gives an empty string.
        /// </summary>
        public override string SevenBitAddressString
        {
            get
            {
                var addresses = new List<string>();
                foreach (var chip in _group.AllChips)
                {
                    addresses.Add($"0x{chip.Address.SevenBitAddress.ToString("X2")}");
                }

                return string.Join(" ", addresses.ToArray());
            }
        }

        /// <summary>
        /// The iterator is lazy, so each enumeration re-reads the group and sees chips added or
        /// removed since the last one.
        /// </summary>
        public override IEnumerable<IChip> AllChips
        {
            get
            {
                foreach (var chip in _group.AllChips)
                {
                    yield return chip;
                }
            }
        }

        /// <summary>
        /// Full names are joined by single spaces, in the same order as SevenBitAddressString.
        /// </summary>
        public override string NameWithAddress
        {
            get
            {
                var names = new List<string>();
                foreach (var chip in _group.AllChips)
                {
                    names.Add(chip.Name);
                }

                return string.Join(" ", names.ToArray());
            }
        }

        #endregion

        #region Methods

        public bool Equals(ModuleGroupProjectItem other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Equals(other._group, _group);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact type check means an instance of a derived class never equals this one.
            if (obj.GetType() != typeof(ModuleGroupProjectItem))
            {
                return false;
            }

            return Equals((ModuleGroupProjectItem)obj);
        }

        public override int GetHashCode()
        {
            return _group is null ? 0 : _group.GetHashCode();
        }

        #endregion
    }
}
