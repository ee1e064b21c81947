/*
 * Builds and exposes a fixed set of PMBus register models, one private field per register, each
 * created in createRegisters from a CltPmbusCommand code through pmbusFVP and then passed to
 * addRegister together with its category and help text. The public properties return those same
 * instances. The writable ones do not swap the instance: they copy only UShortVal from the
 * assigned object into the existing one. createRegisters is the only place shown that assigns the
 * fields, so until it has run with a chip bag present every getter returns null and every setter
 * throws NullReferenceException.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The ChipModelExt base supplies _registers, _registerCategories, GetChipBag, pmbusFVP and
    /// addRegister. This class only declares the register set and decides which registers callers
    /// may write.
    /// </summary>
    public class Max165XXChipModelBase : ChipModelExt
    {
        /// <summary>
        /// Status, operation and capability models. Of these, only the operation register has a
        /// setter.
        /// </summary>
        private HotswapOperationRegModel _operation;
        private CapabilityRegModel _capability;
        private StatusByteRegModel _statusByte;
        private StatusWordRegModel _statusWord;
        private StatusVoutRegModel _statusVout;
        private StatusIoutRegModel _statusIout;
        private StatusInputRegModel _statusInput;
        private StatusTemperatureRegModel _statusTempGlobal;
        private StatusCmlRegModel _statusCml;
        /// <summary>
        /// Warning and fault limit models. Each has a setter, and they are grouped by the unit type
        /// used to decode the raw word: voltage, current, temperature or power.
        /// </summary>
        private Max165XXVoltageRegModel _voutUvWarnLimit;
        private Max165XXCurrentRegModel _ioutOcWarnLimit;
        private Max165XXTempRegModel _otFaultLimit;
        private Max165XXTempRegModel _otWarnLimit;
        private Max165XXVoltageRegModel _vinUvWarnLimit;
        private Max165XXVoltageRegModel _vinUvFaultLimit;
        private Max165XXPowerRegModel _pinOpWarnLimit;
        /// <summary>
        /// Live measurement models, exposed through getters only.
        /// </summary>
        private Max165XXVoltageRegModel _readVin;
        private Max165XXCurrentRegModel _readIin;
        private Max165XXVoltageRegModel _readVout;
        private Max165XXCurrentRegModel _readIout;
        private Max165XXTempRegModel _readTemperature1;
        private Max165XXPowerRegModel _readPin;
        /// <summary>
        /// Identification models. The revision is shown as a hex byte and the three manufacturer
        /// fields as ASCII.
        /// </summary>
        private HexByteRegModel _pmbusRevision;
        private AsciiRegModel _mfrId;
        private AsciiRegModel _mfrModel;
        private AsciiRegModel _mfrRevision;
        /// <summary>
        /// Peak-value models. They reuse the same voltage, current, power and temperature model
        /// types as the live readings, so a peak is decoded exactly like the matching reading.
        /// </summary>
        private Max165XXVoltageRegModel _peakVin;
        private Max165XXCurrentRegModel _peakIout;
        private Max165XXPowerRegModel _peakPin;
        private Max165XXTempRegModel _peakTemp;
        /// <summary>
        /// The low and high hysteresis registers are held as plain hex words with no unit decoding.
        /// Their status register has its own model type.
        /// </summary>
        private HexWordRegModel _mfrSpecHystlMax165xx;
        private HexWordRegModel _mfrSpecHysthMax165xx;
        private Max165XXHystStatusRegModel _mfrSpecHystStatMax165xx;
        /// <summary>
        /// The mask registers reuse the status model types, so each mask bit is labelled with the
        /// same layout as the status register it masks.
        /// </summary>
        private StatusVoutRegModel _maskStatusVout;
        private StatusIoutRegModel _maskStatusIout;
        private StatusInputRegModel _maskStatusInput;
        private StatusTemperatureRegModel _maskStatusTempGlobal;
        private StatusCmlRegModel _maskStatusCml;
     
        /// <summary>
        /// Creates no registers. The fields stay null until createRegisters runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Max165XXChipModelBase()
        {
        }

        /// <summary>
        /// Hands the bag to ChipModelExt and adds no state of its own. Subclasses use this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Max165XXChipModelBase(PagePropertyBag bag)
            : base(bag)
        {
        }

        /// <summary>
        /// Hidden from property browsers by the Browsable(false) attribute. The getter returns
        /// false whatever the registers hold, so callers of this type never see fault logs.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaultLogsPresent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false;}
        }

        /// <summary>
        /// The setter keeps _operation as the same object that createRegisters passed to
        /// addRegister and copies only its raw value. For example, assigning a model whose
        /// UShortVal is 0x0080 leaves the reference unchanged and sets _operation.UShortVal to
        /// 0x0080. A null value, or a call made before createRegisters, throws
        /// NullReferenceException.
        /// </summary>
        public HotswapOperationRegModel OPERATION_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _operation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _operation.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// No setter, so the capability model can only be read or changed through the returned
        /// instance.
        /// </summary>
        public CapabilityRegModel CAPABILITY_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _capability; }
        }

        /// <summary>
        /// The status registers below are exposed read-only in the same way as the capability
        /// register.
        /// </summary>
        public StatusByteRegModel STATUS_BYTE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusByte;}
        }

        public StatusWordRegModel STATUS_WORD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusWord; }
        }

        public StatusVoutRegModel STATUS_VOUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusVout; }
        }

        public StatusIoutRegModel STATUS_IOUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusIout; }
        }

        public StatusInputRegModel STATUS_INPUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusInput; }
        }

        public StatusTemperatureRegModel STATUS_TEMP_GLOBAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusTempGlobal; }
        }

        public StatusCmlRegModel STATUS_CML
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _statusCml; }
        }

        /// <summary>
        /// Like every limit setter here, this copies UShortVal into the existing voltage model
        /// instead of replacing it. The setter type fixes which model class can be assigned, but
        /// only the raw word crosses over.
        /// </summary>
        public Max165XXVoltageRegModel VOUT_UV_WARN_LIMIT_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _voutUvWarnLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _voutUvWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// Copies only the raw word. For example, a source model holding 0x1234 leaves
        /// _ioutOcWarnLimit.UShortVal at 0x1234 and keeps the registered instance.
        /// </summary>
        public Max165XXCurrentRegModel IOUT_OC_WARN_LIMIT_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ioutOcWarnLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ioutOcWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// The fault and warning temperature limits share Max165XXTempRegModel, so both decode the
        /// raw word the same way.
        /// </summary>
        public Max165XXTempRegModel OT_FAULT_LIMIT_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _otFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _otFaultLimit.UShortVal = value.UShortVal; }
        }

        public Max165XXTempRegModel OT_WARN_LIMIT_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _otWarnLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _otWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// The input undervoltage warning and fault limits are separate instances of the same
        /// voltage model type.
        /// </summary>
        public Max165XXVoltageRegModel VIN_UV_WARN_LIMIT_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _vinUvWarnLimit; }
             [MethodImpl(MethodImplOptions.NoInlining)]
           set { _vinUvWarnLimit.UShortVal = value.UShortVal; }
        }

        public Max165XXVoltageRegModel VIN_UV_FAULT_LIMIT_REGMODEL
        {
              [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _vinUvFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
          set { _vinUvFaultLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// The power limit follows the same copy-only-UShortVal rule as the other limit setters.
        /// </summary>
        public Max165XXPowerRegModel PIN_OP_WARN_LIMIT_REGMODEL
        {
              [MethodImpl(MethodImplOptions.NoInlining)]
           get { return _pinOpWarnLimit; }
             [MethodImpl(MethodImplOptions.NoInlining)]
         set { _pinOpWarnLimit.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// The measurement properties have no setters. Their values change only through the
        /// returned model objects.
        /// </summary>
        public Max165XXVoltageRegModel READ_VIN_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _readVin; }
        }

        public Max165XXCurrentRegModel READ_IIN_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _readIin; }
        }

        public Max165XXVoltageRegModel READ_VOUT_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _readVout; }
        }

        public Max165XXCurrentRegModel READ_IOUT_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _readIout; }
        }
        /// <summary>
        /// Temperature reading, decoded with the same model type as the temperature limits and the
        /// peak temperature.
        /// </summary>
        public Max165XXTempRegModel READ_TEMPERATURE_1_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _readTemperature1; }
        }

        public Max165XXPowerRegModel READ_PIN_REGMODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _readPin; }
        }

        /// <summary>
        /// The revision is shown as a hex byte, while the three manufacturer properties below use
        /// ASCII models.
        /// </summary>
        public HexByteRegModel PMBUS_REVISION
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pmbusRevision; }
        }

        public AsciiRegModel MFR_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mfrId; }
        }

        public AsciiRegModel MFR_MODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mfrModel; }
        }

        public AsciiRegModel MFR_REVISION
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mfrRevision; }
        }

        /// <summary>
        /// Read-only peak values, each paired by type with the matching live reading above.
        /// </summary>
        public Max165XXVoltageRegModel PEAK_VIN_MAX165XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _peakVin; }
        }

        public Max165XXCurrentRegModel PEAK_IOUT_MAX165XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _peakIout; }
        }

        public Max165XXPowerRegModel PEAK_PIN_MAX165XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _peakPin; }
        }

        public Max165XXTempRegModel PEAK_TEMP_MAX165XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _peakTemp; }
        }

        /// <summary>
        /// Writable hysteresis words, using the same raw UShortVal copy as the limit setters.
        /// </summary>
        public HexWordRegModel MFR_SPEC_HYSTL_MAX165XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mfrSpecHystlMax165xx; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _mfrSpecHystlMax165xx.UShortVal = value.UShortVal; }
        }

        public HexWordRegModel MFR_SPEC_HYSTH_MAX165XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mfrSpecHysthMax165xx; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _mfrSpecHysthMax165xx.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// Unlike the two hysteresis words above, the hysteresis status is exposed read-only.
        /// </summary>
        public Max165XXHystStatusRegModel MFR_SPEC_HYST_STAT_MAX165XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mfrSpecHystStatMax165xx; }
        }

        /// <summary>
        /// Each mask setter copies UShortVal into the existing status-typed model, so the
        /// registered mask instance never changes identity.
        /// </summary>
        public StatusVoutRegModel MASK_STATUS_VOUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _maskStatusVout; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maskStatusVout.UShortVal = value.UShortVal; }
        }

        public StatusIoutRegModel MASK_STATUS_IOUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _maskStatusIout; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maskStatusIout.UShortVal = value.UShortVal; }
        }

        public StatusInputRegModel MASK_STATUS_INPUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _maskStatusInput; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maskStatusInput.UShortVal = value.UShortVal; }
        }

        public StatusTemperatureRegModel MASK_STATUS_TEMP_GLOBAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _maskStatusTempGlobal; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maskStatusTempGlobal.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// The last mask property. Its getter returns null until createRegisters has populated
        /// _maskStatusCml.
        /// </summary>
        public StatusCmlRegModel MASK_STATUS_CML
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _maskStatusCml; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maskStatusCml.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// Creates each register model once, stores it in its backing field and registers it with
        /// the base class. Every registration passes int.MaxValue as the final argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void createRegisters()
        {
            // Runs only when no registers exist yet and a chip bag is available. Repeat calls
            // therefore leave the existing instances alone, which the setters depend on. If
            // GetChipBag is null, nothing is created and every field stays null.
            if (_registers.Count == 0 && this.GetChipBag != null)
            {
                // The category map is rebuilt only on this first-creation path, so it is filled in
                // the same pass as _registers.
                _registerCategories = new Dictionary<RegisterModelBase, string[]>();
                
  // In each call, the assignment inside the argument stores the new model in its field before
  // addRegister receives that same reference. Category and help text come from the matching
  // Register_ entry.
  addRegister(_operation = new HotswapOperationRegModel(pmbusFVP(CltPmbusCommand.OPERATION_REGMODEL)),
                Register_OPERATION.Category, Register_OPERATION.help, int.MaxValue);

  addRegister(_capability = new CapabilityRegModel(pmbusFVP(CltPmbusCommand.CAPABILITY_REGMODEL)),
                Register_CAPABILITY.Category, Register_CAPABILITY.help, int.MaxValue);

  // Status models are created next, in the same order as their fields.
  addRegister(_statusByte = new StatusByteRegModel(pmbusFVP(CltPmbusCommand.STATUS_BYTE)),
                Register_STATUS_BYTE.Category, Register_STATUS_BYTE.help, int.MaxValue);

  addRegister(_statusWord = new StatusWordRegModel(pmbusFVP(CltPmbusCommand.STATUS_WORD)),
                Register_STATUS_WORD.Category, Register_STATUS_WORD.help, int.MaxValue);

  addRegister(_statusVout = new StatusVoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_VOUT)),
                Register_STATUS_VOUT.Category, Register_STATUS_VOUT.help, int.MaxValue);

  addRegister(_statusIout = new StatusIoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_IOUT)),
                Register_STATUS_IOUT.Category, Register_STATUS_IOUT.help, int.MaxValue);

  addRegister(_statusInput = new StatusInputRegModel(pmbusFVP(CltPmbusCommand.STATUS_INPUT)),
                Register_STATUS_INPUT.Category, Register_STATUS_INPUT.help, int.MaxValue);

  addRegister(_statusTempGlobal = new StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.STATUS_TEMP_GLOBAL)),
                Register_STATUS_TEMP_GLOBAL.Category, Register_STATUS_TEMP_GLOBAL.help, int.MaxValue);

  addRegister(_statusCml = new StatusCmlRegModel(pmbusFVP(CltPmbusCommand.STATUS_CML)),
                Register_STATUS_CML.Category, Register_STATUS_CML.help, int.MaxValue);

  // The limit registers are created here. These are the instances that the limit setters later
  // update in place.
  addRegister(_voutUvWarnLimit = new Max165XXVoltageRegModel(pmbusFVP(CltPmbusCommand.VOUT_UV_WARN_LIMIT_REGMODEL)),
                Register_VOUT_UV_WARN_LIMIT_REGMODEL.Category, Register_VOUT_UV_WARN_LIMIT_REGMODEL.help, int.MaxValue);

  addRegister(_ioutOcWarnLimit = new Max165XXCurrentRegModel(pmbusFVP(CltPmbusCommand.IOUT_OC_WARN_LIMIT_REGMODEL)),
                Register_IOUT_OC_WARN_LIMIT_REGMODEL.Category, Register_IOUT_OC_WARN_LIMIT_REGMODEL.help, int.MaxValue);

  addRegister(_otFaultLimit = new Max165XXTempRegModel(pmbusFVP(CltPmbusCommand.OT_FAULT_LIMIT_REGMODEL)),
                Register_OT_FAULT_LIMIT_REGMODEL.Category, Register_OT_FAULT_LIMIT_REGMODEL.help, int.MaxValue);

  addRegister(_otWarnLimit = new Max165XXTempRegModel(pmbusFVP(CltPmbusCommand.OT_WARN_LIMIT_REGMODEL)),
                Register_OT_WARN_LIMIT_REGMODEL.Category, Register_OT_WARN_LIMIT_REGMODEL.help, int.MaxValue);

  addRegister(_vinUvWarnLimit = new Max165XXVoltageRegModel(pmbusFVP(CltPmbusCommand.VIN_UV_WARN_LIMIT_REGMODEL)),
                Register_VIN_UV_WARN_LIMIT_REGMODEL.Category, Register_VIN_UV_WARN_LIMIT_REGMODEL.help, int.MaxValue);

  addRegister(_vinUvFaultLimit = new Max165XXVoltageRegModel(pmbusFVP(CltPmbusCommand.VIN_UV_FAULT_LIMIT_REGMODEL)),
                Register_VIN_UV_FAULT_LIMIT_REGMODEL.Category, Register_VIN_UV_FAULT_LIMIT_REGMODEL.help, int.MaxValue);

  addRegister(_pinOpWarnLimit = new Max165XXPowerRegModel(pmbusFVP(CltPmbusCommand.PIN_OP_WARN_LIMIT_REGMODEL)),
                Register_PIN_OP_WARN_LIMIT_REGMODEL.Category, Register_PIN_OP_WARN_LIMIT_REGMODEL.help, int.MaxValue);

  // Measurement registers, each built from its own READ_ command code.
  addRegister(_readVin = new Max165XXVoltageRegModel(pmbusFVP(CltPmbusCommand.READ_VIN_REGMODEL)),
                Register_READ_VIN_REGMODEL.Category, Register_READ_VIN_REGMODEL.help, int.MaxValue);

  addRegister(_readIin = new Max165XXCurrentRegModel(pmbusFVP(CltPmbusCommand.READ_IIN_REGMODEL)),
                Register_READ_IIN_REGMODEL.Category, Register_READ_IIN_REGMODEL.help, int.MaxValue);

  addRegister(_readVout = new Max165XXVoltageRegModel(pmbusFVP(CltPmbusCommand.READ_VOUT_REGMODEL)),
                Register_READ_VOUT_REGMODEL.Category, Register_READ_VOUT_REGMODEL.help, int.MaxValue);

  addRegister(_readIout = new Max165XXCurrentRegModel(pmbusFVP(CltPmbusCommand.READ_IOUT_REGMODEL)),
                Register_READ_IOUT_REGMODEL.Category, Register_READ_IOUT_REGMODEL.help, int.MaxValue);

  addRegister(_readTemperature1 = new Max165XXTempRegModel(pmbusFVP(CltPmbusCommand.READ_TEMPERATURE_1_REGMODEL)),
                Register_READ_TEMPERATURE_1_REGMODEL.Category, Register_READ_TEMPERATURE_1_REGMODEL.help, int.MaxValue);

  addRegister(_readPin = new Max165XXPowerRegModel(pmbusFVP(CltPmbusCommand.READ_PIN_REGMODEL)),
                Register_READ_PIN_REGMODEL.Category, Register_READ_PIN_REGMODEL.help, int.MaxValue);

  // Identification registers: one hex byte model followed by three ASCII models.
  addRegister(_pmbusRevision = new HexByteRegModel(pmbusFVP(CltPmbusCommand.PMBUS_REVISION)),
                Register_PMBUS_REVISION.Category, Register_PMBUS_REVISION.help, int.MaxValue);

  addRegister(_mfrId = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_ID)),
                Register_MFR_ID.Category, Register_MFR_ID.help, int.MaxValue);

  addRegister(_mfrModel = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_MODEL)),
                Register_MFR_MODEL.Category, Register_MFR_MODEL.help, int.MaxValue);

  addRegister(_mfrRevision = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_REVISION)),
                Register_MFR_REVISION.Category, Register_MFR_REVISION.help, int.MaxValue);

  // Peak registers, using the same model types as the readings they correspond to.
  addRegister(_peakVin = new Max165XXVoltageRegModel(pmbusFVP(CltPmbusCommand.PEAK_VIN_MAX165XX)),
                Register_PEAK_VIN_MAX165XX.Category, Register_PEAK_VIN_MAX165XX.help, int.MaxValue);

  addRegister(_peakIout = new Max165XXCurrentRegModel(pmbusFVP(CltPmbusCommand.PEAK_IOUT_MAX165XX)),
                Register_PEAK_IOUT_MAX165XX.Category, Register_PEAK_IOUT_MAX165XX.help, int.MaxValue);

  addRegister(_peakPin = new Max165XXPowerRegModel(pmbusFVP(CltPmbusCommand.PEAK_PIN_MAX165XX)),
                Register_PEAK_PIN_MAX165XX.Category, Register_PEAK_PIN_MAX165XX.help, int.MaxValue);

  addRegister(_peakTemp = new Max165XXTempRegModel(pmbusFVP(CltPmbusCommand.PEAK_TEMP_MAX165XX)),
                Register_PEAK_TEMP_MAX165XX.Category, Register_PEAK_TEMP_MAX165XX.help, int.MaxValue);

  // The two hysteresis words and their status register are built from the MFR_SPEC_ command codes.
  addRegister(_mfrSpecHystlMax165xx = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_SPEC_HYSTL_MAX165XX)),
                Register_MFR_SPEC_HYSTL_MAX165XX.Category, Register_MFR_SPEC_HYSTL_MAX165XX.help, int.MaxValue);

  addRegister(_mfrSpecHysthMax165xx = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_SPEC_HYSTH_MAX165XX)),
                Register_MFR_SPEC_HYSTH_MAX165XX.Category, Register_MFR_SPEC_HYSTH_MAX165XX.help, int.MaxValue);

  addRegister(_mfrSpecHystStatMax165xx = new Max165XXHystStatusRegModel(pmbusFVP(CltPmbusCommand.MFR_SPEC_HYST_STAT_MAX165XX)),
                Register_MFR_SPEC_HYST_STAT_MAX165XX.Category, Register_MFR_SPEC_HYST_STAT_MAX165XX.help, int.MaxValue);

  // The mask registers are built last, each with the status model type of the register it masks.
  addRegister(_maskStatusVout = new StatusVoutRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_VOUT)),
                Register_MASK_STATUS_VOUT.Category, Register_MASK_STATUS_VOUT.help, int.MaxValue);

  addRegister(_maskStatusIout = new StatusIoutRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_IOUT)),
                Register_MASK_STATUS_IOUT.Category, Register_MASK_STATUS_IOUT.help, int.MaxValue);

  addRegister(_maskStatusInput = new StatusInputRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_INPUT)),
                Register_MASK_STATUS_INPUT.Category, Register_MASK_STATUS_INPUT.help, int.MaxValue);

  addRegister(_maskStatusTempGlobal = new StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL)),
                Register_MASK_STATUS_TEMP_GLOBAL.Category, Register_MASK_STATUS_TEMP_GLOBAL.help, int.MaxValue);

  // This is the final registration, so after this block every property returns a non-null model.
  addRegister(_maskStatusCml = new StatusCmlRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_CML)),
                Register_MASK_STATUS_CML.Category, Register_MASK_STATUS_CML.help, int.MaxValue);

            }
        }        
    }
}
