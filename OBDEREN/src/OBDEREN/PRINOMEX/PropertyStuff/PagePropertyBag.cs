/*
 * Gives one page of a PMBus device a property bag that answers chip-information, output-voltage,
 * working-mode and current-output questions for that page. The constructor picks the
 * chip-information object: it keeps the one passed in, or for 2971-flavor chips replaces it with
 * one built by a factory for the page's number. It also resolves the physical page through a
 * registry. The chip queries are forwarded to that object, and the typed getters decode bits from
 * cached field-value pairs, which must be assigned before they are read or the getter throws
 * NullReferenceException. Static members (the current-bag list and a started flag) are shared by
 * every bag.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Runtime.CompilerServices;
using Linear.Common.Interfaces;
using PmBus = OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class PagePropertyBag : PropertyBag
        , PmBus.FieldValuePair.IWorkingModes
        , IVoutExponent
        , IChipInfo
        , ICommandPlusCapability
        , PmBus.FieldValuePair.IIOutInfo
    {
        /// <summary>
        /// Each of these forwards to _chipInfo, which the constructor may have replaced with a
        /// 2971-specific object, so the answers can differ from those of the chip object passed to
        /// the constructor.
        /// </summary>
        public bool SupportsPSMFaultSharing => _chipInfo.SupportsPSMFaultSharing;
        public bool Is3884BasedModule => _chipInfo.Is3884BasedModule;
        public bool Is4283_or_4 => _chipInfo.Is4283_or_4;
        public eObderen2978Rev Obderen2978Rev => _chipInfo.Obderen2978Rev;
        public eFenvanixRev FenvanixRev => _chipInfo.FenvanixRev;
        public bool PmBusDeviceHasStatusIoutPout => _chipInfo.PmBusDeviceHasStatusIoutPout;

        /// <summary>
        /// Static readonly, so it is initialized before any instance field; chipLevelMask below
        /// depends on that, because its initializer ORs in all four of these flags.
        /// </summary>
        private static readonly PmBus.eChannelFaults allCmlFaults = PmBus.eChannelFaults.CML_OTHER_COM_FAULT | PmBus.eChannelFaults.CML_OTHER_MEMORY_LOGIC_FAULT | PmBus.eChannelFaults.CML_PEC_FAILED | PmBus.eChannelFaults.CML_PROCESSOR_FAULT;
        private static PmBus.ChannelFaults _allCmlFaults;
        private static PmBus.ChannelFaults _chipLevelMask;
        #region Public Member Variables

        public EventHandler Dirty;
        private IPageRef _pageRef;
        public IPageRef PageRef => _pageRef;
        protected IDevicePage _page;

        /// <summary>
        /// The two maps index field-value pairs differently: one by a string key, the other by a
        /// 16-bit command code.
        /// </summary>
        private Dictionary<string, PmBus.FieldValuePair> mFieldValues = new Dictionary<string, PmBus.FieldValuePair>();
        private Dictionary<ushort, PmBus.FieldValuePair> mCmdFieldValues = new Dictionary<ushort, PmBus.FieldValuePair>();
        private IChipInfo _chipInfo;
        public IChipInfo ChipInfo => _chipInfo;

        /// <summary>
        /// Static, so one flag is shared by every bag; assigning CurrentBags resets it to false.
        /// </summary>
        private static bool mStartedCommand = false;
        public const string StrNoFaultsOrWarns = "OK";

        /// <summary>
        /// StatusIsKnown returns this only when telemetry playback from file is off; during
        /// playback it reports true whatever this holds.
        /// </summary>
        private bool _statusIsKnown;
        private PmBus.FieldValuePair mLastSelected;
        private DateTime mLastTime = DateTime.Now;

        /// <summary>
        /// These cached pairs stay null until assigned, and the getters below dereference them
        /// without a null check.
        /// </summary>
        private PmBus.FieldValuePair _voutModeValue;
        private PmBus.FieldValuePair _mfrConfigValue;
        private PmBus.FieldValuePair _voutValue;
        private PmBus.FieldValuePair _ioutScaleValue;
        /// <summary>
        /// One PWM-mode pair per chip family; ILimitUsesHighRangeObderen388x reads whichever one
        /// matches the chip's MfrType.
        /// </summary>
        private PmBus.FieldValuePair _mfrPwmModeValueObderen3882;
        private PmBus.FieldValuePair _mfrPwmModeValueObderen3882_1;
        private PmBus.FieldValuePair _mfrPwmModeValueFenvanix;
        private PmBus.FieldValuePair _mfrPwmModeValueObderen3886;
        private PmBus.FieldValuePair _mfrPwmModeValueLt717x;
        private PmBus.FieldValuePair _mfrPwmModeValueObderen7182;
        private PmBus.FieldValuePair _mfrPwmModeValueObderen3889;
        private PmBus.FieldValuePair _mfrPwmModeValueObderen3888;
        private PmBus.FieldValuePair _mfrPwmModeValueObderen3888_1;
        private PmBus.FieldValuePair _mfrPwmModeValueObderen7880;
        private PmBus.FieldValuePair _mfrPwmModeValueObderen3884;
        private PmBus.FieldValuePair _mfrPwmModeValueObderen3887;
        private PmBus.FieldValuePair _mfrPwmModeValueLtm4676;
        private PmBus.FieldValuePair _mfrPwmModeValueObderen3883;
        /// <summary>
        /// The VoutExponentValue property reads and writes through _voutModeValue, not through this
        /// field.
        /// </summary>
        private int _VoutExponentValue;

        private Dictionary<string, PropertySpec> _propertySpecLookup;
        private Dictionary<int, PmBus.FieldValuePair> _commandIdLookup;
        private List<string> mFirstToWrite = new List<string>();
        private List<string> mLastToWrite = new List<string>();
        private int _categorySortIndex = 1;
        private bool _voutChanged;
        private bool _voutPositiveChange;

        /// <summary>
        /// All flags are ORed into one value, so checking a fault against the mask takes a single
        /// bitwise AND; it holds every flag of allCmlFaults along with the listed input,
        /// temperature and status flags.
        /// </summary>
        private PmBus.eChannelFaults chipLevelMask = allCmlFaults | PmBus.eChannelFaults.IIN_OVER_CURRENT_FAULT | PmBus.eChannelFaults.IIN_OVER_CURRENT_WARNING | PmBus.eChannelFaults.INPUT_OFF | PmBus.eChannelFaults.OT_FAULT | PmBus.eChannelFaults.OT_WARN | PmBus.eChannelFaults.UT_FAULT | PmBus.eChannelFaults.UT_WARN | PmBus.eChannelFaults.VIN_OV_FAULT | PmBus.eChannelFaults.VIN_OV_WARN | PmBus.eChannelFaults.VINEN_FAULTED_OFF | PmBus.eChannelFaults.VIN_UV_FAULT | PmBus.eChannelFaults.VIN_UV_WARN | PmBus.eChannelFaults.SHARE_CLK_LOW | PmBus.eChannelFaults.FAULT_LOG_PRESENT | PmBus.eChannelFaults.VIN_CAUSED_OFF | PmBus.eChannelFaults.None;

        /// <summary>
        /// Built the same way as chipLevelMask, from a separate set of flags for output voltage,
        /// output current, timing, fault-pin and sensor conditions.
        /// </summary>
        private PmBus.eChannelFaults pageLevelMask = PmBus.eChannelFaults.TOFF_MAX_WARNING | PmBus.eChannelFaults.TON_MAX_FAULT | PmBus.eChannelFaults.VOUT_MAX | PmBus.eChannelFaults.VOUT_OV_FAULT | PmBus.eChannelFaults.VOUT_OV_WARN | PmBus.eChannelFaults.VOUT_TRACKING_ERROR | PmBus.eChannelFaults.VOUT_UV_FAULT | PmBus.eChannelFaults.VOUT_UV_WARN | PmBus.eChannelFaults.WATCHDOG_FAULT | PmBus.eChannelFaults.DAC_SATURATED | PmBus.eChannelFaults.DISCHARGE_FAULT | PmBus.eChannelFaults.IOUT_OC_FAULT | PmBus.eChannelFaults.IOUT_OVER_CURRENT_LOW_VOLTAGE_FAULT | PmBus.eChannelFaults.IOUT_OC_WARN | PmBus.eChannelFaults.IOUT_UC_FAULT | PmBus.eChannelFaults.FAULT0_IN | PmBus.eChannelFaults.FAULT1_IN | PmBus.eChannelFaults.GPIOB_ASSERTED_LO | PmBus.eChannelFaults.SHORT_CYCLE_FAULT | PmBus.eChannelFaults.MFR_SENSOR_OVER_FAULT | PmBus.eChannelFaults.MFR_SENSOR_OVER_WARN | PmBus.eChannelFaults.MFR_SENSOR_TSENSE_OPEN | PmBus.eChannelFaults.MFR_SENSOR_TSENSE_SHORT | PmBus.eChannelFaults.MFR_SENSOR_TSENSE_SATURATE | PmBus.eChannelFaults.MFR_SENSOR_UNDER_FAULT | PmBus.eChannelFaults.MFR_SENSOR_UNDER_WARN | PmBus.eChannelFaults.None;

        /// <summary>
        /// The flag form of the warning set; _warningMask below lists the same flags as an array
        /// for ChannelFaults. VIN_CAUSED_OFF appears twice in each, which has no effect on an OR or
        /// on a set of flags.
        /// </summary>
        private PmBus.eChannelFaults warningMask = PmBus.eChannelFaults.IIN_OVER_CURRENT_WARNING | PmBus.eChannelFaults.OT_WARN | PmBus.eChannelFaults.IOUT_OC_WARN | PmBus.eChannelFaults.UT_WARN | PmBus.eChannelFaults.TOFF_MAX_WARNING | PmBus.eChannelFaults.VIN_OV_WARN | PmBus.eChannelFaults.VIN_UV_WARN | PmBus.eChannelFaults.VOUT_OV_WARN | PmBus.eChannelFaults.VOUT_UV_WARN | PmBus.eChannelFaults.FAULT_LOG_PRESENT | PmBus.eChannelFaults.VIN_CAUSED_OFF | PmBus.eChannelFaults.FAULT0_IN | PmBus.eChannelFaults.FAULT1_IN | PmBus.eChannelFaults.GPIOB_ASSERTED_LO | PmBus.eChannelFaults.INPUT_OFF | PmBus.eChannelFaults.SHARE_CLK_LOW | PmBus.eChannelFaults.MFR_SENSOR_OVER_WARN | PmBus.eChannelFaults.MFR_SENSOR_TSENSE_OPEN | PmBus.eChannelFaults.MFR_SENSOR_UNDER_WARN | PmBus.eChannelFaults.MFR_SENSOR_TSENSE_SATURATE | PmBus.eChannelFaults.VIN_CAUSED_OFF | PmBus.eChannelFaults.None;

        /// <summary>
        /// A per-instance list of fifteen commands: VOUT_COMMAND, twelve digital-filter settings,
        /// MFR_SYNC_LTP88XX and MFR_DOUBLE_UPD_RATE. A Contains check on it scans these entries
        /// linearly.
        /// </summary>
        private List<PmBus.CltPmbusCommand> filterGoCmds = new List<PmBus.CltPmbusCommand>(new PmBus.CltPmbusCommand[]
        {
            PmBus.CltPmbusCommand.VOUT_COMMAND,
            PmBus.CltPmbusCommand.MFR_LLM_DIGFILT_HF_GAIN_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_LLM_DIGFILT_LF_GAIN_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_LLM_DIGFILT_POLE_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_LLM_DIGFILT_ZERO_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_SS_DIGFILT_HF_GAIN_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_SS_DIGFILT_LF_GAIN_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_SS_DIGFILT_POLE_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_SS_DIGFILT_ZERO_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_NM_DIGFILT_HF_GAIN_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_NM_DIGFILT_LF_GAIN_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_NM_DIGFILT_POLE_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_NM_DIGFILT_ZERO_SETTING_LTP88XX,
            PmBus.CltPmbusCommand.MFR_SYNC_LTP88XX,
            PmBus.CltPmbusCommand.MFR_DOUBLE_UPD_RATE
        });

        private PmBus.ChannelFaults _warningMask = new PmBus.ChannelFaults(new PmBus.eChannelFaults[]
        {
            PmBus.eChannelFaults.IIN_OVER_CURRENT_WARNING,
            PmBus.eChannelFaults.OT_WARN,
            PmBus.eChannelFaults.IOUT_OC_WARN,
            PmBus.eChannelFaults.UT_WARN,
            PmBus.eChannelFaults.TOFF_MAX_WARNING,
            PmBus.eChannelFaults.VIN_OV_WARN,
            PmBus.eChannelFaults.VIN_UV_WARN,
            PmBus.eChannelFaults.VOUT_OV_WARN,
            PmBus.eChannelFaults.VOUT_UV_WARN,
            PmBus.eChannelFaults.FAULT_LOG_PRESENT,
            PmBus.eChannelFaults.VIN_CAUSED_OFF,
            PmBus.eChannelFaults.FAULT0_IN,
            PmBus.eChannelFaults.FAULT1_IN,
            PmBus.eChannelFaults.GPIOB_ASSERTED_LO,
            PmBus.eChannelFaults.INPUT_OFF,
            PmBus.eChannelFaults.SHARE_CLK_LOW,
            PmBus.eChannelFaults.MFR_SENSOR_OVER_WARN,
            PmBus.eChannelFaults.MFR_SENSOR_TSENSE_OPEN,
            PmBus.eChannelFaults.MFR_SENSOR_UNDER_WARN,
            PmBus.eChannelFaults.MFR_SENSOR_TSENSE_SATURATE,
            PmBus.eChannelFaults.VIN_CAUSED_OFF
        });

        /// <summary>
        /// Each bag gets its own PEC calculator instance.
        /// </summary>
        private PECCalc _pecCalc = new PECCalc();
        private DateTime _whenGlobalTelemetryRead;

        public PmBus.FieldValuePair LastSelected
        {
            get
            {
                return mLastSelected;
            }
            set
            {
                mLastSelected = value;
            }
        }

        #endregion

        #region Public Member Functions

        /// <summary>
        /// Static, so every bag sees the same list; the getter returns that list object itself, so
        /// changes a caller makes to it are seen by all callers.
        /// </summary>
        public static List<PagePropertyBag> CurrentBags
        {
            get { return mCurrentBags; }
            // Assigning stores the caller's list reference without copying it, and resets the
            // shared started flag so the new set of bags starts from false.
            set
            {
                mStartedCommand = false;
                mCurrentBags = value;
            }
        }
        #endregion
        #region Private Member Functions

        /// <summary>
        /// Order matters: _chipInfo is set first and may then be replaced. Is2971Flavor is read on
        /// the chipType argument, so a null chipType throws here.
        /// </summary>
        public PagePropertyBag(IPageRef pageRef, IChipInfo chipType)
        {
            _chipInfo = chipType;
            _pageRef = pageRef;
            if (_chipInfo.Is2971Flavor)
            {
                // With no page reference the factory gets no page number. For example, a pageRef
                // whose PageNum is 1 on a 2971-flavor chip leads to Create(chipType, 1).
                if (pageRef == null)
                {
                    _chipInfo = global::PRINOMEX.Obderen2971ChipInfoFactory.Create(chipType);
                } else
                {
                    _chipInfo = global::PRINOMEX.Obderen2971ChipInfoFactory.Create(chipType, pageRef.PageNum);
                }
            }

            // With a null pageRef, _page stays null and PageRef returns null.
            if (_pageRef != null)
            {
                _page = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPhysicalPageRegistry>().GetPage(pageRef);
            }
        }

        private static int mBagCount = 0;

        /// <summary>
        /// Starts as an empty list, so CurrentBags does not return null unless null is assigned to
        /// it.
        /// </summary>
        protected static List<PagePropertyBag> mCurrentBags = new List<PagePropertyBag>();

        /// <summary>
        /// Throws NullReferenceException if the output-voltage pair has not been assigned.
        /// </summary>
        public float VoutValue => _voutValue.FloatVal;

        /// <summary>
        /// Each chip type reads its current-limit range bit from its own PWM-mode field, and
        /// several types share one field's layout (Ltm4766 reads the Obderen3886 field; Ltm4706
        /// reads the Obderen3889 field). The field for the active chip type must be set before
        /// this is read. Any type not listed throws NotImplementedException, so a new chip type
        /// needs a case here.
        /// </summary>
        public bool ILimitUsesHighRangeObderen388x
        {
            get
            {
                var mfrType = _chipInfo.MfrType;
                switch (mfrType)
                {
                    case eMfrType.Fenvanix:
                        return _mfrPwmModeValueFenvanix.CurrentValue.PwmModeFenvanixValue.ILIMIT_USES_HI_RANGE;
                    case eMfrType.Ltm4676:
                        return _mfrPwmModeValueLtm4676.CurrentValue.PwmModeLtm4676Value.ILIMIT_USES_HI_RANGE;
                    case eMfrType.Obderen3883:
                        return _mfrPwmModeValueObderen3883.CurrentValue.PwmModeObderen3883Value.ILIMIT_USES_HI_RANGE;
                    // These types return a fixed answer without reading any PWM-mode field, so
                    // their fields need not be assigned.
                    case eMfrType.Obderen3882Pre:
                    case eMfrType.Obderen3882:
                    case eMfrType.Obderen3882_1:
                    case eMfrType.Obderen3882_2:
                    case eMfrType.Obderen7883:
                        return true;
                    case eMfrType.Obderen3886:
                    case eMfrType.Obderen3886_1:
                    case eMfrType.Ltm4766:
                        return _mfrPwmModeValueObderen3886.CurrentValue.PwmModeObderen3886Value.ILIMIT_USES_HI_RANGE;
                    case eMfrType.Obderen3888:
                    case eMfrType.Obderen3888_1:
                    case eMfrType.Obderen3888_9:
                        return false;
                    case eMfrType.Obderen7880:
                        return _mfrPwmModeValueObderen7880.CurrentValue.PwmModeObderen7880Value.ILIMIT_USES_HI_RANGE;
                    case eMfrType.Ltm4706:
                    case eMfrType.Obderen3889:
                        return _mfrPwmModeValueObderen3889.CurrentValue.PwmModeObderen3889Value.ILIMIT_USES_HI_RANGE;
                    case eMfrType.Ltm4678:
                    case eMfrType.Ltm4678A:
                    case eMfrType.Ltm4681:
                    case eMfrType.Ltm4682:
                    case eMfrType.Ltm4683:
                    case eMfrType.Ltm4680:
                    case eMfrType.Ltm4700:
                    case eMfrType.Ltm4664:
                    case eMfrType.Obderen3884:
                    case eMfrType.Ltm4699:
                    case eMfrType.Obderen7132:
                        return _mfrPwmModeValueObderen3884.CurrentValue.PwmModeObderen3884Value.ILIMIT_USES_HI_RANGE;
                    case eMfrType.Ltm4675:
                    case eMfrType.Ltm4686:
                    case eMfrType.Ltm4686B:
                    case eMfrType.Ltm4685:
                    case eMfrType.Ltm4676A:
                    case eMfrType.Ltm4677:
                    case eMfrType.Obderen3887:
                        return _mfrPwmModeValueObderen3887.CurrentValue.PwmModeObderen3887Value.ILIMIT_USES_HI_RANGE;
                }
                throw new NotImplementedException();
            }
        }
        /// <summary>
        /// The three listed types read their ULTRALOW_DCR bit from the Obderen3884 PWM-mode field.
        /// Every other type falls back to Is3884BasedModule from chip info, so this getter does not
        /// throw for an unlisted type, unlike ILimitUsesHighRangeObderen388x.
        /// </summary>
        public bool UltraLowDCRMode
        {
            get
            {
                switch (_chipInfo.MfrType)
                {
                    case eMfrType.Obderen3884:
                    case eMfrType.Ltm4699:
                    case eMfrType.Obderen7132:
                        return _mfrPwmModeValueObderen3884.CurrentValue.PwmModeObderen3884Value.ULTRALOW_DCR;
                }
                return this.Is3884BasedModule;
            }
        }

        public float IOutScaleValue => _ioutScaleValue.FloatVal;

        /// <summary>
        /// Always decodes the configuration with the Obderen2978 layout, whatever MfrType the chip
        /// has.
        /// </summary>
        public PmBus.CltObderen2978MfrConfigDataValue.eDacMode DacMode => _mfrConfigValue.CurrentValue.MfrConfigObderen2978Value.dac_mode;

        /// <summary>
        /// The setter writes the exponent into the cached mode pair's current value in place, so
        /// later reads through _voutModeValue see the new exponent.
        /// </summary>
        public int VoutExponentValue
        {
            get { return _voutModeValue.CurrentValue.VOutExponentValue; }
            set { _voutModeValue.CurrentValue.VOutExponentValue = value; }
        }

        /// <summary>
        /// The ADC high-resolution bit picks the format. Obderen2978 reads it from its own
        /// configuration layout, five other types read it from the Obderen2977 layout, and any
        /// other type keeps false. For example, an Obderen2979 with adc_hires set gives Linear5_11,
        /// and an unlisted type always gives Linear16.
        /// </summary>
        public PmBus.FieldValuePair.eVoutFormat VoltageFormat
        {
            get
            {
                bool isHiRes = false;
                switch (_chipInfo.MfrType)
                {
                    case eMfrType.Obderen2978:
                        isHiRes = _mfrConfigValue.CurrentValue.MfrConfigObderen2978Value.adc_hires;
                        break;
                    case eMfrType.Obderen2977:
                    case eMfrType.Ltm2987:
                    case eMfrType.Obderen2980:
                    case eMfrType.Obderen2980_24:
                    case eMfrType.Obderen2979:
                        isHiRes = _mfrConfigValue.CurrentValue.MfrConfigObderen2977Value.adc_hires;
                        break;
                }
                return (isHiRes) ? PmBus.FieldValuePair.eVoutFormat.Linear5_11 : PmBus.FieldValuePair.eVoutFormat.Linear16;
            }
        }

        public bool StatusIsKnown
        {
            get
            {
                // The playback preference overrides the stored status: while telemetry plays back
                // from file, status always counts as known.
                if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.PlaybackTelemetryFromFile)
                    return true;
                return _statusIsKnown;
            }
        }

        /// <summary>
        /// Static, so one category-to-order map is shared by every bag.
        /// </summary>
        private static Dictionary<string, int> mCategoryOrders = new Dictionary<string, int>();
        #endregion
    }
}
