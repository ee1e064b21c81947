/*
 * Wraps one PMBus register value for a device page. It pairs a PmBusDataValue, held through a
 * wrapper built from the CltPmbusCommand, with the category, the unit type and an IWorkingModes
 * object that gives chip type, page and scaling. FloatVal turns raw words into numbers, first
 * through per-command converters and otherwise by the value's data type. Edits arrive through
 * SetCommandValueFromUI or CopyValueFrom and then pass through ConstrainValue, whose per-chip
 * masks and clamps can also rewrite other registers on the same chip. Change tracking compares the
 * live value with a snapshot taken by ResetChanged, and many flag properties decide whether the
 * register is written, saved, verified, polled or counted in CRCs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Management.Dataflash;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Utilities;
using PRINOMEX;
using PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The debugger view shows DisplayName and the raw 16-bit word, so pairs can be told apart
    /// while stepping through the conversion and constraint code.
    /// </summary>
    [Serializable, DebuggerDisplay("DisplayName={DisplayName}, RawVal={CurrentValue.RawUShortVal,ac}")]
    public class FieldValuePair : ISerializable, ICanConvertToFloat
    {
        #region typedefs
        /// <summary>
        /// Encoding of output voltages on the chip. DisplayVoltageHiRes and the LinearFloat16
        /// branch of convertWordToStringWithUnits compare IWorkingModes.VoltageFormat with
        /// Linear5_11 to pick high-resolution handling and units.
        /// </summary>
        public enum eVoutFormat
        {
            Linear16,
            Linear5_11,
        }

        /// <summary>
        /// Stored and returned only through ReviewState; nothing else in this class reads it.
        /// </summary>
        public enum eReviewState
        {
            Untouched,
            Complete,
            MarkedTodo,
        }

        /// <summary>
        /// Ways a register can be cleared. IClearableInfo carries one of these together with the
        /// command code, write value and mask.
        /// </summary>
        public enum eClearMethod
        {
            WriteAllBytes,
            PulseMaskBitsHi,
            SendByteCommand,
            MaskedWriteValue,
            MaskedReadWriteModify,
        }

        public interface IClearableInfo
        {
            eClearMethod ClearMethod { get; }
            ushort ClearCmd { get; }
            ushort ClearWriteValue { get; }
            ushort ClearMask { get; }
        }

        public interface IIOutInfo
        {
            float IOutScaleValue { get; }
            bool ILimitUsesHighRangeObderen388x { get; }
            bool UltraLowDCRMode { get; }
        }

        /// <summary>
        /// Context for one page of one chip, which every pair reads through WorkingModes: voltage
        /// format and exponent, chip type and revision, page reference, and scale, offset and unit
        /// values for the different device families. Only the sense-resistor and K-factor members
        /// can be set through this interface. GetFieldValuePair lets code working on one register
        /// look up a sibling register on the same page.
        /// </summary>
        public interface IWorkingModes : IVoutExponent, IChipInfo, ICommandPlusCapability,IIOutInfo
        {
            eVoutFormat VoltageFormat { get; }
            IPageRef PageRef { get; }
            float VoutValue { get; }
            CltObderen2978MfrConfigDataValue.eDacMode DacMode { get; }
            bool Is388xDevice { get; }
            IMfrAndRev MfrAndRev { get; }
            string ChipName { get; }
            string PageName { get; }
            string ChipNameWithoutAddress { get; }
            double VoutScaleFactor { get; }
            double TotalVoutScaleFactor { get; }
            string VoutDisplayUnit { get; }
            double VoutOffsetValue { get; }
            double IoutScaleFactor { get; }
            double IoutOffsetValue { get; }
            double ADCVRef { get; }
            string ADCUnitName { get; }
            eSenseType ADCSenseType { get; }
            bool ADCEnablePolling { get; }
            double HSRSenseValue { get; set; }
            double HSRSense1Value { get; set; }
            double HSRSense2Value { get; set; }
            double HS_K1RtnsScaleFactor { get; set; }
            double HS_K2DrnsScaleFactor { get; set; }
            double MonitorRSenseValue { get; set; }

            double HS_VfsOut { get; }
            double HS_TelemetryVfsOut { get; }
            double HS_VGpioScale { get; }
            double HS_VGpioOffset { get; }
            double HS_tConversion { get; }
            int OBDEREN4284_ADC_Resolution { get; }

            Obderen4282IlimAdjustRegModel.eGpioMode HS_GpioMode { get; }

            double HS_Gpio2ScaleFactor { get; }
            double HS_Gpio2OffsetValue { get; }
            double HS_Gpio3ScaleFactor { get; }
            double HS_Gpio3OffsetValue { get; }
            double Obderen2970_Ch0AScaleFactor { get; }
            double Obderen2970_Ch0BScaleFactor { get; }
            double Obderen2970_Ch1AScaleFactor { get; }
            double Obderen2970_Ch1BScaleFactor { get; }

            double Obderen2970_Ch0AOffsetFactor { get; }
            double Obderen2970_Ch0BOffsetFactor { get; }
            double Obderen2970_Ch1AOffsetFactor { get; }
            double Obderen2970_Ch1BOffsetFactor { get; }

            string Obderen2970_Ch0AUnitName { get; }
            string Obderen2970_Ch0BUnitName { get; }
            string Obderen2970_Ch1AUnitName { get; }
            string Obderen2970_Ch1BUnitName { get; }

            string Obderen7841_IinUnitName { get; }
            double Obderen7841_IinScaleFactor { get; }
            double Obderen7841_IinOffsetValue { get; }

            string Obderen7841_IoutUnitName { get; }
            double Obderen7841_IoutScaleFactor { get; }
            double Obderen7841_IoutOffsetValue { get; }

            eHSMeterModeIntegrates HsMeterModeIntegrates { get; }
            IChipInfo GetChipInfo { get; }

            string AdcUnit { get; }

            bool HasCustomScaling { get; }
            bool HS_UseDrnsForPower { get; }
            double HS_KPowerScaleFactor { get; }
            FieldValuePair GetFieldValuePair(string name);

            bool ValidateRegChange(IChip chip, FieldValuePair fvp);

            double HS_VRange { get; }

            eFloatingPointRepresentation GetFloatingPointRepresentation(CltPmbusCommand command);
            eFloatingPointRepresentation GetFloatingPointRepresentation(PmBusDataValue.eDataType dataType);
        }
        #endregion typedefs

        #region fields
        /// <summary>
        /// Internal mutable storage for "ReviewState"
        /// </summary>
        eReviewState _reviewState = eReviewState.Untouched;


        /// <summary>
        /// Excluded from serialization, like the wrapper, the change flag and the callbacks below,
        /// because these hold live references that the constructors and setters supply.
        /// </summary>
        [NonSerialized]
        IWorkingModes _workingModes = null;

        [NonSerialized]
        List<Attribute> mAttributes = new List<Attribute>();
        string mCategory;

        /// <summary>
        /// Set by MarkDirty and cleared by ResetChanged. Changed ORs it with the baseline
        /// comparison, so a value that was marked dirty and then returned to its old word still
        /// reports as changed.
        /// </summary>
        [NonSerialized]
        bool mChanged = false;

        /// <summary>
        /// Reflection field for the register. CopyValueFrom and ConstrainValue compare its Name
        /// with command names, so those paths need it to be non-null.
        /// </summary>
        FieldInfo mFieldInfo;
        bool mIsMomentary;
        bool mIsReadOnly;
        CltPmbusCommand mPmbusCommand;
        eUnitType mUnitType = eUnitType.None;

        /// <summary>
        /// All reads and writes of the value go through this wrapper's PmBusDataValue. Only the
        /// constructors assign it, so CurrentValue returns the same object for the life of the
        /// pair.
        /// </summary>
        [NonSerialized]
        PmbusDataValueWrapperBase mWrapper;

        [NonSerialized]
        ProjectConfigState.CustomFieldInfo _customFieldInfo = null;
        /// <summary>
        /// Baseline copy of the value, taken by ResetChanged or SetLastValueReference while the
        /// pair has writable data. valueChanged compares against it, Revert restores from it, and
        /// LastUshortVal reports 0 while it is null.
        /// </summary>
        PmBusDataValue mLastDataValue;

        /// <summary>
        /// _gotInfo guards the lazy cache of _isStatus, _isTelemetry and _isPlottable that getInfo
        /// fills on first use.
        /// </summary>
        bool _gotInfo = false;
        bool _isStatus = false;
        bool _isTelemetry = false;
        bool _isPlottable = false;

        /// <summary>
        /// The full constructor sets this from defaultWordValue for non-momentary registers.
        /// DefaultValue prefers a custom-command default over it, and copyWithNewValue reads its
        /// integer value.
        /// </summary>
        PmBusDataValue _defaultValue = null;


        bool mHasRealCommand = true;

        bool _doNotVerify;

        /// <summary>
        /// Immutable implementation of IClearableInfo. The constructor fixes the four values, and
        /// the getters only expose them.
        /// </summary>
        public class ClearableInfo : IClearableInfo
        {
            eClearMethod _clearMethod = eClearMethod.WriteAllBytes;
            ushort _clearWriteValue = 0;
            ushort _clearMask = 0;
            ushort _clearCmd = 0;

            public ClearableInfo(eClearMethod clearMethod, ushort clearWriteValue, ushort clearMask, ushort clearCmd)
            {
                _clearMethod = clearMethod;
                _clearWriteValue = clearWriteValue;
                _clearMask = clearMask;
                _clearCmd = clearCmd;
            }

            public ushort ClearCmd
            {
                get
                {
                    return _clearCmd;
                }
            }

            public eClearMethod ClearMethod
            {
                get
                {
                    return _clearMethod;
                }
            }

            public ushort ClearWriteValue
            {
                get
                {
                    return _clearWriteValue;
                }
            }

            public ushort ClearMask
            {
                get
                {
                    return _clearMask;
                }
            }
        }

        #endregion fields

        /// <summary>
        /// Lightweight constructor around an existing value. It leaves _customFieldInfo null, so
        /// properties that read it (HasRealCommand, ShortName, IsEEPromOnly and the ones built on
        /// them) will throw on an instance made this way; DisplayName gives the command's name.
        /// </summary>
        public FieldValuePair(PmBusDataValue dv, CltPmbusCommand cmd, IWorkingModes modes)
        {
            // Both handlers are attached to the incoming value before the wrapper is built around
            // it, so changes to dv are reported through this pair. A null value gets no handlers.
            if (dv != null)
            {
                dv.SetChangedHandler(mValue_Changed);
                dv.SetChangingHandler(mValue_Changing);
            }
            mPmbusCommand = cmd;
            mWrapper = cmd.CreateWrapper(dv);
            _workingModes = modes;
        }

        /// <summary>
        /// Builds a pair for a register described by fieldInfo. It creates a fresh value from the
        /// command, hooks the change callbacks and, for non-momentary registers, builds a separate
        /// default value holding defaultWordValue. customFieldInfo must be non-null because
        /// DoNotVerify is read from it. ResetChanged runs last, so the new value becomes the
        /// baseline and the pair starts unchanged.
        /// </summary>
        public FieldValuePair(IWorkingModes workingModes, FieldInfo fieldInfo, CltPmbusCommand pmbusCommand, bool isReadOnly, bool isMomentary, string category, eUnitType unitType, Object[] attributes, ushort defaultWordValue, ProjectConfigState.CustomFieldInfo customFieldInfo)
        {
            _workingModes = workingModes;
            mUnitType = unitType;
            mPmbusCommand = pmbusCommand;
            mFieldInfo = fieldInfo;
            _customFieldInfo = customFieldInfo;

            PmBusDataValue dv = pmbusCommand.CreateValue(workingModes);
            if (dv != null)
            {
                dv.SetChangedHandler(mValue_Changed);
                dv.SetChangingHandler(mValue_Changing);
            }

            mWrapper = pmbusCommand.CreateWrapper(dv);
            // IsReadOnly, IsMomentary and Category are set before ResetChanged runs. ResetChanged
            // checks HasWritableData, which depends on all three through IsStatus and IsReadOnly.
            IsReadOnly = isReadOnly;
            IsMomentary = isMomentary;
            _doNotVerify = customFieldInfo.DoNotVerify;
            Category = category;

            // Momentary registers get no default, which leaves _defaultValue null. DefaultValue
            // then returns null unless a custom-command default exists.
            if (!isMomentary)
            {
                PmBusDataValue initVal = pmbusCommand.CreateValue(workingModes);
                initVal.SetInternalValue(defaultWordValue);
                this.DefaultValue = initVal;
            }

            if (attributes != null)
            {
                foreach (Attribute att in attributes)
                {
                    mAttributes.Add(att);
                }
            }

            ResetChanged();
        }

        protected FieldValuePair(SerializationInfo info, StreamingContext context)
        {
        }

        #region properties
        public eReviewState ReviewState
        {
            get { return _reviewState; }
            set { _reviewState = value; }
        }

        public ProjectConfigState.CustomFieldInfo CustomFieldInfo
        {
            get
            {
                return _customFieldInfo;
            }
        }

        public eUnitType UnitType
        {
            get
            {
                return mUnitType;
            }
            set
            {
                mUnitType = value;
            }
        }

        public bool IsTimeValue
        {
            get
            {
                return mUnitType == eUnitType.Time || mUnitType == eUnitType.TimeSeconds;
            }
        }

        public FieldInfo FieldInformation
        {
            get
            {
                return mFieldInfo;
            }
        }

        public CltPmbusCommand PmbusCommand
        {
            get
            {
                return mPmbusCommand;
            }
        }

        /// <summary>
        /// The setter copies the source into the wrapped value instead of replacing it, so the
        /// wrapper and the hooked change handlers keep pointing at the same object.
        /// </summary>
        public PmBusDataValue CurrentValue
        {
            get
            {
                return mWrapper.PmBusDataValue;
            }
            set
            {
                mWrapper.PmBusDataValue.CopyFrom(value);
            }
        }

        /// <summary>
        /// True when the live value differs from the ResetChanged snapshot, as judged by
        /// PmBusDataValue.Equals.
        /// </summary>
        private bool valueChanged
        {
            get
            {
                return !mWrapper.PmBusDataValue.Equals(mLastDataValue);
            }
        }

        /// <summary>
        /// Reports true only for registers with writable data that were marked dirty or differ from
        /// the baseline. The setter ignores the assigned value and only calls the registered
        /// FvpChangeHandler, so assigning false does not clear the state; ResetChanged does that.
        /// </summary>
        public bool Changed
        {
            get
            {
                return HasWritableData && (mChanged || valueChanged);

            }
            set
            {
                fireChanged();
            }
        }

        /// <summary>
        /// Editability comes entirely from the BindingRuleManager singleton, not from IsReadOnly.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return BindingRuleManager.Instance.IsEditable(this);
            }
        }

        /// <summary>
        /// Raw status test, read once through getInfo. A Category that begins with Status or
        /// Control counts, and so does any of the listed live MFR_CONFIG_ALL commands. For example,
        /// Category "Status Word" gives true, and a null or empty Category falls through to the
        /// command checks.
        /// </summary>
        private bool isStatus
        {
            get
            {
                bool isStatus = false;
                if (!string.IsNullOrEmpty(Category) &&
                    (Category.StartsWith("Status") || Category.StartsWith("Control")))
                {
                    isStatus = true;
                }
                else if (
                    PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN388X) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2978) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2974) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2972) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2977) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_LT717X) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_LT7182S)
                    )
                {
                    isStatus = true;
                }

                return isStatus;
            }
        }

        /// <summary>
        /// For these, just don't bother writing to device, since we can't anyway
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                // Status registers are read-only here whatever the setter stored; the setter only
                // changes mIsReadOnly.
                return IsStatus || mIsReadOnly;
            }
            set
            {
                mIsReadOnly = value;
            }
        }

        public bool IsMomentary
        {
            get
            {
                return mIsMomentary;
            }
            set
            {
                mIsMomentary = value;
            }
        }

        public string Category
        {
            get
            {
                return mCategory;
            }
            set
            {
                mCategory = value;
            }
        }

        /// <summary>
        /// The live list is returned, not a copy. copyWithNewValue passes its contents as an array
        /// to the new pair.
        /// </summary>
        public List<Attribute> Attributes
        {
            get
            {
                return mAttributes;
            }
        }

        public IWorkingModes WorkingModes
        {
            get
            {
                return _workingModes;
            }
            set
            {
                _workingModes = value;
            }
        }

        public PmbusDataValueWrapperBase Wrapper
        {
            get
            {
                return mWrapper;
            }
        }

        /// <summary>
        /// Cached: getInfo computes the status, telemetry and plottable flags together on the first
        /// read of any of them, so a later change to Category does not alter these three results.
        /// </summary>
        public bool IsStatus
        {
            get
            {
                getInfo();
                return _isStatus;
            }
        }

        public bool HasRealCommand
        {
            get
            {
                return _customFieldInfo.HasRealCommand;
            }
        }

        public bool IsEEPromOnly
        {
            get
            {
                return _customFieldInfo.IsEEPromOnly;
            }
        }

        public bool IsPlottable
        {
            get
            {
                getInfo();
                return _isPlottable;
            }
        }

        public bool IsTelemetry
        {
            get
            {
                getInfo();
                return _isTelemetry;
            }
        }

        /// <summary>
        /// Uncached telemetry test, true only when Category starts with Control. IsTelemetry caches
        /// this result through getInfo.
        /// </summary>
        public bool isTelemetry
        {
            get
            {
                if (string.IsNullOrEmpty(Category))
                {
                    return false;
                }

                if (Category.StartsWith("Control"))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gives the same result as isStatus; IsPlottable caches it.
        /// </summary>
        public bool isPlottable
        {
            get
            {

                return isStatus;
            }
        }

        /// <summary>
        /// A custom-command default for this command and page is looked up first and, when
        /// AppPreferences has one, it wins over the constructor-built _defaultValue. WorkingModes
        /// is passed through an "as PagePropertyBag" cast, so a context of another type arrives as
        /// null.
        /// </summary>
        public PmBusDataValue DefaultValue
        {
            get
            {
                var s = AppPreferences.Instance.CustomCommands.GetDefaultValue(WorkingModes as PagePropertyBag, PmbusCommand);

                if (s != null)
                {
                    return s;
                }
                return _defaultValue;
            }
            set
            {
                _defaultValue = value;
            }
        }

        /// <summary>
        /// True only when all four conditions hold: the cached telemetry flag, the chip's
        /// Linear5_11 voltage format, a paged (non-global) command and a LinearFloat5_11 value.
        /// SetFloatVal consults it.
        /// </summary>
        public bool DisplayVoltageHiRes
        {
            get
            {
                bool volHiRes = WorkingModes.VoltageFormat == FieldValuePair.eVoutFormat.Linear5_11;

                return IsTelemetry && volHiRes && !this.PmbusCommand.Global && this.DataType == PmBusDataValue.eDataType.LinearFloat5_11;
            }
        }

        public bool ShouldDisplay
        {
            get
            {
                if (PmbusCommand.Equals(CltPmbusCommand.MFR_INFO))
                {
                    return AppPreferences.Instance.DisplayAndPollMfrInfo;
                }

                return true;
            }
        }

        /// <summary>
        /// Gate used by Changed, ResetChanged and SetLastValueReference. The register must be
        /// non-status, non-momentary, backed by a real command and not read-only. IsReadOnly
        /// already includes IsStatus, so both tests agree on status registers.
        /// </summary>
        public bool HasWritableData
        {
            get
            {
                return !IsStatus && !IsMomentary && HasRealCommand && !IsReadOnly;
            }
        }

        /// <summary>
        /// Decides CRC membership in this order. MFR_DAC on 297x chips is excluded. On
        /// 2978-equivalent chips, two spare registers are forced in and two forced out. On other
        /// chips, user data, field calibration and manufacturer calibration registers are excluded.
        /// Anything left, including 2978-equivalent registers not named here, is included when the
        /// command is stored in EEPROM.
        /// </summary>
        public bool IsIncludedInUserConfigLTCrc
        {
            get
            {
                //MFR_DAC_OBDEREN: Do not include in CRC
                if (WorkingModes.Is297x &&
                    PmbusCommand.Equals(CltPmbusCommand.MFR_DAC_OBDEREN)
                    )
                {
                    return false;
                }

                if (WorkingModes.Is2978Equivalent)
                {
                    if (
                        //Temperature target DAC
                        PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE0_OBDEREN2978) ||
                        //Ext Temp Closed Loop CRC
                        PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE2_OBDEREN2978)
                        )
                    {
                        return true;
                    }

                    if (
                        //Spare1 Closed loop outdac temp base for temperature loop - do not include
                        PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE1_OBDEREN2978) ||
                        //Reserved for Cal Data - do not include
                        PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE3_OBDEREN2978)
                        )
                    {
                        return false;
                    }                                        
                }
                else
                {
                    if (IsUserData)
                    {
                        return false;
                    }

                    if (IsFieldCalData)
                    {
                        return false;
                    }

                    if (IsMfrCalData)
                    {
                        return false;
                    }
                }

                return this.IsStoredInEEPROM;
            }
        }

        public bool IsIncludedInUserConfigCrc
        {
            get
            {
                return IsIncludedInUserConfigLTCrc;
            }
        }

        public bool IsScratchpad
        {
            get
            {
                return CltPmbusCommand.IsScratchpad(PmbusCommand, WorkingModes.MfrAndRev);
            }
        }

        public bool IsCommandPlusRegister
        {
            get
            {
                return CltPmbusCommand.IsCommandPlusRegister(PmbusCommand, WorkingModes.MfrAndRev);
            }
        }

        public bool IsStoredInEEPROM
        {
            get
            {
                return CltPmbusCommand.IsStoredInEEPROM(PmbusCommand, WorkingModes.MfrAndRev);
            }
        }

        /// <summary>
        /// Status registers never count as part of the NVM block, whatever the command table says.
        /// </summary>
        public bool IsIncludedInNVMBlock
        {
            get
            {
                return (IsStatus) ? false : CltPmbusCommand.IsIncludedInNVMBlock(PmbusCommand, WorkingModes.MfrAndRev);
            }
        }

        /// <summary>
        /// LinearFloat16 values are decoded with the chip's Vout exponent but with scale 1.0 and
        /// offset 0.0, while FloatVal passes the whole WorkingModes object. Every other data type
        /// returns FloatVal unchanged.
        /// </summary>
        public float UnscaledFloatVal
        {
            get
            {
                PmBusDataValue.eDataType dataType = DataType;
                if (dataType == PmBusDataValue.eDataType.LinearFloat16)
                {
                    return CurrentValue.GetLinearFloatValue16(WorkingModes.VoutExponentValue, 1.0d, 0.0d);
                }
                else
                {
                    return FloatVal;
                }
            }
        }

        /// <summary>
        /// Converts the raw word to a number. The special commands are tested first, in this order,
        /// and each returns early. Only when none matches does the generic switch on DataType run,
        /// and a data type with no case throws NotImplementedException.
        /// </summary>
        public float FloatVal
        {
            get
            {
                if (PmbusCommand.Equals(CltPmbusCommand.TEMP_ADC_OBDEREN2970))
                {
                    // Keeps the low 14 bits, scales them by 0.25 and subtracts 273. Example: raw
                    // 0x0488 is 1160, 1160 × 0.25 = 290, and 290 − 273 gives 17.0.
                    return ((CurrentValue.RawUShortVal & 0x3FFF) * 0.25f) - 273.0f;
                }

                if (PmbusCommand.Equals(CltPmbusCommand.V12_ADC_OBDEREN2970))
                {
                    // Keeps the low 14 bits, divides them by 2000 and multiplies by 3. Example:
                    // raw 2000 gives 1.0 × 3 = 3.0. Bits 14 and 15 are ignored, so 0xC7D0 gives
                    // the same result.
                    return ((CurrentValue.RawUShortVal & 0x3FFF) / 2000.0f) * 3;
                }

                if (PmbusCommand.Equals(CltPmbusCommand.MFR_REAL_TIME_OBDEREN))
                {//Doesn't actually have a value
                    return 0.0f;
                }

                if (
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_FENVANIX) ||
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3882) ||
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3884) ||
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886) ||
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3887) ||
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3889) ||
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_DRAVELIO))
                {
                    // The listed frequency commands are decoded as a linear float from the whole
                    // word, whatever DataType the value reports.
                    return CltNumberTransforms.LinearFloatingPointValue(CurrentValue.WordValue.EntireWord);
                }

                if (
                    PmbusCommand.Equals(CltPmbusCommand.READ_IOUT) ||
                    PmbusCommand.Equals(CltPmbusCommand.READ_IOUT_GLOBAL) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_GLOBAL) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_MIN_OBDEREN) ||
                    PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT) ||
                    PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT) ||
                    PmbusCommand.Equals(CltPmbusCommand.IOUT_UC_FAULT_LIMIT)
                    )
                {
                    // These current commands go through a converter that receives the whole pair
                    // rather than just the word. The setter uses the same converter's GetRawValue
                    // for the reverse direction.
                    return (float)CltObderenL11ScaledIOutConverter.GetCurrent(this);
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.LT_ADC_FLOAT_VAL))
                {
                    return (float)CltObderenScaledPseudoFloatADCConverter.GetScaledValue(this);
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.PMBUS_RAIL_CURRENT) || PmbusCommand.Equals(CltPmbusCommand.TOTAL_RAIL_CURRENT))
                {
                    return (float)CltObderenL11UnscaledIOutConverter.GetCurrent(this);
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_SENSE_VOLTAGE_OBDEREN2974))
                {
                    return (float)CltObderenMfrReadIoutSenseVoltageConverter.GetIoutSenseVoltage(this);
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.MFR_READ_IOUT_OBDEREN2974))
                {
                    // A new converter is built on every read and is given only the raw word, so
                    // this conversion does not depend on WorkingModes.
                    OBDEREN.PRINOMEX.PropertyStuff.MfrReadIOutConverter mfrReadIOutConverter =
                        new OBDEREN.PRINOMEX.PropertyStuff.MfrReadIOutConverter();
                    return (float)mfrReadIOutConverter.ConvertToFloatFromWord(CurrentValue.RawUShortVal);
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.READ_IIN_DIRECT_OBDEREN7841) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_IIN_PEAK_DIRECT_OBDEREN7841))
                {
                    return (float)CltObderen7841IInTelemetryConverter.GetDisplayUnitValue(this);
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN7841) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_DIRECT_OBDEREN7841))
                {
                    return (float)CltObderen7841IoutTelemetryConverter.GetDisplayUnitValue(this);
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN7841) ||
                         PmbusCommand.Equals(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN7841)
                    )
                {
                    return (float)CltObderen7841TemperatureTelemetryConverter.GetTempDispayValue(this);
                }


                // Generic decoding by the value's own data type.
                switch (DataType)
                {
                    case PmBusDataValue.eDataType.LinearFloat16:
                        // LinearFloat16 needs the working modes because the exponent is not in the
                        // word itself; under PMBus it comes from the chip's VOUT_MODE, exposed
                        // here through IVoutExponent.
                        return CurrentValue.GetLinearFloatValue16(WorkingModes);
                    case PmBusDataValue.eDataType.LinearFloat16s:
                        return CurrentValue.GetLinearFloatValue16s(WorkingModes);

                    case PmBusDataValue.eDataType.LinearFloat5_11:
                        // Linear 5/11 words carry their own exponent in the top five bits, so no
                        // context is passed.
                        return CurrentValue.LinearFloatValue5_11;
                    case PmBusDataValue.eDataType.FixedExponentLinear11:
                        return CurrentValue.FixedExponentLinear11;
                    case PmBusDataValue.eDataType.IEEEHalfFloat:
                        return CurrentValue.HalfFloatValue;
                    case PmBusDataValue.eDataType.DirectByte:
                        // DirectByte and Direct both use the command's DirectCoefs, while
                        // PmBusDirect uses the command's PmBusDirectCoefficients.
                        return CurrentValue.GetDirectFloatVal(PmbusCommand.DirectCoefs);
                    case PmBusDataValue.eDataType.Direct:
                        return CurrentValue.GetDirectFloatVal(PmbusCommand.DirectCoefs);

                    case PmBusDataValue.eDataType.PmBusDirect:
                        return CurrentValue.GetPmBusDirectFloatVal(PmbusCommand.PmBusDirectCoefficients);
                    case PmBusDataValue.eDataType.PseudoFloat:
                        return CurrentValue.PseudoFloatValue;

                    default:
                        throw new NotImplementedException();
                }
            }
            // Works like the getter in reverse. The special commands are tried first and write
            // either RawUShortVal or a typed property. The generic switch then encodes by DataType
            // and throws NotImplementedException for types without a case.
            set
            {
                if (PmbusCommand.Equals(CltPmbusCommand.READ_IOUT) ||
                    PmbusCommand.Equals(CltPmbusCommand.READ_IOUT_GLOBAL) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_GLOBAL) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_MIN_OBDEREN) ||
                    PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT) ||
                    PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT) ||
                    PmbusCommand.Equals(CltPmbusCommand.IOUT_UC_FAULT_LIMIT)
                    )
                {
                    CurrentValue.RawUShortVal = CltObderenL11ScaledIOutConverter.GetRawValue(this, value);
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.MFR_REAL_TIME_OBDEREN))
                {//Doesn't actually have a value
                    // MFR_REAL_TIME always stores 0, matching the getter, which always reads 0.0.
                    CurrentValue.RawUShortVal = 0;
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.LT_ADC_FLOAT_VAL))
                {
                    CurrentValue.PseudoFloatValue = CltObderenScaledPseudoFloatADCConverter.ScaledValueToRawFloat(this, value);
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.PMBUS_RAIL_CURRENT) || PmbusCommand.Equals(CltPmbusCommand.TOTAL_RAIL_CURRENT))
                {
                    CurrentValue.RawUShortVal = CltObderenL11UnscaledIOutConverter.GetRawValue(this, value);
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_SENSE_VOLTAGE_OBDEREN2974))
                {
                    ushort vw = CltObderenMfrReadIoutSenseVoltageConverter.ConvertIoutSenseVoltageToRaw(this, value);
                    CurrentValue.RawUShortVal = vw;
                }
                else if (PmbusCommand.Equals(CltPmbusCommand.MFR_READ_IOUT_OBDEREN2974))
                {
                    OBDEREN.PRINOMEX.PropertyStuff.MfrReadIOutConverter mfrReadIOutConverter =
                        new OBDEREN.PRINOMEX.PropertyStuff.MfrReadIOutConverter();
                    ushort wordVal = mfrReadIOutConverter.ConvertToWordFromFloat(value);
                    CurrentValue.RawUShortVal = wordVal;
                }
                else if (
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_FENVANIX) ||
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3882) ||
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3884) ||
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886) ||
                    PmbusCommand.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3887))
                {
                    // Encodes into a linear 5/11 word through the shared number transform; the
                    // getter decodes the whole word the same way.
                    CurrentValue.WordValue.EntireWord = CltNumberTransforms.FloatingPointToLinearWord5_11(value);
                }
                else
                {

                    switch (DataType)
                    {
                        case PmBusDataValue.eDataType.LinearFloat16:
                            CurrentValue.SetLinearFloatValue16(WorkingModes, value);
                            break;
                        case PmBusDataValue.eDataType.LinearFloat16s:
                            CurrentValue.SetLinearFloatValue16s(WorkingModes, value);
                            break;
                        case PmBusDataValue.eDataType.LinearFloat5_11:
                            CurrentValue.LinearFloatValue5_11 = value;
                            break;
                        case PmBusDataValue.eDataType.FixedExponentLinear11:
                            CurrentValue.FixedExponentLinear11 = value;
                            break;
                        case PmBusDataValue.eDataType.IEEEHalfFloat:
                            CurrentValue.HalfFloatValue = value;
                            break;
                        case PmBusDataValue.eDataType.PmBusDirect:
                            CurrentValue.SetPmBusDirectFloatVal(value, PmbusCommand.PmBusDirectCoefficients);
                            break;
                        case PmBusDataValue.eDataType.Direct:
                            CurrentValue.SetDirectFloatVal(value, PmbusCommand.DirectCoefs);
                            break;
                        case PmBusDataValue.eDataType.DirectByte:
                            CurrentValue.SetDirectFloatVal(value, PmbusCommand.DirectCoefs);
                            break;
                        case PmBusDataValue.eDataType.PseudoFloat:
                            CurrentValue.PseudoFloatValue = value;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }
            }
        }

        public bool IsHiddenStatus
        {
            get
            {
                return _customFieldInfo.IsHiddenStatus;
            }
        }

        /// <summary>
        /// Lists the output-voltage, power-good, fault-response and on/off commands that
        /// RailAddress redirects to the rail address when the page belongs to a multiphase rail.
        /// </summary>
        public bool ShouldWriteViaRailAddress
        {
            get
            {
                if (
                    PmbusCommand.Equals(CltPmbusCommand.VOUT_OV_FAULT_LIMIT) ||
                    PmbusCommand.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT) ||
                    PmbusCommand.Equals(CltPmbusCommand.VOUT_MARGIN_HIGH) ||
                    PmbusCommand.Equals(CltPmbusCommand.VOUT_COMMAND) ||
                    PmbusCommand.Equals(CltPmbusCommand.VOUT_UV_WARN_LIMIT) ||
                    PmbusCommand.Equals(CltPmbusCommand.VOUT_UV_FAULT_LIMIT) ||
                    PmbusCommand.Equals(CltPmbusCommand.VOUT_MARGIN_LOW) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_VOFF_THRESHOLD) ||
                    PmbusCommand.Equals(CltPmbusCommand.VOUT_MAX) ||
                    PmbusCommand.Equals(CltPmbusCommand.POWER_GOOD_OFF) ||
                    PmbusCommand.Equals(CltPmbusCommand.POWER_GOOD_ON) ||
                    PmbusCommand.Equals(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE) ||
                    PmbusCommand.Equals(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE) ||
                    PmbusCommand.Equals(CltPmbusCommand.OPERATION) ||
                    PmbusCommand.Equals(CltPmbusCommand.ON_OFF_CONFIG))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Extra text lines for the production file. A register model, when set, supplies them.
        /// Without one, only LT718x chips produce lines, and every other chip gets an empty list.
        /// </summary>
        public List<string> ExtraLtProdFields
        {
            get
            {
                if (this._regModel != null)
                    return this._regModel.ExtraLtProdFields;
                                    
                if (WorkingModes.IsLT718x)
                {
                    List<string> extraFields = new List<string>();

                    // 24-bit EEPROM values are shown as a float, followed by bytes 3, 2 and 1 of
                    // BitConverter's byte array for HalfFloatValue.
                    if (PmbusCommand.Is7182EE24BitValue(PmbusCommand, WorkingModes.MfrType))
                    {
                        extraFields.Add(string.Format("Val as SPF = {0}", CurrentValue.HalfFloatValue));
                        byte[] bytes = BitConverter.GetBytes(CurrentValue.HalfFloatValue);
                        extraFields.Add(string.Format("Exp = 0x{0}, Mantissa = 0x{1:X2}{2:X2}", bytes[3], bytes[2], bytes[1]));
                    }
                    else
                    {
                        // Other values add a typed line for half-float, byte or word types and
                        // then always add the hex string, so byte and word values produce two
                        // lines.
                        if (CurrentValue.DataType == PmBusDataValue.eDataType.IEEEHalfFloat)
                        {
                            extraFields.Add(string.Format("0x{0}", CurrentValue.HalfFloatValue));
                        }
                        else if (CurrentValue.DataType == PmBusDataValue.eDataType.Byte ||
                                 CurrentValue.DataType == PmBusDataValue.eDataType.Word)
                        {
                            extraFields.Add(string.Format("0x{0}", CurrentValue));
                        }

                        extraFields.Add(string.Format("0x{0}", CurrentValue.HexValueString));
                    }

                    return extraFields;
                }
                else
                {
                    return new List<string>();
                }
                
            }
        }
        
        /// <summary>
        /// Mask for this register's verification. A register model's mask wins. The three 7841
        /// voltage commands compare only bits 0 to 8 (0x1FF), and all other commands compare every
        /// bit.
        /// </summary>
        public ulong VerificationMask
        {
            get
            {
                if (_regModel != null)
                    return _regModel.VerificationMask;

                if (PmbusCommand.Equals(CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN7841) ||                    
                    PmbusCommand.Equals(CltPmbusCommand.MFR_VOUT_MARGIN_HIGH_OBDEREN7841) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_VOUT_MARGIN_LOW_OBDEREN7841))      

                    return 0x1FF;

                return ulong.MaxValue;
            }
        }
        
        /// <summary>
        /// Two registers count as writable even where other flags would skip them: MFR_SPARE3 on
        /// chips where Is2978Equivalent holds, and MFR_IOUT_CAL_GAIN on chips accepted by
        /// MfrIsDerivedFrom3888_9. ShouldWriteToHw checks this before its normal tests.
        /// </summary>
        public bool IsSpecialWritableRegister
        {
            get
            {
                bool isSpecialReg = false;
                if (WorkingModes.Is2978Equivalent &&
                    PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE3_OBDEREN2978))
                {
                    isSpecialReg = true;
                }
                else if (ChipInfo.MfrIsDerivedFrom3888_9(WorkingModes.MfrType) &&
                         PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN3888)
                    )
                {
                    isSpecialReg = true;
                }

                return isSpecialReg;
            }
        }

        /// <summary>
        /// Scratchpad and user-data registers are written unless reserved for non-user-config use,
        /// but CRC slots are written even though they are reserved. Examples: USER_DATA_00 is
        /// reserved and not a CRC slot, so false. USER_DATA_01 is both, so true.
        /// </summary>
        public bool ShouldWriteScratchpadToHw
        {
            get
            {
                return (IsScratchpad || IsUserData) &&
                    (!IsReservedForNonUserConfigUse ||
                    IsReservedForPowerplayCRC);
            }
        }

        /// <summary>
        /// First pass: command-plus-register values are never saved, scratchpad and user data
        /// always are, and two chip-specific calibration groups are saved too.
        /// </summary>
        public bool ShouldSaveToProjectFile
        {
            get
            {
                bool shouldSaveToProj = false;
                if (IsCommandPlusRegister)
                {
                    shouldSaveToProj = false;
                }
                else if (IsScratchpad || IsUserData)
                {
                    shouldSaveToProj = true;
                }
                else if (ChipInfo.MfrIsDerivedFrom3888_9(WorkingModes.MfrType) &&
                    PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN3888))
                {
                    shouldSaveToProj = true;
                }
                else if (WorkingModes.MfrType == eMfrType.Ltm4673 &&
                    (PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC) ||
                     PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TAU_INV) ||
                     PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_THETA)))
                {
                    shouldSaveToProj = true;
                }
                else
                {
                    // Everything else is saved only when it is a writable setting: not momentary,
                    // not read-only and backed by a real command. Status registers are excluded
                    // because IsReadOnly includes them.
                    shouldSaveToProj = !(IsMomentary || IsReadOnly || !HasRealCommand);
                }

                // Second pass, only for values the first pass kept. For the listed module MfrType
                // values, it returns false early for the IOUT calibration gains and, on one type,
                // for MFR_ADDRESS.
                if (shouldSaveToProj)
                {
                    if (WorkingModes.MfrType == eMfrType.Ltm4676 ||
                        WorkingModes.MfrType == eMfrType.Ltm4676A ||
                        WorkingModes.MfrType == eMfrType.Ltm4675
                        || WorkingModes.MfrType == eMfrType.Ltm4686
                        || WorkingModes.MfrType == eMfrType.Ltm4686B
                        || WorkingModes.MfrType == eMfrType.Ltm4685
                        || WorkingModes.MfrType == eMfrType.Ltm4677
                        || WorkingModes.MfrType == eMfrType.Ltm4678
                        || WorkingModes.MfrType == eMfrType.Ltm4678A
                        || WorkingModes.MfrType == eMfrType.Ltm4683
                        || WorkingModes.MfrType == eMfrType.Ltm4682
                        || WorkingModes.MfrType == eMfrType.Ltm4681
                        || WorkingModes.MfrType == eMfrType.Ltm4680
                        || WorkingModes.MfrType == eMfrType.Ltm4664
                        || WorkingModes.MfrType == eMfrType.Ltm4700)
                    {
                        if (WorkingModes.MfrType == eMfrType.Ltm4676 &&
                            PmbusCommand.Equals(CltPmbusCommand.MFR_ADDRESS_OBDEREN))
                        {
                            return false;
                        }

                        if (PmbusCommand.Equals(CltPmbusCommand.IOUT_CAL_GAIN) ||
                            PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN) ||
                            PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678))
                        {
                            return false;
                        }
                    }
                }

                return shouldSaveToProj;
            }
        }

        /// <summary>
        /// Unlike ShouldWriteScratchpadToHw, reserved registers are never verified, not even the
        /// CRC slots. USER_DATA_01, for example, is written but not verified.
        /// </summary>
        public bool ShouldVerifyScratchpad
        {
            get
            {
                return (this.IsScratchpad || this.IsUserData) && !IsReservedForNonUserConfigUse;
            }
        }

        /// <summary>
        /// Only telemetry values can be averaged, and peak/min and cumulative registers are
        /// excluded even when they are telemetry.
        /// </summary>
        public bool IsAveragable
        {
            get
            {
                if (!IsTelemetry)
                {
                    return false;
                }

                if (IsPeakMinValue)
                {
                    return false;
                }

                if (IsCumulativeValue)
                {
                    return false;
                }

                return true;
            }
        }


        /// <summary>
        /// Used to determine if scratchpad or EEPROM registers should be exported to LT production test file
        /// </summary>
        public bool IsIncludedInLtProdFile
        {
            get
            {
                //Command plus register: Not included
                if (IsCommandPlusRegister)
                {
                    return false;
                }

                //User data: Included ONLY if spec option is ON
                if (
                    WorkingModes.HasUserDataCrcScratchpad &&
                    IsUserData)
                {
                    return true;
                }

                // Registers not covered above follow EEPROM storage. This includes user data on
                // chips without HasUserDataCrcScratchpad.
                return IsStoredInEEPROM;
            }
        }

        /// <summary>
        /// Wider than IsIncludedInLtProdFile: any EEPROM-stored register counts, including
        /// command-plus-register ones that the file itself leaves out.
        /// </summary>
        public bool IsIncludedInLtProdFileCrc
        {
            get
            {
                if (IsIncludedInLtProdFile)
                {
                    return true;
                }

                return IsStoredInEEPROM;
            }
        }

        /// <summary>
        /// Order of checks: EEPROM-only registers are never written, then the special writable
        /// registers always are, then ordinary registers must be non-momentary, non-read-only and
        /// backed by a real command. Status registers fail that last test because IsReadOnly
        /// includes IsStatus.
        /// </summary>
        public bool ShouldWriteToHw
        {
            get
            {
                bool shouldWrite = false;

                if (IsEEPromOnly)
                {
                    shouldWrite = false;
                }
                else if (IsSpecialWritableRegister)
                {
                    shouldWrite = true;
                }
                else if (!IsMomentary && !IsReadOnly && HasRealCommand)
                {
                    shouldWrite = true;
                }

                return shouldWrite;
            }
        }

        public List<string> SecondCategory
        {
            get
            {
                return _customFieldInfo.SecondCategory;
            }
        }

        public List<string> FiltersIncludedIn
        {
            get
            {
                return _customFieldInfo.FiltersIncludedIn;
            }
        }

        public ushort LastUshortVal
        {
            get
            {
                ushort lastVal = 0;
                if (mLastDataValue != null)
                {
                    lastVal = mLastDataValue.RawUShortVal;
                }
                return lastVal;
            }
        }

        /// <summary>
        /// Normally the page's own address. When a multiphase state exists, the page's rail group
        /// has more than one phase, and the command is listed in ShouldWriteViaRailAddress, the
        /// 7-bit rail address is shifted left into 8-bit form, so 0x40 becomes 0x80. Both
        /// registries are fetched from ObjectFactory on every read.
        /// </summary>
        public PmBusAddress RailAddress
        {
            get
            {
                IMultiphaseConfigState multiphaseState = ObjectFactory.GetInstance<IProjectConfigState>().MultiphaseConfigState;
                IDevicePage page = ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(WorkingModes.PageRef);
                PmBusAddress address = page.Address;
                if (multiphaseState != null)
                {
                    MultiphaseRailGroup group = multiphaseState.GetRailForChan(page);
                    if (group != null && group.NumberOfPhases > 1 && ShouldWriteViaRailAddress)
                    {
                        address = new PmBusAddress((byte)(group.SevenBitRailAddress << 1), 0);
                    }
                }
                return address;
            }
        }

        /// <summary>
        /// Copied from the custom field info once, at construction.
        /// </summary>
        public bool DoNotVerify
        {
            get
            {
                return _doNotVerify;
            }
        }

        public string ShortName
        {
            get
            {
                return _customFieldInfo.ShortName;
            }
        }

        /// <summary>
        /// Decided by a marker substring in the command name. ConstrainValue uses
        /// CltPmbusCommand.IsFaultResponse instead.
        /// </summary>
        public bool IsFaultResponse
        {
            get
            {
                return PmbusCommand.Name.Contains("FaultResponseNameMarker");
            }
        }

        /// <summary>
        /// Fault responses whose name also carries the shared marker are left out.
        /// </summary>
        public bool IsNonSharedFaultResponse
        {
            get
            {
                return IsFaultResponse && !PmbusCommand.Name.Contains("SharedFaultResponseMarker");
            }
        }

        /// <summary>
        /// HISTORY_WORD on the two listed chip types, and MFR_INFO on every chip, are polled only
        /// when the matching AppPreferences switch is on. All other registers are always polled.
        /// </summary>
        public bool ShouldPoll
        {
            get
            {
                if (WorkingModes.MfrType == eMfrType.Obderen2933 && PmbusCommand.Equals(CltPmbusCommand.HISTORY_WORD_OBDEREN2933))
                {
                    return AppPreferences.Instance.PollOBDEREN293xHistoryWord;
                }

                if (WorkingModes.MfrType == eMfrType.Obderen2936 && PmbusCommand.Equals(CltPmbusCommand.HISTORY_WORD_OBDEREN2933))
                {
                    return AppPreferences.Instance.PollOBDEREN293xHistoryWord;
                }

                if (PmbusCommand.Equals(CltPmbusCommand.MFR_INFO))
                {
                    return AppPreferences.Instance.DisplayAndPollMfrInfo;
                }

                return true;
            }
        }

        public bool IsTemperature
        {
            get
            {
                if (UnitType == eUnitType.Temperature)
                {
                    return true;
                }

                return false;
            }
        }

        public RegisterModelBase RegModel
        {
            get
            {
                return _regModel;
            }
        }

        public bool IsRailPseudoReg
        {
            get
            {
                return PmbusCommand.Equals(CltPmbusCommand.PHASE_CURRENT_DEVIATION) ||
                    PmbusCommand.Equals(CltPmbusCommand.PHASE_TEMP_DEVIATION) ||
                    PmbusCommand.Equals(CltPmbusCommand.PMBUS_RAIL_CURRENT) ||
                    PmbusCommand.Equals(CltPmbusCommand.TOTAL_RAIL_POUT) ||
                    PmbusCommand.Equals(CltPmbusCommand.TOTAL_RAIL_CURRENT);
            }
        }

        public bool IsScalableOutputVoltage
        {
            get
            {
                return PmbusCommand.IsScalableOutputVoltage;
            }
        }

        /// <summary>
        /// Falls back to the command name when there is no custom field info, which is the case for
        /// pairs built by the three-argument constructor.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return _customFieldInfo != null ? _customFieldInfo.DisplayName : mPmbusCommand.Name;
            }
        }

        #region not public
        /// <summary>
        /// Only IOUT_CAL_GAIN on one chip type counts. IsIncludedInUserConfigLTCrc excludes it on
        /// non-2978-equivalent chips.
        /// </summary>
        protected bool IsFieldCalData
        {
            get
            {
                if (WorkingModes.MfrType == eMfrType.Obderen3883 &&
                    PmbusCommand.Equals(CltPmbusCommand.IOUT_CAL_GAIN))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// True when the command is the chip's manufacturer IOUT scale command, as given by
        /// ChipInfo.MfrIOutScaleCommand, and the MfrType is one of the listed module types.
        /// </summary>
        protected bool IsMfrCalData
        {
            get
            {
                return PmbusCommand.Equals(ChipInfo.MfrIOutScaleCommand(WorkingModes.MfrType)) &&
                    (WorkingModes.MfrType == eMfrType.Ltm4675 ||
                     WorkingModes.MfrType == eMfrType.Ltm4686
                     || WorkingModes.MfrType == eMfrType.Ltm4686B
                     || WorkingModes.MfrType == eMfrType.Ltm4685
                     || WorkingModes.MfrType == eMfrType.Ltm4676
                     || WorkingModes.MfrType == eMfrType.Ltm4676A
                     || WorkingModes.MfrType == eMfrType.Ltm4677
                     || WorkingModes.MfrType == eMfrType.Ltm4678
                     || WorkingModes.MfrType == eMfrType.Ltm4678A
                     || WorkingModes.MfrType == eMfrType.Ltm4683
                     || WorkingModes.MfrType == eMfrType.Ltm4682
                     || WorkingModes.MfrType == eMfrType.Ltm4681
                     || WorkingModes.MfrType == eMfrType.Ltm4680
                     || WorkingModes.MfrType == eMfrType.Ltm4664
                     || WorkingModes.MfrType == eMfrType.Ltm4700);
            }
        }

        /// <summary>
        /// USER_DATA_01 and MFR_SPARE3 appear both here and in IsReservedForNonUserConfigUse, while
        /// USER_DATA_00 and USER_DATA_02 appear only there. ShouldWriteScratchpadToHw and
        /// ShouldVerifyScratchpad combine the two lists.
        /// </summary>
        protected bool IsReservedForPowerplayCRC
        {
            get
            {
                return PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE3_OBDEREN2978) ||
                       PmbusCommand.Equals(CltPmbusCommand.USER_DATA_01);
            }
        }

        protected bool IsReservedForNonUserConfigUse
        {
            get
            {
                return PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE3_OBDEREN2978)
                    || PmbusCommand.Equals(CltPmbusCommand.USER_DATA_00)
                    || PmbusCommand.Equals(CltPmbusCommand.USER_DATA_01)
                    || PmbusCommand.Equals(CltPmbusCommand.USER_DATA_02)
                    ;
            }
        }

        /// <summary>
        /// Energy, time and tick-counter registers that accumulate; IsAveragable excludes them.
        /// </summary>
        protected bool IsCumulativeValue
        {
            get
            {
                return PmbusCommand.Equals(CltPmbusCommand.MFR_EIN) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_EIN_TIME) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_REAL_TIME_OBDEREN) ||
                    PmbusCommand.Equals(CltPmbusCommand.METER_OBDEREN4281__SLASH__2) ||
                    PmbusCommand.Equals(CltPmbusCommand.ENERGY_OBDEREN4283__SLASH__4) ||
                    PmbusCommand.Equals(CltPmbusCommand.TICK_COUNTER_OBDEREN4281__SLASH__2) ||
                    PmbusCommand.Equals(CltPmbusCommand.TICK_COUNTER_OBDEREN4283__SLASH__4) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_READ_EIN_OBDEREN4286__SLASH__7) ||
                    PmbusCommand.Equals(CltPmbusCommand.USER_TIME_OBDEREN4286__SLASH__7) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_READ_EIN_EXT_LT4201) ||
                    PmbusCommand.Equals(CltPmbusCommand.READ_EIN_EXT_ADM127X);
            }
        }

        /// <summary>
        /// Applies only while the IsStandardPmbusDevice preference is on. The test is by name
        /// alone: any command whose name contains MFR_ or MAX counts, so MFR_IOUT_PEAK matches and
        /// READ_VOUT does not. With the preference off, nothing counts.
        /// </summary>
        protected bool IsPeakMinValue
        {
            get
            {
                if (!AppPreferences.Instance.IsStandardPmbusDevice)
                {
                    return false;
                }

                return
                    PmbusCommand.Name.Contains("MFR_") ||
                    PmbusCommand.Name.Contains("MAX");
            }
        }

        protected bool IsUserData
        {
            get
            {
                return CltPmbusCommand.IsUserData(PmbusCommand);
            }
        }

        #endregion not public

        #endregion properties

        #region public methods
        /// <summary>
        /// Formats the live value through the raw-word path, using this pair's own WorkingModes.
        /// </summary>
        public string DataValueWithUnits
        {
            get
            {
                return ConvertDataValueWithUnits(CurrentValue, WorkingModes);
            }
        }

        /// <summary>
        /// Only the raw word is taken from dv. The exp context goes on to the formatter, which uses
        /// it for fault-response names and LinearFloat16 units.
        /// </summary>
        public string ConvertDataValueWithUnits(PmBusDataValue dv, IWorkingModes exp)
        {
            return convertWordToStringWithUnits(dv.RawUShortVal, exp);
        }

        /// <summary>
        /// Unlike the other overloads, this one uses the value's own UI conversion and its own
        /// WorkingModes. PercentOfVout prints the number followed directly by %, and other unit
        /// types add a space and unitTypeString.
        /// </summary>
        public string ConvertDataValueWithUnits(PmBusDataValue dv)
        {
            Object o = dv.ConvertToUIType(PmbusCommand, dv.WorkingModes, true);
            if (UnitType == eUnitType.PercentOfVout)
                return string.Format("{0}%", o);
            else
                return string.Format("{0} {1}", o, unitTypeString);
        }

        /// <summary>
        /// Convert the byte.  It should be 1 or 2 bytes in the list
        /// </summary>
        /// <param name="bytes"></param>
        public string ConvertDataValueWithUnits(List<byte> bytes, IWorkingModes exp)
        {
            // Takes one or two bytes, least significant first: [0x34] gives 0x34, and [0x34, 0x12]
            // gives 0x1234. An empty list returns an empty string, and three or more bytes return
            // a localized error text instead of throwing.
            int wordVal = 0;
            if (bytes.Count == 0)
            {
                return "";
            }

            if (bytes.Count == 1)
            {
                wordVal = bytes[0];
            }
            else if (bytes.Count == 2)
            {
                wordVal = (bytes[0] + (bytes[1] << 8));
            }
            else
            {
                return string.Format(LanguageMgrI.Instance.Strings["FieldValuePairErrorBadByteLength"], bytes.Count);
            }

            return convertWordToStringWithUnits(wordVal, exp);
        }

        /// <summary>
        /// This will format the word appropriately to be displayed as a telemetric/or etc. value with units
        /// Does type conversion and units, but no text for register name.
        /// </summary>
        /// <param name="wordVal">PmBusDataValue</param>
        /// <param name="chipInfo">Current values for working modes. Needed sometimes for things like Linear16 representation.</param>
        /// <returns>word value as a string </returns>
        private string convertWordToStringWithUnits(Int32 wordVal, IWorkingModes chipInfo)
        {
            // Works on a copy, so the live value is not touched. The copy receives wordVal and
            // supplies FloatVal for the float branches. Data types without a case return null,
            // which GetRegReadWriteClipboardCode replaces with the hex string.
            string units = unitTypeString;
            FieldValuePair fvp = Copy();
            fvp.CurrentValue.RawUShortVal = (ushort)wordVal;
            PmBusDataValue.eDataType dataType = DataType;

            switch (dataType)
            {
                // Block data has no single word to format.
                case PmBusDataValue.eDataType.FixedByteBlock:
                case PmBusDataValue.eDataType.ByteBlockRead:
                    return "N/A";
                case PmBusDataValue.eDataType.Byte:
                case PmBusDataValue.eDataType.Word:
                case PmBusDataValue.eDataType.SendByte:
                    // Byte, word and send-byte registers get a status text decoded according to
                    // the command. An unmatched command leaves the text empty, and the result is
                    // then just the hex value with units.
                    string statusStr = string.Empty;
                    if (PmbusCommand.Equals(CltPmbusCommand.MFR_COMMON))
                    {
                        // Byte-wide decoders receive only the low byte. The PADS decoders and the
                        // unknown-status decoder further down receive the full 16-bit word.
                        statusStr = MfrCommon.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_BYTE) ||
                             PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_BYTE))
                    {
                        statusStr = new CltPmbusStatusByte((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_WORD) ||
                             PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_WORD))
                    {
                        statusStr = new CltPmbusStatusWord(new SmBusWord((ushort)wordVal)).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_TEMP) ||
                             PmbusCommand.Equals(CltPmbusCommand.STATUS_TEMP_GLOBAL) ||
                             PmbusCommand.Equals(CltPmbusCommand.STATUS_TEMP_PAGED))
                    {
                        statusStr = StatusTemperature.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_CML) ||
                             PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_CML))
                    {
                        statusStr = StatusCml.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_INPUT) ||
                             PmbusCommand.Equals(CltPmbusCommand.STATUS_INPUT_PAGED) ||
                             PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_INPUT) ||
                             PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_INPUT_PAGED))
                    {
                        statusStr = StatusInput.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_INPUT_7880_PAGED))
                    {
                        statusStr = StatusInput7880.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_IOUT) ||
                             PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_IOUT))
                    {
                        statusStr = StatusIOut.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_VOUT) ||
                             PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_VOUT))
                    {
                        statusStr = StatusVOut.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978))
                    {
                        statusStr = StatusMfrSpecificObderen2978.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_LTP88XX) || PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LTP88XX))
                    {
                        statusStr = StatusMfrSpecificLtp8800.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X) ||
                        PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT717X))
                    {
                        statusStr = StatusMfrSpecificLt717x.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S) ||
                        PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT7182S))
                    {
                        statusStr = StatusMfrSpecificLt7182S.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MFR_STATUS_2_OBDEREN297X))
                    {
                        statusStr = StatusMfrSpecific2Obderen297x.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MFR_STATUS_UNKNOWN_LTP88XX))
                    {
                        statusStr = StatusMfrUnknownLtp8800.Create((ushort)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974))
                    {
                        statusStr = StatusMfrSpecificObderen2974.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_LTCUBER))
                    {
                        statusStr = StatusMfrSpecificUberLinTMon.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X) ||
                        PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X))
                    {
                        statusStr = StatusMfrSpecificFenvanix_Rev2_0.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN))
                    {
                        statusStr = MfrFaultLogStatusObderen.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_FENVANIXMPW))
                    {
                        statusStr = StatusMfrSpecificFenvanix.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MFR_PADS_FENVANIX) ||
                         PmbusCommand.Equals(CltPmbusCommand.MFR_PADS_FENVANIXMPW))
                    {
                        statusStr = MfrPadsFenvanix.Create((ushort)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MFR_PADS_OBDEREN3882))
                    {
                        statusStr = MfrPadsObderen3882.Create((ushort)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MFR_PADS_OBDEREN3886))
                    {
                        statusStr = MfrPadsObderen3886.Create((ushort)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MFR_PADS_OBDEREN3888))
                    {
                        statusStr = MfrPadsObderen3888.Create((ushort)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MFR_PADS_OBDEREN3883))
                    {
                        statusStr = MfrPadsObderen3883.Create((ushort)wordVal).ToString();
                    }
                    else if (DisplayName.Equals(CltPmbusCommand.MFR_PWM_PHASE_LT717X.Name))
                    {
                        // This register is matched by display name rather than by command. The
                        // branch returns its own format and reads the phase from the copy's value.
                        statusStr = string.Format(LanguageMgrI.Instance.Strings["FieldValuePairMfrPwmPhaseStatus"], fvp.CurrentValue.MfrPwmPhaseLt717xValue.ToString(), units);
                        return string.Format(LanguageMgrI.Instance.Strings["FieldValuePairHexIsValueString"], wordVal, statusStr == string.Empty ? "" : string.Format(LanguageMgrI.Instance.Strings["FieldValuePairMfrStatus"], statusStr));
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MFR_COMMON_DRAVELIO))
                    {
                        statusStr = MfrCommonDravelio.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_DRAVELIO) ||
                             PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_DRAVELIO))
                    {
                        statusStr = StatusMfrSpecificDravelio.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.STATUS_OTHER_DRAVELIO) ||
                             PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_OTHER_DRAVELIO))
                    {
                        statusStr = StatusOtherDravelio.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MFR_STATUS_ALL_DRAVELIO) ||
                             PmbusCommand.Equals(CltPmbusCommand.MASK_MFR_STATUS_ALL_DRAVELIO))
                    {
                        statusStr = CltMfrStatusAllDravelio.Create((byte)wordVal).ToString();
                    }
                    else if (PmbusCommand.Equals(CltPmbusCommand.MFR_STATUS_DIAG_DRAVELIO) ||
                             PmbusCommand.Equals(CltPmbusCommand.MASK_MFR_STATUS_DIAG_DRAVELIO))
                    {
                        statusStr = MfrStatusDiagDravelio.Create((byte)wordVal).ToString();
                    }
                    else if (IsFaultResponse)
                    {
                        // Fault responses return the chip-specific text alone, with no hex prefix
                        // or units.
                        statusStr = FaultResponseDefinitions.ConvertToString(chipInfo.MfrType, PmbusCommand, (byte)wordVal);

                        return statusStr;
                    }

                    return string.Format(LanguageMgrI.Instance.Strings["FieldValuePairHexIsValue"], wordVal, statusStr == string.Empty ? "" : string.Format(LanguageMgrI.Instance.Strings["FieldValuePairMfrStatus"], statusStr), units);

                case PmBusDataValue.eDataType.LinearFloat16:
                    // LinearFloat16 ignores UnitType. READ_VOUT on a Linear5_11 chip gets the
                    // high-resolution prefix before the display unit, using the default unit when
                    // the chip's unit is empty. Every other case uses chipInfo.VoutDisplayUnit as
                    // it is.
                    units = LanguageMgrI.Instance.Strings["FieldValuePairDefaultUnit"];
                    if (PmbusCommand.Equals(CltPmbusCommand.READ_VOUT) && chipInfo.VoltageFormat == eVoutFormat.Linear5_11)
                    {
                        string uStr = string.IsNullOrEmpty(chipInfo.VoutDisplayUnit) ? LanguageMgrI.Instance.Strings["FieldValuePairDefaultUnit"] : chipInfo.VoutDisplayUnit;

                        units = LanguageMgrI.Instance.Strings["FieldValuePairHiResUnit"] + uStr;
                    }
                    else
                    {
                        units = chipInfo.VoutDisplayUnit;
                    }

                    return string.Format(LanguageMgrI.Instance.Strings["FieldValuePairHexIsValue"], fvp.FloatVal, units);

                case PmBusDataValue.eDataType.LinearFloat5_11:
                case PmBusDataValue.eDataType.FixedExponentLinear11:
                    return string.Format(LanguageMgrI.Instance.Strings["FieldValuePairHexIsValue"], fvp.FloatVal, units);

                case PmBusDataValue.eDataType.String:
                    // String registers show only the word in hex.
                    return string.Format(LanguageMgrI.Instance.Strings["FieldValuePairHex"], wordVal);

                default:
                    return null;
            }
        }

        string unitTypeString
        {
            get
            {
                return GetUnitTypeString(this.UnitType);
            }
        }

        /// <summary>
        /// Every float conversion in this class switches on the live value's type.
        /// </summary>
        public PmBusDataValue.eDataType DataType
        {
            get
            {
                return CurrentValue.DataType;
            }
        }

        /// <summary>
        /// Maps a unit type to a localized unit string; unlisted types give an empty string.
        /// Temperature units follow DisplayTemperaturesInC, and PercentOfVout switches to the
        /// percent unit only while RepresentOutputsAsPercentOfVout is on.
        /// </summary>
        public static string GetUnitTypeString(eUnitType unitType)
        {
            string unitsStr = string.Empty;

            switch (unitType)
            {
                case eUnitType.kHz:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairkHzUnit"];
                    break;
                case eUnitType.Temperature:
                case eUnitType.TemperatureOffset:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairAbsTempDegCUnit"];

                    if (!AppPreferences.Instance.DisplayTemperaturesInC)
                    {
                        unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairAbsTempDegFUnit"];
                    }

                    break;
                case eUnitType.mVPerDegreeC:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairmVPerDegreeCUnit"];
                    break;
                case eUnitType.Decibels:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairDecibelUnit"];
                    break;
                case eUnitType.Time:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairTimeUnits"];
                    break;
                case eUnitType.Voltage:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairDefaultUnit"];
                    break;
                case eUnitType.MilliVoltsHiRes:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairHiResUnit"];
                    break;
                case eUnitType.MilliVoltsAbsolute:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairAbsMilliVoltsUnit"];
                    break;
                case eUnitType.MfrIOutSenseVoltageAbsoluteMilliVolts:
                    unitsStr = string.Empty;
                    break;
                case eUnitType.MfrReadIoutAmps:
                case eUnitType.Amperes:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairAmperesUnit"];
                    break;
                case eUnitType.MicroAmps:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairMicroAmpsUnit"];
                    break;
                case eUnitType.Percent:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairPercentUnit"];
                    break;
                case eUnitType.mVPerUs:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairmVPerUsUnit"];
                    break;
                case eUnitType.PercentFS:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairPercentFSUnit"];
                    break;
                case eUnitType.PpmPerDegreeC:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairPpmPerDegreeCUnit"];
                    break;
                case eUnitType.mOhms:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairmOhmsUnit"];
                    break;
                case eUnitType.kOhms:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairkOhmsUnit"];
                    break;
                case eUnitType.Ohms:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairOhmsUnit"];
                    break;
                case eUnitType.Watt:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairAbsWattsUnit"];
                    break;
                case eUnitType.AlwaysPercentOfVout:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairAlwaysPercentOfVoutUnit"];
                    break;
                case eUnitType.PercentOfVout:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairDefaultUnit"];
                    if (AppPreferences.Instance.RepresentOutputsAsPercentOfVout)
                    {
                        unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairAlwaysPercentOfVoutUnit"];
                    }
                    break;
                case eUnitType.DegreesCPerWatt:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairDegreesCPerWattUnit"];
                    break;
                case eUnitType.Degrees:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairDegreesUnit"];
                    break;
                case eUnitType.PercentOfNominalVout:
                    unitsStr = LanguageMgrI.Instance.Strings["FieldValuePairPercentOfNominalVoutUnit"];
                    break;
            }

            return unitsStr;
        }
        /// <summary>
        /// Filtering applies only to a non-empty filter that does not start with &lt; or [, and
        /// only on the two listed chip types. There, a register is hidden when its
        /// FiltersIncludedIn list lacks the filter. Example: filter "Power" on any other chip type
        /// gives false.
        /// </summary>
        public bool IsFilteredOut(String filter)
        {
            if (!string.IsNullOrEmpty(filter) && (!filter.StartsWith("<") && !filter.StartsWith("[")))
            {
                if (_workingModes.MfrType == eMfrType.Obderen4287 || _workingModes.MfrType == eMfrType.Obderen4286)
                {
                    return !FiltersIncludedIn.Contains(filter);
                }
            }

            return false;
        }

        #region ISerializable Members
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion ISerializable Members

        #endregion public methods

        /// <summary>
        /// Forces Changed to true for writable registers until ResetChanged, even if the value
        /// later matches the baseline.
        /// </summary>
        public void MarkDirty()
        {
            mChanged = true;
        }

        /// <summary>
        /// Takes a fresh copy of the live value as the baseline, but only while the register has
        /// writable data. For other registers, mLastDataValue keeps whatever it held before,
        /// possibly null.
        /// </summary>
        public void ResetChanged()
        {
            if (HasWritableData)
            {
                mLastDataValue = new PmBusDataValue(mWrapper.PmBusDataValue);
            }
            mChanged = false;
        }
        #region events
        public delegate void FvpChangeHandler(FieldValuePair fvp);

        public event EventHandler DataValueChanging;

        public event EventHandler DataValueChanged;

        /// <summary>
        /// Replaces rather than adds: only one FvpChangeHandler is kept, and a later call drops the
        /// earlier one. Use the DataValueChanged event to attach several listeners.
        /// </summary>
        public void SetChangedHandler(FvpChangeHandler handler)
        {
            _changed = handler;
        }

        [NonSerialized]
        FvpChangeHandler _changed = null;

        /// <summary>
        /// Called by the wrapped PmBusDataValue when it changes. It notifies the single handler
        /// first, then raises DataValueChanged with empty EventArgs.
        /// </summary>
        void mValue_Changed()
        {
            fireChanged();
            if (DataValueChanged != null)
            {
                DataValueChanged(this, new EventArgs());
            }
        }

        void fireChanged()
        {
            if (_changed != null)
            {
                _changed(this);
            }
        }


        /// <summary>
        /// newVal is passed by reference, so the handler can alter the incoming word as well as
        /// return its bool answer.
        /// </summary>
        public delegate bool FvpChangingHandler(FieldValuePair fvp, ref ushort newVal);

        public void SetChangingHandler(FvpChangingHandler handler)
        {
            _changing = handler;
        }

        [NonSerialized]
        FvpChangingHandler _changing = null;

        /// <summary>
        /// With no handler this returns true; otherwise it returns the handler's answer.
        /// </summary>
        bool fireChanging(ref ushort refVal)
        {
            if (_changing == null)
            {
                return true;
            }

            return _changing(this, ref refVal);
        }

        /// <summary>
        /// DataValueChanging is raised before the handler is asked, so event listeners are notified
        /// even when the handler then returns false.
        /// </summary>
        bool mValue_Changing(ref ushort refVal)
        {
            if (DataValueChanging != null)
            {
                DataValueChanging(this, new EventArgs());
            }

            return fireChanging(ref refVal);
        }
        #endregion events

        /// <summary>
        /// Fills all three cached flags at once. isStatus reads Category and PmbusCommand, so both
        /// must be set before the first call.
        /// </summary>
        private void getInfo()
        {
            if (_gotInfo)
            {
                return;
            }

            _isStatus = isStatus;
            _isTelemetry = isTelemetry;
            _isPlottable = isPlottable;
            _gotInfo = true;
        }

        /// <summary>
        /// Builds an independent pair through the full constructor with this pair's settings and
        /// default, shares the register model, then sets the raw word with SetInternalValue. The
        /// source must have _defaultValue and _customFieldInfo set. The constructor's ResetChanged
        /// runs before the word is set, so the copy's baseline is the freshly created value, not
        /// this word.
        /// </summary>
        private FieldValuePair copyWithNewValue(ushort value)
        {
            FieldValuePair ret = new FieldValuePair(WorkingModes, FieldInformation, PmbusCommand, IsReadOnly, IsMomentary, Category, UnitType, Attributes.ToArray(), (ushort)_defaultValue.ValueAsInt32, _customFieldInfo);
            ret.SetRegModel(this._regModel);
            ret.CurrentValue.SetInternalValue(value);

            return ret;
        }

        /// <summary>
        /// For commands sent big-endian on the wire, the two bytes are swapped, so 0x1234 prints as
        /// 0x3412. Otherwise the word prints as it is, as four hex digits.
        /// </summary>
        private string getExampleCodeWordHexValue(FieldValuePair fieldValuePair)
        {
            if (PmbusCommand.WireBigEndian)
            {
                ushort val = (ushort)(((CurrentValue.WordValue.EntireWord & 0xFF00) >> 8) | ((CurrentValue.WordValue.EntireWord & 0xFF) << 8));
                return string.Format("0x{0:X4}", val);
            }
            else
            {
                return string.Format("0x{0:X4}", CurrentValue.WordValue.EntireWord);
            }
        }

        /// <summary>
        /// When the pair is collected, it unregisters itself from BindingRuleManager.
        /// </summary>
        ~FieldValuePair()
        {
            if (mWrapper != null)
            {
                PmBusDataValue ret = mWrapper.PmBusDataValue;
            }

            BindingRuleManager.Instance.UnregisterFVP(this);
        }

        // apparently the copy method is not part of the getter/setter infrastructure, so add an explicit funciton
        public void CopyFrom(PmBusDataValue sourceValue)
        {
            // Same effect as assigning CurrentValue. Revert and the UV-to-TON coupling in
            // CopyValueFrom use it.
            CurrentValue.CopyFrom(sourceValue);
        }

        /// <summary>
        /// Applies another pair's value to this one under chip rules and then sets Changed.
        /// Read-only targets are left untouched. The copy takes one of three paths, after which
        /// ConstrainValue, the percent-of-Vout rescale and the per-chip masks run in that order.
        /// </summary>
        public void CopyValueFrom(FieldValuePair fromVal)
        {
            if (IsReadOnly)
            {
                return;
            }

            // True for 2978 chips when the single supported revision is older than Rev2.0. It
            // blocks direct copies into TON_MAX_FAULT_RESPONSE and lets VOUT_UV_FAULT_RESPONSE set
            // that register at the end instead.
            bool dontUpdateUV = ((WorkingModes.MfrType == eMfrType.Obderen2978) &&
                (AppPreferences.Instance.SingleSupportedObderen2978Rev < eObderen2978Rev.Obderen2978Rev2_0));
            if (PmbusCommand.Name == CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name
                                 & dontUpdateUV)
            {
                return;
            }

            //VOUT_COMMAND is the register that should be used here, with the proper set of scaling numbers.
            if (PmbusCommand.Equals(CltPmbusCommand.VOUT_COMMAND))
            {
                // Copied by engineering value through each pair's own FloatVal, so a scaling
                // difference between the two working-mode contexts is converted rather than copied
                // as a raw word.
                this.FloatVal = fromVal.FloatVal;
            }
            else if (this.PmbusCommand.Command == CltPmbusCommand.FREQUENCY_SWITCH.Command &&
                fromVal.CurrentValue.DataType == PmBusDataValue.eDataType.Word &&
                this.CurrentValue.DataType == PmBusDataValue.eDataType.LinearFloat5_11)
            {
                // A plain word source for a linear 5/11 FREQUENCY_SWITCH must be within 0 to 1023,
                // or a localized exception is thrown. Example: word 500 becomes
                // LinearFloatValue5_11 500.0.
                if (fromVal.CurrentValue.WordValue.EntireWord > 1023)
                {
                    throw new Exception(string.Format(LanguageMgrI.Instance.Strings["FieldValuePairBadFreqSwitchValue"], fromVal.CurrentValue.WordValue.EntireWord));
                }

                this.CurrentValue.LinearFloatValue5_11 = fromVal.CurrentValue.WordValue.EntireWord * 1;
            }
            else
            {
                PmbusCommand.CopyValue(fromVal.CurrentValue, CurrentValue);
            }

            //Apply user constraints always
            ConstrainValue(WorkingModes.MfrType);


            #region     //Recalculate 100% values always since we are writing a change.
            // For commands shown as percent of Vout, the value is re-derived from the source's
            // ratio to its own VoutValue. The ratio is rounded to the preference's decimal places
            // plus two, because it is a fraction. Example: source 1.1 on a Vout of 1.0 gives 1.1,
            // and a target Vout of 2.5 gives 2.75. Without a source context, the raw copy is
            // repeated.
            if (PmbusCommand.ShowValueAsPercentOfVout)
            {
                if (fromVal.WorkingModes != null)
                {
                    float percent = (float)Math.Round(fromVal.FloatVal / fromVal.WorkingModes.VoutValue, AppPreferences.Instance.NumberOfOutputPercentDecimalPlaces + 2);
                    this.FloatVal = percent * this.WorkingModes.VoutValue;
                }
                else
                {
                    PmbusCommand.CopyValue(fromVal.CurrentValue, CurrentValue);
                }
            }
            #endregion     //Recalculate 100% values always since we are writing a change.

            #region     //Do per-chip constrain
            // ON_OFF_CONFIG on 297x chips always gets bit 1 set, so 0x00 becomes 0x02.
            // MFR_CONFIG_ALL on 2978 chips whose single supported revision is not Rev2.0 keeps
            // only bit 0.
            if (PmbusCommand.Equals(CltPmbusCommand.ON_OFF_CONFIG) && this.WorkingModes.GetChipInfo.Is297x)
            {
                this.CurrentValue.ByteValue |= (byte)(1 << 1);
            }
            else if (PmbusCommand.Name == CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.Name && AppPreferences.Instance.SingleSupportedObderen2978Rev != eObderen2978Rev.Obderen2978Rev2_0)
            {
                this.CurrentValue.ByteValue &= 0x01;
            }

            // TON_DELAY, matched by field name, is raised to 0.00001 under the workaround
            // preference, so values below that, zero included, are never stored.
            if (FieldInformation.Name == CltPmbusCommand.TON_DELAY.Name && AppPreferences.Instance.DoTonDelayWorkaround && CurrentValue.LinearFloatValue5_11 < .00001f)
            {
                CurrentValue.LinearFloatValue5_11 = .00001f;
            }
            #endregion     //Do per-chip constrain

            #region     //Force certain UV and OV faults if too low and this register is the other constraint
            // On the older 2978 revisions, copying VOUT_UV_FAULT_RESPONSE also writes the same
            // byte, with bits 0 to 2 cleared (mask 0xF8), into TON_MAX_FAULT_RESPONSE in the same
            // page bag; 0xB7 becomes 0xB0. WorkingModes must be a PagePropertyBag here.
            if (FieldInformation.Name == CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name
                & dontUpdateUV)
            {
                FieldValuePair tonMaxResponse = (WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name);
                if (tonMaxResponse != null)
                {
                    PmBusDataValue tempVal = new PmBusDataValue(CurrentValue); //workaround for knowing where this value came from.
                    tempVal.ByteValue &= 0x0F8;
                    tonMaxResponse.CopyFrom(tempVal);
                }
            }
            #endregion     //Force certain UV and OV faults if too low and this register is the other constraint

            // This assignment only calls the change handler; the Changed getter still compares
            // against the baseline.
            Changed = true;
        }


        public void ConstrainValue(eMfrType mfrType)
        {
            ConstrainValue(mfrType, false);
        }

        /// <summary>
        /// Enforces chip-specific rules on the current value in place and marks the pair dirty if
        /// the raw word changed. The chip is described by a fresh ChipInfo built from mfrType with
        /// fixed revisions, while some branches also read WorkingModes and the page bag, so callers
        /// pass WorkingModes.MfrType, as CopyValueFrom and Revert do. Several branches also write
        /// other registers on sibling pages or in the same bag.
        /// </summary>
        public void ConstrainValue(eMfrType mfrType, bool constrainingForHWWrite)
        {
            ChipInfo cInfo = new ChipInfo(mfrType, eObderen2978Rev.Obderen2978Rev2_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_2);
            // Snapshot for the final comparison. Only a change to the raw word marks the pair
            // dirty; string truncation is the exception and marks it directly.
            ushort oldValue = CurrentValue.RawUShortVal;

            if (cInfo.Is388x && PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888))
            {
                //dont allow setting status of SYNC_FAULT, since it should not be flagged in any way on a SYNCIN line stuck-high fault
                this.CurrentValue.RawUShortVal &= 0xFF7F;
            }
            else if (cInfo.Is388x && PmbusCommand.CommandType == CltPmbusCommand.eCommandType.SMBAlertMAsk)
            {
                // SMBALERT mask registers on 388x chips keep only the bits listed for each
                // command, and all other bits are cleared. Example: MASK_STATUS_IOUT 0xFF becomes
                // 0xA0.
                if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_BYTE) || PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_WORD))
                {
                    this.CurrentValue.RawUShortVal &= 0x80;
                }

                if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_VOUT))
                {
                    this.CurrentValue.RawUShortVal &= 0xFE;
                }

                if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_IOUT))
                {
                    this.CurrentValue.RawUShortVal &= 0xA0;
                }

                if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_TEMP))
                {
                    this.CurrentValue.RawUShortVal &= 0xD0;
                }

                if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL))
                {
                    this.CurrentValue.RawUShortVal &= 0xD0;
                }

                if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_INPUT))
                {
                    this.CurrentValue.RawUShortVal &= 0xA2;
                }

                if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_INPUT_PAGED))
                {
                    this.CurrentValue.RawUShortVal &= 0xA2;
                }

                if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X))
                {
                    // The manufacturer-specific mask is shared across pages. This page keeps its
                    // low byte, and every other page of the chip keeps its own bits 0 and 1 while
                    // taking bits 2 to 7 from this one; this 0x00F0 and a sibling 0x0003 give the
                    // sibling 0x00F3. WorkingModes must be a PagePropertyBag, and each sibling bag
                    // must hold this command.
                    this.CurrentValue.RawUShortVal &= 0x00FF;
                    PagePropertyBag bag = WorkingModes as PagePropertyBag;
                    uint pgNum = (uint)bag.PageRef.PageNum;


                    IDevicePage page = ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(bag.PageRef);
                    IChip ch = page.Chip;
                    IPagePropertyRegistry reg = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                    foreach (IDevicePage nextPage in ch.DevicePages)
                    {
                        if (!nextPage.PageRef.Equals(bag.PageRef))
                        {
                            FieldValuePair pair = reg.GetPageBag(nextPage.PageRef).GetFieldValuePair(PmbusCommand.Name);
                            ushort val = (ushort)(pair.CurrentValue.RawUShortVal & 0b0000000000000011);
                            val |= (ushort)(this.CurrentValue.RawUShortVal & 0b0000000011111100);
                            pair.CurrentValue.RawUShortVal = val;
                        }
                    }
                }

                if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_CML))
                {
                    this.CurrentValue.RawUShortVal &= 0xFB;
                }
            }
            else if (cInfo.IsLT718x && PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S))
            {
                // EnableIEEEFormat is forced on for this register on LT718x chips, so neither the
                // UI nor a copy can leave it cleared.
                CltMfrConfigAllLt7182SDataValue val = CltMfrConfigAllLt7182SDataValue.Create(CurrentValue.RawUShortVal);
                val.EnableIEEEFormat = true;
                this.CurrentValue.RawUShortVal = val.PmbusDataValue.RawUShortVal;
            }
            else if (cInfo.IsLT717x || cInfo.IsLT718x)
            {
                // Same scheme as the 388x masks, with different kept bits for the temperature,
                // input and manufacturer-specific registers.
                if (PmbusCommand.CommandType == CltPmbusCommand.eCommandType.SMBAlertMAsk)
                {
                    if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_BYTE) || PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_WORD))
                    {
                        this.CurrentValue.RawUShortVal &= 0x80;
                    }

                    if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_VOUT))
                    {
                        this.CurrentValue.RawUShortVal &= 0xFE;
                    }

                    if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_IOUT))
                    {
                        this.CurrentValue.RawUShortVal &= 0xA0;
                    }

                    if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_TEMP))
                    {
                        this.CurrentValue.RawUShortVal &= 0xC0;
                    }

                    if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL))
                    {
                        this.CurrentValue.RawUShortVal &= 0xC0;
                    }

                    if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_INPUT))
                    {
                        this.CurrentValue.RawUShortVal &= 0xAA;
                    }

                    if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_INPUT_PAGED))
                    {
                        this.CurrentValue.RawUShortVal &= 0xAA;
                    }

                    if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_CML))
                    {
                        this.CurrentValue.RawUShortVal &= 0xFB;
                    }

                    if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT717X))
                    {
                        this.CurrentValue.RawUShortVal &= 0x00FF;
                    }

                    if (PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT7182S))
                    {
                        this.CurrentValue.RawUShortVal &= 0x00FF;
                        PagePropertyBag bag = WorkingModes as PagePropertyBag;
                        uint pgNum = (uint)bag.PageRef.PageNum;


                        IDevicePage page = ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(bag.PageRef);
                        IChip ch = page.Chip;
                        IPagePropertyRegistry reg = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                        foreach (IDevicePage nextPage in ch.DevicePages)
                        {
                            if (!nextPage.PageRef.Equals(bag.PageRef))
                            {
                                FieldValuePair pair = reg.GetPageBag(nextPage.PageRef).GetFieldValuePair(PmbusCommand.Name);
                                // For this mask, sibling pages keep bits 0, 1, 6 and 7 and take
                                // bits 2 to 5 from this page. Example: this page 0x003C and a
                                // sibling 0x00C3 give the sibling 0x00FF.
                                ushort val = (ushort)(pair.CurrentValue.RawUShortVal & 0b0000000011000011);
                                val |= (ushort)(this.CurrentValue.RawUShortVal & 0b0000000000111100);
                                pair.CurrentValue.RawUShortVal = val;
                            }
                        }
                    }
                }
            }

            // The high byte is always forced to 0xFE. The low byte is kept when it is 0x7F or
            // less, or exactly 0xFE; otherwise it becomes 0xFE. Examples: 0x0012 becomes 0xFE12,
            // and 0x0085 becomes 0xFEFE.
            if (PmbusCommand.Equals(CltPmbusCommand.ZONE_CONFIG))
            {
                byte setByteVal = 0xFE;
                
                byte zoneConfigStatusValue = (byte)this.CurrentValue.RawUShortVal;

                //If the device is configured for a master, we'll leave it alone.
                //If it's configured for the two highest slave addresses, reset it back to "Not Configured"
                if (zoneConfigStatusValue > 0x7F && zoneConfigStatusValue != 0xFE)
                {
                    zoneConfigStatusValue = 0xFE;
                }
                
                CurrentValue.RawUShortVal = (ushort)(setByteVal << 8 | (zoneConfigStatusValue));
            }

            //this chip needs special handling.
            if (PmbusCommand.Equals(CltPmbusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1))
            {
                // A raw word of 0xFFFF clears bits 2, 3, 5 and 6 of MFR_PWM_MODE (mask 0x93).
                // VOUT_MAX_READONLY in the same bag is recomputed from this register on every
                // call.
                PagePropertyBag bag = (PagePropertyBag)WorkingModes;

                if (bag.MfrType == eMfrType.Obderen3888_1)
                {
                    if (CurrentValue.RawUShortVal == 0xFFFF)
                    {
                        var modeField = bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name);
                        modeField.CurrentValue.ByteValue &= 0x93;
                    }
                    
                    bag.GetFieldValue(CltPmbusCommand.VOUT_MAX_READONLY.Name).FloatVal = Obderen3888_1Commands.Instance.GetMaximumVoltage(this);

                }
            }

            if (PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888))
            {
                PagePropertyBag bag = (PagePropertyBag)WorkingModes;
                IProjectConfigState projState    = ObjectFactory.GetInstance<IProjectConfigState>();
                MultiphaseRailGroup group = projState.HasMultiphaseConfig ? projState.MultiphaseConfigState.GetRailForChan(bag.PageRef) : null;                

                // A page outside any multiphase group, or in a project without multiphase config,
                // has bit 4 of its MFR_PWM_MODE cleared (mask 0xEF).
                if(group == null)
                {//not multiphase. The RDS_OVERRIDE should not be set.
                    this.CurrentValue.ByteValue &= 0xEF;
                }

            }

            // Chips derived from the 3888 family tie the current limits to the current-scale
            // register. A new scale clamps the existing OC fault limit into the range that scale
            // allows and lowers the warn limit to the maximum if it is above it. A new fault or
            // warn limit is clamped against the scale currently in the bag, and the scale
            // register's name depends on MfrIsDerivedFrom3888_9.
            if (cInfo.IsDerivedFrom3888)
            {
                PagePropertyBag bag = WorkingModes as PagePropertyBag;
                System.Diagnostics.Debug.Assert(bag != null);
                string limitScaleCmd =
                    ChipInfo.MfrIsDerivedFrom3888_9(bag.MfrType)
                    ? CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN3888.Name
                    : CltPmbusCommand.IOUT_CAL_GAIN.Name;

                if (PmbusCommand.Command == CltPmbusCommand.IOUT_CAL_GAIN.Command)
                {
                    float iscale_temp;
                    float oldIlim;
                    float oldIwarn;

                    float minIlim;
                    float maxIlim;

                    iscale_temp = this.CurrentValue.LinearFloatValue5_11;
                    oldIlim = bag.GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name).FloatVal;
                    oldIwarn = bag.GetFieldValue(CltPmbusCommand.IOUT_OC_WARN_LIMIT.Name).FloatVal;

                    minIlim = Obderen3888Commands.Instance.GetMinIoutOcFaultLimit(iscale_temp);
                    maxIlim = Obderen3888Commands.Instance.GetMaxIoutOcFaultLimit(iscale_temp);

                    if (oldIlim < minIlim)
                    {
                        bag.GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name).FloatVal = minIlim;
                    }
                    else if (oldIlim > maxIlim)
                    {
                        bag.GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name).FloatVal = maxIlim;
                    }

                    if (oldIwarn > maxIlim)
                    {
                        bag.GetFieldValue(CltPmbusCommand.IOUT_OC_WARN_LIMIT.Name).FloatVal = maxIlim;
                    }
                }

                else if (this.PmbusCommand.Command == CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Command)
                {
                    float scale = bag.GetFieldValue(limitScaleCmd).FloatVal;
                    float newLim = this.CurrentValue.LinearFloatValue5_11;

                    float minLim = Obderen3888Commands.Instance.GetMinIoutOcFaultLimit(scale);
                    float maxLim = Obderen3888Commands.Instance.GetMaxIoutOcFaultLimit(scale);

                    if (newLim < minLim)
                    {
                        this.CurrentValue.LinearFloatValue5_11 = minLim;
                    }
                    else if (newLim > maxLim)
                    {
                        this.CurrentValue.LinearFloatValue5_11 = maxLim;
                    }
                }
                else if (this.PmbusCommand.Command == CltPmbusCommand.IOUT_OC_WARN_LIMIT.Command)
                {
                    float scale = bag.GetFieldValue(limitScaleCmd).FloatVal;
                    float newLim = this.CurrentValue.LinearFloatValue5_11;

                    float minLim = Obderen3888Commands.Instance.GetMinIoutOcFaultLimit(scale);
                    float maxLim = Obderen3888Commands.Instance.GetMaxIoutOcFaultLimit(scale);

                    // Warn limits at or below zero are raised to the minimum. Positive values
                    // below the minimum are left alone, unlike the fault limit.
                    if (newLim <= 0) //also supports the register being disabled
                    {
                        this.CurrentValue.LinearFloatValue5_11 = minLim;
                    }
                    else if (newLim > maxLim)
                    {
                        this.CurrentValue.LinearFloatValue5_11 = maxLim;
                    }
                }
            }

            // On two-channel 388x chips not derived from 3888, bit 7 of MFR_PWM_CONFIG is kept
            // only when both pages belong to the same multiphase group. It is cleared when there
            // is no multiphase config, when either page is outside a group, or when the pages are
            // in different groups.
            if (cInfo.Is388x && (!cInfo.IsDerivedFrom3888) && PmbusCommand.Command == CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Command)
            {
                if ((CurrentValue.ByteValue & 0b10000000) != 0)
                {
                    int numOutputs = ChipInfo.MfrNumChans(WorkingModes.GetChipInfo.MfrType);
                    if (numOutputs == 2)
                    {
                        PageRef basePGRef = new PageRef(WorkingModes.PageRef.ChipId, 0);
                        PagePropertyBag basePg = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(basePGRef);

                        PageRef p2Ref = new PageRef(WorkingModes.PageRef.ChipId, 1);
                        PagePropertyBag p2 = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(p2Ref);

                        bool turnOff = true;

                        IProjectConfigState sel = ObjectFactory.GetInstance<IProjectConfigState>();
                        if (!sel.HasMultiphaseConfig)
                        {
                            turnOff = false;
                        }
                        else
                        {
                            MultiphaseRailGroup p1Group = sel.MultiphaseConfigState.GetRailForChan(basePg.PageRef);
                            MultiphaseRailGroup p2Group = sel.MultiphaseConfigState.GetRailForChan(p2.PageRef);                            
                            if (p2Group == null || p1Group == null || p1Group != p2Group)
                            {
                                turnOff = false;
                            }
                        }

                        if (!turnOff)
                        {
                            CurrentValue.ByteValue &= 0b01111111;
                        }
                    }
                }
            }

            // For 388x fault responses, Ignore also clears the delay count and the retry setting.
            // The delay count is then zeroed for Immediate_Off, except on IOUT_OC_FAULT_RESPONSE,
            // where the test is inverted and every action other than Immediate_Off loses its delay
            // count.
            if (cInfo.Is388x && PmbusCommand.IsFaultResponse)
            {
                if (CurrentValue.FaultResponseData.action == eFaultShutdownAction.Ignore)
                {
                    CurrentValue.FaultResponseData.delay_count = 0;
                    CurrentValue.FaultResponseData.retry = eFaultRetryAction.No_Retry;
                }

                bool setDelayCount0 = (CurrentValue.FaultResponseData.action == eFaultShutdownAction.Immediate_Off);
                if (PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE))
                {
                    setDelayCount0 = (CurrentValue.FaultResponseData.action != eFaultShutdownAction.Immediate_Off);
                }

                if (setDelayCount0)
                {
                    CurrentValue.FaultResponseData.delay_count = 0;
                }

            }

            // Keeps bits 0 to 12 of the word, so bits 13 to 15 always end up clear.
            if (PmbusCommand == CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977)
            {
                //Mask off bit 13 (Stagger_en)
                CurrentValue.WordValue.EntireWord &= 0x1FFF;
            }

            // Keeps bits 0 to 7, 11 and 12 (mask 0x18FF); 0xFFFF becomes 0x18FF.
            if (PmbusCommand == CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2972)
            {
                CurrentValue.WordValue.EntireWord &= 0x18FF;
            }

            if (PmbusCommand == CltPmbusCommand.V1_CONFIG_OBDEREN2933 && mfrType == eMfrType.Obderen2933)
            {//Can't be disabled on the 2933 because there's always a rail 2 and MFR_INTERVAL/SNAPSHOT and HISTORY_WORD DO NOT seem to function without rail 2 enabled
                CurrentValue.RawUShortVal &= unchecked((ushort)(~(1 << 9)));//Don't allow disabling V2/rail 2            
            }

            // For every chip outside the excluded family and the listed types, a Deglitched_Off
            // action on the OC or UC fault response is turned into Ignore.
            if (!cInfo.Is880x && mfrType != eMfrType.Obderen3337 && mfrType != eMfrType.Ltm4719 && mfrType != eMfrType.Ltm3360A
                && (mfrType != eMfrType.Max20860A && mfrType != eMfrType.Max20860B  && mfrType != eMfrType.Max16550 && mfrType != eMfrType.Max16551 &&
                    mfrType != eMfrType.Max16545 && mfrType != eMfrType.Max17616 && mfrType != eMfrType.Max17616A && mfrType != eMfrType.Dravelio))
            {
                if (PmbusCommand == CltPmbusCommand.IOUT_OC_FAULT_RESPONSE || PmbusCommand == CltPmbusCommand.IOUT_UC_FAULT_RESPONSE)
                {
                    //deglitched means nothing on 2980
                    if (CurrentValue.FaultResponseData.action == eFaultShutdownAction.Deglitched_Off)
                    {
                        CurrentValue.FaultResponseData.action = eFaultShutdownAction.Ignore;
                    }
                }
            }

            if (cInfo.Is2978Equivalent || mfrType == eMfrType.Obderen2977 || mfrType == eMfrType.Ltm2987
                || mfrType == eMfrType.Obderen2980 || mfrType == eMfrType.Obderen2980_24 || mfrType == eMfrType.Obderen2979)
            {
                if (PmbusCommand == CltPmbusCommand.MFR_CONFIG_OBDEREN2978 || PmbusCommand == CltPmbusCommand.MFR_CONFIG_OBDEREN2977)
                {
                    // Pages 4 and above lose bits 2 and 3 of MFR_CONFIG (mask 0xFFF3).
                    if (WorkingModes.PageRef.PageNum >= 4)
                    {
                        //Don't allow UV and OV behavior to be modifiable for pages 4 and above, since it's not functional on those channels
                        CurrentValue.WordValue.EntireWord &= 0b1111111111110011;
                    }
                }               

                // On 2978-equivalent chips older than Rev2.0, the same MFR_CONFIG_ALL bit-0 mask
                // and TON_DELAY floor as in CopyValueFrom apply, so ConstrainValue enforces them
                // even without a copy.
                if (cInfo.Is2978Equivalent &&
                    AppPreferences.Instance.SingleSupportedObderen2978Rev < eObderen2978Rev.Obderen2978Rev2_0)
                {
                    if (PmbusCommand == CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978)
                    {
                        this.CurrentValue.ByteValue &= 0b00000001;
                    }
                    else if (FieldInformation.Name == CltPmbusCommand.TON_DELAY.Name && AppPreferences.Instance.DoTonDelayWorkaround && CurrentValue.LinearFloatValue5_11 < .00001f)
                    {
                        CurrentValue.LinearFloatValue5_11 = .00001f;
                    }
                }
            }
            else if (mfrType == eMfrType.Obderen2974 || WorkingModes.MfrType == eMfrType.Obderen2975
                || WorkingModes.MfrType == eMfrType.Ltm4673)
            {
                // Bit 15 of MFR_CONFIG is cleared (mask 0x7FFF).
                if (PmbusCommand == CltPmbusCommand.MFR_CONFIG_OBDEREN2974)
                {
                    CurrentValue.WordValue.EntireWord &= 0b111111111111111;
                }
            }
            else if (ChipInfo.MfrIsDerivedFrom2972(mfrType))
            {
                if (PmbusCommand == CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2972)
                {
                    // Only bits 0 and 1 of MFR_PAGE_FF_MASK are kept.
                    CurrentValue.ByteValue &= 0b11;
                }
            }
            else if (ChipInfo.MfrIs388x(mfrType))
            {
                // ON_OFF_CONFIG keeps bits 0 to 4 and then sets bits 1, 2 and 4, so 0x00 becomes
                // 0x16 and 0xFF becomes 0x1F.
                if (PmbusCommand == CltPmbusCommand.ON_OFF_CONFIG)
                {
                    CurrentValue.ByteValue &= 0b00011111;
                    //Always set EN_CTRL and OP_CTRL bits
                    CurrentValue.ByteValue |= 0b00010110;
                }

                // MFR_CONFIG_ALL loses bit 4, and MFR_PWM_CONFIG loses bits 7 and 3, so 0xFF
                // becomes 0x77.
                if (PmbusCommand == CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX)
                {
                    //Mask off bit 4 (OBDEREN3882-1 AUTO_FREQ unused bit)
                    CurrentValue.ByteValue = (byte)(CurrentValue.ByteValue & ~(1 << 4));
                }
                else if (PmbusCommand == CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX)
                {
                    //Mask off bit 7 (tracking_mode), 3 (DDC_config)
                    CurrentValue.ByteValue &= 0b01110111;
                }

                // Values in the range (0, 0.1], and any negative value, are set to 0. For example,
                // 0.05 becomes 0 while 0.2 is kept.
                if (PmbusCommand == CltPmbusCommand.MFR_VOUT_AVP)
                {
                    //Change from original value of non-zero but equal to or less than 0.1 to 0, keeping ISSP in mind
                    if (CurrentValue.LinearFloatValue5_11 != 0 && CurrentValue.LinearFloatValue5_11 <= 0.1)
                    {
                        CurrentValue.LinearFloatValue5_11 = 0;
                    }
                }
            }

            // Strings longer than the command's byte count are cut to NumDataBytes characters and
            // marked dirty directly rather than through the raw-word comparison below. A
            // NumDataBytes of 0 skips this check.
            if (PmbusCommand.DataType == PmBusDataValue.eDataType.String &&
                PmbusCommand.NumDataBytes > 0 &&
                CurrentValue.StringValue.Length > PmbusCommand.NumDataBytes)
            {
                CurrentValue.StringValue =
                CurrentValue.StringValue.Substring(0, PmbusCommand.NumDataBytes);
                MarkDirty();
            }

            if (CurrentValue.RawUShortVal != oldValue)
            {
                MarkDirty();
            }
        }

        /// <summary>
        /// Applies a value entered in the UI and returns without change when the old and new
        /// numbers agree after rounding. Otherwise, when percent-of-Vout display is on, it records
        /// each non-status percent register's ratio to this register's old value, converts the
        /// input, and re-applies those ratios to the new value. Finally it tells the page bag the
        /// before and after values.
        /// </summary>
        public void SetCommandValueFromUI(Object value)
        {
            PagePropertyBag workingModes = WorkingModes as PagePropertyBag;
            bool percentOfVout = AppPreferences.Instance.RepresentOutputsAsPercentOfVout;

            #region     //Poll voltage percents
            int vExp = WorkingModes.VoutExponentValue;
            float voltBefore = FloatVal;
            // The number of rounding digits is the index of the decimal point in the input text,
            // with a floor of 4. "12.3456789" has its point at index 2, so 4 places are used;
            // "12345.6" gives 5; text with no point gives −1 and therefore 4.
            int roundPlaces = value.ToString().IndexOf(".");

            if (roundPlaces < 4)
            {
                roundPlaces = 4;
            }

            //Don't worry about telemetry
            if (Math.Round(voltBefore, roundPlaces) == Math.Round(Convert.ToDouble(value), roundPlaces))
            {
                // Equal after rounding, for example an old 1.00000 and the input "1.0", so nothing
                // is converted and no sibling register is touched.
                return;
            }

            Dictionary<FieldValuePair, float> normalValues = new Dictionary<FieldValuePair, float>();
            if (percentOfVout)
            {
                foreach (FieldValuePair fvp in workingModes.AllCurrentValues)
                {
                    if (!fvp.IsStatus && fvp.PmbusCommand.ShowValueAsPercentOfVout)
                    {
                        // Each ratio is relative to this register's old value. A limit of 1.1
                        // against an old value of 1.0 gives 1.1, and if the new value is 1.2, the
                        // loop below sets the limit to 1.32.
                        float percent = (float)Math.Round(fvp.FloatVal / voltBefore, AppPreferences.Instance.NumberOfOutputPercentDecimalPlaces + 2);
                        normalValues.Add(fvp, percent);
                    }
                }
            }
            #endregion     //Poll voltage percents

            // The value converts the UI input itself, given the command and the working modes.
            CurrentValue.ConvertFromFromUIType(PmbusCommand, WorkingModes, value);

            float voltAfter = FloatVal;

            if (percentOfVout)
            {
                foreach (var kv in normalValues)
                {
                    kv.Key.FloatVal = voltAfter * kv.Value;
                }
            }

            // Only a PagePropertyBag context is told about the before and after values.
            if (workingModes != null)
            {
                workingModes.VoutCommandChange(voltBefore, voltAfter);
            }
        }

        /// <summary>
        /// Compares a few PWM-mode and scale registers with what the device holds now and adds a
        /// warning when they differ while the output is on. For global commands, the warning is
        /// added when not all of the chip's channels are off. The device read selects the page and
        /// restores the original PAGE in a finally block, even when the read throws. Other commands
        /// add nothing.
        /// </summary>
        public void CheckCurrentValue(List<IRegisterWarn> warnings)
        {
            PagePropertyBag workingModes = WorkingModes as PagePropertyBag;
            IDevicePage page = ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(_workingModes.PageRef);

            bool shouldWarn = false;
            string warnStr = string.Empty;

            bool globalCmd = false;
            bool doWarnCheck = false;

            // shouldWarn is still false at this point, so this block always runs and only decides
            // whether the device is read.
            if (!shouldWarn)
            {
                if (WorkingModes.GetChipInfo.IsDerivedFrom3888)
                {
                    if (
                        PmbusCommand.Equals(CltPmbusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1) ||
                        PmbusCommand.Equals(CltPmbusCommand.IOUT_CAL_GAIN)
                    )
                    {
                        doWarnCheck = true;
                    }
                }

                if (
                    PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888) ||
                    PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887)
                  )
                {
                    doWarnCheck = true;
                }
            }

            if (doWarnCheck)
            {
                // The current PAGE is read first so the finally block can put it back.
                byte origPage = page.Transport.SmBusTransport.ReadByte(page.Chip.Address, CltPmbusCommand.PAGE);
                ushort findVal = 0;

                try
                {
                    page.Chip.Transport.SmBusTransport.WriteByte(page.Chip.Address, CltPmbusCommand.PAGE, (byte)page.PageRef.PageNum);

                    if (PmbusCommand.NumDataBytes == 2)
                    {
                        findVal = page.Chip.Transport.SmBusTransport.ReadWord(page.Chip.Address, PmbusCommand).EntireWord;
                    }
                    else if (PmbusCommand.NumDataBytes == 1)
                    {
                        findVal = page.Chip.Transport.SmBusTransport.ReadByte(page.Chip.Address, PmbusCommand);
                    }
                    else
                    {
                        // Only one- and two-byte registers can be compared. Others throw, and the
                        // finally block still restores the page.
                        throw new NotImplementedException();
                    }
                }
                finally
                {
                    page.Chip.Transport.SmBusTransport.WriteByte(page.Chip.Address, CltPmbusCommand.PAGE, origPage);
                }

                if (findVal != CurrentValue.RawUShortVal)
                {
                    shouldWarn = true;
                    if (PmbusCommand.Global)
                    {
                        globalCmd = true;
                    }
                }
            }

            if (shouldWarn)
            {
                string outputStr = string.Format(LanguageMgrI.Instance.Strings["FieldValuePairTimingCauseThisChip"], page.Chip.Name);

                if (!globalCmd)
                {
                    outputStr = string.Format(LanguageMgrI.Instance.Strings["FieldValuePairTimingOnThisOutput"], page.Name);
                }

                warnStr = string.Format(LanguageMgrI.Instance.Strings["FieldValuePairRunTimeToRaiseTheMismatch"],
                outputStr,
                PmbusCommand.Name
                );

                // Warns when a global command's chip does not have all channels off, or when a
                // paged command's output is enabled.
                if (!(globalCmd ? workingModes.Get388XAllChansOff() : !workingModes.IsOutputEnabled()))
                {
                    warnings.Add(new OBDEREN.PRINOMEX.Management.Dataflash.RegisterWarn(warnStr, true, false, null));
                }
            }

            return;
        }

        /// <summary>
        /// Returns a new pair holding the same raw word; copyWithNewValue describes what it shares
        /// and what it needs.
        /// </summary>
        public FieldValuePair Copy()
        {
            return copyWithNewValue(CurrentValue.RawUShortVal);
        }

        /// <summary>
        /// Makes a copy of DefaultValue the baseline, so Changed then reports differences from the
        /// default. Non-writable registers keep their old baseline.
        /// </summary>
        public void SetLastValueReference(PmBusDataValue dv)
        {
            if (HasWritableData)
            {
                mLastDataValue = new PmBusDataValue(DefaultValue);
            }
        }

        /// <summary>
        /// Restores the baseline value, takes it as the new baseline, then re-applies
        /// ConstrainValue. If a constraint alters the restored word, the pair is marked dirty
        /// again.
        /// </summary>
        public void Revert()
        {
            CopyFrom(this.mLastDataValue);
            ResetChanged();
            ConstrainValue(WorkingModes.MfrType);
        }

        /// <param name="name">Property display name</param>
        public bool IsFieldEditable(String name)
        {
            // A field is editable only when the register model, if there is one, enables it and
            // the binding rules allow it. With no model, only the rules decide.
            return (RegModel == null || RegModel.EnableProperty(name)) && BindingRuleManager.Instance.IsFieldEditable(this, name);
        }

        /// <param name="name">Property display name</param>
        public bool IsFieldVisible(String name)
        {
            // Visibility depends only on the register model; without one, every field is shown.
            return (RegModel == null || RegModel.ShowProperty(name));

        }

        /// <summary>
        /// The model also takes over ExtraLtProdFields and VerificationMask, and Copy carries it
        /// over to the new pair.
        /// </summary>
        public void SetRegModel(RegisterModelBase regModel)
        {
            this._regModel = regModel;
        }

        public void SetCachedWriteValue(PmBusDataValue currentValue)
        {

        }

        RegisterModelBase _regModel;

        /// <summary>
        /// For LinearFloat16 and LinearFloat16s, DisplayVoltageHiRes selects encoding as a linear
        /// 5/11 word instead of the chip-exponent format. All other types go through the FloatVal
        /// setter and its per-command converters.
        /// </summary>
        public void SetFloatVal(float floatValue)
        {
            switch (DataType)
            {
                case PmBusDataValue.eDataType.LinearFloat16:
                    {
                        if (DisplayVoltageHiRes)
                        { //hack - hires not supported by coder
                            CurrentValue.RawUShortVal = CltNumberTransforms.FloatingPointToLinearWord5_11(floatValue);
                        }
                        else
                        {
                            CurrentValue.SetLinearFloatValue16(WorkingModes, floatValue);
                        }
                        break;
                    }
                case PmBusDataValue.eDataType.LinearFloat16s:
                    {
                        if (DisplayVoltageHiRes)
                        { //hack - hires not supported by coder
                            CurrentValue.RawUShortVal = CltNumberTransforms.FloatingPointToLinearWord5_11(floatValue);
                        }
                        else
                        {
                            CurrentValue.SetLinearFloatValue16s(WorkingModes, floatValue);
                        }
                        break;
                    }
                default:
                    {
                        FloatVal = floatValue;
                        break;
                    }
            }
        }

        public bool IsFloatType
        {
            get
            {
                return CurrentValue.IsFloatType;
            }
        }

        /// <summary>
        /// Builds an example code snippet that reads or writes this register at sevenBitAddr, using
        /// localized templates. A write to a read-only register, or a register that is not one or
        /// two bytes, returns an error text instead. Paged commands on chips that support pages
        /// start with a PAGE write. The data line then takes one of three forms: a byte-swapped
        /// word, two single-byte accesses at Command and Command+1, or a plain byte or word access.
        /// </summary>
        public string GetRegReadWriteClipboardCode(bool write, byte sevenBitAddr)
        {
            StringBuilder sb = new StringBuilder();
            if (write && IsReadOnly)
            {
                return string.Format(LanguageMgrI.Instance.Strings["FieldValuePairErrorSnippetReadOnlyRegister"], PmbusCommand.Name);
            }

            if (PmbusCommand.NumDataBytes != 2 && PmbusCommand.NumDataBytes != 1)
            {
                return string.Format(LanguageMgrI.Instance.Strings["FieldValuePairErrorSnippetInvalidNumBytes"], PmbusCommand.Name);
            }

            // The value comment uses DataValueWithUnits and falls back to a quoted hex string when
            // the formatter returns null or empty text, as it does for data types it has no case
            // for.
            string symDisplayString = DataValueWithUnits;
            if (string.IsNullOrEmpty(symDisplayString))
            {
                symDisplayString = string.Format("'{0}", CurrentValue.HexValueString);
            }

            if (!PmbusCommand.Global && WorkingModes.GetChipInfo.SupportsPage)
            {
                sb.AppendFormat(LanguageMgrI.Instance.Strings["FieldValuePairCodeSnippetSetPage"],
 (ushort)sevenBitAddr, CltPmbusCommand.PAGE.Command, WorkingModes.PageRef.PageNum, writeBytePrimitive);
            }

            if (write)
            {
                if (PmbusCommand.NumDataBytes == 2 && PmbusCommand.WireBigEndian)
                {
                    sb.AppendFormat(LanguageMgrI.Instance.Strings["FieldValuePairCodeSnippetWriteWordRevEndian"],
                 (ushort)sevenBitAddr, PmbusCommand.Command, getExampleCodeWordHexValue(this), PmbusCommand.Name, symDisplayString, writeWordReversePrimitive);
                }
                else if (PmbusCommand.NumDataBytes == 2 && PmbusCommand.TwoAddressRead)
                {
                    // Two-address writes put the high byte at Command and the low byte at
                    // Command+1. For command 0x20 and value 0x1234, 0x12 goes to 0x20 and 0x34 to
                    // 0x21. The byte cast wraps 0xFF + 1 to 0x00.
                    sb.AppendFormat(LanguageMgrI.Instance.Strings["FieldValuePairCodeSnippetWriteWordTwoAddr"],
                        (ushort)sevenBitAddr, PmbusCommand.Command, CurrentValue.WordValue.HighByte, (byte)(PmbusCommand.Command + 1), CurrentValue.WordValue.LowByte, PmbusCommand.Name, symDisplayString, writeBytePrimitive);
                }
                else
                {
                    string writePrimitive = (PmbusCommand.NumDataBytes == 1) ? writeBytePrimitive : writeWordPrimitive;
                    sb.AppendFormat(LanguageMgrI.Instance.Strings["FieldValuePairCodeSnippetWriteByteOrWord"],
                        (ushort)sevenBitAddr, PmbusCommand.Command, CurrentValue.HexValueString, PmbusCommand.Name, symDisplayString, writePrimitive);
                }
            }
            else
            {
                //Read
                if (PmbusCommand.NumDataBytes == 2 && PmbusCommand.WireBigEndian)
                {
                    sb.AppendFormat(LanguageMgrI.Instance.Strings["FieldValuePairCodeSnippetReadWrdRevEndian"],
                        (ushort)sevenBitAddr, PmbusCommand.Command, CurrentValue.HexValueString, PmbusCommand.Name, readWordReversePrimitive, LanguageMgrI.Instance.Strings["FieldValuePairReadHexStringFromRegDataStmt"]);
                }
                else if (PmbusCommand.NumDataBytes == 2 && PmbusCommand.TwoAddressRead)
                {
                    sb.AppendFormat(LanguageMgrI.Instance.Strings["FieldValuePairCodeSnippetReadWordTwoAddr"],
                        (ushort)sevenBitAddr, PmbusCommand.Command, CurrentValue.WordValue.HighByte, (byte)(PmbusCommand.Command + 1), CurrentValue.WordValue.LowByte, PmbusCommand.Name, readBytePrimitive);
                }
                else
                {
                    string readPrimitive = (PmbusCommand.NumDataBytes == 1) ? readBytePrimitive : readWordPrimitive;
                    sb.AppendFormat(LanguageMgrI.Instance.Strings["FieldValurHexStringReadByteOrWord"],
                        (ushort)sevenBitAddr, PmbusCommand.Command, CurrentValue.HexValueString, PmbusCommand.Name, readPrimitive, LanguageMgrI.Instance.Strings["FieldValuePairReadHexStringFromRegDataStmt"]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Name of the word-write call used in snippets: the C style uses the Protocol names, and
        /// any other style uses the device-class names. The five properties below follow the same
        /// pattern for reads, reversed words and bytes.
        /// </summary>
        private string writeWordPrimitive
        {
            get
            {
                if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
                {
                    return "Protocol.Write";
                }
                else
                {
                    return "DeviceOBDEREN2978.WriteWord";
                }
            }
        }

        private string readWordPrimitive
        {
            get
            {
                if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
                {
                    return "Protocol.Read";
                }
                else
                {
                    return "DeviceOBDEREN2978.ReadWord";
                }
            }
        }

        private string writeWordReversePrimitive
        {
            get
            {
                if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
                {
                    return "Protocol.WriteReverse";
                }
                else
                {
                    return "DeviceOBDEREN2978.WriteWord";
                }
            }
        }

        private string readWordReversePrimitive
        {
            get
            {
                if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
                {
                    return "Protocol.ReadReverse";
                }
                else
                {
                    return "DeviceOBDEREN2978.ReadWord";
                }
            }
        }

        private string writeBytePrimitive
        {
            get
            {
                if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
                {
                    return "Protocol.WriteByte";
                }
                else
                {
                    return "DeviceOBDEREN2978.WriteByte";
                }
            }
        }

        private string readBytePrimitive
        {
            get
            {
                if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
                {
                    return "Protocol.ReadByte";
                }
                else
                {
                    return "DeviceOBDEREN2978.ReadByte";
                }
            }
        }
    }
}
