/*
 * Holds the settings of one device page as read from a project configuration file, so they can be
 * used through the page-persistence interface. The constructor copies each setting out of the
 * PageConfig into a field and builds the page reference from the chip's Guid and the page number.
 * After that, the getters and setters work only on these copies. Changing a property does not
 * write back into the PageConfig, while Name is still read from it on each call.
 */
using System;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Management.AllChipsListing
{
	public class ConfigFilePageStructure : Domain.Protocols.PmBus.IPageStructurePersistence
    {
        /// <summary>
        /// Kept so that Name can read the page name; no other member reads it after construction.
        /// </summary>
        private Linear.Common.ProjectConfig.V3.PageConfig _config;
        private PageRef _pageRef;
        private string _customerComments;
        private string _inputSupplyRail;
        private int _numSlavePhases;
        private bool _calculateReadTotalIOut;
        private bool _ignoreInBoardBringUpSequence;
        /// <summary>
        /// These initial values are replaced in the constructor, which copies every setting from
        /// the config.
        /// </summary>
        private double _voutScaleValue = 1.0;
        private float _slaveToMasterSharingRatio = 1.0f;
        private double _voutOffsetValue;
        private string _voutDisplayUnit = "";
        private double _ioutScaleValue = 1.0;
        private double _adcVRef = 4.096;
        private string _adcUnitName = "";
        private eSenseType _adcSenseType;
        private bool _adcEnablePolling = true;
        private double _ioutOffsetValue;

        /// <summary>
        /// config must not be null, since every setting is read from it at once. pageNum and
        /// chipGuid are kept only inside the PageRef, so the page is identified by chip and page
        /// number together.
        /// </summary>
        public ConfigFilePageStructure(PageConfig config, int pageNum,
            Guid chipGuid) 
        {
            _config = config;
            _pageRef = new PageRef(chipGuid, pageNum); 

            _customerComments = config.CustomerComments;
            _voutScaleValue = config.VoutScaleValue;
            _voutDisplayUnit = config.VoutDisplayUnit;
            _voutOffsetValue = config.VoutOffsetValue;
            _inputSupplyRail = config.InputSupplyRail;
            _ioutScaleValue = config.IoutScaleValue;
            _ioutOffsetValue = config.IoutOffsetValue;
            _adcVRef = config.ADCVRef;
            _adcUnitName = config.ADCUnitName;
            _adcSenseType = config.ADCSenseType;
            _adcEnablePolling = config.ADCEnablePolling;
            _numSlavePhases = config.NumSlavePhases;
            // The config's CalculateTotalIOut feeds CalculateReadTotalIOut; the name differs
            // between the two types.
            _calculateReadTotalIOut = config.CalculateTotalIOut;
            _slaveToMasterSharingRatio = config.SlaveToMasterSharingRatio;
            _ignoreInBoardBringUpSequence = config.IgnoreInBoardBringUpSequence;
        }

        #region IPageStructurePersistence Members

        public string InputSupplyRail
        {
            get { return _inputSupplyRail; }
            set { _inputSupplyRail = value; }
        }

        /// <summary>
        /// Read-only and read from the config on each call, unlike the other settings, which are
        /// copies taken when the object was built.
        /// </summary>
        public string Name
        {
            get { return _config.PageName; }
        }

        /// <summary>
        /// Fixed at construction with no setter, so a page keeps the chip and page number it was
        /// built with.
        /// </summary>
        public IPageRef PageRef
        {
            get { return _pageRef; }
        }

        public string CustomerComments
        {
            get
            {
                return _customerComments;
            }
            set
            {
                _customerComments = value;
            }
        }

        /// <summary>
        /// Setters on this and the following settings change only this object's copy; the
        /// PageConfig passed in keeps its own value.
        /// </summary>
        public double VoutScaleValue 
        {
            get { return _voutScaleValue; }
            set { _voutScaleValue = value; }
        }

        public double VoutOffsetValue 
        {
            get { return _voutOffsetValue; }
            set { _voutOffsetValue = value; }
        }

        public string VoutDisplayUnit 
        { 
            get { return _voutDisplayUnit; }
            set { _voutDisplayUnit = value; }
        }


        public double ADCVRef
        {
            get { return _adcVRef; }
            set { _adcVRef = value; }
        }

        public bool IgnoreInBoardBringUpSequence
        {
            get { return _ignoreInBoardBringUpSequence; }
            set { _ignoreInBoardBringUpSequence = value; }
        }

        public string ADCUnitName
        {
            get { return _adcUnitName; }
            set { _adcUnitName = value; }
        }

        public eSenseType ADCSenseType
        {
            get { return _adcSenseType; }
            set { _adcSenseType = value; }
        }

        public bool ADCEnablePolling
        {
            get { return _adcEnablePolling; }
            set { _adcEnablePolling = value; }
        }

        public double IoutScaleValue
        {
            get { return _ioutScaleValue; }
            set { _ioutScaleValue = value; }
        }

        public double IoutOffsetValue
        {
            get { return _ioutOffsetValue; }
            set { _ioutOffsetValue = value; }
        }

        public int NumSlavePhases
        {
            get
            {
                return _numSlavePhases;
            }
            set
            {
                _numSlavePhases = value;
            }
        }

        /// <summary>
        /// Stored as a float, unlike the double scale and offset settings above.
        /// </summary>
        public float SlaveToMasterSharingRatio
        {
            get
            {
                return _slaveToMasterSharingRatio;
            }
            set
            {
                _slaveToMasterSharingRatio = value;
            }
        }

        public bool CalculateReadTotalIOut
        {
            get
            {
                return _calculateReadTotalIOut;
            }
            set
            {
                _calculateReadTotalIOut = value;
            }
        }

        #endregion
    }
}
