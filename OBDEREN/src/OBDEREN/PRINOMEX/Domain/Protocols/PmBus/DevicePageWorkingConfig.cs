/*
 * Presents one PMBus page as a set of values with no device behind it. Channel limits, timing,
 * margins, fault-sharing flags and identity strings sit in private fields behind plain properties.
 * Chip capabilities, scaling factors, status validity, verification, telemetry choices and fault
 * summaries are read on demand from the page's PagePropertyBag, which is found through the
 * registry using the page reference given to the constructor. OPERATION is the one setting that
 * spans both: it uses the bag when the bag has that field and the local field otherwise. The
 * device operations at the end of the class throw NotSupportedException, so callers reaching this
 * object through the device interfaces get an exception there instead of a bus transaction.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System.Collections.Generic;

    /// <summary>
    /// Holds one channel's working limits and settings as plain fields. Device facts, scaling,
    /// verification and fault state are passed through to the page's shared property bag.
    /// </summary>
    public class DevicePageWorkingConfig : IPmbusDevicePage, IPmbusDeviceStaticData, IPmbusChannelStaticData, IPmbusDeviceCommands, IPmbusStatus, IPmbusFaults, IPmbusMfrObderen2978, FieldValuePair.IWorkingModes, Linear.Common.Interfaces.IVoutExponent, Linear.Common.Interfaces.IChipInfo, Linear.Common.Interfaces.ICommandPlusCapability, FieldValuePair.IIOutInfo
    {
        private bool _OfflineMode;
        /// <summary>
        /// Linear16Exponent exposes this field through a getter only; this class has no setter for
        /// it.
        /// </summary>
        private int _Linear16Exponent;
        /// <summary>
        /// The limit, level and timing floats from here down are stored exactly as their setters
        /// receive them, with no range check, unit conversion or comparison against one another.
        /// For example, a warn limit set above its fault limit is kept unchanged.
        /// </summary>
        private float _OT_FAULT_LIMIT;
        private float _OT_WARN_LIMIT;
        private float _UT_FAULT_LIMIT;
        private float _UT_WARN_LIMIT;
        private float _VIN_ON_LEVEL;
        private float _VIN_OFF_LEVEL;
        private float _POWER_GOOD_ON;
        private float _POWER_GOOD_OFF;
        private float _TON_MAX_FAULT_LIMIT;
        private bool _Simulated;
        private eWriteProtect _WRITE_PROTECT;
        private float _VOUT_MAX;
        private byte _PAGE;
        private CltOnOffConfigDataValue _ON_OFF_CONFIG;
        private bool _CheckStatusAfterEachCommand;
        private bool _SendDataOnChangeOnly;
        private StatusVOut _STATUS_VOUT;
        private StatusCml _STATUS_CML;
        private StatusTemperature _STATUS_TEMP;
        private StatusInput _STATUS_INPUT;
        private bool _PowerGoodIsOn;
        private double _LastVout;
        private StatusWord _STATUS_WORD;
        private CltObderen2978MfrConfigDataValue _OBDEREN2978_MFR_CONFIG;
        private bool _TransmitBadPEC;
        private bool _UsePec;
        private float _TelemetryIOutViaVOut;
        private CltObderen2978MfrConfigAllDataValue _OBDEREN2978_MFR_CONFIG_ALL;
        private float _TOFF_MAX_WARN_LIMIT;
        private eOperation _OPERATION;
        private eVoutMode _VOUT_MODE;
        private float _VOUT_COMMAND;
        private float _VOUT_MARGIN_HIGH;
        private float _VOUT_MARGIN_LOW;
        private bool _PropagateFaultsToFaultBN0;
        private bool _PropagateFaultsToFaultBN1;
        private bool _ShutdownOnFaultBN0;
        private bool _ShutdownOnFaultBN1;
        private float _TON_DELAY;
        private float _TON_RISE;
        private float _TOFF_DELAY;
        private float _VOUT_OV_FAULT_LIMIT;
        private float _VOUT_UV_FAULT_LIMIT;
        private float _VOUT_OV_WARN_LIMIT;
        private float _VOUT_UV_WARN_LIMIT;
        private float _VIN_OV_FAULT_LIMIT;
        private float _VIN_UV_FAULT_LIMIT;
        private float _VIN_OV_WARN_LIMIT;
        private float _VIN_UV_WARN_LIMIT;
        private float _MfrRetryInterval;
        /// <summary>
        /// The bus address is held locally and has no link to _pageRef. Changing Address does not
        /// change which property bag the delegating members read.
        /// </summary>
        private PmBusAddress _Address;
        private eChanFaultGroup _ChanFaultGroup;
        /// <summary>
        /// These identity strings are stored here. ModelName and MfrAndRev, further down, come from
        /// the bag instead, and this class does not keep the two sources in step.
        /// </summary>
        private string _MFR_ID;
        private string _MFR_MODEL;
        private string _MFR_REVISION;
        private ePmBusRevision _PMBUS_REVISION;
        private eChannelFaults _ChannelFaults;
        /// <summary>
        /// The fault response fields have getters only. SetFaultResponse throws, so that path
        /// cannot change them either.
        /// </summary>
        private IPmbusFaultResponse _VOutOVFaultResponse;
        private IPmbusFaultResponse _VOutUVFaultResponse;
        private IPmbusFaultResponse _VInOVFaultResponse;
        private IPmbusFaultResponse _VInUVFaultResponse;
        private IPmbusFaultResponse _OTFaultResponse;
        private IPmbusFaultResponse _UTFaultResponse;
        private IPmbusFaultResponse _TOnMaxFaultResponse;
        private PRINOMEX.PropertyStuff.PagePropertyBag _workingBag_NoDelegateForNow;
        private Linear.Common.Interfaces.IPageRef _pageRef;
        private bool _dirty;
        private int _VoutExponentValue;
        private float _IOutScaleValue;
        private float _voutValue;
        private FieldValuePair.eVoutFormat _VoltageFormat;
        private bool _iLimitUsesHiRange;
        /// <summary>
        /// The constructor only records the page reference and one bag lookup. Every float, enum
        /// and status field keeps its .NET default (zero, false or null) until a setter runs.
        /// </summary>
        public DevicePageWorkingConfig(Linear.Common.Interfaces.IPageRef pageRef)
        {
            _iLimitUsesHiRange = true;
            // _pageRef must hold its value before any use of workingBag, because workingBag looks
            // the bag up by this field. The lookup on the next line uses the parameter instead.
            // This constructor does not check pageRef for null and passes it on to GetPageBag as
            // it is.
            _pageRef = pageRef;
            // The bag is fetched once here and kept for the object's lifetime. Only Dirty and
            // IsIntolerantToDC1613BlockRead read this copy. Every other delegating member goes
            // through workingBag, which asks the registry again each time.
            _workingBag_NoDelegateForNow = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(pageRef);
        }
        /// <summary>
        /// A plain flag. Nothing in this class reads it.
        /// </summary>
        public bool OfflineMode { get { return _OfflineMode; } set { _OfflineMode = value; } }
        /// <summary>
        /// Looks the bag up in the registry on every access, never caching it. Each member that
        /// goes through here reads whatever bag the registry holds for _pageRef at that moment.
        /// Every access costs one registry lookup.
        /// </summary>
        private OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag workingBag
        {
            // The registry is also resolved from ObjectFactory on every access rather than held in
            // a field. A member that touches workingBag several times, such as the OPERATION
            // setter, performs one full lookup per touch.
            get { return Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(_pageRef); }
        }
        public int Linear16Exponent { get { return _Linear16Exponent; } }
        public float OT_FAULT_LIMIT { get { return _OT_FAULT_LIMIT; } set { _OT_FAULT_LIMIT = value; } }
        public float OT_WARN_LIMIT { get { return _OT_WARN_LIMIT; } set { _OT_WARN_LIMIT = value; } }
        /// <summary>
        /// The property carries a _PAGED suffix, but it reads and writes the same kind of plain
        /// local field as the other limits. No page selection or bag lookup takes part.
        /// </summary>
        public float UT_FAULT_LIMIT_PAGED { get { return _UT_FAULT_LIMIT; } set { _UT_FAULT_LIMIT = value; } }
        public float UT_WARN_LIMIT { get { return _UT_WARN_LIMIT; } set { _UT_WARN_LIMIT = value; } }
        /// <summary>
        /// The on and off input levels are independent fields. Nothing here requires the on level
        /// to be above the off level.
        /// </summary>
        public float VIN_ON_LEVEL { get { return _VIN_ON_LEVEL; } set { _VIN_ON_LEVEL = value; } }
        public float VIN_OFF_LEVEL { get { return _VIN_OFF_LEVEL; } set { _VIN_OFF_LEVEL = value; } }
        /// <summary>
        /// The power-good thresholds are stored only. PowerGoodIsOn is a separate getter-only field
        /// and is not computed from them.
        /// </summary>
        public float POWER_GOOD_ON { get { return _POWER_GOOD_ON; } set { _POWER_GOOD_ON = value; } }
        public float POWER_GOOD_OFF { get { return _POWER_GOOD_OFF; } set { _POWER_GOOD_OFF = value; } }
        public float TON_MAX_FAULT_LIMIT { get { return _TON_MAX_FAULT_LIMIT; } set { _TON_MAX_FAULT_LIMIT = value; } }
        /// <summary>
        /// This getter has no setter in this class. SimulateTime, near the end, throws whatever
        /// this returns.
        /// </summary>
        public bool Simulated { get { return _Simulated; } }
        public eWriteProtect WRITE_PROTECT { get { return _WRITE_PROTECT; } set { _WRITE_PROTECT = value; } }
        public float VOUT_MAX { get { return _VOUT_MAX; } set { _VOUT_MAX = value; } }
        /// <summary>
        /// PAGE is a local byte with no tie to PageRef. Setting it does not redirect workingBag,
        /// which always looks up the bag by _pageRef.
        /// </summary>
        public byte PAGE { get { return _PAGE; } set { _PAGE = value; } }
        public CltOnOffConfigDataValue ON_OFF_CONFIG { get { return _ON_OFF_CONFIG; } set { _ON_OFF_CONFIG = value; } }
        /// <summary>
        /// These delivery flags are stored only. The command and write methods at the end of the
        /// class throw before either flag could affect them.
        /// </summary>
        public bool CheckStatusAfterEachCommand { get { return _CheckStatusAfterEachCommand; } set { _CheckStatusAfterEachCommand = value; } }
        public bool SendDataOnChangeOnly { get { return _SendDataOnChangeOnly; } set { _SendDataOnChangeOnly = value; } }
        public StatusVOut STATUS_VOUT { get { return _STATUS_VOUT; } }
        public StatusCml STATUS_CML { get { return _STATUS_CML; } }
        public StatusTemperature STATUS_TEMP { get { return _STATUS_TEMP; } }
        public StatusInput STATUS_INPUT { get { return _STATUS_INPUT; } }
        public bool PowerGoodIsOn { get { return _PowerGoodIsOn; } }
        public double LastVout { get { return _LastVout; } }
        public StatusWord STATUS_WORD { get { return _STATUS_WORD; } }
        public CltObderen2978MfrConfigDataValue OBDEREN2978_MFR_CONFIG { get { return _OBDEREN2978_MFR_CONFIG; } }
        /// <summary>
        /// The PEC flags are kept as given. No bus traffic happens in this class, so they influence
        /// nothing here.
        /// </summary>
        public bool TransmitBadPEC { get { return _TransmitBadPEC; } set { _TransmitBadPEC = value; } }
        public bool UsePec { get { return _UsePec; } set { _UsePec = value; } }
        public float TelemetryIOutViaVOut { get { return _TelemetryIOutViaVOut; } }
        public CltObderen2978MfrConfigAllDataValue OBDEREN2978_MFR_CONFIG_ALL { get { return _OBDEREN2978_MFR_CONFIG_ALL; } }
        public float TOFF_MAX_WARN_LIMIT { get { return _TOFF_MAX_WARN_LIMIT; } set { _TOFF_MAX_WARN_LIMIT = value; } }
        /// <summary>
        /// Status validity lives in the shared bag, so InvalidateStatus on this object or elsewhere
        /// on the same page is seen here.
        /// </summary>
        public bool StatusKnown
        {
            get { return workingBag.StatusIsKnown; }
        }
        /// <summary>
        /// A page with OPERATION has it in its bag, as read from the chip, and setting it writes it
        /// to the chip through the bag; a page without keeps the value here.
        /// </summary>
        public eOperation OPERATION
        {
            // When the bag holds the OPERATION field, the getter returns that field's current byte
            // cast to eOperation and ignores _OPERATION entirely. Otherwise it returns the local
            // field. For example, after the setter stores an enum value whose number is N, a page
            // with the field reads N back from the bag, and a page without it returns the same
            // value from _OPERATION.
            get { return hasOperation ? (eOperation)workingBag.GetFieldValue(CltPmbusCommand.OPERATION.Name).CurrentValue.ByteValue : _OPERATION; }
            // Setting OPERATION is the only setter here that marks the object dirty.
            set
            {
                // The local copy is written on every set, even when the bag holds the field. It
                // therefore always matches the last value set, and it becomes the visible value if
                // a later lookup yields a bag without OPERATION.
                _OPERATION = value;
                _dirty = true;
                // Each use of workingBag in this block is a separate registry lookup. The check,
                // the fetch and the write each ask the registry again.
                if (hasOperation)
                {
                    FieldValuePair operation = workingBag.GetFieldValue(CltPmbusCommand.OPERATION.Name);
                    // The cast to byte keeps only the low eight bits of the enum's number. Because
                    // the getter casts that byte back, a value survives the round trip through the
                    // bag only if its number lies between 0 and 255.
                    operation.CurrentValue.ByteValue = (byte)value;
                    // The pair is changed in place first and then handed back to the bag, so the
                    // new byte reaches the bag only through this WriteFvp call.
                    workingBag.WriteFvp(operation, false);
                }
            }
        }
        private bool hasOperation
        {
            // The test is by the command's Name and runs on every get and set. Whether OPERATION
            // reads the bag or the local field can therefore change between two calls if the bag's
            // fields change.
            get { return workingBag.HasFieldValue(CltPmbusCommand.OPERATION.Name); }
        }
        /// <summary>
        /// VOUT_MODE is a local value. It is separate from VoltageFormat and from VoutModeExponent,
        /// which is read from the chip info.
        /// </summary>
        public eVoutMode VOUT_MODE { get { return _VOUT_MODE; } set { _VOUT_MODE = value; } }
        /// <summary>
        /// The commanded output and margin voltages are not compared with VOUT_MAX or with each
        /// other when set.
        /// </summary>
        public float VOUT_COMMAND { get { return _VOUT_COMMAND; } set { _VOUT_COMMAND = value; } }
        public float VOUT_MARGIN_HIGH { get { return _VOUT_MARGIN_HIGH; } set { _VOUT_MARGIN_HIGH = value; } }
        public float VOUT_MARGIN_LOW { get { return _VOUT_MARGIN_LOW; } set { _VOUT_MARGIN_LOW = value; } }
        /// <summary>
        /// The four fault-bus flags are independent booleans, and any combination is accepted.
        /// </summary>
        public bool PropagateFaultsToFaultBN0 { get { return _PropagateFaultsToFaultBN0; } set { _PropagateFaultsToFaultBN0 = value; } }
        public bool PropagateFaultsToFaultBN1 { get { return _PropagateFaultsToFaultBN1; } set { _PropagateFaultsToFaultBN1 = value; } }
        public bool ShutdownOnFaultBN0 { get { return _ShutdownOnFaultBN0; } set { _ShutdownOnFaultBN0 = value; } }
        public bool ShutdownOnFaultBN1 { get { return _ShutdownOnFaultBN1; } set { _ShutdownOnFaultBN1 = value; } }
        public float TON_DELAY { get { return _TON_DELAY; } set { _TON_DELAY = value; } }
        public float TON_RISE { get { return _TON_RISE; } set { _TON_RISE = value; } }
        public float TOFF_DELAY { get { return _TOFF_DELAY; } set { _TOFF_DELAY = value; } }
        public float VOUT_OV_FAULT_LIMIT { get { return _VOUT_OV_FAULT_LIMIT; } set { _VOUT_OV_FAULT_LIMIT = value; } }
        public float VOUT_UV_FAULT_LIMIT { get { return _VOUT_UV_FAULT_LIMIT; } set { _VOUT_UV_FAULT_LIMIT = value; } }
        public float VOUT_OV_WARN_LIMIT { get { return _VOUT_OV_WARN_LIMIT; } set { _VOUT_OV_WARN_LIMIT = value; } }
        public float VOUT_UV_WARN_LIMIT { get { return _VOUT_UV_WARN_LIMIT; } set { _VOUT_UV_WARN_LIMIT = value; } }
        public float VIN_OV_FAULT_LIMIT { get { return _VIN_OV_FAULT_LIMIT; } set { _VIN_OV_FAULT_LIMIT = value; } }
        public float VIN_UV_FAULT_LIMIT { get { return _VIN_UV_FAULT_LIMIT; } set { _VIN_UV_FAULT_LIMIT = value; } }
        public float VIN_OV_WARN_LIMIT { get { return _VIN_OV_WARN_LIMIT; } set { _VIN_OV_WARN_LIMIT = value; } }
        public float VIN_UV_WARN_LIMIT { get { return _VIN_UV_WARN_LIMIT; } set { _VIN_UV_WARN_LIMIT = value; } }
        /// <summary>
        /// The retry interval is a plain stored float, with no unit conversion in this class.
        /// </summary>
        public float MfrRetryInterval { get { return _MfrRetryInterval; } set { _MfrRetryInterval = value; } }
        public PmBusAddress Address { get { return _Address; } set { _Address = value; } }
        /// <summary>
        /// The fault group is stored locally and is unrelated to the bag's AnyFaults and AnyWarns.
        /// </summary>
        public eChanFaultGroup ChanFaultGroup { get { return _ChanFaultGroup; } set { _ChanFaultGroup = value; } }
        public string MFR_ID { get { return _MFR_ID; } set { _MFR_ID = value; } }
        public string MFR_MODEL { get { return _MFR_MODEL; } set { _MFR_MODEL = value; } }
        public string MFR_REVISION { get { return _MFR_REVISION; } set { _MFR_REVISION = value; } }
        /// <summary>
        /// PMBUS_REVISION has only a getter here.
        /// </summary>
        public ePmBusRevision PMBUS_REVISION { get { return _PMBUS_REVISION; } }
        /// <summary>
        /// The stored flag set behind this getter is what IsChannelFaulted tests masks against.
        /// </summary>
        public eChannelFaults ChannelFaults { get { return _ChannelFaults; } }
        public IPmbusFaultResponse VOutOVFaultResponse { get { return _VOutOVFaultResponse; } }
        public IPmbusFaultResponse VOutUVFaultResponse { get { return _VOutUVFaultResponse; } }
        public IPmbusFaultResponse VInOVFaultResponse { get { return _VInOVFaultResponse; } }
        public IPmbusFaultResponse VInUVFaultResponse { get { return _VInUVFaultResponse; } }
        public IPmbusFaultResponse OTFaultResponse { get { return _OTFaultResponse; } }
        public IPmbusFaultResponse UTFaultResponse { get { return _UTFaultResponse; } }
        public IPmbusFaultResponse TOnMaxFaultResponse { get { return _TOnMaxFaultResponse; } }
        /// <summary>
        /// Reports the dirty state of the bag captured in the constructor, not the _dirty field.
        /// Setting OPERATION changes _dirty, but that has no effect on this value.
        /// </summary>
        public bool Dirty { get { return _workingBag_NoDelegateForNow.IsDirty; } }
        /// <summary>
        /// This returns the reference given to the constructor. Every bag lookup in the class uses
        /// it as the key.
        /// </summary>
        public Linear.Common.Interfaces.IPageRef PageRef { get { return _pageRef; } }

        /// <summary>
        /// Output state comes from the page's status in its property bag, not from OPERATION or
        /// ON_OFF_CONFIG.
        /// </summary>
        public bool IsOutputEnabled()
        {
            return workingBag.IsOutputEnabled();
        }
        public event StatusByteEventHandler StatusByteChanged;
        /// <summary>
        /// This forwards to the bag's GetFieldValuePair. That is a different bag method from
        /// GetFieldValue, which the OPERATION members use, and each call makes a fresh registry
        /// lookup.
        /// </summary>
        public FieldValuePair GetFieldValuePair(string name)
        {
            return workingBag.GetFieldValuePair(name);
        }
        /// <summary>
        /// Validation is done entirely by the bag. This object's own fields play no part in the
        /// check.
        /// </summary>
        public bool ValidateRegChange(IChip chip, FieldValuePair fvp)
        {
            return workingBag.ValidateRegChange(chip, fvp);
        }
        /// <summary>
        /// Stored locally and independent of LastVout, which has no setter here.
        /// </summary>
        public float VoutValue { get { return _voutValue; } set { _voutValue = value; } }
        public bool ILimitUsesHighRangeObderen388x { get { return workingBag.UltraLowDCRMode; } }
        public bool UltraLowDCRMode { get { return workingBag.UltraLowDCRMode; } }
        /// <summary>
        /// Is388xDevice reads the bag directly, while Is388x further down goes through ChipInfo.
        /// They are separate members of the bag.
        /// </summary>
        public bool Is388xDevice { get { return workingBag.Is388xDevice; } }
        public bool HasDiscreteILimitChoices { get { return workingBag.HasDiscreteILimitChoices; } }
        /// <summary>
        /// Likewise, Is293xDevice reads the bag itself and Is293x reads ChipInfo.
        /// </summary>
        public bool Is293xDevice { get { return workingBag.Is293xDevice; } }
        public Linear.Common.Interfaces.IMfrAndRev MfrAndRev { get { return workingBag.MfrAndRev; } }
        /// <summary>
        /// This reads the bag's own Obderen2974Rev, whereas SingleSupportedObderen2974Rev reads the
        /// member of the same name on ChipInfo.
        /// </summary>
        public Linear.Common.Interfaces.eObderen2974Rev Obderen2974Rev { get { return workingBag.Obderen2974Rev; } }
        public bool Is4284slash3 { get { return workingBag.Is4284slash3; } }
        public bool Is2937 { get { return workingBag.Is2937; } }
        public string ModelName { get { return workingBag.ModelName; } }
        public bool HasDashboard { get { return workingBag.HasDashboard; } }
        public bool HasReadVoutCurrent { get { return workingBag.HasReadVoutCurrent; } }
        /// <summary>
        /// This reads the bag captured in the constructor, as Dirty does. If the registry later
        /// returns another bag for the same page, these two members keep reading the old bag while
        /// every other delegating member reads the new one.
        /// </summary>
        public bool IsIntolerantToDC1613BlockRead { get { return _workingBag_NoDelegateForNow.IsIntolerantToDC1613BlockRead; } }
        /// <summary>
        /// Clears the status knowledge held by the shared bag. Afterward StatusKnown reads whatever
        /// the bag then reports.
        /// </summary>
        public void InvalidateStatus()
        {
            workingBag.InvalidateStatus();
        }
        /// <summary>
        /// Compares the bag's per-page values. Each FieldValueCompare entry describes one field.
        /// </summary>
        public System.Collections.Generic.List<OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag.FieldValueCompare> VerifyPagedValues()
        {
            // The list comes from the bag unchanged, and this class adds or filters nothing.
            return workingBag.VerifyPagedValues();
        }
        /// <summary>
        /// The global counterpart of VerifyPagedValues, done by the bag's VerifyGlobals.
        /// </summary>
        public System.Collections.Generic.List<OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag.FieldValueCompare> VerifyGlobalValues()
        {
            return workingBag.VerifyGlobals();
        }
        /// <summary>
        /// Same as the parameterless overload, but the bag compares against the supplied register
        /// values.
        /// </summary>
        public System.Collections.Generic.List<OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag.FieldValueCompare> VerifyPagedValues(Linear.Common.ProjectConfig.V3.RegValue[] regValues)
        {
            // The register array goes to the bag as given, with no null or length check here.
            return workingBag.VerifyPagedValues(regValues);
        }
        /// <summary>
        /// Compares the bag's globals against the supplied register values.
        /// </summary>
        public System.Collections.Generic.List<OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag.FieldValueCompare> VerifyGlobalValues(Linear.Common.ProjectConfig.V3.RegValue[] regValues)
        {
            // The global comparison forwards the supplied register array to VerifyGlobals in the
            // same way.
            return workingBag.VerifyGlobals(regValues);
        }
        /// <summary>
        /// The answer depends on the bag's telemetry setup for this page, keyed by the given
        /// command name.
        /// </summary>
        public bool MfrTelemetryIncludes(string pmbusCommand)
        {
            // The command name goes to the bag unchanged, with no trimming or case handling here.
            return workingBag.MfrTelemetryIncludes(pmbusCommand);
        }
        /// <summary>
        /// The representation is chosen per command by the bag. This object holds no format table
        /// of its own.
        /// </summary>
        public eFloatingPointRepresentation GetFloatingPointRepresentation(CltPmbusCommand command)
        {
            return workingBag.GetFloatingPointRepresentation(command);
        }
        /// <summary>
        /// An overload that looks up the representation by data type instead of by command.
        /// </summary>
        public eFloatingPointRepresentation GetFloatingPointRepresentation(PmBusDataValue.eDataType dataType)
        {
            return workingBag.GetFloatingPointRepresentation(dataType);
        }
        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string ChipName
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string PageName
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string ChipNameWithoutAddress
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// A plain stored value. VoutModeExponent, which comes from the chip info, is a separate
        /// value and not linked to this one.
        /// </summary>
        public int VoutExponentValue
        {
            get { return _VoutExponentValue; }
            set { _VoutExponentValue = value; }
        }
        /// <summary>
        /// Read live from the bag, so it follows any change to the page's scaling settings without
        /// local refresh.
        /// </summary>
        public double VoutScaleFactor
        {
            get { return workingBag.VoutScaleFactor; }
        }
        /// <summary>
        /// Read live from the bag, like VoutScaleFactor.
        /// </summary>
        public double TotalVoutScaleFactor
        {
            get { return workingBag.TotalVoutScaleFactor; }
        }
        /// <summary>
        /// The display unit and the offset are read live from the bag, like the scale factors
        /// above.
        /// </summary>
        public string VoutDisplayUnit
        {
            get { return workingBag.VoutDisplayUnit; }
        }
        public double VoutOffsetValue
        {
            get { return workingBag.VoutOffsetValue; }
        }
        /// <summary>
        /// IoutScaleFactor comes from the bag, while IOutScaleValue just below is a local
        /// getter-only field. The two are not linked.
        /// </summary>
        public double IoutScaleFactor
        {
            get { return workingBag.IoutScaleFactor; }
        }
        public float IOutScaleValue
        {
            get { return _IOutScaleValue; }
        }
        /// <summary>
        /// The ADC reference, unit, sense type and polling flag are read from the bag on each
        /// access and cannot be set through this object.
        /// </summary>
        public double ADCVRef
        {
            get { return workingBag.ADCVRef; }
        }
        public string ADCUnitName
        {
            get { return workingBag.ADCUnitName; }
        }
        public Linear.Common.Interfaces.eSenseType ADCSenseType
        {
            get { return workingBag.ADCSenseType; }
        }
        public bool ADCEnablePolling
        {
            get { return workingBag.ADCEnablePolling; }
        }
        public double IoutOffsetValue
        {
            get { return workingBag.IoutOffsetValue; }
        }
        /// <summary>
        /// The setter writes through to the shared bag, so every user of the same page sees the new
        /// sense value.
        /// </summary>
        public double HSRSenseValue
        {
            get { return workingBag.HSRSenseValue; }
            set { workingBag.HSRSenseValue = value; }
        }
        /// <summary>
        /// Writes through to the shared bag, the same as HSRSenseValue.
        /// </summary>
        public double HSRSense1Value
        {
            get { return workingBag.HSRSense1Value; }
            set { workingBag.HSRSense1Value = value; }
        }
        /// <summary>
        /// Writes through to the shared bag, the same as HSRSenseValue.
        /// </summary>
        public double HSRSense2Value
        {
            get { return workingBag.HSRSense2Value; }
            set { workingBag.HSRSense2Value = value; }
        }
        /// <summary>
        /// Writes through to the shared bag. Any scaling that reads this factor from the bag picks
        /// up the change.
        /// </summary>
        public double HS_K1RtnsScaleFactor
        {
            get { return workingBag.HS_K1RtnsScaleFactor; }
            set { workingBag.HS_K1RtnsScaleFactor = value; }
        }
        /// <summary>
        /// Writes through to the shared bag, the same as HS_K1RtnsScaleFactor.
        /// </summary>
        public double HS_K2DrnsScaleFactor
        {
            get { return workingBag.HS_K2DrnsScaleFactor; }
            set { workingBag.HS_K2DrnsScaleFactor = value; }
        }
        /// <summary>
        /// Writes through to the shared bag for this page.
        /// </summary>
        public double MonitorRSenseValue
        {
            get { return workingBag.MonitorRSenseValue; }
            set { workingBag.MonitorRSenseValue = value; }
        }
        /// <summary>
        /// The HS_ values from here on are read-only through this object, unlike the sense and
        /// scale values above, which have write-through setters.
        /// </summary>
        public double HS_VfsOut
        {
            get { return workingBag.HS_VfsOut; }
        }
        public double HS_TelemetryVfsOut
        {
            get { return workingBag.HS_TelemetryVfsOut; }
        }
        public double HS_VGpioScale
        {
            get { return workingBag.HS_VGpioScale; }
        }
        public double HS_VGpioOffset
        {
            get { return workingBag.HS_VGpioOffset; }
        }
        public double HS_tConversion
        {
            get { return workingBag.HS_tConversion; }
        }
        public Obderen4282IlimAdjustRegModel.eGpioMode HS_GpioMode
        {
            get { return workingBag.HS_GpioMode; }
        }
        public int OBDEREN4284_ADC_Resolution
        {
            get { return workingBag.OBDEREN4284_ADC_Resolution; }
        }
        public double HS_VRange
        {
            get { return workingBag.HS_VRange; }
        }
        public double HS_Gpio2ScaleFactor
        {
            get { return workingBag.HS_Gpio2ScaleFactor; }
        }
        public double HS_Gpio2OffsetValue
        {
            get { return workingBag.HS_Gpio2OffsetValue; }
        }
        public double HS_Gpio3ScaleFactor
        {
            get { return workingBag.HS_Gpio3ScaleFactor; }
        }
        public double HS_Gpio3OffsetValue
        {
            get { return workingBag.HS_Gpio3OffsetValue; }
        }
        /// <summary>
        /// The channel 0 and 1, A and B scale factors, offsets and unit names are twelve separate
        /// bag reads. Each one does its own registry lookup.
        /// </summary>
        public double Obderen2970_Ch0AScaleFactor
        {
            get { return workingBag.Obderen2970_Ch0AScaleFactor; }
        }
        public double Obderen2970_Ch0BScaleFactor
        {
            get { return workingBag.Obderen2970_Ch0BScaleFactor; }
        }
        public double Obderen2970_Ch1AScaleFactor
        {
            get { return workingBag.Obderen2970_Ch1AScaleFactor; }
        }
        public double Obderen2970_Ch1BScaleFactor
        {
            get { return workingBag.Obderen2970_Ch1BScaleFactor; }
        }
        public double Obderen2970_Ch0AOffsetFactor
        {
            get { return workingBag.Obderen2970_Ch0AOffsetFactor; }
        }
        public double Obderen2970_Ch0BOffsetFactor
        {
            get { return workingBag.Obderen2970_Ch0BOffsetFactor; }
        }
        public double Obderen2970_Ch1AOffsetFactor
        {
            get { return workingBag.Obderen2970_Ch1AOffsetFactor; }
        }
        public double Obderen2970_Ch1BOffsetFactor
        {
            get { return workingBag.Obderen2970_Ch1BOffsetFactor; }
        }
        public string Obderen2970_Ch0AUnitName
        {
            get { return workingBag.Obderen2970_Ch0AUnitName; }
        }
        public string Obderen2970_Ch0BUnitName
        {
            get { return workingBag.Obderen2970_Ch0BUnitName; }
        }
        public string Obderen2970_Ch1AUnitName
        {
            get { return workingBag.Obderen2970_Ch1AUnitName; }
        }
        public string Obderen2970_Ch1BUnitName
        {
            get { return workingBag.Obderen2970_Ch1BUnitName; }
        }
        /// <summary>
        /// The input-current scaling for this device family is read from the bag. The
        /// output-current counterparts come near the end of the class.
        /// </summary>
        public double Obderen7841_IinScaleFactor
        {
            get { return workingBag.Obderen7841_IinScaleFactor; }
        }
        public double Obderen7841_IinOffsetValue
        {
            get { return workingBag.Obderen7841_IinOffsetValue; }
        }
        public string Obderen7841_IinUnitName
        {
            get { return workingBag.Obderen7841_IinUnitName; }
        }
        public eHSMeterModeIntegrates HsMeterModeIntegrates
        {
            get { return workingBag.HsMeterModeIntegrates; }
        }
        /// <summary>
        /// GetChipInfo reads the bag's GetChipInfo member, while the capability flags below read
        /// the bag's ChipInfo member. This class does not connect the two.
        /// </summary>
        public Linear.Common.Interfaces.IChipInfo GetChipInfo
        {
            get { return workingBag.GetChipInfo; }
        }
        public string AdcUnit
        {
            get { return workingBag.AdcUnit; }
        }
        public bool HasCustomScaling
        {
            get { return workingBag.HasCustomScaling; }
        }
        public bool HS_UseDrnsForPower
        {
            get { return workingBag.HS_UseDrnsForPower; }
        }
        public double HS_KPowerScaleFactor
        {
            get { return workingBag.HS_KPowerScaleFactor; }
        }
        /// <summary>
        /// AnyFaults and AnyWarns come from the bag's view of the page, not from ChannelFaults or
        /// the local status fields. IsChannelFaulted and these flags have no link in this class.
        /// </summary>
        public bool AnyFaults
        {
            get { return workingBag.AnyFaults; }
        }
        public bool AnyWarns
        {
            get { return workingBag.AnyWarns; }
        }
        public string IoutScaleCommandName
        {
            get { return workingBag.IoutScaleCommandName; }
        }
        public FieldValuePair.eVoutFormat VoltageFormat
        {
            // VoltageFormat has only a getter, and it is separate from VOUT_MODE.
            get { return _VoltageFormat; }
        }
        /// <summary>
        /// Reads ChipInfo on the bag, which is fetched again through the registry on each call.
        /// Each Supports and Has flag below behaves the same way.
        /// </summary>
        public Linear.Common.Interfaces.eMfrType MfrType
        {
            get { return workingBag.ChipInfo.MfrType; }
        }
        public Linear.Common.Interfaces.eDeviceAbility DeviceAbility
        {
            get { return workingBag.ChipInfo.DeviceAbility; }
        }
        public int VoutModeExponent
        {
            get { return workingBag.ChipInfo.VoutModeExponent; }
        }
        public double ImplicitVoutScale
        {
            get { return workingBag.ChipInfo.ImplicitVoutScale; }
        }
        public bool IsStandardPmbusDevice
        {
            get { return workingBag.ChipInfo.IsStandardPmbusDevice; }
        }
        public bool HasUserDataCrcScratchpad
        {
            get { return workingBag.ChipInfo.HasUserDataCrcScratchpad; }
        }
        public Linear.Common.Interfaces.eObderen2978Rev SingleSupportedObderen2978Rev
        {
            // This and Obderen2978Rev further down read the same ChipInfo member. The same holds
            // for SingleSupportedFenvanixRev and FenvanixRev.
            get { return workingBag.ChipInfo.Obderen2978Rev; }
        }
        public Linear.Common.Interfaces.eObderen2974Rev SingleSupportedObderen2974Rev
        {
            get { return workingBag.ChipInfo.Obderen2974Rev; }
        }
        public Linear.Common.Interfaces.eFenvanixRev SingleSupportedFenvanixRev
        {
            get { return workingBag.ChipInfo.FenvanixRev; }
        }
        public bool HasValidPmbusCapability
        {
            get { return workingBag.ChipInfo.HasValidPmbusCapability; }
        }
        public byte ProgrammingSocketAddressForChipType
        {
            get { return workingBag.ChipInfo.ProgrammingSocketAddressForChipType; }
        }
        /// <summary>
        /// HasDac reads the bag directly rather than ChipInfo, unlike most of its neighbors.
        /// </summary>
        public bool HasDac
        {
            get { return workingBag.HasDac; }
        }
        public byte GlobalAddressForChipType
        {
            get { return workingBag.ChipInfo.GlobalAddressForChipType; }
        }
        public bool IsProgrammableHotswap
        {
            get { return workingBag.ChipInfo.IsProgrammableHotswap; }
        }
        public bool IsProgrammableBusMux
        {
            get { return workingBag.ChipInfo.IsProgrammableBusMux; }
        }
        public bool SupportsGroupOperation
        {
            get { return workingBag.ChipInfo.SupportsGroupOperation; }
        }
        public bool SupportsMargin
        {
            get { return workingBag.ChipInfo.SupportsMargin; }
        }
        public bool SupportsPseudoMarginViaVoutCommand
        {
            get { return workingBag.ChipInfo.SupportsPseudoMarginViaVoutCommand; }
        }
        public bool SupportsSequencedOff
        {
            get { return workingBag.ChipInfo.SupportsSequencedOff; }
        }
        public bool SupportsImmediateOff
        {
            get { return workingBag.ChipInfo.SupportsImmediateOff; }
        }
        public bool SupportsInSystemProgramming
        {
            get { return workingBag.ChipInfo.SupportsInSystemProgramming; }
        }
        /// <summary>
        /// SupportsMfrTelemetry and NetlistAnalysisSupported also come from the bag itself, not
        /// from ChipInfo.
        /// </summary>
        public bool SupportsMfrTelemetry
        {
            get { return workingBag.SupportsMfrTelemetry; }
        }
        public bool NetlistAnalysisSupported
        {
            get { return workingBag.NetlistAnalysisSupported; }
        }
        public bool Temp1IsGlobal
        {
            get { return workingBag.ChipInfo.Temp1IsGlobal; }
        }
        public bool Is388x
        {
            get { return workingBag.ChipInfo.Is388x; }
        }
        /// <summary>
        /// The IsLT717x, IsLT718x and IsADM127x checks are answered by the bag directly.
        /// </summary>
        public bool IsLT717x
        {
            get { return workingBag.IsLT717x; }
        }
        public bool IsLT718x
        {
            get { return workingBag.IsLT718x; }
        }
        public bool IsADM127x
        {
            get { return workingBag.IsADM127x; }
        }
        public bool Is3884BasedModule
        {
            get { return workingBag.ChipInfo.Is3884BasedModule; }
        }
        public bool Is4283_or_4
        {
            get { return workingBag.ChipInfo.Is4283_or_4; }
        }
        public Linear.Common.Interfaces.eObderen2978Rev Obderen2978Rev
        {
            get { return workingBag.ChipInfo.Obderen2978Rev; }
        }
        public Linear.Common.Interfaces.eFenvanixRev FenvanixRev
        {
            get { return workingBag.ChipInfo.FenvanixRev; }
        }
        public bool PmBusDeviceHasStatusIoutPout
        {
            get { return workingBag.ChipInfo.PmBusDeviceHasStatusIoutPout; }
        }
        public bool Is293x
        {
            get { return workingBag.ChipInfo.Is293x; }
        }
        public bool SupportsProgrammableBaseAddress
        {
            get { return workingBag.ChipInfo.SupportsProgrammableBaseAddress; }
        }
        public bool IsBlockProgrammable
        {
            get { return workingBag.ChipInfo.IsBlockProgrammable; }
        }
        public bool Is297x
        {
            get { return workingBag.ChipInfo.Is297x; }
        }
        public bool Is2971Flavor
        {
            get { return workingBag.ChipInfo.Is2971Flavor; }
        }
        public bool IsDerivedFrom2972
        {
            get { return workingBag.ChipInfo.IsDerivedFrom2972; }
        }
        public bool IsDerivedFrom3888
        {
            get { return workingBag.ChipInfo.IsDerivedFrom3888; }
        }
        public bool Is2978Equivalent
        {
            get { return workingBag.ChipInfo.Is2978Equivalent; }
        }
        public bool Is880x
        {
            get { return workingBag.ChipInfo.Is880x; }
        }
        public bool IsMultiphaseAvailable
        {
            get { return workingBag.ChipInfo.IsMultiphaseAvailable; }
        }
        public bool ClearFaultsIsPaged
        {
            get { return workingBag.ChipInfo.ClearFaultsIsPaged; }
        }
        /// <summary>
        /// The channel-address flag and the channel count come from the bag, not from ChipInfo.
        /// </summary>
        public bool HasChannelAddress
        {
            get { return workingBag.HasChannelAddress; }
        }
        public int NumChans
        {
            get { return workingBag.NumChans; }
        }
        public bool HasRampControl
        {
            get { return workingBag.ChipInfo.HasRampControl; }
        }
        public bool HasReadIOut
        {
            get { return workingBag.ChipInfo.HasReadIOut; }
        }
        public bool HasReadIIN
        {
            get { return workingBag.ChipInfo.HasReadIIN; }
        }
        public bool HasExternalTemp
        {
            get { return workingBag.ChipInfo.HasExternalTemp; }
        }
        public bool SupportsPage
        {
            get { return workingBag.ChipInfo.SupportsPage; }
        }
        public bool SupportsPSMFaultSharing
        {
            get { return workingBag.ChipInfo.SupportsPSMFaultSharing; }
        }
        public bool ChipModelDefinedTelem
        {
            get { return workingBag.ChipInfo.ChipModelDefinedTelem; }
        }
        public bool PingCanNack
        {
            get { return workingBag.ChipInfo.PingCanNack; }
        }
        public bool SupportsClearFaults
        {
            get { return workingBag.ChipInfo.SupportsClearFaults; }
        }
        public bool SupportsReboot
        {
            get { return workingBag.ChipInfo.SupportsReboot; }
        }
        public bool SupportsClearPeaks
        {
            get { return workingBag.ChipInfo.SupportsClearPeaks; }
        }
        /// <summary>
        /// SupportsOperation reports the chip description. The OPERATION property ignores it and
        /// decides by hasOperation, which checks whether the bag holds the OPERATION field.
        /// </summary>
        public bool SupportsOperation
        {
            get { return workingBag.ChipInfo.SupportsOperation; }
        }
        public bool SupportsPmbusSequencing
        {
            get { return workingBag.ChipInfo.SupportsPmbusSequencing; }
        }
        public bool UsesChipModel
        {
            get { return workingBag.ChipInfo.UsesChipModel; }
        }
        public bool VoutRangeIsGlobal
        {
            get { return workingBag.ChipInfo.VoutRangeIsGlobal; }
        }
        public bool IsGxVoltageMode
        {
            get { return workingBag.ChipInfo.IsGxVoltageMode; }
        }
        public bool ForceOneFrequencyMaster
        {
            get { return workingBag.ChipInfo.ForceOneFrequencyMaster; }
        }
        public bool IsG2X
        {
            get { return workingBag.ChipInfo.IsG2X; }
        }
        public bool HasChipTemp
        {
            get { return workingBag.ChipInfo.HasChipTemp; }
        }
        public bool HasVin
        {
            get { return workingBag.ChipInfo.HasVin; }
        }
        public bool HasVout
        {
            get { return workingBag.ChipInfo.HasVout; }
        }
        public bool IsMultiChipAssembly
        {
            get { return workingBag.ChipInfo.IsMultiChipAssembly; }
        }
        public bool OemFilesSupported
        {
            get { return workingBag.ChipInfo.OemFilesSupported; }
        }
        public bool HasNvm
        {
            get { return workingBag.ChipInfo.HasNvm; }
        }
        /// <summary>
        /// Evaluated by a method call on the bag at each read, not stored.
        /// </summary>
        public bool FaultLogPresent
        {
            get { return workingBag.FaultLogPresent(); }
        }
        /// <summary>
        /// The command-plus values come from the chip description held by the bag.
        /// </summary>
        public bool CommandPlusCapable { get { return workingBag.ChipInfo.CommandPlusCapable; } }
        /// <summary>
        /// These command-plus values describe the chip only. CommandPlusRead on this object throws
        /// even when CommandPlusCapable is true.
        /// </summary>
        public bool PagePlusCapable { get { return workingBag.ChipInfo.PagePlusCapable; } }
        public byte CommandPlusCommandCode { get { return workingBag.ChipInfo.CommandPlusCommandCode; } }
        public byte DataPlus0CommandCode { get { return workingBag.ChipInfo.DataPlus0CommandCode; } }
        public byte DataPlus1CommandCode { get { return workingBag.ChipInfo.DataPlus1CommandCode; } }
        /// <summary>
        /// The output-current unit, scale and offset for this device family are read from the bag,
        /// matching the input-current members above.
        /// </summary>
        public string Obderen7841_IoutUnitName
        {
            get { return workingBag.Obderen7841_IoutUnitName; }
        }
        public double Obderen7841_IoutScaleFactor
        {
            get { return workingBag.Obderen7841_IoutScaleFactor; }
        }
        public double Obderen7841_IoutOffsetValue
        {
            get { return workingBag.Obderen7841_IoutOffsetValue; }
        }

        // A working config only holds values; it has no device behind it, so the device
        // operations of IPmbusDevicePage refuse.
        private bool _SuspendPageWrites;
        /// <summary>
        /// The page-write methods below throw whatever this flag holds.
        /// </summary>
        public bool SuspendPageWrites { get { return _SuspendPageWrites; } set { _SuspendPageWrites = value; } }
        public CltObderen2978MfrConfigDataValue.eDacMode DacMode
        {
            // A null config yields the enum's default value instead of a NullReferenceException.
            // Otherwise the config's dac_mode is returned.
            get { return _OBDEREN2978_MFR_CONFIG == null ? default(CltObderen2978MfrConfigDataValue.eDacMode) : _OBDEREN2978_MFR_CONFIG.dac_mode; }
        }
        public bool IsChannelFaulted(eChannelFaults faultMask)
        {
            // The stored flags are ANDed with the mask, and any bit they share makes the result
            // differ from None. For example, if the stored set holds flags A and B and the mask is
            // B, the AND keeps B and the result is true. A mask sharing no bit with the stored set
            // gives an AND of zero.
            return (_ChannelFaults & faultMask) != eChannelFaults.None;
        }
        /// <summary>
        /// Each call builds a new exception that the caller throws. In .NET the stack trace is
        /// captured at the throw, so it points to the member that refused, not to this helper.
        /// </summary>
        private static System.NotSupportedException noDevice()
        {
            return new System.NotSupportedException("DevicePageWorkingConfig holds values only and has no device.");
        }
        /// <summary>
        /// The capability flags above describe the chip in the bag, not what this object can do, so
        /// this read is refused even on a command-plus capable chip.
        /// </summary>
        public PmBusDataValue CommandPlusRead(CltPmbusCommand pmbusCommand) { throw noDevice(); }
        /// <summary>
        /// Simulation is refused whatever the Simulated getter returns.
        /// </summary>
        public void SimulateTime(double simTime) { throw noDevice(); }
        /// <summary>
        /// The argument is never examined, so null and valid commands alike produce the same
        /// exception.
        /// </summary>
        public PmBusDataValue ReadCommandValue(CltPmbusCommand cmd) { throw noDevice(); }
        public void WriteCommandValue(CltPmbusCommand cmd, PmBusDataValue value) { throw noDevice(); }
        public void WriteCommandValueRaw(CltPmbusCommand cmd, PmBusDataValue value) { throw noDevice(); }
        /// <summary>
        /// The exception is thrown at once, before any operation is created, and doneHandler is
        /// never invoked. Callers waiting on that handler receive only the exception.
        /// </summary>
        public PagePropertyBag.CommandOperation GetReadCommandValueOperation(IDevicePage page, CltPmbusCommand cmd, object tag, FieldValuePair fvp, PagePropertyBag.CommandProcessedHandler doneHandler) { throw noDevice(); }
        public void EnableRegisterWrites() { throw noDevice(); }
        /// <summary>
        /// Because this throws, the fault response getters above cannot change through this
        /// interface.
        /// </summary>
        public void SetFaultResponse(IPmbusFaultResponse response, IPmbusFaultResponse faultResponse) { throw noDevice(); }
        public Linear.Common.IDc590Device GetDc590() { throw noDevice(); }
        /// <summary>
        /// Nothing is sent, and the local PAGE value and SuspendPageWrites have no effect on this
        /// outcome.
        /// </summary>
        public void SendPage() { throw noDevice(); }
        public PmBusDataValue ReadCommandValueRaw(CltPmbusCommand cmd) { throw noDevice(); }
        public StatusWord ReadStatusWord() { throw noDevice(); }
        /// <summary>
        /// Both store and restore throw whatever waitUntilComplete is, so no wait ever begins.
        /// </summary>
        public void RESTORE_USER_ALL(bool waitUntilComplete) { throw noDevice(); }
        public void STORE_USER_ALL(bool waitUntilComplete) { throw noDevice(); }
        /// <summary>
        /// ClearFaultsIsPaged and SupportsClearFaults describe the chip only. This clear is refused
        /// in every case.
        /// </summary>
        public void ClearFaults() { throw noDevice(); }
        public void RebootChip() { throw noDevice(); }
        /// <summary>
        /// The fault log commands are refused, although FaultLogPresent still asks the bag whether
        /// a log exists.
        /// </summary>
        public void MFR_FAULT_LOG_STORE_OBDEREN2978() { throw noDevice(); }
        public void MFR_FAULT_LOG_RESTORE_OBDEREN2978() { throw noDevice(); }
        public void MFR_FAULT_LOG_CLEAR_OBDEREN2978() { throw noDevice(); }
        /// <summary>
        /// The data array is not inspected, so null input and a full buffer throw the same
        /// exception.
        /// </summary>
        public IMfrFaultLogReadResult MFR_FAULT_LOG_READ(byte[] data) { throw noDevice(); }
    }
}
