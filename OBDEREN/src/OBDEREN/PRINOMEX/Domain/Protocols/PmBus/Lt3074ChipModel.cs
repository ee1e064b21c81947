/*
 * Builds an in-memory model of a PMBus chip's registers and exposes each one as a typed property.
 * Each register object is bound to a PMBus command through pmbusFVP and handed to the base class
 * through addRegister, so the property and the base register collection share the same instance.
 * Writable properties copy the incoming raw UShortVal into that existing instance instead of
 * replacing it, so the registered object is never swapped out. Registers exist only after
 * createRegisters has run; BuildModelFromBag does this, while the public parameterless constructor
 * does not.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Text;
using LorveRia.Services;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Chip model whose registers are created lazily by createRegisters; until then every backing
	/// field below is null.
	/// </summary>
	public class Lt3074ChipModel : ChipModelExt
	{
		#region Properties

		/// <summary>
		/// Always returns false. Browsable(false) hides it from property-grid style editors.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool AnyFaultLogsPresent => false;

		/// <summary>
		/// Writable registers share this pattern: the getter returns the instance stored in the
		/// base collection, and the setter copies only the raw 16-bit value into it. Both need
		/// createRegisters to have run, and the setter needs a non-null value; otherwise member
		/// access on null throws NullReferenceException.
		/// </summary>
		public Lt3074OperationRegModel OPERATION
		{
			get => _operation;
			set => _operation.UShortVal = value.UShortVal;
		}

		public Lt3074OnOffConfigRegModel ON_OFF_CONFIG
		{
			get => _onOffConfig;
			set => _onOffConfig.UShortVal = value.UShortVal;
		}

		public WriteProtectRegModel WRITE_PROTECT
		{
			get => _writeProtect;
			set => _writeProtect.UShortVal = value.UShortVal;
		}

		/// <summary>
		/// Registers exposed without a setter cannot be assigned through the property, but callers
		/// still get the live shared instance.
		/// </summary>
		public CapabilityRegModel CAPABILITY => this._capability;

		public VoutModeRegModel VOUT_MODE => this._voutMode;

		public VoutLinear16RegModel VOUT_OV_WARN_LIMIT_LT3074
		{
			get => _voutOvWarnLimit;
			set => _voutOvWarnLimit.UShortVal = value.UShortVal;
		}

		public VoutLinear16RegModel VOUT_UV_WARN_LIMIT_LT3074
		{
			get => _voutUvWarnLimit;
			set => _voutUvWarnLimit.UShortVal = value.UShortVal;
		}

		public CurrentLinear11RegModel IOUT_OC_FAULT_LIMIT
		{
			get => _ioutOcFaultLimit;
			set => _ioutOcFaultLimit.UShortVal = value.UShortVal;
		}

		/// <summary>
		/// Read-only, unlike IOUT_OC_FAULT_LIMIT above, which accepts a raw value through its
		/// setter.
		/// </summary>
		public IgnoreOnlyFaultResponseRegModel IOUT_OC_FAULT_RESPONSE => _ioutOcFaultResponse;

		public TemperatureLinear11RegModel OT_WARN_LIMIT_GLOBAL
		{
			get => _otWarnLimit;
			set => _otWarnLimit.UShortVal = value.UShortVal;
		}

		public VinLinear11RegModel VIN_OV_WARN_LIMIT
		{
			get => _vinOvWarnLimit;
			set => _vinOvWarnLimit.UShortVal = value.UShortVal;
		}

		public VinLinear11RegModel VIN_UV_WARN_LIMIT
		{
			get => _vinUvWarnLimit;
			set => _vinUvWarnLimit.UShortVal = value.UShortVal;
		}

		/// <summary>
		/// The status registers below are all exposed read-only.
		/// </summary>
		public Lt3074StatusByteRegModel STATUS_BYTE => this._statusByte;

		public Lt3074StatusWordRegModel STATUS_WORD => _statusWord;

		public Lt3074StatusVoutRegModel STATUS_VOUT => this._statusVout;

		public Lt3074StatusIoutRegModel STATUS_IOUT => _statusIout;

		public Lt3074StatusInputRegModel STATUS_INPUT => _statusInput;

		public Lt3074StatusTemperatureRegModel STATUS_TEMP_GLOBAL => _statusTempGlobal;

		public Lt3074StatusCmlRegModel STATUS_CML => _statusCml;

		public Lt3074StatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_LT3074 => this._statusMfrSpecific;

		/// <summary>
		/// Measurement registers are read-only and use the same Linear11/Linear16 model types as
		/// the matching limit registers.
		/// </summary>
		public VinLinear11RegModel READ_VIN => _readVin;

		public VoutLinear16RegModel READ_VOUT => _readVout;

		public CurrentLinear11RegModel READ_IOUT => _readIout;

		public TemperatureLinear11RegModel READ_TEMPERATURE_1_GLOBAL => _readTemperature1;

		public HexByteRegModel PMBUS_REVISION => this._pmbusRevision;

		public AsciiRegModel IC_DEVICE_ID => this._icDeviceId;

		public Lt3074IcDeviceRevRegModel IC_DEVICE_REV_LT3074 => this._icDeviceRev;

		/// <summary>
		/// Writable through the same raw-value copy as OPERATION.
		/// </summary>
		public Lt3074MfrMarginRegModel MFR_MARGIN_LT3074
		{
			get => _mfrMargin;
			set => _mfrMargin.UShortVal = value.UShortVal;
		}

		public VinLinear11RegModel MFR_READ_VBIAS_LT3074 => this._mfrReadVbias;

		public VinLinear11RegModel MFR_BIAS_OV_WARN_LIMIT_LT3074
		{
			get => _mfrBiasOvWarnLimit;
			set => _mfrBiasOvWarnLimit.UShortVal = value.UShortVal;
		}

		public VinLinear11RegModel MFR_BIAS_UV_WARN_LIMIT_LT3074
		{
			get => _mfrBiasUvWarnLimit;
			set => _mfrBiasUvWarnLimit.UShortVal = value.UShortVal;
		}

		public CurrentLinear11RegModel MFR_IOUT_MIN_WARN_LIMIT_LT3074
		{
			get => _mfrIoutMinWarnLimit;
			set => _mfrIoutMinWarnLimit.UShortVal = value.UShortVal;
		}

		public HexWordRegModel MFR_SPECIAL_ID_OBDEREN => this._mfrSpecialId;

		/// <summary>
		/// KEYCODE is writable, while KEYCODE_LIVE_LT3074 further down is a separate register
		/// exposed read-only.
		/// </summary>
		public HexWordRegModel KEYCODE_LT3074 { get => _keycode; set => _keycode.UShortVal = value.UShortVal; }

		/// <summary>
		/// The setter copies a full UShortVal into a byte-typed register model; how the upper byte
		/// is handled is up to HexByteRegModel.
		/// </summary>
		public HexByteRegModel TESTMODE_LT3074 { get => _testmode; set => _testmode.UShortVal = value.UShortVal; }

		public HexWordRegModel READ_ADC_LT3074 => this._readAdc;

		public HexByteRegModel MFR_ADC_GAIN_TRIM_LT3074
		{
			get => _mfrAdcGainTrim;
			set => _mfrAdcGainTrim.UShortVal = value.UShortVal;
		}

		public HexByteRegModel MFR_DEFAULT_CONFIG_LT3074 => this._mfrDefaultConfig;

		public HexByteRegModel MFR_RAIL_ADDRESS_OBDEREN
		{
			get => _mfrRailAddress;
			set => _mfrRailAddress.UShortVal = value.UShortVal;
		}

		public HexWordRegModel KEYCODE_LIVE_LT3074 => this._keycodeLive;

		#endregion

		#region Methods

		/// <summary>
		/// Factory that returns a fully populated model. It calls the bag constructor first, so the
		/// base class already holds the bag when createRegisters checks GetChipBag. Without that
		/// order, createRegisters would find no chip bag and the model would be left with every
		/// register field null.
		/// </summary>
		public static Lt3074ChipModel BuildModelFromBag(PropertyStuff.PagePropertyBag bag)
		{
			Lt3074ChipModel result = new Lt3074ChipModel(bag);
			result.createRegisters();
			return result;
		}

		/// <summary>
		/// Populates the register set at most once. If _registers already has entries, the call
		/// does nothing, so repeated calls are harmless. If GetChipBag is null, nothing is created
		/// and the fields stay null.
		/// </summary>
		protected override void createRegisters()
		{
			if (_registers.Count == 0)
			{
				if (GetChipBag != null)
				{
					// Starts a new category map for this population run. It is keyed by register
					// instance and filled by the addRegister calls that follow.
					_registerCategories = new System.Collections.Generic.Dictionary<RegisterModelBase, string[]>();

					// Each line assigns the backing field inside the argument list, so the field
					// and the base collection receive the same object. The call order sets the
					// order in which registers are added to the base collection. Every call passes
					// two empty strings and int.MaxValue, except the temperature limit below.
					addRegister(_operation = new Lt3074OperationRegModel(pmbusFVP(CltPmbusCommand.OPERATION)), "", "", int.MaxValue);
					addRegister(_onOffConfig = new Lt3074OnOffConfigRegModel(pmbusFVP(CltPmbusCommand.ON_OFF_CONFIG)), "", "", int.MaxValue);
					addRegister(_writeProtect = new WriteProtectRegModel(pmbusFVP(CltPmbusCommand.WRITE_PROTECT)), "", "", int.MaxValue);
					addRegister(_capability = new CapabilityRegModel(pmbusFVP(CltPmbusCommand.CAPABILITY)), "", "", int.MaxValue);
					addRegister(_voutMode = new VoutModeRegModel(pmbusFVP(CltPmbusCommand.VOUT_MODE)), "", "", int.MaxValue);
					addRegister(_voutOvWarnLimit = new VoutLinear16RegModel(pmbusFVP(CltPmbusCommand.VOUT_OV_WARN_LIMIT_LT3074)), "", "", int.MaxValue);
					addRegister(_voutUvWarnLimit = new VoutLinear16RegModel(pmbusFVP(CltPmbusCommand.VOUT_UV_WARN_LIMIT_LT3074)), "", "", int.MaxValue);
					addRegister(_ioutOcFaultLimit = new CurrentLinear11RegModel(pmbusFVP(CltPmbusCommand.IOUT_OC_FAULT_LIMIT)), "", "", int.MaxValue);
					addRegister(_ioutOcFaultResponse = new IgnoreOnlyFaultResponseRegModel(pmbusFVP(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE)), "", "", int.MaxValue);
					// The only registration whose second argument is not empty. It passes a
					// localized string from Language.GetString, looked up when the register is
					// created.
					addRegister(_otWarnLimit = new TemperatureLinear11RegModel(pmbusFVP(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL)), LorveRia.Services.Language.GetString(LanguageID.PmBug_GroupTemperature), "", int.MaxValue);
					addRegister(_vinOvWarnLimit = new VinLinear11RegModel(pmbusFVP(CltPmbusCommand.VIN_OV_WARN_LIMIT)), "", "", int.MaxValue);
					addRegister(_vinUvWarnLimit = new VinLinear11RegModel(pmbusFVP(CltPmbusCommand.VIN_UV_WARN_LIMIT)), "", "", int.MaxValue);
					addRegister(_statusByte = new Lt3074StatusByteRegModel(pmbusFVP(CltPmbusCommand.STATUS_BYTE)), "", "", int.MaxValue);
					addRegister(_statusWord = new Lt3074StatusWordRegModel(pmbusFVP(CltPmbusCommand.STATUS_WORD)), "", "", int.MaxValue);
					addRegister(_statusVout = new Lt3074StatusVoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_VOUT)), "", "", int.MaxValue);
					addRegister(_statusIout = new Lt3074StatusIoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_IOUT)), "", "", int.MaxValue);
					addRegister(_statusInput = new Lt3074StatusInputRegModel(pmbusFVP(CltPmbusCommand.STATUS_INPUT)), "", "", int.MaxValue);
					addRegister(_statusTempGlobal = new Lt3074StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.STATUS_TEMP_GLOBAL)), "", "", int.MaxValue);
					addRegister(_statusCml = new Lt3074StatusCmlRegModel(pmbusFVP(CltPmbusCommand.STATUS_CML)), "", "", int.MaxValue);
					addRegister(_statusMfrSpecific = new Lt3074StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT3074)), "", "", int.MaxValue);
					addRegister(_readVin = new VinLinear11RegModel(pmbusFVP(CltPmbusCommand.READ_VIN)), "", "", int.MaxValue);
					addRegister(_readVout = new VoutLinear16RegModel(pmbusFVP(CltPmbusCommand.READ_VOUT)), "", "", int.MaxValue);
					addRegister(_readIout = new CurrentLinear11RegModel(pmbusFVP(CltPmbusCommand.READ_IOUT)), "", "", int.MaxValue);
					addRegister(_readTemperature1 = new TemperatureLinear11RegModel(pmbusFVP(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL)), "", "", int.MaxValue);
					// From here the identification, manufacturer and test registers use generic
					// Hex, Ascii or Lt3074-specific models rather than the Linear11/Linear16 value
					// types.
					addRegister(_pmbusRevision = new HexByteRegModel(pmbusFVP(CltPmbusCommand.PMBUS_REVISION)), "", "", int.MaxValue);
					addRegister(_icDeviceId = new AsciiRegModel(pmbusFVP(CltPmbusCommand.IC_DEVICE_ID)), "", "", int.MaxValue);
					addRegister(_icDeviceRev = new Lt3074IcDeviceRevRegModel(pmbusFVP(CltPmbusCommand.IC_DEVICE_REV_LT3074)), "", "", int.MaxValue);
					addRegister(_mfrMargin = new Lt3074MfrMarginRegModel(pmbusFVP(CltPmbusCommand.MFR_MARGIN_LT3074)), "", "", int.MaxValue);
					addRegister(_mfrReadVbias = new VinLinear11RegModel(pmbusFVP(CltPmbusCommand.MFR_READ_VBIAS_LT3074)), "", "", int.MaxValue);
					addRegister(_mfrBiasOvWarnLimit = new VinLinear11RegModel(pmbusFVP(CltPmbusCommand.MFR_BIAS_OV_WARN_LIMIT_LT3074)), "", "", int.MaxValue);
					addRegister(_mfrBiasUvWarnLimit = new VinLinear11RegModel(pmbusFVP(CltPmbusCommand.MFR_BIAS_UV_WARN_LIMIT_LT3074)), "", "", int.MaxValue);
					addRegister(_mfrIoutMinWarnLimit = new CurrentLinear11RegModel(pmbusFVP(CltPmbusCommand.MFR_IOUT_MIN_WARN_LIMIT_LT3074)), "", "", int.MaxValue);
					addRegister(_mfrSpecialId = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN)), "", "", int.MaxValue);
					addRegister(_keycode = new HexWordRegModel(pmbusFVP(CltPmbusCommand.KEYCODE_LT3074)), "", "", int.MaxValue);
					addRegister(_testmode = new HexByteRegModel(pmbusFVP(CltPmbusCommand.TESTMODE_LT3074)), "", "", int.MaxValue);
					addRegister(_readAdc = new HexWordRegModel(pmbusFVP(CltPmbusCommand.READ_ADC_LT3074)), "", "", int.MaxValue);
					addRegister(_mfrAdcGainTrim = new HexByteRegModel(pmbusFVP(CltPmbusCommand.MFR_ADC_GAIN_TRIM_LT3074)), "", "", int.MaxValue);
					addRegister(_mfrDefaultConfig = new HexByteRegModel(pmbusFVP(CltPmbusCommand.MFR_DEFAULT_CONFIG_LT3074)), "", "", int.MaxValue);
					addRegister(_mfrRailAddress = new HexByteRegModel(pmbusFVP(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN)), "", "", int.MaxValue);
					// Last registration; KEYCODE_LIVE gets its own command and instance, separate
					// from _keycode.
					addRegister(_keycodeLive = new HexWordRegModel(pmbusFVP(CltPmbusCommand.KEYCODE_LIVE_LT3074)), "", "", int.MaxValue);
				}
			}
		}

		#endregion
		#region Private instance variables
		/// <summary>
		/// Backing fields assigned only inside createRegisters; the matching properties return them
		/// directly.
		/// </summary>
		private Lt3074OperationRegModel _operation;
		private Lt3074OnOffConfigRegModel _onOffConfig;
		private WriteProtectRegModel _writeProtect;
		private CapabilityRegModel _capability;
		private VoutModeRegModel _voutMode;
		private VoutLinear16RegModel _voutOvWarnLimit;
		private VoutLinear16RegModel _voutUvWarnLimit;
		private CurrentLinear11RegModel _ioutOcFaultLimit;
		private IgnoreOnlyFaultResponseRegModel _ioutOcFaultResponse;
		private TemperatureLinear11RegModel _otWarnLimit;
		private VinLinear11RegModel _vinOvWarnLimit;
		private VinLinear11RegModel _vinUvWarnLimit;
		private Lt3074StatusByteRegModel _statusByte;
		private Lt3074StatusWordRegModel _statusWord;
		private Lt3074StatusVoutRegModel _statusVout;
		private Lt3074StatusIoutRegModel _statusIout;
		private Lt3074StatusInputRegModel _statusInput;
		private Lt3074StatusTemperatureRegModel _statusTempGlobal;
		private Lt3074StatusCmlRegModel _statusCml;
		private Lt3074StatusMfrSpecificRegModel _statusMfrSpecific;
		private VinLinear11RegModel _readVin;
		private VoutLinear16RegModel _readVout;
		private CurrentLinear11RegModel _readIout;
		private TemperatureLinear11RegModel _readTemperature1;
		private HexByteRegModel _pmbusRevision;
		private AsciiRegModel _icDeviceId;
		private Lt3074IcDeviceRevRegModel _icDeviceRev;
		private Lt3074MfrMarginRegModel _mfrMargin;
		private VinLinear11RegModel _mfrReadVbias;
		private VinLinear11RegModel _mfrBiasOvWarnLimit;
		private VinLinear11RegModel _mfrBiasUvWarnLimit;
		private CurrentLinear11RegModel _mfrIoutMinWarnLimit;
		private HexWordRegModel _mfrSpecialId;
		private HexWordRegModel _keycode;
		private HexByteRegModel _testmode;
		private HexWordRegModel _readAdc;
		private HexByteRegModel _mfrAdcGainTrim;
		private HexByteRegModel _mfrDefaultConfig;
		private HexByteRegModel _mfrRailAddress;
		private HexWordRegModel _keycodeLive;
		#endregion
		#region Constructors

		/// <summary>
		/// Leaves the register set empty. A model built this way needs createRegisters to run
		/// before any register property is used.
		/// </summary>
		public Lt3074ChipModel()
			: base()
		{
		}

		/// <summary>
		/// Protected so that outside code builds bag-based models through BuildModelFromBag, which
		/// also populates the registers.
		/// </summary>
		protected Lt3074ChipModel(PropertyStuff.PagePropertyBag bag)
			: base(bag)
		{
		}
		#endregion
	}
}
