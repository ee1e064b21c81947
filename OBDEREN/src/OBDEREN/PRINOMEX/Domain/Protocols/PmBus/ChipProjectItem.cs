/*
 * Wraps a single chip as a project item and answers each query by reading the chip at the time of
 * the call. Device pages come back as fresh PageStructurePersistence snapshots on every read. The
 * address string is the chip's seven-bit address in hex, and chip enumeration yields just that one
 * chip. Equality and hashing delegate to the wrapped chip.
 */
using System.Collections.Generic;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class ChipProjectItem : ProjectItemBase
    {
        #region Fields

        private IChip _chip;

        #endregion

        #region Constructors

        /// <summary>
        /// chip must not be null, because its info and name are read in the base call before the
        /// body runs.
        /// </summary>
        public ChipProjectItem(IChip chip)
            : base(chip.GetChipInfo, chip.NameWithoutAddress)
        {
            _chip = chip;
        }

        #endregion

        #region Propertys

        /// <summary>
        /// Assignments are discarded, so the name always comes from the chip.
        /// </summary>
        public override string NameWithoutAddress { get => _chip.NameWithoutAddress; set { } }

        public override IChipInfo ChipInfo => _chip.GetChipInfo;

        /// <summary>
        /// Each read builds a new array of new snapshots, so edits to the returned pages never
        /// reach the chip, and two reads never share objects.
        /// </summary>
        public override IPageStructurePersistence[] DevicePages
        {
            get
            {
                var pages = new List<IPageStructurePersistence>();
                foreach (var device in _chip.DevicePages)
                {
                    pages.Add(new PageStructurePersistence(device));
                }

                return pages.ToArray();
            }
        }

        public override bool IsMultiChipAssembly => false;

        /// <summary>
        /// X2 pads to two uppercase hex digits, so an address of 10 gives "0x0A".
        /// </summary>
        public override string SevenBitAddressString => $"0x{_chip.Address.SevenBitAddress.ToString("X2")}";

        public override IEnumerable<IChip> AllChips
        {
            get
            {
                yield return _chip;
            }
        }

        public override string NameWithAddress => _chip.Name;

        #endregion

        #region Methods
        public bool Equals(ChipProjectItem other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Equals(other._chip, _chip);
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
            if (obj.GetType() != typeof(ChipProjectItem))
            {
                return false;
            }

            return Equals((ChipProjectItem)obj);
        }

        public override int GetHashCode()
        {
            return _chip is null ? 0 : _chip.GetHashCode();
        }

        #endregion
    }
}
