/*
 * Builds and exposes the PMBus register set of a hot-swap controller for a property grid.
 * BuildModelFromBag constructs the model around a PagePropertyBag and then calls createRegisters.
 * createRegisters builds a register object for each command it lists from the result of pmbusFVP,
 * stores it in a field, and hands that same instance to addRegister with a grid category. The
 * common set has 89 registers, and 59 more are added when GetChipBag reports MfrType Obderen4287.
 * The register properties return the field instances, and the writable ones copy only UShortVal
 * into them, so grid edits land in the registered objects. AnyFaultLogsPresent compares the two
 * log index registers, and GetFilters yields two fixed strings.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Register model for the 4286 hot-swap controller. Its constructors create no registers;
	/// createRegisters, called by BuildModelFromBag, fills the fields. The Obderen4287 variant
	/// adds logging, energy, channel, ADIN and avg/min/max registers on top of the common set.
	/// </summary>
	public class Obderen4286ChipModel : ChipModelExt
	{
		// Grid categories createRegisters hands to addRegister: limits, fault responses, status
		// information, and the two power comparator limits.
		private const string rBUTTON = "Limits";
		/// <summary>
		/// cCMD is passed for exactly four registers: the IOUT_OC, OT, VIN_OV and VIN_UV fault
		/// responses. MFR_FET, MFR_OP and the Obderen4287-only MFR_PGI fault responses get an empty
		/// category string instead. A new fault response therefore has to be placed in one group or
		/// the other by hand.
		/// </summary>
		private const string cCMD = "Fault Responses";
		/// <summary>
		/// rINFO goes to STATUS_MFR_SPECIFIC and MFR_PADS_LIVE_STATUS in the common set, and to
		/// MFR_LIVE_STATUS2 and the energy meter in the Obderen4287 block. On a plain 4286 model
		/// only two registers carry this category.
		/// </summary>
		private const string rINFO = "Information";
		/// <summary>
		/// rCOMP is used only by MFR_PIN_OP1_FAULT_LIMIT and MFR_PIN_OP2_FAULT_LIMIT. Every other
		/// limit, including the other power limits, is registered under rBUTTON.
		/// </summary>
		private const string rCOMP = "Comparator Limits";
		/// <summary>
		/// Fields are assigned only inside createRegisters. Until it runs, and for 4287-only
		/// registers on other chips, they are null.
		/// </summary>
		protected Obderen4286OperationRegModel _operation;
		/// <summary>
		/// WRITE_PROTECT and CAPABILITY use the Hotswap register types rather than 4286-specific
		/// ones. WRITE_PROTECT has a setter and CAPABILITY does not.
		/// </summary>
		protected HotswapWriteProtectRegModel _writeProtect;
		protected HotswapCapabilityRegModel _capability;
		/// <summary>
		/// Obderen4286VInOutRegModel decodes both VIN and VOUT values. It backs these warn limits,
		/// READ_VIN, READ_VOUT, MFR_VIN and MFR_VOUT with their UV and OV limits, and the
		/// Obderen4287 avg, min and max values, so a change to that type reaches all of them.
		/// </summary>
		protected Obderen4286VInOutRegModel _voutOVWarnLimit;
		protected Obderen4286VInOutRegModel _voutUVWarnLimit;
		/// <summary>
		/// This is the only field of Obderen4286IoutOcFaultResponseRegModel. The other three
		/// standard fault responses share Obderen4286MfrStandardFaultResponseRegModel.
		/// </summary>
		protected Obderen4286IoutOcFaultResponseRegModel _mfrIoutOcFaultResponse;
		/// <summary>
		/// Obderen4286AdcCurrentRegModel covers IOUT_OC_WARN_LIMIT, READ_IOUT, MFR_IOUT with its UC
		/// and OC limits, and the Obderen4287 IOUT avg, min and max. The two channel currents use
		/// their own Ch1 and Ch2 types instead.
		/// </summary>
		protected Obderen4286AdcCurrentRegModel _ioutOCWarnLimit;
		/// <summary>
		/// Obderen4286TempRegModel is shared by the OT fault and warn limits, the UT warn limit,
		/// READ_TEMPERATURE_1, MFR_TEMP with its UT and OT limits, and the Obderen4287 temperature
		/// avg, min and max.
		/// </summary>
		protected Obderen4286TempRegModel _otFaultLimit;
		/// <summary>
		/// The same type also backs the VIN_OV and VIN_UV fault responses and, on the Obderen4287
		/// only, MFR_PGI_FAULT_RESPONSE. Only the first three of these four are placed in cCMD.
		/// </summary>
		protected Obderen4286MfrStandardFaultResponseRegModel _mfrOtFaultResponse;
		protected Obderen4286TempRegModel _otWarnLimit;
		protected Obderen4286TempRegModel _utWarnLimit;
		protected Obderen4286MfrStandardFaultResponseRegModel _mfrVinOvFaultResponse;
		protected Obderen4286VInOutRegModel _vinOVWarnLimit;
		protected Obderen4286VInOutRegModel _vinUVWarnLimit;
		protected Obderen4286MfrStandardFaultResponseRegModel _mfrVinUvFaultResponse;
		/// <summary>
		/// Obderen4286PinRegModel backs every power value: this warn limit, READ_PIN, MFR_PIN with
		/// its UP and OP limits, the OP1 and OP2 fault limits, and the Obderen4287 power avg, min
		/// and max.
		/// </summary>
		protected Obderen4286PinRegModel _pinOPWarnLimit;
		/// <summary>
		/// The seven standard status fields use generic status types with no chip prefix. The same
		/// types are created again for the alert mask fields further down, each bound to a
		/// different command.
		/// </summary>
		protected StatusByteRegModel _statusByte;
		protected StatusWordRegModel _statusWord;
		protected StatusVoutRegModel _statusVout;
		protected StatusIoutRegModel _statusIout;
		protected StatusInputRegModel _statusInput;
		protected StatusTemperatureRegModel _statusTemperature;
		protected StatusCmlRegModel _statusCml;
		/// <summary>
		/// These are the two chip-specific status fields. Of all the status registers, only
		/// STATUS_MFR_SPECIFIC is placed in rINFO; the others get an empty category string.
		/// </summary>
		protected Obderen4286MfrStatusOtherRegModel _statusOtherObderen4286;
		protected Obderen4286StatusMfrSpecificRegModel _statusMfrSpecificObderen4286;
		/// <summary>
		/// The five measurement readbacks. Each has a get-only property marked PropertyDisable and
		/// is registered with an empty category string.
		/// </summary>
		protected Obderen4286VInOutRegModel _readVin;
		protected Obderen4286VInOutRegModel _readVout;
		protected Obderen4286AdcCurrentRegModel _readIout;
		protected Obderen4286TempRegModel _readTemperature1;
		protected Obderen4286PinRegModel _readPin;
		/// <summary>
		/// Identification registers: the PMBus revision as a hex byte, the ID, model and device ID
		/// as ASCII, and the two revisions as hex byte blocks. None of them has a setter.
		/// </summary>
		protected HexByteRegModel _pmbusRevision;
		protected AsciiRegModel _mfrId;
		protected AsciiRegModel _mfrModel;
		protected HexByteBlockRegModel _mfrRevision;
		protected AsciiRegModel _icDeviceId;
		protected HexByteBlockRegModel _icDeviceRev;
		/// <summary>
		/// USER_DATA_00 and USER_DATA_02 are in the common set, while USER_DATA_01 is created only
		/// for the Obderen4287. Code that walks the user data words cannot assume all three exist.
		/// </summary>
		protected HexWordRegModel _userData00;
		protected HexWordRegModel _userData02;
		protected Obderen4286UserTimeRegModel _userTime;
		/// <summary>
		/// From here to _mfrRebootControl the fields have setters, except MFR_SYSTEM_STATUS1 and 2,
		/// MFR_PADS_LIVE_STATUS, MFR_SPECIAL_ID, MFR_COMMON, MFR_SD_CAUSE and MFR_GPI_DATA, which
		/// are read only.
		/// </summary>
		protected Obderen4286MfrFltConfigRegModel _mfrFltConfig;
		protected Obderen4286MfrFetFaultResponseRegModel _mfrFetFaultResponse;
		protected Obderen4286MfrOpFaultResponseRegModel _mfrOpFaultResponse;
		protected Obderen4286MfrAdcConfigRegModel _mfrAdcConfig;
		protected Obderen4286MfrAvgSelRegModel _mfrAvgSel;
		/// <summary>
		/// The two system status types are reused for the MFR_STAT1 and MFR_STAT2 alert masks, so
		/// each mask is read with the same fields as its status register.
		/// </summary>
		protected Obderen4286MfrSystemStatus1RegModel _mfrSystemStatus1;
		protected Obderen4286MfrSystemStatus2RegModel _mfrSystemStatus2;
		protected Obderen4286MfrPmbStatusRegModel _mfrPmbStatus;
		protected Obderen4286MfrPadsLiveStatusRegModel _mfrPadsLiveStatus;
		protected HexWordRegModel _mfrSpecialId;
		protected Obderen4286MfrCommonRegModel _mfrCommon;
		protected Obderen4286MfrSdCauseRegModel _mfrSdCause;
		protected Obderen4286MfrConfig1RegModel _mfrConfig1;
		protected Obderen4286MfrConfig2RegModel _mfrConfig2;
		protected Obderen4286MfrGpioInvRegModel _mfrGpioInv;
		protected Obderen4286MfrGpoSel41RegModel _mfrGpoSel41;
		protected Obderen4286MfrGpoSel85RegModel _mfrGpoSel85;
		protected Obderen4286MfrGpiSelRegModel _mfrGpiSel;
		/// <summary>
		/// GPI and GPO data share HexByteRegModel, the type also used for PMBUS_REVISION. Only the
		/// GPO property can be written.
		/// </summary>
		protected HexByteRegModel _mfrGpiData;
		protected HexByteRegModel _mfrGpoData;
		protected Obderen4286MfrRebootControlRegModel _mfrRebootControl;
		/// <summary>
		/// From here on, each MFR measurement field is followed by its two limits: current with UC
		/// and OC, power with UP and OP, VIN, VOUT and VDS with UV and OV, and temperature with UT
		/// and OT. The measurements have get-only properties, while the limits are writable and sit
		/// in rBUTTON.
		/// </summary>
		protected Obderen4286AdcCurrentRegModel _mfrIout;
		protected Obderen4286AdcCurrentRegModel _mfrIoutUCLimit;
		protected Obderen4286AdcCurrentRegModel _mfrIoutOCLimit;
		protected Obderen4286PinRegModel _mfrPin;
		protected Obderen4286PinRegModel _mfrPinUPLimit;
		protected Obderen4286PinRegModel _mfrPinOPLimit;
		protected Obderen4286VInOutRegModel _mfrVin;
		protected Obderen4286VInOutRegModel _mfrVinUVLimit;
		protected Obderen4286VInOutRegModel _mfrVinOVLimit;
		protected Obderen4286VInOutRegModel _mfrVout;
		protected Obderen4286VInOutRegModel _mfrVoutUVLimit;
		protected Obderen4286VInOutRegModel _mfrVoutOVLimit;
		/// <summary>
		/// Obderen4286VdsRegModel is used only for VDS: the reading, its two limits and the
		/// Obderen4287 avg, min and max.
		/// </summary>
		protected Obderen4286VdsRegModel _mfrVds;
		protected Obderen4286VdsRegModel _mfrVdsUVLimit;
		protected Obderen4286VdsRegModel _mfrVdsOVLimit;
		protected Obderen4286TempRegModel _mfrTemp;
		protected Obderen4286TempRegModel _mfrTempUTLimit;
		protected Obderen4286TempRegModel _mfrTempOTLimit;
		/// <summary>
		/// These two limits share the power type with the other PIN limits, but they are the only
		/// registers in rCOMP.
		/// </summary>
		protected Obderen4286PinRegModel _mfrPinOp1FaultLimit;
		protected Obderen4286PinRegModel _mfrPinOp2FaultLimit;
		/// <summary>
		/// Alert mask fields. Each type matches its status counterpart one for one, including the
		/// chip-specific and system status types.
		/// </summary>
		protected StatusByteRegModel _mfrByteAlertMask;
		protected StatusVoutRegModel _mfrVoutAlertMask;
		protected StatusIoutRegModel _mfrIoutAlertMask;
		protected StatusInputRegModel _mfrInputAlertMask;
		protected StatusTemperatureRegModel _mfrTempAlertMask;
		protected StatusCmlRegModel _mfrCmlAlertMask;
		protected Obderen4286StatusMfrSpecificRegModel _mfrSpecificAlertMask;
		protected Obderen4286MfrSystemStatus1RegModel _mfrStat1AlertMask;
		protected Obderen4286MfrSystemStatus2RegModel _mfrStat2AlertMask;
		/// <summary>
		/// Every field from here to the end is assigned only inside the Obderen4287 branch of
		/// createRegisters. On a model built for any other MfrType, all of them stay null.
		/// </summary>
		protected HexWordRegModel _userData01;
		/// <summary>
		/// The four scratch words are writable hex words. On a non-4287 model their setters
		/// dereference a null field.
		/// </summary>
		protected HexWordRegModel _userScratch1;
		protected HexWordRegModel _userScratch2;
		protected HexWordRegModel _userScratch3;
		protected HexWordRegModel _userScratch4;
		protected Obderen4286MfrStandardFaultResponseRegModel _mfrPgiFaultResponse;
		/// <summary>
		/// Of these three, MFR_LOFF has only a getter, while MFR_SS_CONTROL and MFR_CFG_VERS can be
		/// written.
		/// </summary>
		protected Obderen4286MfrSsControlRegModel _mfrSsControl;
		protected Obderen4286MfrLoffRegModel _mfrLoff;
		protected Obderen4286CfgVersRegModel _mfrCfgVers;
		/// <summary>
		/// Meter control, log control and log config are writable through their properties in the
		/// same UShortVal-copy way as the common registers.
		/// </summary>
		protected Obderen4286MfrMeterControlRegModel _mfrMeterControl;
		protected Obderen4286MfrLogControlRegModel _mfrLogControl;
		protected Obderen4286MfrLogConfigRegModel _mfrLogConfig;
		/// <summary>
		/// These are the log read and write indices. AnyFaultLogsPresent reads them through the
		/// MFR_LOG_RIDX and MFR_LOG_WIDX properties, not through these fields.
		/// </summary>
		protected HexWordRegModel _mfrRidx;
		protected HexWordRegModel _mfrWidx;
		/// <summary>
		/// MFR_LIVE_STATUS2 is read only and is one of the two Obderen4287 registers in rINFO.
		/// </summary>
		protected Obderen4286MfrLiveStatus2RegModel _mfrLiveStatus2;
		/// <summary>
		/// This is the other Obderen4287 register in rINFO. Its getter is the only way the grid
		/// reaches it, since ENERGY has no setter.
		/// </summary>
		protected Obderen4286EnergyMeterRegModel _energyMeter;
		/// <summary>
		/// MFR_ON_OFF_CONFIG is the last writable non-limit register in the Obderen4287 block.
		/// </summary>
		protected Obderen4286MfrOnOffConfigRegModel _mfrOnOffConfig;
		/// <summary>
		/// Avg, min and max triplets for IOUT, PIN, VIN, VOUT and VDS. Each uses the same type as
		/// the matching MFR reading, and none has a setter.
		/// </summary>
		protected Obderen4286AdcCurrentRegModel _mfrIoutAvg;
		protected Obderen4286AdcCurrentRegModel _mfrIoutMin;
		protected Obderen4286AdcCurrentRegModel _mfrIoutMax;
		protected Obderen4286PinRegModel _mfrPinAvg;
		protected Obderen4286PinRegModel _mfrPinMin;
		protected Obderen4286PinRegModel _mfrPinMax;
		protected Obderen4286VInOutRegModel _mfrVinAvg;
		protected Obderen4286VInOutRegModel _mfrVinMin;
		protected Obderen4286VInOutRegModel _mfrVinMax;
		protected Obderen4286VInOutRegModel _mfrVoutAvg;
		protected Obderen4286VInOutRegModel _mfrVoutMin;
		protected Obderen4286VInOutRegModel _mfrVoutMax;
		protected Obderen4286VdsRegModel _mfrVdsAvg;
		protected Obderen4286VdsRegModel _mfrVdsMin;
		protected Obderen4286VdsRegModel _mfrVdsMax;
		/// <summary>
		/// Channel 1 current: the reading, avg, min, max, and the UC and OC limits. Only the two
		/// limits have setters and a category.
		/// </summary>
		protected Obderen4286Ch1CurrentRegModel _mfrCh1;
		protected Obderen4286Ch1CurrentRegModel _mfrCh1Avg;
		protected Obderen4286Ch1CurrentRegModel _mfrCh1Min;
		protected Obderen4286Ch1CurrentRegModel _mfrCh1Max;
		protected Obderen4286Ch1CurrentRegModel _mfrCh1UCLimit;
		protected Obderen4286Ch1CurrentRegModel _mfrCh1OCLimit;
		/// <summary>
		/// Channel 2 mirrors channel 1 field for field, with its own Ch2 type.
		/// </summary>
		protected Obderen4286Ch2CurrentRegModel _mfrCh2;
		protected Obderen4286Ch2CurrentRegModel _mfrCh2Avg;
		protected Obderen4286Ch2CurrentRegModel _mfrCh2Min;
		protected Obderen4286Ch2CurrentRegModel _mfrCh2Max;
		protected Obderen4286Ch2CurrentRegModel _mfrCh2UCLimit;
		protected Obderen4286Ch2CurrentRegModel _mfrCh2OCLimit;
		/// <summary>
		/// ADIN1 holds the reading, avg, min, max, and the UV and OV limits, all as
		/// Obderen4286AdinRegModel. ADIN2 below uses the same layout.
		/// </summary>
		protected Obderen4286AdinRegModel _mfrAdin1;
		protected Obderen4286AdinRegModel _mfrAdin1Avg;
		protected Obderen4286AdinRegModel _mfrAdin1Min;
		protected Obderen4286AdinRegModel _mfrAdin1Max;
		protected Obderen4286AdinRegModel _mfrAdin1UVLimit;
		protected Obderen4286AdinRegModel _mfrAdin1OVLimit;
		/// <summary>
		/// ADIN2 fields; only the UV and OV limits are writable.
		/// </summary>
		protected Obderen4286AdinRegModel _mfrAdin2;
		protected Obderen4286AdinRegModel _mfrAdin2Avg;
		protected Obderen4286AdinRegModel _mfrAdin2Min;
		protected Obderen4286AdinRegModel _mfrAdin2Max;
		protected Obderen4286AdinRegModel _mfrAdin2UVLimit;
		protected Obderen4286AdinRegModel _mfrAdin2OVLimit;
		/// <summary>
		/// The temperature avg, min and max exist only on the Obderen4287, although MFR_TEMP and
		/// its UT and OT limits are in the common set.
		/// </summary>
		protected Obderen4286TempRegModel _mfrTempAvg;
		protected Obderen4286TempRegModel _mfrTempMin;
		protected Obderen4286TempRegModel _mfrTempMax;

		// used by factory
		protected Obderen4286ChipModel(PagePropertyBag bag)
			: base(bag)
		{
		}
		// publicly usable constructor
		public Obderen4286ChipModel()
		{
		}

		/// <summary>
		/// DisplayName shows the plain command name in the grid instead of the long member name.
		/// Members without it are listed under their full identifier.
		/// </summary>
		[DisplayName("OPERATION")]
		public Obderen4286OperationRegModel OPERATION_OBDEREN4286__SLASH__7
		{
			get { return _operation; }
			// Setters copy only UShortVal into the instance already held by the model. The field
			// is never swapped for the incoming object, so the instance passed to addRegister
			// stays the one the model holds, and the caller's object is not kept. Every writable
			// property below follows this pattern.
			set { _operation.UShortVal = value.UShortVal; }
		}
		/// <summary>
		/// The member name matches the CltPmbusCommand constant that createRegisters uses for this
		/// register. DisplayName only changes the grid label.
		/// </summary>
		[DisplayName("WRITE_PROTECT")]
		public HotswapWriteProtectRegModel WRITE_PROTECT_OBDEREN4286__SLASH__7
		{
			get { return _writeProtect; }
			set { _writeProtect.UShortVal = value.UShortVal; }
		}
		/// <summary>
		/// CAPABILITY has no setter and is marked PropertyDisable, so the grid only shows it.
		/// </summary>
		[PropertyDisable]
		public HotswapCapabilityRegModel CAPABILITY
		{
			// Like every register getter here, this returns whatever the field holds: null before
			// createRegisters has run.
			get { return _capability; }
		}
		[DisplayName("VOUT_OV_WARN_LIMIT")]
		public Obderen4286VInOutRegModel VOUT_OV_WARN_LIMIT_OBDEREN4286__SLASH__7
		{
			// The getter hands out the live instance, so reading a value from it shows whatever
			// the model last stored there.
			get { return _voutOVWarnLimit; }
			// Example: if the grid supplies an object whose UShortVal is 0x0123, only that number
			// is copied into _voutOVWarnLimit. Any other state on the supplied object is dropped
			// along with the object.
			set { _voutOVWarnLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("VOUT_UV_WARN_LIMIT")]
		public Obderen4286VInOutRegModel VOUT_UV_WARN_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _voutUVWarnLimit; }
			set { _voutUVWarnLimit.UShortVal = value.UShortVal; }
		}
		/// <summary>
		/// No DisplayName here, so the grid shows the full member name. The backing field uses the
		/// Mfr prefix, but the command passed to pmbusFVP is IOUT_OC_FAULT_RESPONSE.
		/// </summary>
		public Obderen4286IoutOcFaultResponseRegModel IOUT_OC_FAULT_RESPONSE_OBDEREN4286__SLASH__7
		{
			// Returns the Mfr-prefixed field, which is bound to the IOUT_OC_FAULT_RESPONSE
			// command.
			get { return _mfrIoutOcFaultResponse; }
			// value must be non-null. value.UShortVal is read before anything is assigned, so a
			// null argument throws NullReferenceException and leaves the held register as it was.
			set { _mfrIoutOcFaultResponse.UShortVal = value.UShortVal; }
		}
		[DisplayName("IOUT_OC_WARN_LIMIT")]
		public Obderen4286AdcCurrentRegModel IOUT_OC_WARN_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _ioutOCWarnLimit; }
			set { _ioutOCWarnLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("OT_FAULT_LIMIT")]
		public Obderen4286TempRegModel OT_FAULT_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _otFaultLimit; }
			set { _otFaultLimit.UShortVal = value.UShortVal; }
		}
		/// <summary>
		/// No DisplayName, so the grid label is the full member name, unlike OT_FAULT_LIMIT and
		/// OT_WARN_LIMIT around it.
		/// </summary>
		public Obderen4286MfrStandardFaultResponseRegModel OT_FAULT_RESPONSE_OBDEREN4286__SLASH__7
		{
			get { return _mfrOtFaultResponse; }
			// This copies into the standard fault response instance that createRegisters placed in
			// cCMD.
			set { _mfrOtFaultResponse.UShortVal = value.UShortVal; }
		}
		[DisplayName("OT_WARN_LIMIT")]
		public Obderen4286TempRegModel OT_WARN_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _otWarnLimit; }
			set { _otWarnLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("UT_WARN_LIMIT")]
		public Obderen4286TempRegModel UT_WARN_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _utWarnLimit; }
			set { _utWarnLimit.UShortVal = value.UShortVal; }
		}
		/// <summary>
		/// The VIN_OV fault response likewise has no DisplayName and shows its full member name.
		/// </summary>
		public Obderen4286MfrStandardFaultResponseRegModel VIN_OV_FAULT_RESPONSE_OBDEREN4286__SLASH__7
		{
			get { return _mfrVinOvFaultResponse; }
			// A write here changes only UShortVal on the held register. The category and the
			// command binding stay as createRegisters set them.
			set { _mfrVinOvFaultResponse.UShortVal = value.UShortVal; }
		}
		[DisplayName("VIN_OV_WARN_LIMIT")]
		public Obderen4286VInOutRegModel VIN_OV_WARN_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _vinOVWarnLimit; }
			set { _vinOVWarnLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("VIN_UV_WARN_LIMIT")]
		public Obderen4286VInOutRegModel VIN_UV_WARN_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _vinUVWarnLimit; }
			set { _vinUVWarnLimit.UShortVal = value.UShortVal; }
		}
		/// <summary>
		/// The VIN_UV fault response is the fourth and last register in cCMD.
		/// </summary>
		public Obderen4286MfrStandardFaultResponseRegModel VIN_UV_FAULT_RESPONSE_OBDEREN4286__SLASH__7
		{
			get { return _mfrVinUvFaultResponse; }
			set { _mfrVinUvFaultResponse.UShortVal = value.UShortVal; }
		}
		[DisplayName("PIN_OP_WARN_LIMIT")]
		public Obderen4286PinRegModel PIN_OP_WARN_LIMIT_OBDEREN4286__SLASH__7
		{
			// PIN_OP_WARN_LIMIT is in rBUTTON, not in rCOMP with the two OP fault limits.
			get { return _pinOPWarnLimit; }
			set { _pinOPWarnLimit.UShortVal = value.UShortVal; }
		}
		/// <summary>
		/// Status registers are get-only; the grid has no setter through which to change them.
		/// </summary>
		[DisplayName("STATUS_BYTE")]
		public StatusByteRegModel STATUS_BYTE
		{
			// Here DisplayName repeats the member name, so the grid label is the same with or
			// without it.
			get { return _statusByte; }
		}
		[DisplayName("STATUS_WORD")]
		public StatusWordRegModel STATUS_WORD
		{
			// STATUS_WORD is decoded by its own type, separate from STATUS_BYTE. The mask
			// properties reuse only the byte and the individual status types, not this word type.
			get { return _statusWord; }
		}
		[DisplayName("STATUS_VOUT")]
		public StatusVoutRegModel STATUS_VOUT
		{
			get { return _statusVout; }
		}
		[DisplayName("STATUS_IOUT")]
		public StatusIoutRegModel STATUS_IOUT
		{
			get { return _statusIout; }
		}
		[DisplayName("STATUS_INPUT")]
		public StatusInputRegModel STATUS_INPUT
		{
			get { return _statusInput; }
		}
		/// <summary>
		/// The property and command are named STATUS_TEMP_GLOBAL, while the grid shows
		/// STATUS_TEMPERATURE.
		/// </summary>
		[DisplayName("STATUS_TEMPERATURE")]
		public StatusTemperatureRegModel STATUS_TEMP_GLOBAL
		{
			// Returns the register bound to the STATUS_TEMP_GLOBAL command. The same
			// StatusTemperatureRegModel type also backs MFR_TEMP_ALERT_MASK.
			get { return _statusTemperature; }
		}
		[DisplayName("STATUS_CML")]
		public StatusCmlRegModel STATUS_CML
		{
			get { return _statusCml; }
		}
		public Obderen4286MfrStatusOtherRegModel STATUS_OTHER_OBDEREN4286__SLASH__7
		{
			// STATUS_OTHER has neither a DisplayName nor a setter, so the grid shows its full name
			// and cannot write it.
			get { return _statusOtherObderen4286; }
		}
		public Obderen4286StatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_OBDEREN4286__SLASH__7
		{
			// The type of this field is reused for MFR_SPECIFIC_ALERT_MASK, with a different
			// command.
			get { return _statusMfrSpecificObderen4286; }
		}
		/// <summary>
		/// Measurement readbacks are get-only and marked PropertyDisable.
		/// </summary>
		[PropertyDisable]
		public Obderen4286VInOutRegModel READ_VIN_OBDEREN4286__SLASH__7
		{
			// All five READ_ properties are get-only and PropertyDisable, so the grid only shows
			// them.
			get { return _readVin; }
		}
		[PropertyDisable]
		public Obderen4286VInOutRegModel READ_VOUT_OBDEREN4286__SLASH__7
		{
			get { return _readVout; }
		}
		[PropertyDisable]
		public Obderen4286AdcCurrentRegModel READ_IOUT_OBDEREN4286__SLASH__7
		{
			get { return _readIout; }
		}
		[PropertyDisable]
		public Obderen4286TempRegModel READ_TEMPERATURE_1_OBDEREN4286__SLASH__7
		{
			get { return _readTemperature1; }
		}
		[PropertyDisable]
		public Obderen4286PinRegModel READ_PIN_OBDEREN4286__SLASH__7
		{
			get { return _readPin; }
		}
		[PropertyDisable]
		public HexByteRegModel PMBUS_REVISION
		{
			// PMBUS_REVISION has no DisplayName because its member name is already the plain
			// command name.
			get { return _pmbusRevision; }
		}
		[PropertyDisable]
		public AsciiRegModel MFR_ID
		{
			get { return _mfrId; }
		}
		[PropertyDisable]
		public AsciiRegModel MFR_MODEL
		{
			get { return _mfrModel; }
		}
		[PropertyDisable]
		public HexByteBlockRegModel MFR_REVISION
		{
			get { return _mfrRevision; }
		}
		[PropertyDisable]
		public AsciiRegModel IC_DEVICE_ID
		{
			// IC_DEVICE_ID is decoded as ASCII, like MFR_ID and MFR_MODEL.
			get { return _icDeviceId; }
		}
		[PropertyDisable]
		public HexByteBlockRegModel IC_DEVICE_REV_BB
		{
			// The member name keeps the _BB suffix of its command constant and has no DisplayName.
			get { return _icDeviceRev; }
		}
		[PropertyDisable]
		public HexWordRegModel USER_DATA_00
		{
			// USER_DATA_00 is read only here, while the USER_SCRATCH words further down can be
			// written.
			get { return _userData00; }
		}
		[PropertyDisable]
		public HexWordRegModel USER_DATA_02
		{
			get { return _userData02; }
		}
		/// <summary>
		/// Get-only but not marked PropertyDisable, unlike the other read-only registers near it.
		/// </summary>
		public Obderen4286UserTimeRegModel USER_TIME_OBDEREN4286__SLASH__7
		{
			get { return _userTime; }
		}
		public Obderen4286MfrFltConfigRegModel MFR_FLT_CONFIG
		{
			get { return _mfrFltConfig; }
			// MFR_FLT_CONFIG has no DisplayName and no PropertyDisable, and it is writable.
			set { _mfrFltConfig.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrFetFaultResponseRegModel MFR_FET_FAULT_RESPONSE
		{
			get { return _mfrFetFaultResponse; }
			// Writing this register copies only UShortVal, as with every setter in the class.
			set { _mfrFetFaultResponse.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrOpFaultResponseRegModel MFR_OP_FAULT_RESPONSE
		{
			get { return _mfrOpFaultResponse; }
			set { _mfrOpFaultResponse.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrAdcConfigRegModel MFR_ADC_CONFIG
		{
			get { return _mfrAdcConfig; }
			set { _mfrAdcConfig.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrAvgSelRegModel MFR_AVG_SEL
		{
			get { return _mfrAvgSel; }
			set { _mfrAvgSel.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrSystemStatus1RegModel MFR_SYSTEM_STATUS1
		{
			// MFR_SYSTEM_STATUS1 is get-only but not marked PropertyDisable.
			get { return _mfrSystemStatus1; }
		}
		public Obderen4286MfrSystemStatus2RegModel MFR_SYSTEM_STATUS2
		{
			get { return _mfrSystemStatus2; }
		}
		public Obderen4286MfrPmbStatusRegModel MFR_PMB_STATUS
		{
			get { return _mfrPmbStatus; }
			// Unlike MFR_SYSTEM_STATUS1 and 2, MFR_PMB_STATUS has a setter.
			set { _mfrPmbStatus.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrPadsLiveStatusRegModel MFR_PADS_LIVE_STATUS
		{
			// MFR_PADS_LIVE_STATUS has no setter; its register is placed in rINFO.
			get { return _mfrPadsLiveStatus; }
		}
		/// <summary>
		/// The member name ends in _OBDEREN without the 4286 suffix, matching its command
		/// constant. DisplayName shortens it in the grid.
		/// </summary>
		[PropertyDisable, DisplayName("MFR_SPECIAL_ID")]
		public HexWordRegModel MFR_SPECIAL_ID_OBDEREN
		{
			// Returns the register bound to the MFR_SPECIAL_ID_OBDEREN command.
			get { return _mfrSpecialId; }
		}
		public Obderen4286MfrCommonRegModel MFR_COMMON_OBDEREN4286__SLASH__7
		{
			// MFR_COMMON is get-only with no DisplayName, so the grid shows the full member name.
			get { return _mfrCommon; }
		}
		public Obderen4286MfrSdCauseRegModel MFR_SD_CAUSE
		{
			// MFR_SD_CAUSE has no setter.
			get { return _mfrSdCause; }
		}
		public Obderen4286MfrConfig1RegModel MFR_CONFIG1
		{
			get { return _mfrConfig1; }
			// MFR_CONFIG1 and MFR_CONFIG2 each have a setter, and each uses its own register type.
			set { _mfrConfig1.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrConfig2RegModel MFR_CONFIG2
		{
			get { return _mfrConfig2; }
			set { _mfrConfig2.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrGpioInvRegModel MFR_GPIO_INV
		{
			get { return _mfrGpioInv; }
			set { _mfrGpioInv.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrGpoSel41RegModel MFR_GPO_SEL41
		{
			get { return _mfrGpoSel41; }
			set { _mfrGpoSel41.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrGpoSel85RegModel MFR_GPO_SEL85
		{
			get { return _mfrGpoSel85; }
			// GPO_SEL41 and GPO_SEL85 use separate types, and both are writable.
			set { _mfrGpoSel85.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrGpiSelRegModel MFR_GPI_SEL
		{
			get { return _mfrGpiSel; }
			set { _mfrGpiSel.UShortVal = value.UShortVal; }
		}
		/// <summary>
		/// GPI data has no setter, while GPO data just below can be written.
		/// </summary>
		public HexByteRegModel MFR_GPI_DATA
		{
			get { return _mfrGpiData; }
		}
		public HexByteRegModel MFR_GPO_DATA
		{
			get { return _mfrGpoData; }
			// GPO data is a HexByteRegModel, yet it is written through UShortVal like the word
			// registers.
			set { _mfrGpoData.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrRebootControlRegModel MFR_REBOOT_CONTROL
		{
			get { return _mfrRebootControl; }
			// MFR_REBOOT_CONTROL is writable, and its setter copies UShortVal in the same way as
			// every other setter.
			set { _mfrRebootControl.UShortVal = value.UShortVal; }
		}
		[PropertyDisable]
		public Obderen4286AdcCurrentRegModel MFR_IOUT_OBDEREN4286__SLASH__7
		{
			// MFR_IOUT is the read-only measurement; its two limits follow as writable properties.
			get { return _mfrIout; }
		}
		[DisplayName("MFR_IOUT_UC_LIMIT")]
		public Obderen4286AdcCurrentRegModel MFR_IOUT_UC_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrIoutUCLimit; }
			// The UC limit goes through the same UShortVal copy; value must be non-null.
			set { _mfrIoutUCLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("MFR_IOUT_OC_LIMIT")]
		public Obderen4286AdcCurrentRegModel MFR_IOUT_OC_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrIoutOCLimit; }
			set { _mfrIoutOCLimit.UShortVal = value.UShortVal; }
		}
		[PropertyDisable]
		public Obderen4286PinRegModel MFR_PIN_OBDEREN4286__SLASH__7
		{
			// MFR_PIN is read only, while MFR_PIN_UP_LIMIT and MFR_PIN_OP_LIMIT are writable.
			get { return _mfrPin; }
		}
		[DisplayName("MFR_PIN_UP_LIMIT")]
		public Obderen4286PinRegModel MFR_PIN_UP_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrPinUPLimit; }
			set { _mfrPinUPLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("MFR_PIN_OP_LIMIT")]
		public Obderen4286PinRegModel MFR_PIN_OP_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrPinOPLimit; }
			set { _mfrPinOPLimit.UShortVal = value.UShortVal; }
		}
		[PropertyDisable]
		public Obderen4286VInOutRegModel MFR_VIN_OBDEREN4286__SLASH__7
		{
			// MFR_VIN is read only; its UV and OV limits follow.
			get { return _mfrVin; }
		}
		[DisplayName("MFR_VIN_UV_LIMIT")]
		public Obderen4286VInOutRegModel MFR_VIN_UV_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrVinUVLimit; }
			set { _mfrVinUVLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("MFR_VIN_OV_LIMIT")]
		public Obderen4286VInOutRegModel MFR_VIN_OV_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrVinOVLimit; }
			set { _mfrVinOVLimit.UShortVal = value.UShortVal; }
		}
		[PropertyDisable]
		public Obderen4286VInOutRegModel MFR_VOUT_OBDEREN4286__SLASH__7
		{
			// MFR_VOUT is read only; its UV and OV limits follow.
			get { return _mfrVout; }
		}
		[DisplayName("MFR_VOUT_UV_LIMIT")]
		public Obderen4286VInOutRegModel MFR_VOUT_UV_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrVoutUVLimit; }
			set { _mfrVoutUVLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("MFR_VOUT_OV_LIMIT")]
		public Obderen4286VInOutRegModel MFR_VOUT_OV_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrVoutOVLimit; }
			set { _mfrVoutOVLimit.UShortVal = value.UShortVal; }
		}
		[PropertyDisable]
		public Obderen4286VdsRegModel MFR_VDS_OBDEREN4286__SLASH__7
		{
			// MFR_VDS is read only; its UV and OV limits follow.
			get { return _mfrVds; }
		}
		[DisplayName("MFR_VDS_UV_LIMIT")]
		public Obderen4286VdsRegModel MFR_VDS_UV_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrVdsUVLimit; }
			set { _mfrVdsUVLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("MFR_VDS_OV_LIMIT")]
		public Obderen4286VdsRegModel MFR_VDS_OV_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrVdsOVLimit; }
			set { _mfrVdsOVLimit.UShortVal = value.UShortVal; }
		}
		[PropertyDisable]
		public Obderen4286TempRegModel MFR_TEMP_OBDEREN4286__SLASH__7
		{
			// MFR_TEMP is read only; its UT and OT limits follow.
			get { return _mfrTemp; }
		}
		[DisplayName("MFR_TEMP_UT_LIMIT")]
		public Obderen4286TempRegModel MFR_TEMP_UT_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrTempUTLimit; }
			set { _mfrTempUTLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("MFR_TEMP_OT_LIMIT")]
		public Obderen4286TempRegModel MFR_TEMP_OT_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrTempOTLimit; }
			set { _mfrTempOTLimit.UShortVal = value.UShortVal; }
		}
		/// <summary>
		/// These two limits are registered with rCOMP instead of rBUTTON like the other limits.
		/// </summary>
		[DisplayName("MFR_PIN_OP1_FAULT_LIMIT")]
		public Obderen4286PinRegModel MFR_PIN_OP1_FAULT_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrPinOp1FaultLimit; }
			// OP1 and OP2 share the power type with the other PIN limits but sit in rCOMP.
			set { _mfrPinOp1FaultLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("MFR_PIN_OP2_FAULT_LIMIT")]
		public Obderen4286PinRegModel MFR_PIN_OP2_FAULT_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrPinOp2FaultLimit; }
			set { _mfrPinOp2FaultLimit.UShortVal = value.UShortVal; }
		}
		/// <summary>
		/// Alert masks reuse the status register model types, so each mask is decoded with the same
		/// fields as its status register. They are get-only here.
		/// </summary>
		[DisplayName("MFR_BYTE_ALERT_MASK")]
		public StatusByteRegModel MFR_BYTE_ALERT_MASK
		{
			// Like the status registers, the mask properties have no setter, so the grid cannot
			// change a mask through this model.
			get { return _mfrByteAlertMask; }
		}
		[DisplayName("MFR_VOUT_ALERT_MASK")]
		public StatusVoutRegModel MFR_VOUT_ALERT_MASK
		{
			get { return _mfrVoutAlertMask; }
		}
		[DisplayName("MFR_IOUT_ALERT_MASK")]
		public StatusIoutRegModel MFR_IOUT_ALERT_MASK
		{
			get { return _mfrIoutAlertMask; }
		}
		[DisplayName("MFR_INPUT_ALERT_MASK")]
		public StatusInputRegModel MFR_INPUT_ALERT_MASK
		{
			get { return _mfrInputAlertMask; }
		}
		[DisplayName("MFR_TEMP_ALERT_MASK")]
		public StatusTemperatureRegModel MFR_TEMP_ALERT_MASK
		{
			get { return _mfrTempAlertMask; }
		}
		[DisplayName("MFR_CML_ALERT_MASK")]
		public StatusCmlRegModel MFR_CML_ALERT_MASK
		{
			get { return _mfrCmlAlertMask; }
		}
		[DisplayName("MFR_SPECIFIC_ALERT_MASK")]
		public Obderen4286StatusMfrSpecificRegModel MFR_SPECIFIC_ALERT_MASK
		{
			// This mask uses the same chip-specific type as
			// STATUS_MFR_SPECIFIC_OBDEREN4286__SLASH__7.
			get { return _mfrSpecificAlertMask; }
		}
		[DisplayName("MFR_STAT1_ALERT_MASK")]
		public Obderen4286MfrSystemStatus1RegModel MFR_STAT1_ALERT_MASK
		{
			get { return _mfrStat1AlertMask; }
		}
		[DisplayName("MFR_STAT2_ALERT_MASK")]
		public Obderen4286MfrSystemStatus2RegModel MFR_STAT2_ALERT_MASK
		{
			get { return _mfrStat2AlertMask; }
		}
		[PropertyDisable]
		public HexWordRegModel USER_DATA_01
		{
			// USER_DATA_01 returns null on any chip other than the Obderen4287.
			get { return _userData01; }
		}
		public HexWordRegModel USER_SCRATCH_1_OBDEREN4286__SLASH__7
		{
			get { return _userScratch1; }
			// On a non-4287 model _userScratch1 is null, so this line throws before anything is
			// copied.
			set { _userScratch1.UShortVal = value.UShortVal; }
		}
		public HexWordRegModel USER_SCRATCH_2_OBDEREN4286__SLASH__7
		{
			get { return _userScratch2; }
			set { _userScratch2.UShortVal = value.UShortVal; }
		}
		public HexWordRegModel USER_SCRATCH_3_OBDEREN4286__SLASH__7
		{
			get { return _userScratch3; }
			set { _userScratch3.UShortVal = value.UShortVal; }
		}
		public HexWordRegModel USER_SCRATCH_4_OBDEREN4286__SLASH__7
		{
			get { return _userScratch4; }
			set { _userScratch4.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrStandardFaultResponseRegModel MFR_PGI_FAULT_RESPONSE
		{
			get { return _mfrPgiFaultResponse; }
			// MFR_PGI_FAULT_RESPONSE uses the standard fault response type, but its register has
			// an empty category, not cCMD.
			set { _mfrPgiFaultResponse.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrSsControlRegModel MFR_SS_CONTROL
		{
			get { return _mfrSsControl; }
			set { _mfrSsControl.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrLoffRegModel MFR_LOFF_OBDEREN4286__SLASH__7
		{
			// MFR_LOFF is get-only, even though the controls next to it are writable.
			get { return _mfrLoff; }
		}
		public Obderen4286CfgVersRegModel MFR_CFG_VERS
		{
			get { return _mfrCfgVers; }
			// MFR_CFG_VERS is writable and exists only on the Obderen4287.
			set { _mfrCfgVers.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrMeterControlRegModel MFR_METER_CONTROL
		{
			get { return _mfrMeterControl; }
			set { _mfrMeterControl.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrLogControlRegModel MFR_LOG_CONTROL
		{
			get { return _mfrLogControl; }
			set { _mfrLogControl.UShortVal = value.UShortVal; }
		}
		public Obderen4286MfrLogConfigRegModel MFR_LOG_CONFIG
		{
			get { return _mfrLogConfig; }
			// MFR_LOG_CONFIG is writable; the RIDX and WIDX properties that follow are not.
			set { _mfrLogConfig.UShortVal = value.UShortVal; }
		}
		/// <summary>
		/// Log read and write indices, read only. AnyFaultLogsPresent compares them.
		/// </summary>
		[PropertyDisable]
		public HexWordRegModel MFR_LOG_RIDX
		{
			// On a non-4287 model this returns null, and AnyFaultLogsPresent checks for that
			// before reading UShortVal.
			get { return _mfrRidx; }
		}
		[PropertyDisable]
		public HexWordRegModel MFR_LOG_WIDX
		{
			get { return _mfrWidx; }
		}
		public Obderen4286MfrLiveStatus2RegModel MFR_LIVE_STATUS2
		{
			// MFR_LIVE_STATUS2 has no setter and is null on a plain 4286.
			get { return _mfrLiveStatus2; }
		}
		/// <summary>
		/// Backed by the MFR_READ_EIN command (see createRegisters), though the property is named
		/// ENERGY.
		/// </summary>
		public Obderen4286EnergyMeterRegModel ENERGY
		{
			// This getter returns null on any model not built for the Obderen4287.
			get { return _energyMeter; }
		}
		public Obderen4286MfrOnOffConfigRegModel MFR_ON_OFF_CONFIG
		{
			get { return _mfrOnOffConfig; }
			// MFR_ON_OFF_CONFIG is writable only when its field was created, which happens only
			// for the Obderen4287.
			set { _mfrOnOffConfig.UShortVal = value.UShortVal; }
		}
		[PropertyDisable]
		public Obderen4286AdcCurrentRegModel MFR_IOUT_AVG_OBDEREN4286__SLASH__7
		{
			// The IOUT avg, min and max are read only and share the type of MFR_IOUT.
			get { return _mfrIoutAvg; }
		}
		[PropertyDisable]
		public Obderen4286AdcCurrentRegModel MFR_IOUT_MIN_OBDEREN4286__SLASH__7
		{
			get { return _mfrIoutMin; }
		}
		[PropertyDisable]
		public Obderen4286AdcCurrentRegModel MFR_IOUT_MAX_OBDEREN4286__SLASH__7
		{
			get { return _mfrIoutMax; }
		}
		[PropertyDisable]
		public Obderen4286PinRegModel MFR_PIN_AVG_OBDEREN4286__SLASH__7
		{
			// The power avg, min and max are read only and share the type of MFR_PIN.
			get { return _mfrPinAvg; }
		}
		[PropertyDisable]
		public Obderen4286PinRegModel MFR_PIN_MIN_OBDEREN4286__SLASH__7
		{
			get { return _mfrPinMin; }
		}
		[PropertyDisable]
		public Obderen4286PinRegModel MFR_PIN_MAX_OBDEREN4286__SLASH__7
		{
			get { return _mfrPinMax; }
		}
		[PropertyDisable]
		public Obderen4286VInOutRegModel MFR_VIN_AVG_OBDEREN4286__SLASH__7
		{
			// The VIN avg, min and max are read only and share the type of MFR_VIN.
			get { return _mfrVinAvg; }
		}
		[PropertyDisable]
		public Obderen4286VInOutRegModel MFR_VIN_MIN_OBDEREN4286__SLASH__7
		{
			get { return _mfrVinMin; }
		}
		[PropertyDisable]
		public Obderen4286VInOutRegModel MFR_VIN_MAX_OBDEREN4286__SLASH__7
		{
			get { return _mfrVinMax; }
		}
		[PropertyDisable]
		public Obderen4286VInOutRegModel MFR_VOUT_AVG_OBDEREN4286__SLASH__7
		{
			get { return _mfrVoutAvg; }
		}
		[PropertyDisable]
		public Obderen4286VInOutRegModel MFR_VOUT_MIN_OBDEREN4286__SLASH__7
		{
			get { return _mfrVoutMin; }
		}
		[PropertyDisable]
		public Obderen4286VInOutRegModel MFR_VOUT_MAX_OBDEREN4286__SLASH__7
		{
			get { return _mfrVoutMax; }
		}
		[PropertyDisable]
		public Obderen4286VdsRegModel MFR_VDS_AVG_OBDEREN4286__SLASH__7
		{
			// The VDS avg, min and max are read only and share the type of MFR_VDS.
			get { return _mfrVdsAvg; }
		}
		[PropertyDisable]
		public Obderen4286VdsRegModel MFR_VDS_MIN_OBDEREN4286__SLASH__7
		{
			get { return _mfrVdsMin; }
		}
		[PropertyDisable]
		public Obderen4286VdsRegModel MFR_VDS_MAX_OBDEREN4286__SLASH__7
		{
			get { return _mfrVdsMax; }
		}
		[PropertyDisable]
		public Obderen4286Ch1CurrentRegModel MFR_CH1_OBDEREN4286__SLASH__7
		{
			// The channel 1 reading and statistics are PropertyDisable and get-only.
			get { return _mfrCh1; }
		}
		[PropertyDisable]
		public Obderen4286Ch1CurrentRegModel MFR_CH1_AVG_OBDEREN4286__SLASH__7
		{
			get { return _mfrCh1Avg; }
		}
		[PropertyDisable]
		public Obderen4286Ch1CurrentRegModel MFR_CH1_MIN_OBDEREN4286__SLASH__7
		{
			get { return _mfrCh1Min; }
		}
		[PropertyDisable]
		public Obderen4286Ch1CurrentRegModel MFR_CH1_MAX_OBDEREN4286__SLASH__7
		{
			get { return _mfrCh1Max; }
		}
		[DisplayName("MFR_CH1_UC_LIMIT")]
		public Obderen4286Ch1CurrentRegModel MFR_CH1_UC_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrCh1UCLimit; }
			// The channel 1 UC and OC limits are the only writable channel 1 properties, and they
			// are registered under rBUTTON.
			set { _mfrCh1UCLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("MFR_CH1_OC_LIMIT")]
		public Obderen4286Ch1CurrentRegModel MFR_CH1_OC_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrCh1OCLimit; }
			set { _mfrCh1OCLimit.UShortVal = value.UShortVal; }
		}
		[PropertyDisable]
		public Obderen4286Ch2CurrentRegModel MFR_CH2_OBDEREN4286__SLASH__7
		{
			get { return _mfrCh2; }
		}
		[PropertyDisable]
		public Obderen4286Ch2CurrentRegModel MFR_CH2_AVG_OBDEREN4286__SLASH__7
		{
			get { return _mfrCh2Avg; }
		}
		[PropertyDisable]
		public Obderen4286Ch2CurrentRegModel MFR_CH2_MIN_OBDEREN4286__SLASH__7
		{
			get { return _mfrCh2Min; }
		}
		[PropertyDisable]
		public Obderen4286Ch2CurrentRegModel MFR_CH2_MAX_OBDEREN4286__SLASH__7
		{
			get { return _mfrCh2Max; }
		}
		[DisplayName("MFR_CH2_UC_LIMIT")]
		public Obderen4286Ch2CurrentRegModel MFR_CH2_UC_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrCh2UCLimit; }
			// The channel 2 limits follow the channel 1 pattern and throw on write when the field
			// is null.
			set { _mfrCh2UCLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("MFR_CH2_OC_LIMIT")]
		public Obderen4286Ch2CurrentRegModel MFR_CH2_OC_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrCh2OCLimit; }
			set { _mfrCh2OCLimit.UShortVal = value.UShortVal; }
		}
		[PropertyDisable]
		public Obderen4286AdinRegModel MFR_ADIN1_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin1; }
		}
		[PropertyDisable]
		public Obderen4286AdinRegModel MFR_ADIN1_AVG_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin1Avg; }
		}
		[PropertyDisable]
		public Obderen4286AdinRegModel MFR_ADIN1_MIN_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin1Min; }
		}
		[PropertyDisable]
		public Obderen4286AdinRegModel MFR_ADIN1_MAX_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin1Max; }
		}
		[DisplayName("MFR_ADIN1_UV_LIMIT")]
		public Obderen4286AdinRegModel MFR_ADIN1_UV_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin1UVLimit; }
			// The ADIN1 limits are writable and in rBUTTON; the ADIN1 reading and statistics are
			// not writable.
			set { _mfrAdin1UVLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("MFR_ADIN1_OV_LIMIT")]
		public Obderen4286AdinRegModel MFR_ADIN1_OV_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin1OVLimit; }
			set { _mfrAdin1OVLimit.UShortVal = value.UShortVal; }
		}
		[PropertyDisable]
		public Obderen4286AdinRegModel MFR_ADIN2_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin2; }
		}
		[PropertyDisable]
		public Obderen4286AdinRegModel MFR_ADIN2_AVG_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin2Avg; }
		}
		[PropertyDisable]
		public Obderen4286AdinRegModel MFR_ADIN2_MIN_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin2Min; }
		}
		[PropertyDisable]
		public Obderen4286AdinRegModel MFR_ADIN2_MAX_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin2Max; }
		}
		[DisplayName("MFR_ADIN2_UV_LIMIT")]
		public Obderen4286AdinRegModel MFR_ADIN2_UV_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin2UVLimit; }
			// The ADIN2 limits mirror the ADIN1 limits.
			set { _mfrAdin2UVLimit.UShortVal = value.UShortVal; }
		}
		[DisplayName("MFR_ADIN2_OV_LIMIT")]
		public Obderen4286AdinRegModel MFR_ADIN2_OV_LIMIT_OBDEREN4286__SLASH__7
		{
			get { return _mfrAdin2OVLimit; }
			set { _mfrAdin2OVLimit.UShortVal = value.UShortVal; }
		}
		[PropertyDisable]
		public Obderen4286TempRegModel MFR_TEMP_AVG_OBDEREN4286__SLASH__7
		{
			// The temperature statistics exist only on the Obderen4287, unlike MFR_TEMP itself.
			get { return _mfrTempAvg; }
		}
		[PropertyDisable]
		public Obderen4286TempRegModel MFR_TEMP_MIN_OBDEREN4286__SLASH__7
		{
			get { return _mfrTempMin; }
		}
		[PropertyDisable]
		public Obderen4286TempRegModel MFR_TEMP_MAX_OBDEREN4286__SLASH__7
		{
			// MFR_TEMP_MAX is the last register property. AnyFaultLogsPresent, which follows, is
			// the only non-register property.
			get { return _mfrTempMax; }
		}

		/// <summary>
		/// Browsable(false) keeps this derived flag out of the property grid.
		/// </summary>
		[Browsable(false)]
		public bool AnyFaultLogsPresent
		{
			// True only when both log index registers exist and differ, e.g. RIDX 3 and WIDX 5
			// gives true while 5 and 5 gives false. Both registers are created only for the
			// Obderen4287 variant, so on a plain 4286 the null checks make this false instead of
			// throwing.
			get { return null != MFR_LOG_RIDX && null != MFR_LOG_WIDX && MFR_LOG_RIDX.UShortVal != MFR_LOG_WIDX.UShortVal; }
		}

		/// <summary>
		/// Factory entry point. It builds the model from a chip bag and fills its registers in one
		/// step.
		/// </summary>
		public static Obderen4286ChipModel BuildModelFromBag(PagePropertyBag bag)
		{
			// The bag constructor only stores the bag. createRegisters must run right after it, or
			// every property below returns null.
			Obderen4286ChipModel model = new Obderen4286ChipModel(bag);
			// createRegisters is protected, so this factory is the path that fills a bag-built
			// model from outside. If GetChipBag is null at this point, nothing is built and the
			// model comes back with every register field null.
			model.createRegisters();
			// The return type is Obderen4286ChipModel even when MfrType is Obderen4287. The same
			// class serves both, and only its set of non-null fields differs.
			return model;
		}
		/// <summary>
		/// Filter strings this model returns. One is a path-like "/calibration/" and the other a
		/// plain name.
		/// </summary>
		public override IEnumerable<string> GetFilters()
		{
			// GetFilters is an iterator, so each enumeration starts again and yields these two
			// strings in this order.
			yield return "/calibration/";
			// The second and last value; the sequence always has exactly two items.
			yield return "diags_obderen4286";
		}
		/// <summary>set the registers from the bag, helper to factory</summary>
		protected override void createRegisters()
		{
			// Registers are built at most once. A second call finds _registers non-empty and does
			// nothing. With no chip bag nothing is built, every field stays null, and
			// AnyFaultLogsPresent is false.
			if (0 == _registers.Count && null != GetChipBag)
			{
				// The category map is created before the first addRegister call, which takes a
				// category per register. Keep it ahead of any register that is added.
				_registerCategories = new Dictionary<RegisterModelBase, string[]>();

				// state (command codes, rd,rw values)
				addRegister(_operation = new Obderen4286OperationRegModel(pmbusFVP(CltPmbusCommand.OPERATION_OBDEREN4286__SLASH__7)), "", "");
				// Each call assigns the new register to its field inside the argument. The field
				// and the object handed to addRegister are therefore one instance, which the
				// setters rely on when they write into the field.
				addRegister(_writeProtect = new HotswapWriteProtectRegModel(pmbusFVP(CltPmbusCommand.WRITE_PROTECT_OBDEREN4286__SLASH__7)), "", "");
				// CAPABILITY gets an empty category, like OPERATION and WRITE_PROTECT.
				addRegister(_capability = new HotswapCapabilityRegModel(pmbusFVP(CltPmbusCommand.CAPABILITY)), "", "");
				// This is the first use of rBUTTON. Warn limits, fault limits and the MFR UV, OV,
				// UC, OC, UP, OP, UT and OT limits all share it.
				addRegister(_voutOVWarnLimit = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.VOUT_OV_WARN_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_voutUVWarnLimit = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.VOUT_UV_WARN_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				// This is the first of the four cCMD registers. It uses the IoutOcFaultResponse
				// type, not the standard fault response type.
				addRegister(_mfrIoutOcFaultResponse = new Obderen4286IoutOcFaultResponseRegModel(pmbusFVP(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE_OBDEREN4286__SLASH__7)), cCMD, "");
				addRegister(_ioutOCWarnLimit = new Obderen4286AdcCurrentRegModel(pmbusFVP(CltPmbusCommand.IOUT_OC_WARN_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				// OT_FAULT_LIMIT is a limit and goes to rBUTTON, while the OT fault response added
				// next goes to cCMD.
				addRegister(_otFaultLimit = new Obderen4286TempRegModel(pmbusFVP(CltPmbusCommand.OT_FAULT_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrOtFaultResponse = new Obderen4286MfrStandardFaultResponseRegModel(pmbusFVP(CltPmbusCommand.OT_FAULT_RESPONSE_OBDEREN4286__SLASH__7)), cCMD, "");
				addRegister(_otWarnLimit = new Obderen4286TempRegModel(pmbusFVP(CltPmbusCommand.OT_WARN_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_utWarnLimit = new Obderen4286TempRegModel(pmbusFVP(CltPmbusCommand.UT_WARN_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrVinOvFaultResponse = new Obderen4286MfrStandardFaultResponseRegModel(pmbusFVP(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_OBDEREN4286__SLASH__7)), cCMD, "");
				addRegister(_vinOVWarnLimit = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.VIN_OV_WARN_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_vinUVWarnLimit = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.VIN_UV_WARN_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrVinUvFaultResponse = new Obderen4286MfrStandardFaultResponseRegModel(pmbusFVP(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_OBDEREN4286__SLASH__7)), cCMD, "");
				addRegister(_pinOPWarnLimit = new Obderen4286PinRegModel(pmbusFVP(CltPmbusCommand.PIN_OP_WARN_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				// The status registers start here. Each of them gets an empty category except
				// STATUS_MFR_SPECIFIC.
				addRegister(_statusByte = new StatusByteRegModel(pmbusFVP(CltPmbusCommand.STATUS_BYTE)), "", "");
				addRegister(_statusWord = new StatusWordRegModel(pmbusFVP(CltPmbusCommand.STATUS_WORD)), "", "");
				addRegister(_statusVout = new StatusVoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_VOUT)), "", "");
				addRegister(_statusIout = new StatusIoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_IOUT)), "", "");
				addRegister(_statusInput = new StatusInputRegModel(pmbusFVP(CltPmbusCommand.STATUS_INPUT)), "", "");
				// Command STATUS_TEMP_GLOBAL backs the STATUS_TEMPERATURE display.
				addRegister(_statusTemperature = new StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.STATUS_TEMP_GLOBAL)), "", "");
				// STATUS_CML comes last among the standard status types; its type is reused later
				// for MFR_CML_ALERT_MASK.
				addRegister(_statusCml = new StatusCmlRegModel(pmbusFVP(CltPmbusCommand.STATUS_CML)), "", "");
				addRegister(_statusOtherObderen4286 = new Obderen4286MfrStatusOtherRegModel(pmbusFVP(CltPmbusCommand.STATUS_OTHER_OBDEREN4286__SLASH__7)), "", "");
				// This is the first rINFO register.
				addRegister(_statusMfrSpecificObderen4286 = new Obderen4286StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN4286__SLASH__7)), rINFO, "");
				// The five READ_ measurements are added with empty categories.
				addRegister(_readVin = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.READ_VIN_OBDEREN4286__SLASH__7)), "", "");
				addRegister(_readVout = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.READ_VOUT_OBDEREN4286__SLASH__7)), "", "");
				addRegister(_readIout = new Obderen4286AdcCurrentRegModel(pmbusFVP(CltPmbusCommand.READ_IOUT_OBDEREN4286__SLASH__7)), "", "");
				addRegister(_readTemperature1 = new Obderen4286TempRegModel(pmbusFVP(CltPmbusCommand.READ_TEMPERATURE_1_OBDEREN4286__SLASH__7)), "", "");
				addRegister(_readPin = new Obderen4286PinRegModel(pmbusFVP(CltPmbusCommand.READ_PIN_OBDEREN4286__SLASH__7)), "", "");
				// Identification and revision registers follow, all with empty categories.
				addRegister(_pmbusRevision = new HexByteRegModel(pmbusFVP(CltPmbusCommand.PMBUS_REVISION)), "", "");
				addRegister(_mfrId = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_ID)), "", "");
				addRegister(_mfrModel = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_MODEL)), "", "");
				addRegister(_mfrRevision = new HexByteBlockRegModel(pmbusFVP(CltPmbusCommand.MFR_REVISION)), "", "");
				addRegister(_icDeviceId = new AsciiRegModel(pmbusFVP(CltPmbusCommand.IC_DEVICE_ID)), "", "");
				addRegister(_icDeviceRev = new HexByteBlockRegModel(pmbusFVP(CltPmbusCommand.IC_DEVICE_REV_BB)), "", "");
				// USER_DATA_00 and USER_DATA_02 are added back to back. USER_DATA_01 is added only
				// in the Obderen4287 branch, after the common set.
				addRegister(_userData00 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_DATA_00)), "", "");
				addRegister(_userData02 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_DATA_02)), "", "");
				addRegister(_userTime = new Obderen4286UserTimeRegModel(pmbusFVP(CltPmbusCommand.USER_TIME_OBDEREN4286__SLASH__7)), "", "");
				// From here through MFR_REBOOT_CONTROL every register gets an empty category
				// except MFR_PADS_LIVE_STATUS, including the MFR fault responses that are not in
				// cCMD.
				addRegister(_mfrFltConfig = new Obderen4286MfrFltConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_FLT_CONFIG)), "", "");
				addRegister(_mfrFetFaultResponse = new Obderen4286MfrFetFaultResponseRegModel(pmbusFVP(CltPmbusCommand.MFR_FET_FAULT_RESPONSE)), "", "");
				addRegister(_mfrOpFaultResponse = new Obderen4286MfrOpFaultResponseRegModel(pmbusFVP(CltPmbusCommand.MFR_OP_FAULT_RESPONSE)), "", "");
				addRegister(_mfrAdcConfig = new Obderen4286MfrAdcConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_ADC_CONFIG)), "", "");
				addRegister(_mfrAvgSel = new Obderen4286MfrAvgSelRegModel(pmbusFVP(CltPmbusCommand.MFR_AVG_SEL)), "", "");
				addRegister(_mfrSystemStatus1 = new Obderen4286MfrSystemStatus1RegModel(pmbusFVP(CltPmbusCommand.MFR_SYSTEM_STATUS1)), "", "");
				addRegister(_mfrSystemStatus2 = new Obderen4286MfrSystemStatus2RegModel(pmbusFVP(CltPmbusCommand.MFR_SYSTEM_STATUS2)), "", "");
				addRegister(_mfrPmbStatus = new Obderen4286MfrPmbStatusRegModel(pmbusFVP(CltPmbusCommand.MFR_PMB_STATUS)), "", "");
				// MFR_PADS_LIVE_STATUS is the second rINFO register in the common set.
				addRegister(_mfrPadsLiveStatus = new Obderen4286MfrPadsLiveStatusRegModel(pmbusFVP(CltPmbusCommand.MFR_PADS_LIVE_STATUS)), rINFO, "");
				// The command constant ends in _OBDEREN, matching the property name
				// MFR_SPECIAL_ID_OBDEREN.
				addRegister(_mfrSpecialId = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN)), "", "");
				addRegister(_mfrCommon = new Obderen4286MfrCommonRegModel(pmbusFVP(CltPmbusCommand.MFR_COMMON_OBDEREN4286__SLASH__7)), "", "");
				addRegister(_mfrSdCause = new Obderen4286MfrSdCauseRegModel(pmbusFVP(CltPmbusCommand.MFR_SD_CAUSE)), "", "");
				addRegister(_mfrConfig1 = new Obderen4286MfrConfig1RegModel(pmbusFVP(CltPmbusCommand.MFR_CONFIG1)), "", "");
				addRegister(_mfrConfig2 = new Obderen4286MfrConfig2RegModel(pmbusFVP(CltPmbusCommand.MFR_CONFIG2)), "", "");
				addRegister(_mfrGpioInv = new Obderen4286MfrGpioInvRegModel(pmbusFVP(CltPmbusCommand.MFR_GPIO_INV)), "", "");
				addRegister(_mfrGpoSel41 = new Obderen4286MfrGpoSel41RegModel(pmbusFVP(CltPmbusCommand.MFR_GPO_SEL41)), "", "");
				addRegister(_mfrGpoSel85 = new Obderen4286MfrGpoSel85RegModel(pmbusFVP(CltPmbusCommand.MFR_GPO_SEL85)), "", "");
				addRegister(_mfrGpiSel = new Obderen4286MfrGpiSelRegModel(pmbusFVP(CltPmbusCommand.MFR_GPI_SEL)), "", "");
				// GPI and GPO data both become HexByteRegModel instances with empty categories.
				addRegister(_mfrGpiData = new HexByteRegModel(pmbusFVP(CltPmbusCommand.MFR_GPI_DATA)), "", "");
				addRegister(_mfrGpoData = new HexByteRegModel(pmbusFVP(CltPmbusCommand.MFR_GPO_DATA)), "", "");
				addRegister(_mfrRebootControl = new Obderen4286MfrRebootControlRegModel(pmbusFVP(CltPmbusCommand.MFR_REBOOT_CONTROL)), "", "");
				// Each measurement from here is added before its two limits. The measurement gets
				// an empty category and the limits get rBUTTON.
				addRegister(_mfrIout = new Obderen4286AdcCurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_IOUT_OBDEREN4286__SLASH__7)), "", "");
				addRegister(_mfrIoutUCLimit = new Obderen4286AdcCurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_IOUT_UC_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrIoutOCLimit = new Obderen4286AdcCurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_IOUT_OC_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrPin = new Obderen4286PinRegModel(pmbusFVP(CltPmbusCommand.MFR_PIN_OBDEREN4286__SLASH__7)), "", "");
				addRegister(_mfrPinUPLimit = new Obderen4286PinRegModel(pmbusFVP(CltPmbusCommand.MFR_PIN_UP_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrPinOPLimit = new Obderen4286PinRegModel(pmbusFVP(CltPmbusCommand.MFR_PIN_OP_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrVin = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VIN_OBDEREN4286__SLASH__7)), "", "");
				addRegister(_mfrVinUVLimit = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VIN_UV_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrVinOVLimit = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VIN_OV_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrVout = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VOUT_OBDEREN4286__SLASH__7)), "", "");
				addRegister(_mfrVoutUVLimit = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VOUT_UV_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrVoutOVLimit = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VOUT_OV_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				// The VDS reading and limits use Obderen4286VdsRegModel.
				addRegister(_mfrVds = new Obderen4286VdsRegModel(pmbusFVP(CltPmbusCommand.MFR_VDS_OBDEREN4286__SLASH__7)), "", "");
				addRegister(_mfrVdsUVLimit = new Obderen4286VdsRegModel(pmbusFVP(CltPmbusCommand.MFR_VDS_UV_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrVdsOVLimit = new Obderen4286VdsRegModel(pmbusFVP(CltPmbusCommand.MFR_VDS_OV_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrTemp = new Obderen4286TempRegModel(pmbusFVP(CltPmbusCommand.MFR_TEMP_OBDEREN4286__SLASH__7)), "", "");
				addRegister(_mfrTempUTLimit = new Obderen4286TempRegModel(pmbusFVP(CltPmbusCommand.MFR_TEMP_UT_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				addRegister(_mfrTempOTLimit = new Obderen4286TempRegModel(pmbusFVP(CltPmbusCommand.MFR_TEMP_OT_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
				// The two OP fault limits are the only registers in the whole model passed rCOMP.
				addRegister(_mfrPinOp1FaultLimit = new Obderen4286PinRegModel(pmbusFVP(CltPmbusCommand.MFR_PIN_OP1_FAULT_LIMIT_OBDEREN4286__SLASH__7)), rCOMP, "");
				addRegister(_mfrPinOp2FaultLimit = new Obderen4286PinRegModel(pmbusFVP(CltPmbusCommand.MFR_PIN_OP2_FAULT_LIMIT_OBDEREN4286__SLASH__7)), rCOMP, "");
				// Mask registers reuse the status model types. Changing one of those types changes
				// both the status view and the mask view.
				addRegister(_mfrByteAlertMask = new StatusByteRegModel(pmbusFVP(CltPmbusCommand.MFR_BYTE_ALERT_MASK)), "", "");
				// Every mask gets an empty category, whatever category its status counterpart has.
				addRegister(_mfrVoutAlertMask = new StatusVoutRegModel(pmbusFVP(CltPmbusCommand.MFR_VOUT_ALERT_MASK)), "", "");
				addRegister(_mfrIoutAlertMask = new StatusIoutRegModel(pmbusFVP(CltPmbusCommand.MFR_IOUT_ALERT_MASK)), "", "");
				addRegister(_mfrInputAlertMask = new StatusInputRegModel(pmbusFVP(CltPmbusCommand.MFR_INPUT_ALERT_MASK)), "", "");
				addRegister(_mfrTempAlertMask = new StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.MFR_TEMP_ALERT_MASK)), "", "");
				addRegister(_mfrCmlAlertMask = new StatusCmlRegModel(pmbusFVP(CltPmbusCommand.MFR_CML_ALERT_MASK)), "", "");
				addRegister(_mfrSpecificAlertMask = new Obderen4286StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.MFR_SPECIFIC_ALERT_MASK)), "", "");
				// The STAT1 and STAT2 masks reuse the system status types, like the other masks
				// reuse status types.
				addRegister(_mfrStat1AlertMask = new Obderen4286MfrSystemStatus1RegModel(pmbusFVP(CltPmbusCommand.MFR_STAT1_ALERT_MASK)), "", "");
				// The last register of the common set; the model now holds 89 registers for any
				// MfrType.
				addRegister(_mfrStat2AlertMask = new Obderen4286MfrSystemStatus2RegModel(pmbusFVP(CltPmbusCommand.MFR_STAT2_ALERT_MASK)), "", "");
				// Everything in this block is created only for the Obderen4287 variant. On any
				// other chip these fields stay null, their getters return null to the grid, and
				// any of their setters would throw NullReferenceException because they dereference
				// the field.
				if (GetChipBag.MfrType == Linear.Common.Interfaces.eMfrType.Obderen4287)
				{
					// The first Obderen4287-only register. Everything from here to the end of the
					// branch adds 59 registers to the common 89.
					addRegister(_userData01 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_DATA_01)), "", "");
					addRegister(_userScratch1 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_SCRATCH_1_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_userScratch2 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_SCRATCH_2_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_userScratch3 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_SCRATCH_3_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_userScratch4 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.USER_SCRATCH_4_OBDEREN4286__SLASH__7)), "", "");
					// MFR_PGI_FAULT_RESPONSE gets an empty category, although it shares the type
					// of the three standard fault responses.
					addRegister(_mfrPgiFaultResponse = new Obderen4286MfrStandardFaultResponseRegModel(pmbusFVP(CltPmbusCommand.MFR_PGI_FAULT_RESPONSE)), "", "");
					// The soft-start, LOFF, config version, meter and log registers follow, all
					// with empty categories.
					addRegister(_mfrSsControl = new Obderen4286MfrSsControlRegModel(pmbusFVP(CltPmbusCommand.MFR_SS_CONTROL)), "", "");
					addRegister(_mfrLoff = new Obderen4286MfrLoffRegModel(pmbusFVP(CltPmbusCommand.MFR_LOFF_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrCfgVers = new Obderen4286CfgVersRegModel(pmbusFVP(CltPmbusCommand.MFR_CFG_VERS)), "", "");
					addRegister(_mfrMeterControl = new Obderen4286MfrMeterControlRegModel(pmbusFVP(CltPmbusCommand.MFR_METER_CONTROL)), "", "");
					addRegister(_mfrLogControl = new Obderen4286MfrLogControlRegModel(pmbusFVP(CltPmbusCommand.MFR_LOG_CONTROL)), "", "");
					addRegister(_mfrLogConfig = new Obderen4286MfrLogConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_LOG_CONFIG)), "", "");
					// RIDX and WIDX must both be added for AnyFaultLogsPresent to return true.
					addRegister(_mfrRidx = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_LOG_RIDX)), "", "");
					// WIDX is added right after RIDX. Both become non-null together, so
					// AnyFaultLogsPresent never sees only one of them set.
					addRegister(_mfrWidx = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_LOG_WIDX)), "", "");
					// MFR_LIVE_STATUS2 goes to rINFO.
					addRegister(_mfrLiveStatus2 = new Obderen4286MfrLiveStatus2RegModel(pmbusFVP(CltPmbusCommand.MFR_LIVE_STATUS2)), rINFO, "");
					// The field and property are named energy, but the command is MFR_READ_EIN.
					addRegister(_energyMeter = new Obderen4286EnergyMeterRegModel(pmbusFVP(CltPmbusCommand.MFR_READ_EIN_OBDEREN4286__SLASH__7)), rINFO, "");
					// MFR_ON_OFF_CONFIG gets an empty category.
					addRegister(_mfrOnOffConfig = new Obderen4286MfrOnOffConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_ON_OFF_CONFIG)), "", "");
					// The avg, min and max registers for IOUT, PIN, VIN, VOUT and VDS are added in
					// that order, each group using the type of its MFR reading.
					addRegister(_mfrIoutAvg = new Obderen4286AdcCurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_IOUT_AVG_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrIoutMin = new Obderen4286AdcCurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_IOUT_MIN_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrIoutMax = new Obderen4286AdcCurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_IOUT_MAX_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrPinAvg = new Obderen4286PinRegModel(pmbusFVP(CltPmbusCommand.MFR_PIN_AVG_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrPinMin = new Obderen4286PinRegModel(pmbusFVP(CltPmbusCommand.MFR_PIN_MIN_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrPinMax = new Obderen4286PinRegModel(pmbusFVP(CltPmbusCommand.MFR_PIN_MAX_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrVinAvg = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VIN_AVG_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrVinMin = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VIN_MIN_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrVinMax = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VIN_MAX_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrVoutAvg = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VOUT_AVG_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrVoutMin = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VOUT_MIN_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrVoutMax = new Obderen4286VInOutRegModel(pmbusFVP(CltPmbusCommand.MFR_VOUT_MAX_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrVdsAvg = new Obderen4286VdsRegModel(pmbusFVP(CltPmbusCommand.MFR_VDS_AVG_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrVdsMin = new Obderen4286VdsRegModel(pmbusFVP(CltPmbusCommand.MFR_VDS_MIN_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrVdsMax = new Obderen4286VdsRegModel(pmbusFVP(CltPmbusCommand.MFR_VDS_MAX_OBDEREN4286__SLASH__7)), "", "");
					// Channel 1 is added as reading, avg, min and max first, then its two limits.
					addRegister(_mfrCh1 = new Obderen4286Ch1CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH1_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrCh1Avg = new Obderen4286Ch1CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH1_AVG_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrCh1Min = new Obderen4286Ch1CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH1_MIN_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrCh1Max = new Obderen4286Ch1CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH1_MAX_OBDEREN4286__SLASH__7)), "", "");
					// Only the channel limits get rBUTTON; the channel reading and statistics get
					// an empty category.
					addRegister(_mfrCh1UCLimit = new Obderen4286Ch1CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH1_UC_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
					addRegister(_mfrCh1OCLimit = new Obderen4286Ch1CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH1_OC_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
					// Channel 2 follows the same six-register order as channel 1.
					addRegister(_mfrCh2 = new Obderen4286Ch2CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH2_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrCh2Avg = new Obderen4286Ch2CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH2_AVG_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrCh2Min = new Obderen4286Ch2CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH2_MIN_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrCh2Max = new Obderen4286Ch2CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH2_MAX_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrCh2UCLimit = new Obderen4286Ch2CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH2_UC_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
					addRegister(_mfrCh2OCLimit = new Obderen4286Ch2CurrentRegModel(pmbusFVP(CltPmbusCommand.MFR_CH2_OC_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
					// ADIN1 follows the same reading, statistics, limits order.
					addRegister(_mfrAdin1 = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN1_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrAdin1Avg = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN1_AVG_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrAdin1Min = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN1_MIN_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrAdin1Max = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN1_MAX_OBDEREN4286__SLASH__7)), "", "");
					// The ADIN1 UV and OV limits are placed in rBUTTON.
					addRegister(_mfrAdin1UVLimit = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN1_UV_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
					addRegister(_mfrAdin1OVLimit = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN1_OV_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
					// ADIN2 repeats the ADIN1 layout.
					addRegister(_mfrAdin2 = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN2_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrAdin2Avg = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN2_AVG_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrAdin2Min = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN2_MIN_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrAdin2Max = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN2_MAX_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrAdin2UVLimit = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN2_UV_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
					addRegister(_mfrAdin2OVLimit = new Obderen4286AdinRegModel(pmbusFVP(CltPmbusCommand.MFR_ADIN2_OV_LIMIT_OBDEREN4286__SLASH__7)), rBUTTON, "");
					// The temperature statistics come last in the branch, with empty categories.
					addRegister(_mfrTempAvg = new Obderen4286TempRegModel(pmbusFVP(CltPmbusCommand.MFR_TEMP_AVG_OBDEREN4286__SLASH__7)), "", "");
					addRegister(_mfrTempMin = new Obderen4286TempRegModel(pmbusFVP(CltPmbusCommand.MFR_TEMP_MIN_OBDEREN4286__SLASH__7)), "", "");
					// The final register added; after this line every field in the class is
					// non-null on an Obderen4287 model.
					addRegister(_mfrTempMax = new Obderen4286TempRegModel(pmbusFVP(CltPmbusCommand.MFR_TEMP_MAX_OBDEREN4286__SLASH__7)), "", "");
				}
			}
		}
	}
}
