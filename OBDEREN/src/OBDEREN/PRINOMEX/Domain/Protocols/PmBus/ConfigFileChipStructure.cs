/*
 * Wraps one chip entry of a project configuration file as an IChipStructurePersistence, exposing
 * its sense-resistor values, GPIO and item scale/offset settings, identity strings and pages. The
 * constructor copies most values from the ChipConfig into private fields once, and their property
 * setters change only those fields, so such edits never reach the ChipConfig through this object.
 * The exceptions are Address, DevicePages and MfrType, which read the retained ChipConfig on every
 * access, and the Address setter, which writes back into it. Pages are wrapped on demand and
 * tagged with a chip id that this instance generates itself.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using Linear.Common.Interfaces;
	using Linear.Common.ProjectConfig.V3;
	using PRINOMEX;
	using Microsoft.ApplicationBlocks.Updater;
	using OBDEREN.PRINOMEX.Management.AllChipsListing;

	public class ConfigFileChipStructure : IChipStructurePersistence
	{
	    #region ChipPersistenceData

	    /// <summary>
	    /// Retained ChipConfig, read live by Address, DevicePages and MfrType and written only by
	    /// the Address setter.
	    /// </summary>
	    private ChipConfig _config;

	    private string _customerReferenceDesignator = null;

	    /// <summary>
	    /// These initial values never survive construction: the only constructor overwrites each of
	    /// these persisted fields from the config.
	    /// </summary>
	    private double _hsRSenseValue = 0.0001;

	    private double _hsRSense1Value = 0.0001;

	    private double _hsRSense2Value = 0.0001;

	    private double _monitorRSenseValue = 0.02;

	    private double _gpio2ScaleFactor = 1;

	    private string _muxChan = string.Empty;

	    private double _item0ScaleFactor = 1;

	    private double _item1ScaleFactor = 1;

	    private double _item2ScaleFactor = 1;

	    private double _item3ScaleFactor = 1;

	    private double _item0OffsetFactor;

	    private double _item1OffsetFactor;

	    private double _item2OffsetFactor;

	    private double _item3OffsetFactor;

	    private string _item0UnitName = "";

	    private string _item1UnitName = "";

	    private string _item2UnitName = "";

	    private string _item3UnitName = "";

	    private double _gpio2OffsetValue;

	    private double _gpio3ScaleFactor = 1;

	    private double _gpio3OffsetValue;

	    private string _customerPartNumber;

	    private string _name;

	    /// <summary>
	    /// Generated fresh for each instance rather than read from the config, so two wrappers over
	    /// the same ChipConfig report different ChipId values and pass different ids to their
	    /// pages.
	    /// </summary>
	    private Guid _chipId = Guid.NewGuid();

	    private IChipInfo _chipInfo;

	    private string _customerComments;

	    #endregion

		private int _moduleIndex;
		private int _subModuleIndex;

		private bool _isTestBench;


		/// <summary>
		/// Copies the config's values into fields once; a null config throws NullReferenceException
		/// at the first read of it. Changes made later to the ChipConfig itself are not seen by the
		/// field-backed properties.
		/// </summary>
		public ConfigFileChipStructure(ChipConfig config, string name)
		{
			_config = config;
			_name = name;
			_customerComments = config.CustomerComments;
			_isTestBench = config.IsTestBench;
			_moduleIndex = config.ModuleIndex;
			_subModuleIndex = config.SubModuleIndex;
			_customerPartNumber = config.CustomerPartNumber;
			_customerReferenceDesignator = config.CustomerReferenceDesignator;
			_hsRSenseValue = config.HSRSenseValue;
			_hsRSense1Value = config.HSRSense1Value;
			_hsRSense2Value = config.HSRSense2Value;
			_monitorRSenseValue = config.MonitorRSenseValue;
			_gpio2ScaleFactor = config.Gpio2ScaleFactor;
		    _gpio2OffsetValue = config.Gpio2OffsetValue;
		    _gpio3ScaleFactor = config.Gpio3ScaleFactor;
		    _gpio3OffsetValue = config.Gpio3OffsetValue;
			_item0ScaleFactor = config.Item0ScaleFactor;
			_item1ScaleFactor = config.Item1ScaleFactor;
			_item2ScaleFactor = config.Item2ScaleFactor;
			_item3ScaleFactor = config.Item3ScaleFactor;
			_item0OffsetFactor = config.Item0OffsetFactor;
			_item1OffsetFactor = config.Item1OffsetFactor;
			_item2OffsetFactor = config.Item2OffsetFactor;
		    _item3OffsetFactor = config.Item3OffsetFactor;
		    _item0UnitName = config.Item0UnitName;
		    _item1UnitName = config.Item1UnitName;
		    _item2UnitName = config.Item2UnitName;
		    _item3UnitName = config.Item3UnitName;
		    _muxChan = config.MuxChan;
		    // ChipInfo is built once here from the same config and the ChipInfo property returns
		    // this one object from then on.
		    _chipInfo = new global::PRINOMEX.ChipInfo(config);

		}

		#region IChipStructure Members

	    /// <summary>
	    /// Each of these properties reads and writes only its private field, so setting one leaves
	    /// the ChipConfig unchanged.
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

	    public string MuxChan
	    {
		    get { return _muxChan; }
		    set { _muxChan = value; }
	    }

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

	    public double HSRSenseValue
	    {
		    get { return _hsRSenseValue; }
		    set { _hsRSenseValue = value; }
	    }

	    public double HSRSense1Value
	    {
		    get { return _hsRSense1Value; }
		    set { _hsRSense1Value = value; }
	    }

	    public double HSRSense2Value
	    {
		    get { return _hsRSense2Value; }
		    set { _hsRSense2Value = value; }
	    }

	    public double MonitorRSenseValue
	    {
		    get { return _monitorRSenseValue; }
		    set { _monitorRSenseValue = value; }
	    }

	    /// <summary>
	    /// This is the customer side reference desginator for this device.
	    /// </summary>
	    public string CustomerReferenceDesignator
		{
			get { return _customerReferenceDesignator; }
			set { _customerReferenceDesignator = value; }
		}

		public string CustomerPartNumber
		{
			get { return _customerPartNumber; }
			set { _customerPartNumber = value; }
		}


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

		public bool IsTestBench
		{
			get { return _isTestBench; }
			set { _isTestBench = value; }
		}




		public string NameWithoutAddress
		{
			// Holds the name passed to the constructor, which is independent of the config; the
			// address is exposed separately by Address.
			get { return _name; }
			set { _name = value; }
		}


		public PmBusAddress Address
		{
			// Each get builds a new PmBusAddress carrying only the config's seven-bit address, so
			// changing the returned object does not update the config; assign through the setter,
			// which copies just SevenBitAddress back.
			get { return new PmBusAddress(0, 0) {SevenBitAddress = _config.SevenBitAddress}; }
			set { _config.SevenBitAddress = value.SevenBitAddress; }
		}

	    public IPageStructurePersistence[] DevicePages
	    {
		    get
		    {
			    // A new array of new page wrappers is built on every access, so two reads do not
			    // return the same instances.
			    var persistPages = new List<ConfigFilePageStructure>();
			    // Pages are numbered by their position in PageConfigs, the first being 0 and the
			    // next 1, and each receives this chip's id.
			    var pageIndex = 0;
			    foreach (PageConfig pageConfig in _config.PageConfigs)
			    {
				    persistPages.Add(new ConfigFilePageStructure(pageConfig, pageIndex, _chipId));
				    pageIndex++;
			    }

			    return persistPages.ToArray();
		    }
	    }

	    public Guid ChipId
	    {
		    get { return _chipId; }
	    }

	    /// <summary>
		/// Determins the memory types of the device.  This can be either a Volatile (RAM based) device,
		/// a standard non-volatile (NVM) device, or a Block NVM device.
		/// </summary>
		public eMfrType MfrType
		{
			// Recomputed from the config on each read rather than cached.
			get { return Domain.Protocols.PmBus.MfrType.GetMfrType(_config); }
		}

		public bool IsNvmBlockProgrammable
		{
			// Derived from MfrType on each read, so it follows whatever MfrType reports from the
			// config.
			get { return Domain.Protocols.PmBus.MfrType.IsBlockProgrammable(MfrType); }
		}

		public IChipInfo ChipInfo
		{
			get { return _chipInfo; }
		}

		public string CustomerComments
		{
			get { return _customerComments; }
			set { _customerComments = value; }
		}

		#endregion IChipStructure Members
	}
}
