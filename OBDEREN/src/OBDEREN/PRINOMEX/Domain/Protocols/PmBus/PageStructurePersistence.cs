/*
 * Holds a serializable snapshot of one device page's naming, scaling, ADC and phase-sharing
 * settings. A snapshot is filled from a live device page or from another snapshot, with every
 * field copied. CreateSinglePage instead sets only the name and page reference and leaves the rest
 * at their initializer defaults. Name and PageRef are fixed once built, while every other setting
 * has a public setter.
 */
using System;
using Linear.Common.Interfaces;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class PageStructurePersistence : IPageStructurePersistence 
    {
        #region Fields

        private string _Name;

        private IPageRef _PageRef;

        /// <summary>
        /// The initializers below only take effect for instances from the private constructor,
        /// because both public constructors overwrite every field.
        /// </summary>
        private string _inputSupplyRail;
        private string _customerComments;
        private double _voutScaleValue = 1.0;
        private string _voutDisplayUnit = "V";
        private double _voutOffsetValue;
        private double _ioutScaleValue = 1.0;
        private double _ioutOffsetValue;
        private int _numSlavePhases;
        private bool _ignoreInBoardBringUpSequence;
        private double _adcVRef = 4.096;
        private string _adcUnitName = "V";
        private eSenseType _adcSenseType;
        private bool _adcEnablePolling = true;
        private bool _calculateReadTotalIOut;
        private float _slaveToMasterSharingRatio = 1.0f;



        #endregion

        #region Constructors

        /// <summary>
        /// Each value is read from the page once, so later changes to the page are not seen here.
        /// The page's VoutScaleFactor and IoutScaleFactor are stored as VoutScaleValue and
        /// IoutScaleValue.
        /// </summary>
        public PageStructurePersistence(IDevicePage page)
        {
            _Name = page.Name;
            _PageRef = page.PageRef;
            _customerComments = page.CustomerComments;
            _voutScaleValue = page.VoutScaleFactor;
            _voutOffsetValue = page.VoutOffsetValue;
            _ioutScaleValue = page.IoutScaleFactor;
            _ioutOffsetValue = page.IoutOffsetValue;
            _voutDisplayUnit = page.VoutDisplayUnit;
            _inputSupplyRail = page.InputSupplyRail;
            _adcVRef = page.ADCVRef;
            _ignoreInBoardBringUpSequence = page.IgnoreInBoardBringUpSequence;
            _adcUnitName = page.ADCUnitName;
            _adcSenseType = page.ADCSenseType;
            _adcEnablePolling = page.ADCEnablePolling;
            _numSlavePhases = page.NumSlavePhases;
            _calculateReadTotalIOut = page.CalculateReadTotalIOut;
            _slaveToMasterSharingRatio = page.SlaveToMasterSharingRatio;
        }

        /// <summary>
        /// This constructor copies all seventeen fields from any implementation of the interface,
        /// and CreateFrom uses it to duplicate a snapshot.
        /// </summary>
        public PageStructurePersistence(IPageStructurePersistence reference)
        {
            _Name = reference.Name;
            // Like the page constructor, customer comments are copied here as well.
            _customerComments = reference.CustomerComments;
            _PageRef = reference.PageRef;
            _voutScaleValue = reference.VoutScaleValue;
            _voutDisplayUnit = reference.VoutDisplayUnit;
            _voutOffsetValue = reference.VoutOffsetValue;
            _ioutScaleValue = reference.IoutScaleValue;
            _ioutOffsetValue = reference.IoutOffsetValue;
            _inputSupplyRail = reference.InputSupplyRail;
            _adcVRef = reference.ADCVRef;
            _ignoreInBoardBringUpSequence = reference.IgnoreInBoardBringUpSequence;
            _adcUnitName = reference.ADCUnitName;
            _adcSenseType = reference.ADCSenseType;
            _adcEnablePolling = reference.ADCEnablePolling;
            _numSlavePhases = reference.NumSlavePhases;
            _calculateReadTotalIOut = reference.CalculateReadTotalIOut;
            _slaveToMasterSharingRatio = reference.SlaveToMasterSharingRatio;
        }

        /// <summary>
        /// Only CreateSinglePage uses this, and its object initializer sets the two read-only
        /// backing fields directly.
        /// </summary>
        private PageStructurePersistence()
        {
        }

        #endregion

        #region Propertys

        public string InputSupplyRail { get => _inputSupplyRail; set => _inputSupplyRail = value; }

        /// <summary>
        /// Name and PageRef have no setter, so they change only through the constructors and
        /// CreateSinglePage.
        /// </summary>
        public string Name => _Name;

        public IPageRef PageRef => _PageRef;

        public string CustomerComments { get => _customerComments; set => _customerComments = value; }

        public double VoutScaleValue { get => _voutScaleValue; set => _voutScaleValue = value; }
        public string VoutDisplayUnit { get => _voutDisplayUnit; set => _voutDisplayUnit = value; }
        public double VoutOffsetValue { get => _voutOffsetValue; set => _voutOffsetValue = value; }
        public double IoutScaleValue { get => _ioutScaleValue; set => _ioutScaleValue = value; }
        public double IoutOffsetValue { get => _ioutOffsetValue; set => _ioutOffsetValue = value; }

        public int NumSlavePhases { get => _numSlavePhases; set => _numSlavePhases = value; }
        public float SlaveToMasterSharingRatio { get => _slaveToMasterSharingRatio; set => _slaveToMasterSharingRatio = value; }
        public bool CalculateReadTotalIOut { get => _calculateReadTotalIOut; set => _calculateReadTotalIOut = value; }
        public bool IgnoreInBoardBringUpSequence { get => _ignoreInBoardBringUpSequence; set => _ignoreInBoardBringUpSequence = value; }
        public double ADCVRef { get => _adcVRef; set => _adcVRef = value; }
        public string ADCUnitName { get => _adcUnitName; set => _adcUnitName = value; }
        public eSenseType ADCSenseType { get => _adcSenseType; set => _adcSenseType = value; }


        public bool ADCEnablePolling { get => _adcEnablePolling; set => _adcEnablePolling = value; }

        #endregion

        #region Methods

        /// <summary>
        /// The result has a PageRef built from chipId with a second argument of 0. Scales stay at
        /// 1.0, units at "V", ADC reference at 4.096, polling on and sharing ratio at 1.0. The
        /// remaining fields are zero, false or null.
        /// </summary>
        public static PageStructurePersistence CreateSinglePage(Guid chipId, string name)
        {
            return new PageStructurePersistence { _Name = name, _PageRef = new PageRef(chipId, 0) };
        }

        /// <summary>
        /// Returns a new snapshot with the same values, typed as the interface.
        /// </summary>
        public static IPageStructurePersistence CreateFrom(IPageStructurePersistence page)
        {
            return new PageStructurePersistence(page);
        }

        #endregion
    }
}
