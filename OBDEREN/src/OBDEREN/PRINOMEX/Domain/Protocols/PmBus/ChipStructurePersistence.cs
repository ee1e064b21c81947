/*
 * Holds a serializable snapshot of one chip's settings: its name without address, PmBusAddress,
 * identifier, manufacturer type, sense resistor values, scale, offset and unit settings for four
 * items and two GPIOs, mux channel, customer fields, module indices and a persisted copy of each
 * device page. The public constructor reads all of this from a live IChip and wraps each of its
 * pages in a new PageStructurePersistence. The protected constructor, reached through the static
 * CreateFrom, copies another IChipStructurePersistence and copies its pages through
 * PageStructurePersistence.CreateFrom. Most values stay settable afterwards, while the identifier,
 * manufacturer type, chip info and page array are fixed once constructed.
 */
using PRINOMEX.PropertyStuff;
using System;
using System.Collections.Generic;
using Linear.Common.Interfaces;
using Linear.Common;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Formatters that honour this attribute store every field, so the objects behind the
    /// interface-typed fields (_DevicePages entries and _chipInfo) must also be serializable for a
    /// snapshot to be written.
    /// </summary>
    [Serializable]
    public class ChipStructurePersistence : IChipStructurePersistence
    {
        string _NameWithoutAddress;
        string _customerPartNumber;
        string _customerReferenceDesignator;

        /// <summary>
        /// These four sense resistor values are read and written through both the Hs and HS
        /// property names, which share these fields.
        /// </summary>
        double _hsRSenseValue;
        double _hsRSense2Value;
        double _hsRSense1Value;
        double _monitorRSenseValue;

        double _gpio2ScaleFactor;
        double _item0ScaleFactor;
        double _item1ScaleFactor;
        double _item2ScaleFactor;
        double _item3ScaleFactor;
        double _item0OffsetFactor;
        double _item1OffsetFactor;
        double _item2OffsetFactor;
        double _item3OffsetFactor;
        string _item0UnitName;
        string _item1UnitName;
        string _item2UnitName;
        string _item3UnitName;
        double _gpio2OffsetValue;

        double _gpio3ScaleFactor;
        double _gpio3OffsetValue;
        string _muxChan;

        /// <summary>
        /// Each constructor builds a new PmBusAddress from the source's write-bit address instead
        /// of keeping the source's address object.
        /// </summary>
        PmBusAddress _Address;
        /// <summary>
        /// Holds one persisted page per source page, in the same order as the source's pages.
        /// </summary>
        IPageStructurePersistence[] _DevicePages;
        Guid _ChipId;
        /// <summary>
        /// Fixed at construction; it drives IsNvmBlockProgrammable.
        /// </summary>
        eMfrType _mfrType;
        IChipInfo _chipInfo;
        string _customerComments;
        int _moduleIndex;
        int _subModuleIndex;
        bool _isTestBench;
        // 'new' constructor


        public ChipStructurePersistence(IChip chip)
        {
            _hsRSenseValue = 0.0001;
            _hsRSense1Value = 0.0001;
            _hsRSense2Value = 0.0001;
            _monitorRSenseValue = 0.02;

            _gpio2ScaleFactor = 1;

            _item0ScaleFactor = 1;
            _item1ScaleFactor = 1;
            _item2ScaleFactor = 1;
            _item3ScaleFactor = 1;

            _item0UnitName = Constants.COMMON_SCALE_FACTOR_UNIT_NAME;
            _item1UnitName = Constants.COMMON_SCALE_FACTOR_UNIT_NAME;
            _item2UnitName = Constants.COMMON_SCALE_FACTOR_UNIT_NAME;
            _item3UnitName = Constants.COMMON_SCALE_FACTOR_UNIT_NAME;

            _gpio3ScaleFactor = 1;
            _muxChan = string.Empty;

            _NameWithoutAddress = chip.NameWithoutAddress;

            // The second argument is always 0 here, whatever the source address held besides its
            // write-bit form.
            _Address = new PmBusAddress(chip.Address.AddressWithWriteBit, 0);

            _ChipId = chip.ChipId;
            _chipInfo = chip.GetChipInfo;

            // Construction from a live chip therefore needs an IPagePropertyRegistry that
            // ObjectFactory can supply.
            IPagePropertyRegistry pr = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            // The manufacturer type comes from the registry's chip info for the first page's
            // PageRef, not from _chipInfo, so chip.DevicePages must contain at least one page or
            // this indexing throws before any page is copied.
            _mfrType = pr.GetChipInfo(chip.DevicePages[0].PageRef).MfrType;
            _customerComments = chip.CustomerComment;

            _isTestBench = chip.IsTestBench;

            _customerPartNumber = chip.CustomerPartNumber;
            _customerReferenceDesignator = chip.CustomerReferenceDesignator;

            _moduleIndex = chip.ModuleIndex;
            _subModuleIndex = chip.SubModuleIndex;

            // The chip's HS_PowerRSenseValue is stored as the plain HS sense value, so it is read
            // back through HsRSenseValue or HSRSenseValue.
            _hsRSenseValue = chip.HS_PowerRSenseValue;
            _hsRSense1Value = chip.HS_RSense1Value;
            _hsRSense2Value = chip.HS_RSense2Value;
            _monitorRSenseValue = chip.MonitorRSenseValue;

            _item0ScaleFactor = chip.Item0ScaleFactor;
            _item0OffsetFactor = chip.Item0OffsetFactor;
            _item0UnitName = chip.Item0UnitName;

            _item1ScaleFactor = chip.Item1ScaleFactor;
            _item1OffsetFactor = chip.Item1OffsetFactor;
            _item1UnitName = chip.Item1UnitName;

            _item2ScaleFactor = chip.Item2ScaleFactor;
            _item2OffsetFactor = chip.Item2OffsetFactor;
            _item2UnitName = chip.Item2UnitName;

            _item3ScaleFactor = chip.Item3ScaleFactor;
            _item3OffsetFactor = chip.Item3OffsetFactor;
            _item3UnitName = chip.Item3UnitName;

            _gpio2ScaleFactor = chip.Gpio2ScaleFactor;
            _gpio2OffsetValue = chip.Gpio2OffsetValue;

            _gpio3ScaleFactor = chip.Gpio3ScaleFactor;
            _gpio3OffsetValue = chip.Gpio3OffsetValue;
            _muxChan = chip.MuxChan;


            // Pages are collected in a list and then fixed into an array, so the stored order
            // matches chip.DevicePages; for example, a chip with pages A and B yields persisted
            // pages for A then B.
            System.Collections.Generic.List<IPageStructurePersistence> _PageList = new System.Collections.Generic.List<IPageStructurePersistence>();
            foreach (IDevicePage page in chip.DevicePages)
                _PageList.Add(new PageStructurePersistence(page));

            _DevicePages = _PageList.ToArray();
        }


        /// <summary>
        /// Copy constructor used by CreateFrom; unlike the public constructor it needs no registry
        /// and no live chip, and it accepts a reference with no pages because the manufacturer type
        /// is copied rather than looked up.
        /// </summary>
        protected ChipStructurePersistence(IChipStructurePersistence reference)
        {
            _hsRSenseValue = 0.0001;
            _hsRSense1Value = 0.0001;
            _hsRSense2Value = 0.0001;
            _monitorRSenseValue = 0.02;

            _gpio2ScaleFactor = 1;

            _item0ScaleFactor = 1;
            _item1ScaleFactor = 1;
            _item2ScaleFactor = 1;
            _item3ScaleFactor = 1;

            _item0UnitName = Constants.COMMON_SCALE_FACTOR_UNIT_NAME;
            _item1UnitName = Constants.COMMON_SCALE_FACTOR_UNIT_NAME;
            _item2UnitName = Constants.COMMON_SCALE_FACTOR_UNIT_NAME;
            _item3UnitName = Constants.COMMON_SCALE_FACTOR_UNIT_NAME;

            _gpio3ScaleFactor = 1;
            _muxChan = string.Empty;

            _NameWithoutAddress = reference.NameWithoutAddress;
            // Built the same way as in the public constructor, from the reference's write-bit
            // address with 0 as the second argument.
            _Address = new PmBusAddress(reference.Address.AddressWithWriteBit, 0);

            // The copy keeps the same identifier value as the reference, so both objects report
            // the same ChipId.
            _ChipId = new Guid(reference.ChipId.ToString());

            // The reference is read through its HS-named properties, which in this class map to
            // the same fields as the Hs-named ones.
            _hsRSenseValue = reference.HSRSenseValue;
            _hsRSense1Value = reference.HSRSense1Value;
            _hsRSense2Value = reference.HSRSense2Value;
            _monitorRSenseValue = reference.MonitorRSenseValue;

            _gpio2ScaleFactor = reference.Gpio2ScaleFactor;
            _gpio2OffsetValue = reference.Gpio2OffsetValue;

            _gpio3ScaleFactor = reference.Gpio3ScaleFactor;
            _gpio3OffsetValue = reference.Gpio3OffsetValue;

            _item0OffsetFactor = reference.Item0OffsetFactor;
            _item0ScaleFactor = reference.Item0ScaleFactor;
            _item0UnitName = reference.Item0UnitName;

            _item1OffsetFactor = reference.Item1OffsetFactor;
            _item1ScaleFactor = reference.Item1ScaleFactor;
            _item1UnitName = reference.Item1UnitName;

            _item2OffsetFactor = reference.Item2OffsetFactor;
            _item2ScaleFactor = reference.Item2ScaleFactor;
            _item2UnitName = reference.Item2UnitName;

            _item3OffsetFactor = reference.Item3OffsetFactor;
            _item3ScaleFactor = reference.Item3ScaleFactor;
            _item3UnitName = reference.Item3UnitName;

            _muxChan = reference.MuxChan;

            System.Collections.Generic.List<IPageStructurePersistence> _PageList = new System.Collections.Generic.List<IPageStructurePersistence>();
            // Each page goes through PageStructurePersistence.CreateFrom in the reference's order,
            // rather than the array of the reference being reused.
            foreach (IPageStructurePersistence page in reference.DevicePages)
                _PageList.Add(PageStructurePersistence.CreateFrom(page));

            _DevicePages = _PageList.ToArray();

            // Both are taken from the reference as they are; _chipInfo is assigned directly
            // instead of passing through a CreateFrom like the pages.
            _mfrType = reference.MfrType;
            _chipInfo = reference.ChipInfo;

            _customerComments = reference.CustomerComments;
            _customerPartNumber = reference.CustomerPartNumber;
            _customerReferenceDesignator = reference.CustomerReferenceDesignator;
            _moduleIndex = reference.ModuleIndex;
            _subModuleIndex = reference.SubModuleIndex;
            _isTestBench = reference.IsTestBench;
        }

        #region IChipStructurePersistence Members

        /// <summary>
        /// Each item index 0 to 3 has its own scale factor, offset factor and unit name; the
        /// setters store any value without checks, including 0, negatives or NaN.
        /// </summary>
        public double Item0ScaleFactor
        {
            get { return _item0ScaleFactor; }
            set { _item0ScaleFactor = value; }
        }

        public double Item1ScaleFactor
        {
            get { return _item1ScaleFactor; }
            set { _item1ScaleFactor = value; }
        }

        public double Item2ScaleFactor
        {
            get { return _item2ScaleFactor; }
            set { _item2ScaleFactor = value; }
        }

        public double Item3ScaleFactor
        {
            get { return _item3ScaleFactor; }
            set { _item3ScaleFactor = value; }
        }

        public double Item0OffsetFactor
        {
            get { return _item0OffsetFactor; }
            set { _item0OffsetFactor = value; }
        }

        public double Item1OffsetFactor
        {
            get { return _item1OffsetFactor; }
            set { _item1OffsetFactor = value; }
        }

        public double Item2OffsetFactor
        {
            get { return _item2OffsetFactor; }
            set { _item2OffsetFactor = value; }
        }

        public double Item3OffsetFactor
        {
            get { return _item3OffsetFactor; }
            set { _item3OffsetFactor = value; }
        }

        /// <summary>
        /// Unit names start as Constants.COMMON_SCALE_FACTOR_UNIT_NAME in both constructors and
        /// then take the source's value, which may be null if the source returns null.
        /// </summary>
        public string Item0UnitName
        {
            get { return _item0UnitName; }
            set { _item0UnitName = value; }
        }

        public string Item1UnitName
        {
            get { return _item1UnitName; }
            set { _item1UnitName = value; }
        }

        public string Item2UnitName
        {
            get { return _item2UnitName; }
            set { _item2UnitName = value; }
        }

        public string Item3UnitName
        {
            get { return _item3UnitName; }
            set { _item3UnitName = value; }
        }

        /// <summary>
        /// GPIO2 and GPIO3 each keep a scale factor and an offset value, set independently of the
        /// four items.
        /// </summary>
        public double Gpio2ScaleFactor
        {
            get { return _gpio2ScaleFactor; }
            set { _gpio2ScaleFactor = value; }
        }

        public double Gpio2OffsetValue
        {
            get { return _gpio2OffsetValue; }
            set { _gpio2OffsetValue = value; }
        }

        public double Gpio3ScaleFactor
        {
            get { return _gpio3ScaleFactor; }
            set { _gpio3ScaleFactor = value; }
        }

        public double Gpio3OffsetValue
        {
            get { return _gpio3OffsetValue; }
            set { _gpio3OffsetValue = value; }
        }

        /// <summary>
        /// Starts as string.Empty in both constructors before taking the source's value.
        /// </summary>
        public string MuxChan
        {
            get { return _muxChan; }
            set { _muxChan = value; }
        }

        /// <summary>
        /// Writing HsRSenseValue also changes what HSRSenseValue returns, since both use
        /// _hsRSenseValue; the same holds for the 1 and 2 variants.
        /// </summary>
        public double HsRSenseValue
        {
            get { return _hsRSenseValue; }
            set { _hsRSenseValue = value; }
        }

        public double HsRSense1Value
        {
            get { return _hsRSense1Value; }
            set { _hsRSense1Value = value; }
        }

        public double HsRSense2Value
        {
            get { return _hsRSense2Value; }
            set { _hsRSense2Value = value; }
        }

        public double MonitorRSenseValue
        {
            get { return _monitorRSenseValue; }
            set { _monitorRSenseValue = value; }
        }


        public string CustomerPartNumber
        {
            get { return _customerPartNumber; }
            set { _customerPartNumber = value; }
        }

        /// <summary>
        /// Module and submodule indices are plain integers copied from the source with no range
        /// check.
        /// </summary>
        public int ModuleIndex
        {
            get { return _moduleIndex; }
            set { _moduleIndex = value; }
        }

        public int SubModuleIndex
        {
            get { return _subModuleIndex; }
            set { _subModuleIndex = value; }
        }

        /// <summary>
        /// Get-only: set once from chip.GetChipInfo or from the reference's ChipInfo.
        /// </summary>
        public IChipInfo ChipInfo
        {
            get { return _chipInfo; }
        }

        public string CustomerComments
        {
            get { return _customerComments; }
            set { _customerComments = value; }
        }


        public string CustomerReferenceDesignator
        {
            get { return _customerReferenceDesignator; }
            set { _customerReferenceDesignator = value; }
        }

        public string NameWithoutAddress
        {
            get { return _NameWithoutAddress; }
            set { _NameWithoutAddress = value; }
        }

        public PmBusAddress Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        /// <summary>
        /// Returns the stored array itself, so a caller that replaces an element changes this
        /// object's pages even though there is no setter.
        /// </summary>
        public IPageStructurePersistence[] DevicePages
        {
            get { return _DevicePages; }
        }


        /// <summary>
        /// Get-only; a copy made through CreateFrom reports the same value as its reference.
        /// </summary>
        public Guid ChipId
        {
            get { return _ChipId; }
        }

        /// <summary>
        /// Get-only; comes from the page registry for a live chip or from the reference for a copy.
        /// </summary>
        public eMfrType MfrType
        {
            get { return _mfrType; }
        }

        public bool IsNvmBlockProgrammable
        {
            // Worked out on every read by passing the stored MfrType to
            // MfrType.IsBlockProgrammable, so it always follows _mfrType.
            get { return OBDEREN.PRINOMEX.Domain.Protocols.PmBus.MfrType.IsBlockProgrammable(this.MfrType) ? true : false; }
        }

        /// <summary>
        /// Copied from the source in both constructors and settable afterwards.
        /// </summary>
        public bool IsTestBench
        {
            get { return _isTestBench; }
            set { _isTestBench = value; }
        }
        #endregion

        #region HS Rsense legacy names

        /// <summary>
        /// Second name for the same HS sense field; the copy constructor reads the reference
        /// through these names.
        /// </summary>
        public double HSRSenseValue
        {
            get
            {
                return _hsRSenseValue;
            }

            set
            {
                _hsRSenseValue = value;
            }
        }

        /// <summary>
        /// Shares _hsRSense1Value with HsRSense1Value.
        /// </summary>
        public double HSRSense1Value
        {
            get
            {
                return _hsRSense1Value;
            }

            set
            {
                _hsRSense1Value = value;
            }
        }

        /// <summary>
        /// Shares _hsRSense2Value with HsRSense2Value.
        /// </summary>
        public double HSRSense2Value
        {
            get
            {
                return _hsRSense2Value;
            }

            set
            {
                _hsRSense2Value = value;
            }
        }

        #endregion

        #region static methods
        /// <summary>
        /// Public entry to the protected copy constructor; it returns a new object with its own
        /// page array, built from the pages of chip.
        /// </summary>
        public static IChipStructurePersistence CreateFrom(IChipStructurePersistence chip) { return new ChipStructurePersistence(chip); }
        #endregion
    }
}
