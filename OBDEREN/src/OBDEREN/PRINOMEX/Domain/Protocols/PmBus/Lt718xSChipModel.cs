/*
 * Models one PMBus chip family as a fixed set of register objects that a property grid can show
 * and edit. Each register lives in a private field, is created and registered once in
 * createRegisters, and is reached through a public property. A getter returns the live object, and
 * a setter, where there is one, copies only the raw 16-bit value into it. The addRegister override
 * passes each register to the base collections and also keeps the linear/half-float ones in a
 * separate list. The constructors must create that list before addRegister runs, and until
 * createRegisters has run with a chip bag every register property returns null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// I probably could just make this an interface, or have abstract classes
    /// for LT71xx and LT718x-specific stuff. But a virtual seems reasonable instead.
    /// </summary>
    public abstract class Lt718xSChipModel : ChipModelExt
    {

        #region constructors

        /// <summary>
        /// Creates the model without a property bag. The linear/half-float list is set up here, in
        /// the constructor body, so it exists before any later addRegister call adds to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Lt718xSChipModel()
            : base()
        {
            // The field initializer leaves this null. This assignment must stay, or addRegister
            // throws on its first linear/half-float register.
            _linearOrHalfFloatRegisters = new List<LinearOrHalfFloatRegModelBase>();
        }

        /// <summary>
        /// Creates the model over a page property bag, which is passed on to the base model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Lt718xSChipModel(PagePropertyBag bag)
            : base(bag)
        {
            // Same rule as the parameterless constructor: without this line addRegister fails on a
            // null list.
            _linearOrHalfFloatRegisters = new List<LinearOrHalfFloatRegModelBase>();
        }


        #endregion constructors


        #region register definitions

        /// <summary>
        /// This string and the next are category keys passed to addRegister in createRegisters.
        /// Renaming either one changes how the over-temperature registers are grouped.
        /// </summary>
        private const string OtLimitCategory = "OT_LIMIT_CATEGORY";
        /// <summary>
        /// Used exactly once in createRegisters, as the first category of the over-temperature
        /// response. OtLimitCategory is used three times: as the first category of both OT limits
        /// and as the response's second category.
        /// </summary>
        private const string OtResponseCategory = "OT_RESPONSE_CATEGORY";

        /// <summary>
        /// Holds each registered register whose type strictly derives from
        /// LinearOrHalfFloatRegModelBase, in the order addRegister saw them. Only addRegister adds
        /// to it, and nothing in this class removes from it.
        /// </summary>
        private List<LinearOrHalfFloatRegModelBase> _linearOrHalfFloatRegisters = null;

        /// <summary>
        /// Every field below is null until createRegisters runs with a chip bag. After that each
        /// one holds the object that is also in the base register collections.
        /// </summary>
        private OperationRegModel _operation;
        /// <summary>
        /// The fields are declared in the same order in which createRegisters adds them, and the
        /// public properties follow that order too. Because addRegister appends,
        /// _linearOrHalfFloatRegisters also ends up in this order, skipping whichever types fail
        /// its subclass check.
        /// </summary>
        private OnOffConfigRegModel _onOffConfig;
        private HexWordRegModel _zoneConfig;
        private WriteProtectRegModel _writeProtect;
        private CapabilityRegModel _capability;
        private VoutModeRegModel _voutMode;
        /// <summary>
        /// Five consecutive fields from here share VoutLinear16orHalfFloatRegModel. Each one gets
        /// its own instance from a separate constructor call, so writing one of them never changes
        /// another.
        /// </summary>
        private VoutLinear16orHalfFloatRegModel _voutCommand;
        private VoutLinear16orHalfFloatRegModel _voutMax;
        private VoutLinear16orHalfFloatRegModel _voutMarginHigh;
        private VoutLinear16orHalfFloatRegModel _voutMarginLow;
        private VoutLinear16orHalfFloatRegModel _voutTransitionRate;
        /// <summary>
        /// _frequencySwitch and _readFrequency share a model type but are separate objects built
        /// from different command constants. Only the first backs a property with a setter.
        /// </summary>
        private FrequencyLinear11orHalfFloatRegModel _frequencySwitch;
        /// <summary>
        /// One of seven fields typed VinLinear11orHalfFloatRegModel. The others are _vinOffPaged,
        /// _vinUvWarnLimit, _readVin, _mfrReadExtVcc, _mfrReadIth and _mfrVinPeak.
        /// </summary>
        private VinLinear11orHalfFloatRegModel _vinOnPaged;
        private VinLinear11orHalfFloatRegModel _vinOffPaged;
        private VoutLinear16orHalfFloatRegModel _voutOvFaultLimit;
        /// <summary>
        /// One of seven FaultResponseRegModel fields. In createRegisters only _otFaultResponse
        /// among them gets a category override; the other six are registered with empty category
        /// strings.
        /// </summary>
        private FaultResponseRegModel _voutOvFaultResponse;
        private VoutLinear16orHalfFloatRegModel _voutOvWarnLimit;
        private VoutLinear16orHalfFloatRegModel _voutUvWarnLimit;
        private VoutLinear16orHalfFloatRegModel _voutUvFaultLimit;
        private FaultResponseRegModel _voutUvFaultResponse;
        private FaultResponseRegModel _ioutOcFaultResponse;
        private CurrentLinear11orHalfFloatRegModel _ioutOcWarnLimit;
        /// <summary>
        /// One of four TemperatureLinear11orHalfFloatRegModel fields. Only this one and
        /// _otWarnLimit are placed under OtLimitCategory, while _readTemperature and
        /// _mfrTemperaturePeak keep the default placement.
        /// </summary>
        private TemperatureLinear11orHalfFloatRegModel _otFaultLimit;
        private FaultResponseRegModel _otFaultResponse;
        private TemperatureLinear11orHalfFloatRegModel _otWarnLimit;
        private FaultResponseRegModel _vinOvFaultResonse;
        private VinLinear11orHalfFloatRegModel _vinUvWarnLimit;
        private CurrentLinear11orHalfFloatRegModel _iinOcWarnLimit;
        /// <summary>
        /// One of ten TimeMsLinear11orHalfFloatRegModel fields. Every one of those ten backs a
        /// property that has a setter.
        /// </summary>
        private TimeMsLinear11orHalfFloatRegModel _tonDelay;
        private TimeMsLinear11orHalfFloatRegModel _tonRise;
        private TimeMsLinear11orHalfFloatRegModel _tonMaxFaultLimit;
        private FaultResponseRegModel _tonMaxFaultResponse;
        private TimeMsLinear11orHalfFloatRegModel _toffDelay;
        private TimeMsLinear11orHalfFloatRegModel _toffFall;
        private TimeMsLinear11orHalfFloatRegModel _toffMaxWarnLimit;
        /// <summary>
        /// The eight fields from here through _statusMfrSpecific back getter-only properties, so no
        /// setter in this class writes them.
        /// </summary>
        private StatusByteRegModel _statusByte;
        private StatusWordRegModel _statusWord;
        private StatusVoutRegModel _statusVout;
        private StatusIoutRegModel _statusIout;
        private StatusInputRegModel _statusInput;
        private StatusTemperatureRegModel _statusTemperature;
        private StatusCmlRegModel _statusCml;
        private Lt718xStatusMfrSpecificRegModel _statusMfrSpecific;
        /// <summary>
        /// The seven READ_ fields from here through _readPout also back getter-only properties,
        /// although they use the same model types as several writable limit fields.
        /// </summary>
        private VinLinear11orHalfFloatRegModel _readVin;
        private CurrentLinear11orHalfFloatRegModel _readIin;
        private VoutLinear16orHalfFloatRegModel _readVout;
        private CurrentLinear11orHalfFloatRegModel _readIout;
        private TemperatureLinear11orHalfFloatRegModel _readTemperature;
        private FrequencyLinear11orHalfFloatRegModel _readFrequency;
        private PowerLinear11orHalfFloatRegModel _readPout;
        /// <summary>
        /// One of three HexByteRegModel fields. This one is getter-only, while _mfrAddress and
        /// _mfrRailAddress back properties with setters.
        /// </summary>
        private HexByteRegModel _pmbusRevision;
        /// <summary>
        /// Four AsciiRegModel fields start here, and _faultWarnList further down is the fifth. All
        /// five back getter-only properties.
        /// </summary>
        private AsciiRegModel _mfrId;
        private AsciiRegModel _mfrModel;
        private AsciiRegModel _mfrRevision;
        private AsciiRegModel _mfrSerial;
        /// <summary>
        /// Same model type as _voutMax, but MFR_VOUT_MAX has no setter, so this object is never
        /// written through a property of this class.
        /// </summary>
        private VoutLinear16orHalfFloatRegModel _mfrVoutMax;
        /// <summary>
        /// Four user-data HexWordRegModel fields. Together with _zoneConfig and _mfrSpecialId there
        /// are six HexWord fields, and only _mfrSpecialId backs a property without a setter.
        /// </summary>
        private HexWordRegModel _mfrUserData00;
        private HexWordRegModel _mfrUserData01;
        private HexWordRegModel _mfrUserData02;
        private HexWordRegModel _mfrUserData03;
        private VinLinear11orHalfFloatRegModel _mfrReadExtVcc;
        private VinLinear11orHalfFloatRegModel _mfrReadIth;
        private Lt718xMfrConfigAllRegModel _mfrConfigAll;
        private FaultResponseRegModel _mfrFaultResponse;
        private CurrentLinear11orHalfFloatRegModel _mfrIoutPeak;
        private Lt718xMfrAdcControlRegModel _mfrAdcControl;
        private TimeMsLinear11orHalfFloatRegModel _mfrRetryDelay;
        private TimeMsLinear11orHalfFloatRegModel _mfrRestartDelay;
        private VoutLinear16orHalfFloatRegModel _mfrVoutPeak;
        private VinLinear11orHalfFloatRegModel _mfrVinPeak;
        private TemperatureLinear11orHalfFloatRegModel _mfrTemperaturePeak;
        private VoutLinear16orHalfFloatRegModel _mfrDischargeThreshold;
        private Lt718xMfrPadsRegModel _mfrPads;
        private HexByteRegModel _mfrAddress;
        private HexWordRegModel _mfrSpecialId;
        private MfrCommonRegModel _mfrCommon;
        /// <summary>
        /// _mfrChannelState backs a getter-only property. _mfrSyncConfig, the other field with an
        /// Lt71xx-prefixed model type, backs a property that has a setter.
        /// </summary>
        private Lt71xxMfrChannelStateRegModel _mfrChannelState;
        private TimeMsLinear11orHalfFloatRegModel _mfrPgoodDelay;
        private TimeMsLinear11orHalfFloatRegModel _mfrNotPgoodDelay;
        /// <summary>
        /// The only field of the IntegerPhase model type. Like every linear/half-float register
        /// here, it is constructed with false as its second argument.
        /// </summary>
        private IntegerPhaseLinear11orHalfFloatRegModel _mfrPwmPhase;
        private Lt71xxMfrSyncConfigRegModel _mfrSyncConfig;
        private Lt718xMfrPinConfigStatusRegModel _mfrPinConfigStatus;
        private HexByteRegModel _mfrRailAddress;
        private MfrDisableOutputRegModel _mfrDisableOutput;
        private Lt718xMfrEeUserWpRegModel _mfrEeUserWriteProtect;
        private AsciiRegModel _faultWarnList;
        /// <summary>
        /// The mask fields are separate objects from the status fields of the same type. Writing
        /// the mask object for STATUS_VOUT changes _maskStatusVout only, and _statusVout keeps its
        /// own value.
        /// </summary>
        private StatusVoutRegModel _maskStatusVout;
        private StatusIoutRegModel _maskStatusIout;
        private StatusInputRegModel _maskStatusInput;
        private StatusTemperatureRegModel _maskStatusTemperature;
        private StatusCmlRegModel _maskStatusCml;
        private Lt718xStatusMfrSpecificRegModel _maskStatusMfrSpecific;
        /// <summary>
        /// Both percent fields share one model type and back getter-only properties. They are the
        /// last two registers created, so if their type qualifies they are the last two entries of
        /// the linear/half-float list.
        /// </summary>
        private AlwaysVoutPercentLinear16orHalfFloatRegModel _readVoutPercent;
        private AlwaysVoutPercentLinear16orHalfFloatRegModel _mfrVoutPeakPercent;

        #endregion register definitions


        #region properties for all devices

        /// <summary>
        /// Hidden from the property grid and always reports false in this class, whatever the chip
        /// holds.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaultLogsPresent
        {
            // NoInlining stops the JIT from inlining this accessor. Every accessor, both
            // constructors, addRegister and createRegisters in this class carry the same
            // attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A constant, with no register read. Even after createRegisters has filled every
                // field, callers of this class still get false.
                return false;
            }
        }

        #endregion properties for all devices


        #region common properties

        #region properties common to contained devices

        /// <summary>
        /// Register properties share one pattern. The getter returns the live register object. A
        /// setter copies only the raw 16-bit value into that same object, so the instance held in
        /// the register collections and category map never changes. Passing null to a setter throws
        /// a NullReferenceException.
        /// </summary>
        public OperationRegModel OPERATION
        {
            // Returns the field reference itself, not a copy. A caller that changes the returned
            // object therefore changes the very register held in the base collections and the
            // category map.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _operation;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value is copied rather than replacing the reference. Otherwise _operation
                // would stop matching the object stored by addRegister.
                _operation.UShortVal = value.UShortVal;
            }

        }

        /// <summary>
        /// The setter reads only UShortVal from the object it receives. Any other state on that
        /// OnOffConfigRegModel, decoded or cached, plays no part in the result.
        /// </summary>
        public OnOffConfigRegModel ON_OFF_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _onOffConfig;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Worked example: if value.UShortVal is 0x1234, _onOffConfig.UShortVal becomes
                // 0x1234 and _onOffConfig still refers to the object created in createRegisters.
                _onOffConfig.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// A plain HexWordRegModel, the same type used for the four user-data words and
        /// MFR_SPECIAL_ID_OBDEREN. It carries no model type of its own for zone settings.
        /// </summary>
        public HexWordRegModel ZONE_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _zoneConfig;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _zoneConfig.UShortVal = value.UShortVal;
            }
        }

        public WriteProtectRegModel WRITE_PROTECT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _writeProtect;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _writeProtect.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// No setter, so the grid treats this register as read-only.
        /// </summary>
        public CapabilityRegModel CAPABILITY
        {
            // Getter-only, unlike the four register properties before it, all of which have
            // setters. Nothing in its addRegister call marks it differently; the missing setter is
            // the only difference.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _capability;
            }
        }

        /// <summary>
        /// The SortedProperty values in this class range from 0 to 2. They set where this property
        /// sits relative to the others in its group.
        /// </summary>
        [SortedProperty(1)]
        public VoutModeRegModel VOUT_MODE
        {
            // In the block from VOUT_MODE to VOUT_TRANSITION_RATE this is the only property
            // without a setter. The five Vout Linear16 properties after it can all be written.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutMode;
            }
        }

        /// <summary>
        /// The Linear16 registers in this section are built with false as their second constructor
        /// argument in createRegisters, the same as the Linear11 ones.
        /// </summary>
        public VoutLinear16orHalfFloatRegModel VOUT_COMMAND
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutCommand;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value may be any VoutLinear16orHalfFloatRegModel, even another register's
                // object. Passing the VOUT_MAX object makes VOUT_COMMAND hold the same 16 bits
                // while the two stay separate objects.
                _voutCommand.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Sort position 0, so within its group it is placed ahead of VOUT_MODE, which has sort
        /// position 1.
        /// </summary>
        [SortedProperty(0)]
        public VoutLinear16orHalfFloatRegModel VOUT_MAX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutMax;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutMax.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Built from its own command constant in createRegisters, separate from VOUT_MARGIN_LOW. A
        /// write to one margin leaves the other's word unchanged.
        /// </summary>
        public VoutLinear16orHalfFloatRegModel VOUT_MARGIN_HIGH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutMarginHigh;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutMarginHigh.UShortVal = value.UShortVal;
            }
        }

        public VoutLinear16orHalfFloatRegModel VOUT_MARGIN_LOW
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutMarginLow;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutMarginLow.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Uses the same Vout Linear16 model type as the voltage limits, so it goes through the
        /// same linear/half-float registration path in addRegister.
        /// </summary>
        public VoutLinear16orHalfFloatRegModel VOUT_TRANSITION_RATE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutTransitionRate;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutTransitionRate.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Writable, whereas READ_FREQUENCY_PAGED, built from the same model type, has only a
        /// getter.
        /// </summary>
        public FrequencyLinear11orHalfFloatRegModel FREQUENCY_SWITCH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _frequencySwitch;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _frequencySwitch.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Like every register property here, the name equals the CltPmbusCommand constant that
        /// createRegisters uses for its register, including suffixes such as _PAGED, _GLOBAL or
        /// _LT7182S.
        /// </summary>
        public VinLinear11orHalfFloatRegModel VIN_ON_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _vinOnPaged;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _vinOnPaged.UShortVal = value.UShortVal;
            }
        }

        public VinLinear11orHalfFloatRegModel VIN_OFF_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _vinOffPaged;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _vinOffPaged.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// The setter copies whatever word it receives. No range check, and no comparison with
        /// VOUT_OV_WARN_LIMIT or the other limits, happens in this class.
        /// </summary>
        public VoutLinear16orHalfFloatRegModel VOUT_OV_FAULT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutOvFaultLimit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutOvFaultLimit.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Sort position 2, so it comes after the properties in its group that have sort positions
        /// 0 and 1.
        /// </summary>
        [SortedProperty(2)]
        public FaultResponseRegModel VOUT_OV_FAULT_RESPONSE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutOvFaultResponse;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutOvFaultResponse.UShortVal = value.UShortVal;
            }
        }

        public VoutLinear16orHalfFloatRegModel VOUT_OV_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutOvWarnLimit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutOvWarnLimit.UShortVal = value.UShortVal;
            }
        }

        public VoutLinear16orHalfFloatRegModel VOUT_UV_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutUvWarnLimit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutUvWarnLimit.UShortVal = value.UShortVal;
            }
        }

        public VoutLinear16orHalfFloatRegModel VOUT_UV_FAULT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutUvFaultLimit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutUvFaultLimit.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Sort position 1, so it comes between the position-0 and position-2 fault response
        /// properties.
        /// </summary>
        [SortedProperty(1)]
        public FaultResponseRegModel VOUT_UV_FAULT_RESPONSE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutUvFaultResponse;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutUvFaultResponse.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Among the fault responses, sort positions 2, 1 and 0 go to VOUT_OV, VOUT_UV and TON_MAX.
        /// This one, the OT and VIN_OV responses and the GPIO fault response carry no
        /// SortedProperty attribute.
        /// </summary>
        public FaultResponseRegModel IOUT_OC_FAULT_RESPONSE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ioutOcFaultResponse;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ioutOcFaultResponse.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Marked as amperes for unit handling. Only this property, READ_IOUT and
        /// MFR_IOUT_PEAK_OBDEREN carry that attribute here. The input current properties do not.
        /// </summary>
        [PmBusUnitType(eUnitType.Amperes)]
        public CurrentLinear11orHalfFloatRegModel IOUT_OC_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ioutOcWarnLimit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ioutOcWarnLimit.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// The GLOBAL suffix matches the command name used in createRegisters. The register is
        /// grouped under OtLimitCategory there.
        /// </summary>
        public TemperatureLinear11orHalfFloatRegModel OT_FAULT_LIMIT_GLOBAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _otFaultLimit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _otFaultLimit.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Registered with OtResponseCategory and a second category of OtLimitCategory, so it also
        /// shows with the limits.
        /// </summary>
        public FaultResponseRegModel OT_FAULT_RESPONSE_GLOBAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _otFaultResponse;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _otFaultResponse.UShortVal = value.UShortVal;
            }
        }

        public TemperatureLinear11orHalfFloatRegModel OT_WARN_LIMIT_GLOBAL
        {
            // The three OT registers are created back to back in createRegisters: fault limit,
            // response, then this warn limit. The two limits share one category override.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _otWarnLimit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _otWarnLimit.UShortVal = value.UShortVal;
            }
        }

        public FaultResponseRegModel VIN_OV_FAULT_RESPONSE_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The backing field _vinOvFaultResonse is spelled this way throughout. Any rename
                // must cover this getter, the setter and createRegisters together.
                return _vinOvFaultResonse;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _vinOvFaultResonse.UShortVal = value.UShortVal;
            }
        }

        public VinLinear11orHalfFloatRegModel VIN_UV_WARN_LIMIT_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _vinUvWarnLimit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _vinUvWarnLimit.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Same model type as IOUT_OC_WARN_LIMIT and registered the same way. The two differ only
        /// in command constant and in the unit attribute on the output-side property.
        /// </summary>
        public CurrentLinear11orHalfFloatRegModel IIN_OC_WARN_LIMIT_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _iinOcWarnLimit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _iinOcWarnLimit.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// TON_DELAY, TON_RISE and TON_MAX_FAULT_LIMIT share the time-in-ms model type.
        /// TON_MAX_FAULT_RESPONSE after them uses FaultResponseRegModel instead.
        /// </summary>
        public TimeMsLinear11orHalfFloatRegModel TON_DELAY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tonDelay;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tonDelay.UShortVal = value.UShortVal;
            }
        }

        public TimeMsLinear11orHalfFloatRegModel TON_RISE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tonRise;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tonRise.UShortVal = value.UShortVal;
            }
        }

        public TimeMsLinear11orHalfFloatRegModel TON_MAX_FAULT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tonMaxFaultLimit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tonMaxFaultLimit.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Sort position 0, the same value as VOUT_MAX.
        /// </summary>
        [SortedProperty(0)]
        public FaultResponseRegModel TON_MAX_FAULT_RESPONSE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tonMaxFaultResponse;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tonMaxFaultResponse.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// The three TOFF_ properties mirror the TON_ timing ones in model type and setter pattern,
        /// but no fault-response property follows them.
        /// </summary>
        public TimeMsLinear11orHalfFloatRegModel TOFF_DELAY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _toffDelay;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _toffDelay.UShortVal = value.UShortVal;
            }
        }

        public TimeMsLinear11orHalfFloatRegModel TOFF_FALL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _toffFall;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _toffFall.UShortVal = value.UShortVal;
            }
        }

        public TimeMsLinear11orHalfFloatRegModel TOFF_MAX_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _toffMaxWarnLimit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _toffMaxWarnLimit.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// The status and read-back registers from here on expose only getters, so the grid cannot
        /// write them.
        /// </summary>
        public StatusByteRegModel STATUS_BYTE
        {
            // STATUS_BYTE and STATUS_WORD are separate objects built from separate commands. This
            // class never derives one from the other.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _statusByte;
            }
        }

        public StatusWordRegModel STATUS_WORD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _statusWord;
            }
        }

        public StatusVoutRegModel STATUS_VOUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _statusVout;
            }
        }

        public StatusIoutRegModel STATUS_IOUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _statusIout;
            }
        }

        public StatusInputRegModel STATUS_INPUT_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _statusInput;
            }
        }

        public StatusTemperatureRegModel STATUS_TEMP_GLOBAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _statusTemperature;
            }
        }

        public StatusCmlRegModel STATUS_CML
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _statusCml;
            }
        }

        /// <summary>
        /// The suffix names the device variant used for the command constant. The field type is the
        /// Lt718x status model.
        /// </summary>
        public Lt718xStatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_LT7182S
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _statusMfrSpecific;
            }
        }

        /// <summary>
        /// Seven READ_ properties start here, all getter-only. READ_VOUT uses the Linear16 Vout
        /// type and the rest use Linear11 types.
        /// </summary>
        public VinLinear11orHalfFloatRegModel READ_VIN_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _readVin;
            }
        }

        public CurrentLinear11orHalfFloatRegModel READ_IIN_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _readIin;
            }
        }

        public VoutLinear16orHalfFloatRegModel READ_VOUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _readVout;
            }
        }

        [PmBusUnitType(eUnitType.Amperes)]
        public CurrentLinear11orHalfFloatRegModel READ_IOUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _readIout;
            }
        }

        public TemperatureLinear11orHalfFloatRegModel READ_TEMPERATURE_1_GLOBAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _readTemperature;
            }
        }

        public FrequencyLinear11orHalfFloatRegModel READ_FREQUENCY_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _readFrequency;
            }
        }

        public PowerLinear11orHalfFloatRegModel READ_POUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _readPout;
            }
        }

        /// <summary>
        /// A byte-wide register exposed read-only. MFR_ADDRESS_OBDEREN and MFR_RAIL_ADDRESS_OBDEREN
        /// share its model type but have setters.
        /// </summary>
        public HexByteRegModel PMBUS_REVISION
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _pmbusRevision;
            }
        }

        /// <summary>
        /// MFR_ID, MFR_MODEL, MFR_REVISION_BB and MFR_SERIAL_BB are all AsciiRegModel objects. None
        /// has a setter, so the grid cannot write any of them.
        /// </summary>
        public AsciiRegModel MFR_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrId;
            }
        }

        public AsciiRegModel MFR_MODEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrModel;
            }
        }

        public AsciiRegModel MFR_REVISION_BB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrRevision;
            }
        }

        public AsciiRegModel MFR_SERIAL_BB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrSerial;
            }
        }

        /// <summary>
        /// Same model type as VOUT_MAX but getter-only. The grid can change VOUT_MAX and not
        /// MFR_VOUT_MAX.
        /// </summary>
        public VoutLinear16orHalfFloatRegModel MFR_VOUT_MAX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrVoutMax;
            }
        }

        /// <summary>
        /// The four user-data words are plain hex registers. Each setter copies the whole 16-bit
        /// value.
        /// </summary>
        public HexWordRegModel MFR_USER_DATA_00_LT71XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrUserData00;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrUserData00.UShortVal = value.UShortVal;
            }
        }

        public HexWordRegModel MFR_USER_DATA_01_LT71XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrUserData01;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrUserData01.UShortVal = value.UShortVal;
            }
        }

        public HexWordRegModel MFR_USER_DATA_02_LT71XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrUserData02;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrUserData02.UShortVal = value.UShortVal;
            }
        }

        public HexWordRegModel MFR_USER_DATA_03_LT71XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrUserData03;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrUserData03.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Reports through the Vin model type, so it is shown with the same Linear11 handling as
        /// the input voltage readings.
        /// </summary>
        public VinLinear11orHalfFloatRegModel MFR_READ_EXTVCC_OBDEREN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrReadExtVcc;
            }
        }

        /// <summary>
        /// Also uses the Vin model type for its Linear11 handling.
        /// </summary>
        public VinLinear11orHalfFloatRegModel MFR_READ_ITH_OBDEREN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrReadIth;
            }
        }

        /// <summary>
        /// Writable even though its model type is chip-specific. As everywhere here, the setter
        /// transfers only UShortVal.
        /// </summary>
        public Lt718xMfrConfigAllRegModel MFR_CONFIG_ALL_LT7182S
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrConfigAll;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrConfigAll.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// The property name matches the command constant exactly, including the doubled
        /// underscores, so the two stay easy to pair.
        /// </summary>
        public FaultResponseRegModel MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrFaultResponse;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrFaultResponse.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Marked as amperes, the same as READ_IOUT.
        /// </summary>
        [PmBusUnitType(eUnitType.Amperes)]
        public CurrentLinear11orHalfFloatRegModel MFR_IOUT_PEAK_OBDEREN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrIoutPeak;
            }
        }

        /// <summary>
        /// Another writable chip-specific register. A write replaces the full 16-bit word, with no
        /// per-field merge in this class.
        /// </summary>
        public Lt718xMfrAdcControlRegModel MFR_ADC_CONTROL_LT7182S
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrAdcControl;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrAdcControl.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Retry and restart delays are writable time registers of the same model type as
        /// TON_DELAY.
        /// </summary>
        public TimeMsLinear11orHalfFloatRegModel MFR_RETRY_DELAY_OBDEREN_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrRetryDelay;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrRetryDelay.UShortVal = value.UShortVal;
            }
        }

        public TimeMsLinear11orHalfFloatRegModel MFR_RESTART_DELAY_OBDEREN_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrRestartDelay;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrRestartDelay.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Getter-only. MFR_VOUT_PEAK_OBDEREN_PERCENT further down is a separate object of a
        /// percent model type, not a view over this one.
        /// </summary>
        public VoutLinear16orHalfFloatRegModel MFR_VOUT_PEAK_OBDEREN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrVoutPeak;
            }
        }

        public VinLinear11orHalfFloatRegModel MFR_VIN_PEAK_OBDEREN_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrVinPeak;
            }
        }

        public TemperatureLinear11orHalfFloatRegModel MFR_TEMPERATURE_1_PEAK_OBDEREN_GLOBAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrTemperaturePeak;
            }
        }

        /// <summary>
        /// Writable and of the Vout Linear16 model type, the same as the VOUT_ limits.
        /// </summary>
        public VoutLinear16orHalfFloatRegModel MFR_DISCHARGE_THRESHOLD_LT71XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrDischargeThreshold;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrDischargeThreshold.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Getter-only chip-specific register, like MFR_PIN_CONFIG_STATUS_LT7182S.
        /// </summary>
        public Lt718xMfrPadsRegModel MFR_PADS_LT7182S
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrPads;
            }
        }

        /// <summary>
        /// A byte-wide register, yet its setter copies UShortVal like the word registers do.
        /// </summary>
        public HexByteRegModel MFR_ADDRESS_OBDEREN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrAddress;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrAddress.UShortVal = value.UShortVal;
            }
        }

        public HexWordRegModel MFR_SPECIAL_ID_OBDEREN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrSpecialId;
            }
        }

        /// <summary>
        /// Getter-only. It is one of the few MFR_ properties whose name carries no device suffix.
        /// </summary>
        public MfrCommonRegModel MFR_COMMON
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrCommon;
            }
        }

        public Lt71xxMfrChannelStateRegModel MFR_CHANNEL_STATE_LT71XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrChannelState;
            }
        }

        public TimeMsLinear11orHalfFloatRegModel MFR_PGOOD_DELAY_LT71XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrPgoodDelay;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrPgoodDelay.UShortVal = value.UShortVal;
            }
        }

        public TimeMsLinear11orHalfFloatRegModel MFR_NOT_PGOOD_DELAY_LT71XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrNotPgoodDelay;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrNotPgoodDelay.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Writable. It is the only property typed IntegerPhaseLinear11orHalfFloatRegModel.
        /// </summary>
        public IntegerPhaseLinear11orHalfFloatRegModel MFR_PWM_PHASE_LT7182S
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrPwmPhase;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrPwmPhase.UShortVal = value.UShortVal;
            }
        }

        public Lt71xxMfrSyncConfigRegModel MFR_SYNC_CONFIG_LT71XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrSyncConfig;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrSyncConfig.UShortVal = value.UShortVal;
            }
        }

        public Lt718xMfrPinConfigStatusRegModel MFR_PIN_CONFIG_STATUS_LT7182S
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrPinConfigStatus;
            }
        }

        /// <summary>
        /// A byte-wide register that follows the same UShortVal copy as MFR_ADDRESS_OBDEREN.
        /// </summary>
        public HexByteRegModel MFR_RAIL_ADDRESS_OBDEREN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrRailAddress;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrRailAddress.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Writable. The setter replaces the whole word in one assignment.
        /// </summary>
        public MfrDisableOutputRegModel MFR_DISABLE_OUTPUT_OBDEREN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrDisableOutput;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrDisableOutput.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Writable. Like the other setters here, it does not check the incoming value before the
        /// copy.
        /// </summary>
        public Lt718xMfrEeUserWpRegModel MFR_EE_USER_WP_LT7182S
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrEeUserWriteProtect;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mfrEeUserWriteProtect.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Getter-only AsciiRegModel, the fifth of that type in this class.
        /// </summary>
        public AsciiRegModel FAULT_WARN_LIST
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _faultWarnList;
            }
        }

        /// <summary>
        /// The mask registers reuse the status model types of their matching STATUS_ registers, but
        /// unlike those they have setters.
        /// </summary>
        public StatusVoutRegModel MASK_STATUS_VOUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _maskStatusVout;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Worked example: passing an object whose UShortVal is 0x00FF makes
                // _maskStatusVout hold 0x00FF, while STATUS_VOUT's object keeps its previous word.
                _maskStatusVout.UShortVal = value.UShortVal;
            }
        }

        public StatusIoutRegModel MASK_STATUS_IOUT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _maskStatusIout;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _maskStatusIout.UShortVal = value.UShortVal;
            }
        }

        public StatusInputRegModel MASK_STATUS_INPUT_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _maskStatusInput;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _maskStatusInput.UShortVal = value.UShortVal;
            }
        }

        public StatusTemperatureRegModel MASK_STATUS_TEMP_GLOBAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _maskStatusTemperature;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _maskStatusTemperature.UShortVal = value.UShortVal;
            }
        }

        public StatusCmlRegModel MASK_STATUS_CML
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _maskStatusCml;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _maskStatusCml.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Uses the same model type as STATUS_MFR_SPECIFIC_LT7182S, so both are shown with the same
        /// bit layout.
        /// </summary>
        public Lt718xStatusMfrSpecificRegModel MASK_STATUS_MFR_SPECIFIC_LT7182S
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _maskStatusMfrSpecific;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _maskStatusMfrSpecific.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Read-only percent view built from the AlwaysVoutPercent model type in createRegisters.
        /// </summary>
        public AlwaysVoutPercentLinear16orHalfFloatRegModel READ_VOUT_PERCENT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _readVoutPercent;
            }
        }

        /// <summary>
        /// Read-only peak value that uses the same percent model type as READ_VOUT_PERCENT.
        /// </summary>
        public AlwaysVoutPercentLinear16orHalfFloatRegModel MFR_VOUT_PEAK_OBDEREN_PERCENT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mfrVoutPeakPercent;
            }
        }
        #endregion properties common to contained devices
        #endregion common properties

        #region private methods

        /// <summary>
        /// Runs the base registration first, then also records the register in the
        /// linear/half-float list. Only types that are strict subclasses of
        /// LinearOrHalfFloatRegModelBase get into that list, because IsSubclassOf returns false for
        /// the base type itself. A register added here is in both the base collections and this
        /// list, so the two must not be filled separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void addRegister(RegisterModelBase reg, string categoryOverride = "", string secondCategoryOverride = "", int sortOrder = int.MaxValue)
        {
            // The base registration runs first, so a register is already in the base collections
            // before it can enter the list. If the base call throws, the list is left untouched.
            base.addRegister(reg, categoryOverride, secondCategoryOverride, sortOrder);
            // GetType returns the runtime type, so the check follows the actual object and not the
            // declared field type. For an OperationRegModel it is false unless that type inherits
            // LinearOrHalfFloatRegModelBase, so such registers go only to the base collections.
            if (reg.GetType().IsSubclassOf(typeof(LinearOrHalfFloatRegModelBase)))
            {
                // The cast cannot yield null here, because the IsSubclassOf check just passed. The
                // list must already be non-null, which both constructors guarantee once their
                // bodies have run.
                _linearOrHalfFloatRegisters.Add(reg as LinearOrHalfFloatRegModelBase);
            }
        }

        /// <summary>
        /// Builds every register once per instance. Registers are built only while the register
        /// collection is still empty and a chip bag is present. A second call does nothing, so a
        /// model created without a bag keeps no registers until this runs again after a bag is
        /// available.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void createRegisters()
        {
            // Both conditions must hold. A non-empty _registers means the fields below are already
            // wired, and rebuilding would leave the property getters pointing at objects that are
            // no longer in the collections.
            if (_registers.Count == 0 && GetChipBag != null)
            {
                // The category map is replaced rather than cleared. Any mapping held from an
                // earlier attempt is dropped before the registers below are added.
                _registerCategories = new Dictionary<RegisterModelBase, string[]>();
                #region common registers

                // Each call both creates the register and stores it in its backing field. A
                // property getter returns null until this method has run, and a setter on that
                // property throws a NullReferenceException.
                addRegister(_operation = new OperationRegModel(pmbusFVP(CltPmbusCommand.OPERATION)), "", "", int.MaxValue);
                // Registers with a non-linear model type, such as OperationRegModel and
                // OnOffConfigRegModel, take only the value pmbusFVP returns for their command. The
                // linear/half-float types below take an extra argument.
                addRegister(_onOffConfig = new OnOffConfigRegModel(pmbusFVP(CltPmbusCommand.ON_OFF_CONFIG)), "", "", int.MaxValue);
                addRegister(_zoneConfig = new HexWordRegModel(pmbusFVP(CltPmbusCommand.ZONE_CONFIG)), "", "", int.MaxValue);
                addRegister(_writeProtect = new WriteProtectRegModel(pmbusFVP(CltPmbusCommand.WRITE_PROTECT)), "", "", int.MaxValue);
                // Registered the same way as the writable registers around it. Nothing in this
                // call marks it read-only.
                addRegister(_capability = new CapabilityRegModel(pmbusFVP(CltPmbusCommand.CAPABILITY)), "", "", int.MaxValue);

                // VOUT_MODE is built with one argument, like the other non-linear types. It is
                // added before the Vout Linear16 registers that follow it.
                addRegister(_voutMode = new VoutModeRegModel(pmbusFVP(CltPmbusCommand.VOUT_MODE)), "", "", int.MaxValue);
                // This method has 45 constructor calls that pass a second argument, and every one
                // of them passes false. They run from this line to the two percent registers at
                // the end.
                addRegister(_voutCommand = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VOUT_COMMAND), false), "", "", int.MaxValue);
                addRegister(_voutMax = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VOUT_MAX), false), "", "", int.MaxValue);
                addRegister(_voutMarginHigh = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VOUT_MARGIN_HIGH), false), "", "", int.MaxValue);
                addRegister(_voutMarginLow = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VOUT_MARGIN_LOW), false), "", "", int.MaxValue);
                addRegister(_voutTransitionRate = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VOUT_TRANSITION_RATE), false), "", "", int.MaxValue);
                addRegister(_frequencySwitch = new FrequencyLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.FREQUENCY_SWITCH), false), "", "", int.MaxValue);
                addRegister(_vinOnPaged = new VinLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VIN_ON_PAGED), false), "", "", int.MaxValue);
                addRegister(_vinOffPaged = new VinLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VIN_OFF_PAGED), false), "", "", int.MaxValue);
                addRegister(_voutOvFaultLimit = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VOUT_OV_FAULT_LIMIT), false), "", "", int.MaxValue);
                addRegister(_voutOvFaultResponse = new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE)), "", "", int.MaxValue);
                addRegister(_voutOvWarnLimit = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VOUT_OV_WARN_LIMIT), false), "", "", int.MaxValue);
                addRegister(_voutUvWarnLimit = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VOUT_UV_WARN_LIMIT), false), "", "", int.MaxValue);
                addRegister(_voutUvFaultLimit = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VOUT_UV_FAULT_LIMIT), false), "", "", int.MaxValue);
                addRegister(_voutUvFaultResponse = new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE)), "", "", int.MaxValue);

                // The IOUT registers keep the default empty categories and int.MaxValue, which
                // equals the parameter default, so neither call asks for an earlier sort slot.
                addRegister(_ioutOcFaultResponse = new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE)), "", "", int.MaxValue);
                addRegister(_ioutOcWarnLimit = new CurrentLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.IOUT_OC_WARN_LIMIT), false), "", "", int.MaxValue);
                // The over-temperature limits share the OtLimitCategory override. That groups them
                // apart from the default placement the empty strings give the other registers.
                addRegister(_otFaultLimit = new TemperatureLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL), false), OtLimitCategory, "", int.MaxValue);
                // The response register takes OtResponseCategory as its own category and
                // OtLimitCategory as its second. This ties the response to the same group as the
                // fault and warn limits on either side of it.
                addRegister(_otFaultResponse = new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL)), OtResponseCategory, OtLimitCategory, int.MaxValue);
                // Uses the same category as OT_FAULT_LIMIT_GLOBAL above. Changing one of the two
                // without the other splits the pair.
                addRegister(_otWarnLimit = new TemperatureLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL), false), OtLimitCategory, "", int.MaxValue);

                addRegister(_vinOvFaultResonse = new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED)), "", "", int.MaxValue);
                addRegister(_vinUvWarnLimit = new VinLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.VIN_UV_WARN_LIMIT_PAGED), false), "", "", int.MaxValue);
                addRegister(_iinOcWarnLimit = new CurrentLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.IIN_OC_WARN_LIMIT_PAGED), false), "", "", int.MaxValue);
                addRegister(_tonDelay = new TimeMsLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.TON_DELAY), false), "", "", int.MaxValue);
                addRegister(_tonRise = new TimeMsLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.TON_RISE), false), "", "", int.MaxValue);
                addRegister(_tonMaxFaultLimit = new TimeMsLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.TON_MAX_FAULT_LIMIT), false), "", "", int.MaxValue);
                addRegister(_tonMaxFaultResponse = new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.TON_MAX_FAULT_RESPONSE)), "", "", int.MaxValue);
                addRegister(_toffDelay = new TimeMsLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.TOFF_DELAY), false), "", "", int.MaxValue);
                addRegister(_toffFall = new TimeMsLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.TOFF_FALL), false), "", "", int.MaxValue);
                addRegister(_toffMaxWarnLimit = new TimeMsLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.TOFF_MAX_WARN_LIMIT), false), "", "", int.MaxValue);

                // The status registers take a single constructor argument, so under addRegister's
                // subclass check they join the linear/half-float list only if their types derive
                // from that base.
                addRegister(_statusByte = new StatusByteRegModel(pmbusFVP(CltPmbusCommand.STATUS_BYTE)), "", "", int.MaxValue);
                addRegister(_statusWord = new StatusWordRegModel(pmbusFVP(CltPmbusCommand.STATUS_WORD)), "", "", int.MaxValue);
                addRegister(_statusVout = new StatusVoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_VOUT)), "", "", int.MaxValue);
                addRegister(_statusIout = new StatusIoutRegModel(pmbusFVP(CltPmbusCommand.STATUS_IOUT)), "", "", int.MaxValue);
                addRegister(_statusInput = new StatusInputRegModel(pmbusFVP(CltPmbusCommand.STATUS_INPUT_PAGED)), "", "", int.MaxValue);
                addRegister(_statusTemperature = new StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.STATUS_TEMP_GLOBAL)), "", "", int.MaxValue);
                addRegister(_statusCml = new StatusCmlRegModel(pmbusFVP(CltPmbusCommand.STATUS_CML)), "", "", int.MaxValue);
                // This model type is used again for the mask register near the end. The two calls
                // create two separate objects.
                addRegister(_statusMfrSpecific = new Lt718xStatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S)), "", "", int.MaxValue);

                // The seven reading registers are created together here, in the same order as
                // their fields and properties.
                addRegister(_readVin = new VinLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.READ_VIN_PAGED), false), "", "", int.MaxValue);
                addRegister(_readIin = new CurrentLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.READ_IIN_PAGED), false), "", "", int.MaxValue);
                addRegister(_readVout = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.READ_VOUT), false), "", "", int.MaxValue);
                addRegister(_readIout = new CurrentLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.READ_IOUT), false), "", "", int.MaxValue);
                addRegister(_readTemperature = new TemperatureLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL), false), "", "", int.MaxValue);
                addRegister(_readFrequency = new FrequencyLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.READ_FREQUENCY_PAGED), false), "", "", int.MaxValue);
                addRegister(_readPout = new PowerLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.READ_POUT), false), "", "", int.MaxValue);

                // One of three HexByteRegModel registers. Each is built from its own command
                // constant.
                addRegister(_pmbusRevision = new HexByteRegModel(pmbusFVP(CltPmbusCommand.PMBUS_REVISION)), "", "", int.MaxValue);
                // The four ASCII identification registers are built back to back. FAULT_WARN_LIST,
                // the fifth ASCII register, is created much later.
                addRegister(_mfrId = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_ID)), "", "", int.MaxValue);
                addRegister(_mfrModel = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_MODEL)), "", "", int.MaxValue);
                addRegister(_mfrRevision = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_REVISION_BB)), "", "", int.MaxValue);
                addRegister(_mfrSerial = new AsciiRegModel(pmbusFVP(CltPmbusCommand.MFR_SERIAL_BB)), "", "", int.MaxValue);
                addRegister(_mfrVoutMax = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_VOUT_MAX), false), "", "", int.MaxValue);

                // The four user-data words use consecutive command constants and separate
                // HexWordRegModel instances.
                addRegister(_mfrUserData00 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_USER_DATA_00_LT71XX)), "", "", int.MaxValue);
                addRegister(_mfrUserData01 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_USER_DATA_01_LT71XX)), "", "", int.MaxValue);
                addRegister(_mfrUserData02 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_USER_DATA_02_LT71XX)), "", "", int.MaxValue);
                addRegister(_mfrUserData03 = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_USER_DATA_03_LT71XX)), "", "", int.MaxValue);
                // EXTVCC and ITH readings are built with the Vin Linear11 model type, so both pass
                // false like the other linear registers.
                addRegister(_mfrReadExtVcc = new VinLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_READ_EXTVCC_OBDEREN), false), "", "", int.MaxValue);
                addRegister(_mfrReadIth = new VinLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_READ_ITH_OBDEREN), false), "", "", int.MaxValue);

                // Chip-specific model types such as this one take only the command value, with no
                // false argument.
                addRegister(_mfrConfigAll = new Lt718xMfrConfigAllRegModel(pmbusFVP(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S)), "", "", int.MaxValue);
                // The GPIO fault response is the seventh FaultResponseRegModel and keeps the
                // default empty categories, unlike the OT response.
                addRegister(_mfrFaultResponse = new FaultResponseRegModel(pmbusFVP(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X)), "", "", int.MaxValue);
                addRegister(_mfrIoutPeak = new CurrentLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN), false), "", "", int.MaxValue);
                addRegister(_mfrAdcControl = new Lt718xMfrAdcControlRegModel(pmbusFVP(CltPmbusCommand.MFR_ADC_CONTROL_LT7182S)), "", "", int.MaxValue);

                // Retry and restart delays are created just before the three peak readings,
                // matching their property order.
                addRegister(_mfrRetryDelay = new TimeMsLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_PAGED), false), "", "", int.MaxValue);
                addRegister(_mfrRestartDelay = new TimeMsLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_RESTART_DELAY_OBDEREN_PAGED), false), "", "", int.MaxValue);
                addRegister(_mfrVoutPeak = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN), false), "", "", int.MaxValue);
                addRegister(_mfrVinPeak = new VinLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_VIN_PEAK_OBDEREN_PAGED), false), "", "", int.MaxValue);
                addRegister(_mfrTemperaturePeak = new TemperatureLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_GLOBAL), false), "", "", int.MaxValue);
                addRegister(_mfrDischargeThreshold = new VoutLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_DISCHARGE_THRESHOLD_LT71XX), false), "", "", int.MaxValue);
                // Pads and address registers close this group. The address is the second of the
                // three HexByteRegModel registers.
                addRegister(_mfrPads = new Lt718xMfrPadsRegModel(pmbusFVP(CltPmbusCommand.MFR_PADS_LT7182S)), "", "", int.MaxValue);
                addRegister(_mfrAddress = new HexByteRegModel(pmbusFVP(CltPmbusCommand.MFR_ADDRESS_OBDEREN)), "", "", int.MaxValue);

                addRegister(_mfrSpecialId = new HexWordRegModel(pmbusFVP(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN)), "", "", int.MaxValue);
                // MFR_COMMON uses its own model type and a single argument, like the other
                // non-linear registers.
                addRegister(_mfrCommon = new MfrCommonRegModel(pmbusFVP(CltPmbusCommand.MFR_COMMON)), "", "", int.MaxValue);
                addRegister(_mfrChannelState = new Lt71xxMfrChannelStateRegModel(pmbusFVP(CltPmbusCommand.MFR_CHANNEL_STATE_LT71XX)), "", "", int.MaxValue);
                addRegister(_mfrPgoodDelay = new TimeMsLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_PGOOD_DELAY_LT71XX), false), "", "", int.MaxValue);
                addRegister(_mfrNotPgoodDelay = new TimeMsLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_NOT_PGOOD_DELAY_LT71XX), false), "", "", int.MaxValue);
                // The phase register is the last linear/half-float register before the masks and
                // percent registers.
                addRegister(_mfrPwmPhase = new IntegerPhaseLinear11orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_PWM_PHASE_LT7182S), false), "", "", int.MaxValue);

                addRegister(_mfrSyncConfig = new Lt71xxMfrSyncConfigRegModel(pmbusFVP(CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX)), "", "", int.MaxValue);
                addRegister(_mfrPinConfigStatus = new Lt718xMfrPinConfigStatusRegModel(pmbusFVP(CltPmbusCommand.MFR_PIN_CONFIG_STATUS_LT7182S)), "", "", int.MaxValue);
                addRegister(_mfrRailAddress = new HexByteRegModel(pmbusFVP(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN)), "", "", int.MaxValue);
                addRegister(_mfrDisableOutput = new MfrDisableOutputRegModel(pmbusFVP(CltPmbusCommand.MFR_DISABLE_OUTPUT_OBDEREN)), "", "", int.MaxValue);
                // EE user write protect uses a chip-specific model type and the default
                // categories.
                addRegister(_mfrEeUserWriteProtect = new Lt718xMfrEeUserWpRegModel(pmbusFVP(CltPmbusCommand.MFR_EE_USER_WP_LT7182S)), "", "", int.MaxValue);

                // FAULT_WARN_LIST is created just before the mask registers, in the same order as
                // its field.
                addRegister(_faultWarnList = new AsciiRegModel(pmbusFVP(CltPmbusCommand.FAULT_WARN_LIST)), "", "", int.MaxValue);
                // Each mask register is a new object of the same type as its status counterpart,
                // so status and mask values never share storage.
                addRegister(_maskStatusVout = new StatusVoutRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_VOUT)), "", "", int.MaxValue);
                addRegister(_maskStatusIout = new StatusIoutRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_IOUT)), "", "", int.MaxValue);
                addRegister(_maskStatusInput = new StatusInputRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_INPUT_PAGED)), "", "", int.MaxValue);
                addRegister(_maskStatusTemperature = new StatusTemperatureRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL)), "", "", int.MaxValue);
                addRegister(_maskStatusCml = new StatusCmlRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_CML)), "", "", int.MaxValue);
                addRegister(_maskStatusMfrSpecific = new Lt718xStatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT7182S)), "", "", int.MaxValue);
                // These two percent registers are strict subclasses only if their type derives
                // from LinearOrHalfFloatRegModelBase. Only then does addRegister also add them to
                // the linear/half-float list.
                addRegister(_readVoutPercent = new AlwaysVoutPercentLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.READ_VOUT_PERCENT), false), "", "", int.MaxValue);
                // Last of the 94 addRegister calls in this method, one for each register field.
                addRegister(_mfrVoutPeakPercent = new AlwaysVoutPercentLinear16orHalfFloatRegModel(pmbusFVP(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT), false), "", "", int.MaxValue);
                #endregion common registers
            }
        }

        #endregion private methods
    }
}
