/*
 * Represents one page of a PMBus device and carries the bus work for it. Reads are routed through
 * command-plus, page-plus, SMBAlert-mask or plain paged reads. Most writes select the page first
 * and may swap byte order, and WriteFVP adjusts single fields for specific chip types before
 * sending them. Configuration and telemetry state live in a page property bag looked up in a
 * registry by the page's PageRef, which the constructor builds and registers. Two nested pollers
 * drive an adapter's text protocol for two ADC chips and feed scaled readings back into those
 * bags. Fault log reads are dispatched by chip type to readers that either fetch the log from the
 * device or parse bytes they are given, and writing PAGE also rewrites Address.Page, so loops over
 * pages save and restore it.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using Linear.Common.Interfaces;
    using Linear.Common.ProjectConfig.V3;
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using static OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag;

    /// <summary>
    /// Abstract base for one device page. Subclasses may override the virtual telemetry, status,
    /// store and fault-response members, while the read routing, page handling and fault-log
    /// dispatch in this class are shared by all of them.
    /// </summary>
    public abstract class CltPmbusDeviceBase : TaggedLeaf, IDevicePage, IPmbusDevicePage, IPmbusDeviceStaticData, IPmbusChannelStaticData, IPmbusDeviceCommands, IPmbusStatus, IPmbusFaults, IPmbusMfrObderen2978, ILeaf, IRegisterHolder, IPageStructurePersistence
    {
        private static bool mUseLongPmbusTimeout = true;
        public static readonly byte DebugFPGA7BitAddress = 0x50;

        private Guid _chipGuid = Guid.Empty;
        private PmBusAddress mAddress;
        /// <summary>
        /// Starting exponent for LINEAR16 values, taken from application preferences.
        /// Linear16Exponent and TelemetryVOut replace it with the value read from VOUT_MODE the
        /// first time they read the device.
        /// </summary>
        protected int mLinearExponent = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DefaultVOutModeExponent;
        private global::PRINOMEX.PropertyStuff.PageRef _pageRef;
        private IChip _chip;

        private string _customerComments = string.Empty;
        /// <summary>
        /// Created once in the constructor for this page's PageRef. Dirty, AnyFaults, AnyWarns,
        /// StatusKnown, FaultLogPresent, IsOutputEnabled and the Verify methods all forward to it.
        /// </summary>
        private readonly DevicePageWorkingConfig _workingConfig;
        private global::PRINOMEX.PropertyStuff.IPagePropertyRegistry _pagePropRegistry;

        private bool _adcEnablePolling = true;
        private bool _enableMuxSeg = true;
        private bool _ignoreInBoardBringUpSequence;
        /// <summary>
        /// Reference voltage used by the nested ADC readers through the page's ADCVRef. A
        /// normalized reading is multiplied by it and halved, so the default 4.096 maps a
        /// full-scale reading of 1.0 to 2.048.
        /// </summary>
        private double _adcVRef = 4.096;
        private string _adcUnitName = "V";
        private eSenseType _adcSenseType = eSenseType.None;
        private ADCPollingCoordinator _adcPollingCoordinator = new ADCPollingCoordinator();

        /// <summary>
        /// Created lazily by read2499Telemetry and then kept for the life of the page, because it
        /// carries the channel position and the timing state from one poll to the next.
        /// </summary>
        private OBDEREN2499TelemReader _obderen2499Poller;
        /// <summary>
        /// Created lazily by read2497Telemetry and kept for the same reason as the 2499 reader:
        /// channel position and timing must survive between calls.
        /// </summary>
        private OBDEREN2497TelemReader _obderen2497Poller;
        private IProjectHierarchy mProjectHierarchy;
        /// <summary>
        /// When false, ChannelFaults merges only the status sections flagged in the cached
        /// STATUS_WORD. When true, every cached status section is merged whether or not it is
        /// flagged.
        /// </summary>
        private bool mAlwaysReadFullState;
        /// <summary>
        /// Last status word, set by ReadStateFromDevice. PowerGoodIsOn and ChannelFaults read this
        /// cached value and do not touch the bus.
        /// </summary>
        protected StatusWord mStatusWord;
        private StatusVOut mStatusVOut;

        public event StatusByteEventHandler StatusByteChanged;

        /// <summary>
        /// Starts true, so Linear16Exponent keeps returning the preference default until
        /// OfflineMode is cleared.
        /// </summary>
        private bool mOffLineMode = true;
        /// <summary>
        /// Set by mReadLinearExponent. Once it is true, neither Linear16Exponent nor TelemetryVOut
        /// reads VOUT_MODE again.
        /// </summary>
        private bool mHaveReadExponent;

        private double _hsRSenseValue = 0.0001D;
        private double _monitorRSenseValue = 0.020D;
        private string _inputSupplyRail;

        /// <summary>
        /// Constant term of the quadratic y = sq*x*x + scale*x + offset that the nested readers
        /// apply to ADC readings. With the defaults sq 0, scale 1 and offset 0, a reading passes
        /// through unchanged.
        /// </summary>
        private double _voutOffsetValue;
        /// <summary>
        /// Linear term of that quadratic. The VoutScaleFactor setter keeps its magnitude at 0.01 or
        /// more, while VoutScaleValue writes it with no clamp.
        /// </summary>
        private double _voutScaleFactor = 1D;
        private double _voutScaleSqFactor;
        private string _voutDisplayUnit = "V";
        private double _ioutOffsetValue;
        private double _ioutScaleFactor = 1D;
        private bool _calculateReadTotalIOut;
        private int _numSlavePhases;
        private float _slaveToMasterSharingRatio = 1f;
        /// <summary>
        /// When true, the PAGE setter sends nothing and leaves Address.Page alone. WriteFVP sets it
        /// around writes that go to a rail address.
        /// </summary>
        private bool _suspendPageWrites;

        /// <summary>
        /// Bit flags that mIsFlagSet, mSetFlag and mClearFlag test, set and clear on a byte value.
        /// </summary>
        [Flags]
        public enum eFaultBZEnChanFlags
        {
            MFR_FAULT_BZ_EN_VOUT_OV = 0x01,
            MFR_FAULT_BZ_EN_VOUT_UV = 0x02,
            MFR_FAULT_BZ_EN_TON_MAX = 0x04,
        }
        private CltObderen2978MfrConfigAllDataValue mObderen2978MfrConfigAllDataValue;
        private CltMfrConfigAllFenvanixDataValue mMfrConfigAllFenvanixDataValue;
        private CltObderen2978MfrConfigDataValue mObderen2978MfrConfigDataValue;
        private CltObderen2977MfrConfigDataValue _mObderen2977MfrConfigDataValue;

        /// <summary>
        /// Last READ_VOUT result. updateLastVoutAsNecesary refreshes it from every read route in
        /// this class, and it starts at 0.
        /// </summary>
        private double mLastVOut = default(float);
        protected eChanFaultGroup mChanFaultGroup;
        private CltFaultResponseBase mVOutOVFaultResponseBase;
        private CltFaultResponseBase mVOutUVFaultResponseBase;
        private StatusCml mStatusCml;
        private StatusInput mStatusInput;
        private StatusIOut mStatusIOutPOut;
        private StatusMfrSpecificObderen2978 mStatuMfr;
        private StatusMfrSpecificFenvanix_Rev2_0 mStatusMfrSpecificFenvanix_20;
        private StatusTemperature mStatusTemp;
        private CltFaultResponseBase mVInOVFaultResponseBase;
        private CltFaultResponseBase mVInUVFaultResponseBase;
        private CltFaultResponseBase mOTFaultResponseBase;
        private CltFaultResponseBase mUTFaultResponseBase;
        private CltFaultResponseBase mTonMaxFaultResponse;
        private DateTime _lastReadTime;

        public class ADCPollingCoordinator
        {
        }

        /// <summary>
        /// Polls a 16-channel ADC through the DC590 adapter's text interface, one channel per call,
        /// with a minimum spacing between transmissions. Each call sends the command word for the
        /// current channel and parses the reply that arrives, storing it against the channel sent
        /// on the previous call. Readings are normalized, scaled by the page's ADCVRef and by a
        /// quadratic built from the page's VOut scale settings, then published into the page's
        /// property bag and into the caller's paramData list.
        /// </summary>
        public class OBDEREN2499TelemReader
        {
            // channel 12 = internal temp
            // channel 13 = iout
            // channel 14 = vin
            int[] cmdWords;
            /// <summary>
            /// Used instead of cmdWords for even channels when the page's sense type is
            /// differential. DiffPHi takes the entry one index higher than the channel.
            /// </summary>
            int[] cmdWordsDiff;
            private bool _diff;
            /// <summary>
            /// Index of the channel whose command word is sent on the next transmission. nextMon
            /// advances it only after a transmission, or when an odd differential channel is
            /// skipped.
            /// </summary>
            private int _thisChan;
            /// <summary>
            /// Set to _thisChan just before each advance, so it names the channel whose command has
            /// just gone out.
            /// </summary>
            private int _lastChan;
            private bool[] _chansToPoll;
            /// <summary>
            /// Measures the time since the last transmission. PollNextIfReady talks to the adapter
            /// only on the first call or after minWaitInterval milliseconds have passed.
            /// </summary>
            Stopwatch _stopwatch = new Stopwatch();
            int minWaitInterval = 80;
            /// <summary>
            /// True until the first call completes. That call sends an "H" string with no read
            /// address and collects a single character, and its reply is never parsed.
            /// </summary>
            bool _first = true;
            /// <summary>
            /// Overwritten in the constructor with the chip's seven-bit address.
            /// </summary>
            byte _address = 0x36;
            private IChip _chip;
            /// <summary>
            /// Keeps the chip for three things: its address goes into every adapter string, its
            /// DevicePages map channel indexes to pages, and those pages supply the sense type and
            /// scaling.
            /// </summary>
            public OBDEREN2499TelemReader(IChip chip)
            {
                // See "2.1.2 The Command Word" of the OBDEREN2499 data sheet
                cmdWords = new int[] { 0xB0, 0xB8, 0xB1, 0xB9, 0xB2, 0xBA, 0xB3, 0xBB, 0xB4, 0xBC, 0xB5, 0xBD, 0xB6, 0xBE, 0xB7, 0xBF };
                //ptat diff bits .. from spec english!
                cmdWordsDiff = new int[] { 0xA0, 0xA8, 0xA1, 0xA9, 0xA2, 0xAA, 0xA3, 0xAB, 0xA4, 0xAC, 0xA5, 0xAD, 0xA6, 0xAE, 0xA7, 0xAF };
                _chip = chip;
                _address = _chip.Address.SevenBitAddress;
                _thisChan = 0x0;
                //build poll chan table:
                _chansToPoll = new bool[] { true, true, true, true, true, true, true, true, true, true, true, false, false, false, false, false };
            }
            /// <summary>
            /// Returns true on every path, including when the wait interval has not elapsed and
            /// nothing is sent. The chansToPoll argument, not the _chansToPoll field, decides which
            /// channels nextMon visits, and it needs at least 16 entries because nextMon indexes up
            /// to 15.
            /// </summary>
            public bool PollNextIfReady(List<ParamData> paramData, SmBus.ISmBusTransport transport, List<bool> chansToPoll)
            {
                // By default the channel index picks the single-ended command word.
                int cmdWord = cmdWords[_thisChan];
                // Channels beyond the chip's page count fall back to page 0 for the sense-type
                // check. For example, channel 5 on a two-page chip uses page 0's ADCSenseType.
                IDevicePage currentPage = _chip.DevicePages[0];
                if (_chip.DevicePages.Length > _thisChan)
                    currentPage = _chip.DevicePages[_thisChan];
                // Any sense type other than None makes a channel pair differential. The even
                // channel carries the measurement and the odd one is skipped.
                bool diffSense = currentPage.ADCSenseType != eSenseType.None;
                if (diffSense && _thisChan % 2 == 0)
                {
                    cmdWord = cmdWordsDiff[_thisChan];
                    // Example: channel 4 with DiffPHi sends cmdWordsDiff[5] instead of
                    // cmdWordsDiff[4].
                    if (currentPage.ADCSenseType == eSenseType.DiffPHi)
                        cmdWord = cmdWordsDiff[_thisChan + 1];
                }

                // An odd channel under differential sensing sends nothing and leaves _lastChan and
                // the stopwatch untouched. It only moves on to the next enabled channel, so the
                // following call handles that one.
                if (diffSense && _thisChan % 2 == 1)
                {
                    _thisChan = nextMon(_thisChan, chansToPoll);
                    return true;
                }

                bool receiveString = false;
                String recString = string.Empty;
                bool replyOk = true;
                // If the interval has not yet passed, nothing is sent. A call 50 ms after the
                // previous send falls through, leaves the channel unchanged and returns true.
                if (_first || _stopwatch.ElapsedMilliseconds > minWaitInterval)
                {
                    // Just before each transmission, status is marked known on every page of the
                    // chip, not only on the page being polled.
                    foreach (IDevicePage dp in _chip.DevicePages)
                        dp.SetStatusKnown(true);

                    // Builds a write-then-read string from the seven-bit address. For address 0x14
                    // and command 0xB0 it yields "h28 B0 29": the write address is the address
                    // shifted left once, and the read address is one more.
                    string readString = "h" + (_address << 1).ToString("X2") + " " + cmdWord.ToString("X2") + " " + ((_address << 1) + 1).ToString("X2");
                    // The first call instead sends "H" followed by the write address and the
                    // command, with no read address.
                    if (_first)
                        readString = "H" + (_address << 1).ToString("X2") + " " + cmdWord.ToString("X2");

                    transport.DC590Lib.SendString(readString);

                    // ReceiveString is asked for nine characters after a full read request and for
                    // one character after the first-call request.
                    if (!_first)
                        recString = transport.DC590Lib.ReceiveString(9);
                    else
                        recString = transport.DC590Lib.ReceiveString(1);

                    // A reply that lacks the CR-LF terminator, or that starts with "E", only
                    // purges the adapter. The parse below is skipped for that reply.
                    if (!recString.EndsWith("\r\n") || recString.StartsWith("E"))
                    {
                        Trace.WriteLine(@"DC590 responded with an error, skipping this poll cycle ... ");
                        transport.DC590Lib.Purge();
                        replyOk = false;
                    }

                    // receiveString is set even when the reply was bad. The channel therefore
                    // still advances, and the bad reading is simply dropped.
                    receiveString = true;
                    // Restarting the stopwatch here ties the wait interval to the last
                    // transmission, not to the last good reply.
                    _stopwatch.Reset();
                    _stopwatch.Start();

                }

                // Uses a non-short-circuit &. All operands are plain bools, so the result is the
                // same as &&.
                if (!(_first) & receiveString & replyOk)
                {
                    // The reading just received belongs to the channel addressed on the previous
                    // poll, so it is stored against that channel (_lastChan) and not against
                    // _thisChan.
                    int _prevChan = _lastChan;
                    //temp storage for the receiveString result
                    UInt32 readVal = System.Convert.ToUInt32(recString.Trim(), 16);

                    //convert the message from 2's complement to the ADC conversion
                    if ((readVal & 0xC0000000) == 0xC0000000)
                        readVal = UInt32.MaxValue;
                    else if ((readVal & 0xC0000000) == 0)
                        readVal = Int32.MaxValue;
                    // Worked trace: a parsed value of 0x80000000 has top bits 10, so neither
                    // saturation case applies, and shifting right by 6 gives 0x02000000. Before
                    // this shift, a value with top bits 11 becomes all ones and one with top bits
                    // 00 becomes Int32.MaxValue.
                    readVal >>= 6;
                    // If bit 25 is set, only the low 24 bits are kept. If it is clear, the top
                    // byte is filled with ones, so the value is negative once cast to int. In the
                    // trace, 0x02000000 has bit 25 set and becomes 0. The all-ones case becomes
                    // 0xFFFFFF, and Int32.MaxValue shifts to 0x01FFFFFF and then becomes
                    // 0xFFFFFFFF.
                    if ((readVal & 0x2000000) == 0)
                        readVal |= 0xFF000000;
                    else
                        readVal &= 0xFFFFFF;

                    // Divides the signed value by 2^24: 0xFFFFFF gives about 0.99999994, 0 gives
                    // 0, and 0xFFFFFFFF, which is int -1, gives about -6e-8.
                    float readValFloat = (float)((int)readVal / Math.Pow(2, 24));

                    // The registry is fetched from the object factory again for every parsed
                    // reply.
                    global::PRINOMEX.PropertyStuff.IPagePropertyRegistry reg = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
                    // A reading for a channel with no matching page is parsed and then discarded,
                    // and paramData is left as it was.
                    if (_chip.DevicePages.Length > _prevChan)
                    {
                        IDevicePage page = _chip.DevicePages[_prevChan];
                        PagePropertyBag pageProperties = reg.GetPageBag(page.PageRef);
                        // Stamps the page's last read time with the host clock at the moment the
                        // result is stored.
                        page.SetLastReadTime(DateTime.Now);

                        // The reading goes into the page's LT_ADC_FLOAT_VAL field. Each channel's
                        // page therefore holds its own ADC value under the same field name.
                        FieldValuePair fv = pageProperties.GetFieldValue(CltPmbusCommand.LT_ADC_FLOAT_VAL.Name);
                        // Example: a normalized 0.5 with ADCVRef 4.096 gives 1.024.
                        double scaledVal = readValFloat * page.ADCVRef / 2;
                        // Applies the page's quadratic calibration y = sq*x*x + scale*x + offset.
                        // With sq 0, scale 2 and offset 0.1, x = 1.024 gives y = 2.148.
                        double y = scaledVal * scaledVal * _chip.DevicePages[_prevChan].VoutScaleSqFactor + scaledVal * _chip.DevicePages[_prevChan].VoutScaleFactor + _chip.DevicePages[_prevChan].VoutOffsetValue;
                        // The identifier is keyed by the page, the field's command name and its
                        // global flag. Its fully qualified name is also the key handed to the
                        // parameter data manager.
                        GroupPropertyBag.PropertyIdentifier identifier = GroupPropertyBag.PropertyIdentifiers.Get(pageProperties.PageRef, fv.PmbusCommand.Name, fv.PmbusCommand.Global);
                        // The value returned by AddOne, not y itself, is what gets published to
                        // paramData and stored on the field below.
                        double postFilterVal = Linear.Common.Utilities.CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, (float)y, true);
                        // Appends to the caller's list, so the telemetry loop receives this
                        // reading together with data gathered from other pages.
                        paramData.Add(new ParamData(identifier, (float)postFilterVal));
                        // Also stores the value on the field, so the page bag holds the same
                        // number that went into paramData.
                        fv.FloatVal = (float)postFilterVal;
                    }
                }

                // Advances only after a transmission: _lastChan records the channel just sent, and
                // nextMon picks the next enabled one.
                if (receiveString)
                {
                    _lastChan = _thisChan;
                    _thisChan = nextMon(_thisChan, chansToPoll);
                }
                // From here on, every transmission uses the full read string and a nine-character
                // reply.
                _first = false;
                return true;
            }

            /// <summary>
            /// Steps forward with wrap-around at 16 until it lands on an enabled channel, and
            /// always moves at least one step. Example with only channels 0 and 2 enabled: starting
            /// from 2 it tries 3 through 15, wraps to 0 and returns 0.
            /// </summary>
            private int nextMon(int thisChan, List<bool> chansToPoll)
            {
                int local = thisChan;
                do
                {
                    local++;
                    if (local >= 16)
                        local = 0;
                } while (!chansToPoll[local]);
                return local;
            }

            /// <summary>
            /// Mirror of nextMon that steps backward and wraps from below 0 to 15. With only
            /// channels 0 and 2 enabled, starting from 0 it returns 2.
            /// </summary>
            private int prevMon(int thisChan, List<bool> chansToPoll)
            {
                int local = thisChan;
                do
                {
                    local--;
                    if (local < 0)
                        local += 16;
                } while (!chansToPoll[local]);
                return local;
            }
        }

        /// <summary>
        /// Pairs a command with a float value. Both are fixed at construction and exposed only
        /// through getters.
        /// </summary>
        protected class WriteValueCommand
        {
            private CltPmbusCommand mCommand;
            private float mValue;

            public WriteValueCommand(CltPmbusCommand command, float value)
            {
                mCommand = command;
                mValue = value;
            }

            public CltPmbusCommand Command
            {
                get { return mCommand; }
            }

            public float Value
            {
                get { return mValue; }
            }
        }

        /// <summary>
        /// Fault-log fetch shared by the 2972, 2974, 2975 and 2971 readers in this class. It
        /// returns either the supplied bytes or a fresh read from the device, and traces every byte
        /// in both cases.
        /// </summary>
        public class Obderen297xFaultLogReader
        {
            /// <summary>
            /// A null data argument triggers a read from the device. Otherwise the argument is
            /// returned as it is, and ramWasLocked stays true.
            /// </summary>
            public static byte[] ReadLog(CltPmbusDeviceBase device, byte[] data, out bool ramWasLocked)
            {
                ramWasLocked = true;
                byte[] logData = data;
                if (data == null)
                {
                    // Only the low two bits of the log status byte are kept before the cast, so
                    // the RamLogLocked test below sees just those bits.
                    eLogStatus stat = (eLogStatus)(device.Transport.ReadCommandValue(device.Address, CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN).ByteValue & 0x03);
                    byte page = device.Address.Page;
                    // Writes PAGE with the address's own page so the log read targets this page.
                    // Like every PAGE write, it is skipped while page writes are suspended or when
                    // the chip has no paging.
                    device.PAGE = page;
                    PmBusDataValue logValue = device.Transport.ReadCommandValue(device.Address, CltPmbusCommand.MFR_FAULT_LOG_READ_OBDEREN2978);
                    // As in most device log reads in this class, a fixed 500 ms pause follows the
                    // block read.
                    Thread.Sleep(500);
                    // ramWasLocked comes from the status read taken before the log was read.
                    ramWasLocked = (stat & eLogStatus.RamLogLocked) == eLogStatus.RamLogLocked;
                    logData = logValue.ByteBlockValue;
                }
                // Each byte is traced as its index and a two-digit hex value; for example, index 3
                // holding 10 prints "3: 0x0A".
                Trace.WriteLine("Fault log data:");
                for (int i = 0; i < logData.Length; i++)
                {
                    Trace.WriteLine(string.Format("{0}: 0x{1:X2}", i, logData[i]));
                }
                return logData;
            }
        }

        /// <summary>
        /// Polls through the same adapter protocol as the reader above, but with 16-bit results, a
        /// 300 ms spacing, a seven-character reply and no reply at all on the first call. It tracks
        /// only the channel to send next, and uses prevMon to work out which channel a reply is
        /// stored against.
        /// </summary>
        public class OBDEREN2497TelemReader
        {
            // channel 12 = internal temp
            // channel 13 = iout
            // channel 14 = vin
            int[] cmdWords = { 0xB0, 0xB8, 0xB1, 0xB9, 0xB2, 0xBA, 0xB3, 0xBB, 0xB4, 0xBC, 0xB5, 0xBD, 0xB6, 0xBE, 0xB7, 0xBF };
            //ptat diff bits .. from spec english!
            int[] cmdWordsDiff = { 0xA0, 0xA8, 0xA1, 0xA9, 0xA2, 0xAA, 0xA3, 0xAB, 0xA4, 0xAC, 0xA5, 0xAD, 0xA6, 0xAE, 0xA7, 0xAF };
            /// <summary>
            /// False unless something sets it. When true, nextMon and prevMon move two channels per
            /// step and the differential command table is used.
            /// </summary>
            private bool _diff;
            private int _thisChan;
            private bool[] _chansToPoll;
            Stopwatch _stopwatch = new Stopwatch();
            int minWaitInterval = 150;
            bool _first = true;
            byte _address = 0x36;
            private IChip _chip;
            /// <summary>
            /// Keeps the chip for its address, its page array and each page's scaling.
            /// </summary>
            public OBDEREN2497TelemReader(IChip chip)
            {
                _chip = chip;
                _address = _chip.Address.SevenBitAddress;
                _thisChan = 0x0;
                //build poll chan table:
                _chansToPoll = new bool[] { true, false, true, false, true, false, true, false, true, false, true, false, true, false, true, false };
            }
            /// <summary>
            /// Returns true on every path. The first call sends an "H" string and reads nothing, so
            /// the channel does not advance until the second call has read a reply.
            /// </summary>
            public bool PollNextIfReady(List<ParamData> paramData, SmBus.ISmBusTransport transport, List<bool> chansToPoll)
            {
                // While _diff is false, the single-ended table is used for every channel.
                int cmdWord = cmdWords[_thisChan];
                if (_diff)
                    cmdWord = cmdWordsDiff[_thisChan];

                if (_diff && _thisChan % 1 == 1)
                {
                    return true;
                }


                bool receiveString = false;
                String recString = string.Empty;
                bool replyOk = true;
                // Transmits only on the first call, or once more than 300 ms have passed since the
                // previous transmission.
                if (_first || _stopwatch.ElapsedMilliseconds > 300)
                {
                    foreach (IDevicePage dp in _chip.DevicePages)
                        dp.SetStatusKnown(true);

                    // Same address encoding as the 2499 reader: the write address, the command,
                    // then the write address plus one.
                    String readString = "h" + (_address << 1).ToString("X2")+" " + cmdWord.ToString("X2") + " " + ( (_address << 1) + 1).ToString("X2");
                    if (_first)
                        readString = "H" + (_address << 1).ToString("X2") + " " + cmdWord.ToString("X2");
                    transport.DC590Lib.SendString(readString);
                    // On the first call no reply is read and receiveString stays false, which
                    // keeps _thisChan where it is.
                    if (!_first)
                    {
                        // Asks the adapter for seven characters. A reply that does not end in
                        // CR-LF purges the adapter and blocks the parse, yet receiveString is
                        // still set, so the channel still advances.
                        recString = transport.DC590Lib.ReceiveString(7);
                        if (!recString.EndsWith("\r\n"))
                        {
                            Trace.WriteLine(@"DC590 responded with an error, skipping this poll cycle ... ");
                            transport.DC590Lib.Purge();
                            replyOk = false;
                        }

                        receiveString = true;
                    }

                    // The stopwatch restarts on every transmission, including the first.
                    _stopwatch.Reset();
                    _stopwatch.Start();
                }

                if (!(_first) & receiveString & replyOk)
                {
                    // Stores the reading against the enabled channel just before _thisChan, as
                    // found by prevMon. Starting from channel 0 with only the even channels
                    // enabled in chansToPoll, that channel is 14.
                    int _prevChan = prevMon(_thisChan, chansToPoll);
                    //temp storage for the receiveString result
                    UInt32 readVal = System.Convert.ToUInt32(recString.Trim(), 16);
                    // Shifts the 24-bit hex value up by 8 so that its top two bits land on bits 31
                    // and 30, ready for the same saturation checks as in the 2499 reader. Trace:
                    // 0x800000 becomes 0x80000000.
                    readVal <<= 8;
                    //convert the message from 2's complement to the ADC conversion
                    if ((readVal & 0b11000000000000000000000000000000) == 0b11000000000000000000000000000000)
                        readVal = UInt32.MaxValue;
                    else if ((readVal & 0b11000000000000000000000000000000) == 0)
                        readVal = Int32.MaxValue;
                    // The two shifts together shift right by 14. In the trace, the value becomes
                    // 0x02000000 and then 0x20000.
                    readVal >>= 6;
                    readVal >>= 8;
                    // If bit 17 is set, only the low 16 bits are kept. If it is clear, the upper
                    // 16 bits are filled with ones, so the int cast is negative. In the trace,
                    // 0x20000 has bit 17 set and becomes 0, and the saturated all-ones case ends
                    // as 0xFFFF.
                    if ((readVal & 0x20000) == 0)
                        readVal |= 0xFFFF0000;
                    else
                        readVal &= 0b1111111111111111;


                    // Divides by 2^16: 0xFFFF gives about 0.99998 and 0 gives 0.
                    float readValFloat = (float)((int)readVal / Math.Pow(2, 16));

                    global::PRINOMEX.PropertyStuff.IPagePropertyRegistry reg = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
                    if (_chip.DevicePages.Length > _prevChan)
                    {
                        IDevicePage page = _chip.DevicePages[_prevChan];
                        // Here the VRef scaling is applied to readValFloat itself before the page
                        // bag lookup. The arithmetic matches the 2499 reader: 0.5 with ADCVRef
                        // 4.096 gives 1.024.
                        readValFloat = (float)(readValFloat * page.ADCVRef / 2);
                        PagePropertyBag pageProperties = reg.GetPageBag(page.PageRef);
                        page.SetLastReadTime(DateTime.Now);

                        FieldValuePair fv = pageProperties.GetFieldValue(CltPmbusCommand.LT_ADC_FLOAT_VAL.Name);
                        // Same quadratic calibration as the 2499 reader, built from the page's
                        // VoutScaleSqFactor, VoutScaleFactor and VoutOffsetValue.
                        double y = readValFloat * readValFloat * _chip.DevicePages[_prevChan].VoutScaleSqFactor + readValFloat * _chip.DevicePages[_prevChan].VoutScaleFactor + _chip.DevicePages[_prevChan].VoutOffsetValue;
                        GroupPropertyBag.PropertyIdentifier identifier = GroupPropertyBag.PropertyIdentifiers.Get(pageProperties.PageRef, fv.PmbusCommand.Name, fv.PmbusCommand.Global);
                        // The value returned by AddOne is the one published to paramData and
                        // stored on the field.
                        double postFilterVal = Linear.Common.Utilities.CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, (float)y, true);
                        paramData.Add(new ParamData(identifier, (float)postFilterVal));
                        fv.FloatVal = (float)postFilterVal;
                    }
                }

                if (receiveString)
                {
                    // Advances only when a reply was read, which rules out the first call.
                    _thisChan = nextMon(_thisChan, chansToPoll);
                }
                _first = false;
                return true;
            }

            /// <summary>
            /// Works like the 2499 version, except that with _diff set each iteration takes two
            /// steps, each wrapping at 16, before chansToPoll is tested. Example with _diff true
            /// starting from 14: it steps to 15 and then to 0, and returns 0 if channel 0 is
            /// enabled.
            /// </summary>
            private int nextMon(int thisChan, List<bool> chansToPoll)
            {
                int local = thisChan;
                do
                {
                    local++;
                    if (local >= 16)
                        local = 0;
                    if (_diff)
                    {
                        local++;
                        if (local >= 16)
                            local = 0;
                    }
                } while (!chansToPoll[local]);
                return local;
            }

            /// <summary>
            /// Backward counterpart of nextMon: it wraps from below 0 to 15 and takes the same two
            /// steps per iteration when _diff is set.
            /// </summary>
            private int prevMon(int thisChan, List<bool> chansToPoll)
            {
                int local = thisChan;
                do
                {
                    local--;
                    if (local < 0)
                        local += 16;
                    if (_diff)
                    {
                        local--;
                        if (local < 0)
                            local += 16;
                    }
                } while (!chansToPoll[local]);
                return local;
            }
        }


        /// <summary>
        /// Plain backing-field property. The CustomerComments setter publishes its value in a
        /// HierarchyChanged event.
        /// </summary>
        public override IProjectHierarchy Hierarchy
        {
            get { return mProjectHierarchy; }
            set { mProjectHierarchy = value; }
        }

        /// <summary>
        /// Builds the page's identity and registers this object before anything else. The PageRef
        /// combines the chip id with the address's page, the physical page registry records this
        /// object under it, and the working config is keyed on the same PageRef. The fault response
        /// objects and MFR config values are then bound to this page, with the config values
        /// starting from a zero word.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CltPmbusDeviceBase(PmBusAddress address, IPmbusTransport transportLayer, IChip chip)
        {
            _chipGuid = chip.ChipId;
            _chip = chip;
            mAddress = address;
            // The PageRef is fixed here from the page at construction time. Later PAGE writes
            // change Address.Page but never this reference.
            _pageRef = new global::PRINOMEX.PropertyStuff.PageRef(_chipGuid, address.Page);
            // Registration has to follow the creation of the PageRef, because the page is
            // registered under it.
            Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPhysicalPageRegistry>().RegisterPage(_pageRef, this);
            _workingConfig = new DevicePageWorkingConfig(_pageRef);

            // Each fault response object is tied to one command and to this page. The property
            // setters at the end of the class write into these same objects rather than replacing
            // them.
            mVOutOVFaultResponseBase = new CltFaultResponseBase(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, this, 0);
            mVOutUVFaultResponseBase = new CltFaultResponseBase(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, this, 0);
            mVInOVFaultResponseBase = new CltFaultResponseBase(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL, this, 0);
            mVInUVFaultResponseBase = new CltFaultResponseBase(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL, this, 0);
            mOTFaultResponseBase = new CltFaultResponseBase(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED, this, 0);
            mUTFaultResponseBase = new CltFaultResponseBase(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED, this, 0);
            mTonMaxFaultResponse = new CltFaultResponseBase(CltPmbusCommand.TON_MAX_FAULT_RESPONSE, this, 0);

            // These hold zero words until the config is read or written.
            mObderen2978MfrConfigDataValue = new CltObderen2978MfrConfigDataValue(this, PmBusDataValue.CreateWord(0x0));
            _mObderen2977MfrConfigDataValue = new CltObderen2977MfrConfigDataValue(this, PmBusDataValue.CreateWord(0x0));
            mObderen2978MfrConfigAllDataValue = new CltObderen2978MfrConfigAllDataValue(this);
            mMfrConfigAllFenvanixDataValue = new CltMfrConfigAllFenvanixDataValue(this);
        }

        public IPmbusDevicePage WorkingConfig
        {
            get { return _workingConfig; }
        }

        public bool Dirty
        {
            get { return _workingConfig.Dirty; }
        }

        public IPageRef PageRef
        {
            get { return _pageRef; }
        }

        /// <summary>
        /// The setter publishes HierarchyChanged with the current Hierarchy on every assignment,
        /// even when the text is unchanged.
        /// </summary>
        public string CustomerComments
        {
            get { return _customerComments; }
            set
            {
                _customerComments = value;
                Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().PublishEvent<HierarchyChanged>(new HierarchyChanged(Hierarchy));
            }
        }

        /// <summary>
        /// Reads and writes the same field as VoutScaleFactor, but skips that setter's 0.01 clamp
        /// and its change notification.
        /// </summary>
        public double VoutScaleValue { get { return _voutScaleFactor; } set { _voutScaleFactor = value; } }

        public string VoutDisplayUnit { get { return _voutDisplayUnit; } set { _voutDisplayUnit = value; } }

        public double VoutScaleSqFactor { get { return _voutScaleSqFactor; } set { _voutScaleSqFactor = value; } }

        public double VoutOffsetValue { get { return _voutOffsetValue; } set { _voutOffsetValue = value; } }

        /// <summary>
        /// Alias of IoutScaleValue; both read and write _ioutScaleFactor.
        /// </summary>
        public double IoutScaleFactor { get { return IoutScaleValue; } set { IoutScaleValue = value; } }

        public double IoutScaleValue { get { return _ioutScaleFactor; } set { _ioutScaleFactor = value; } }

        public double IoutOffsetValue { get { return _ioutOffsetValue; } set { _ioutOffsetValue = value; } }

        /// <summary>
        /// Fetched from the registry on every access, so it always reflects the page bag currently
        /// held for this PageRef.
        /// </summary>
        public FieldValuePair.IWorkingModes WorkingModes
        {
            get { return pagePropRegistry.GetPageBag(this.PageRef); }
        }

        /// <summary>
        /// Reads VOUT_MODE lazily, and only while online. In offline mode it returns the preference
        /// default, or whatever exponent was read earlier. mReadLinearExponent sets
        /// mHaveReadExponent itself, so the device read happens only once.
        /// </summary>
        public int Linear16Exponent
        {
            get
            {
                if (!mHaveReadExponent && !mOffLineMode)
                {
                    mLinearExponent = mReadLinearExponent();
                }
                return mLinearExponent;
            }
        }

        /// <summary>
        /// Always resolves through the owning chip, so every page of a chip uses that chip's
        /// current transport.
        /// </summary>
        private IPmbusTransport mTransport { get { return _chip.Transport; } }

        private global::PRINOMEX.PropertyStuff.IPagePropertyRegistry pagePropRegistry
        {
            get { return Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>(); }
        }

        /// <summary>
        /// Comes from the page property registry by PageRef, while several methods use
        /// _chip.GetChipInfo directly. Both sources are used to pick chip-specific behaviour.
        /// </summary>
        protected IChipInfo chipInfo
        {
            get { return Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipInfo(PageRef); }
        }

        public bool AnyFaults { get { return _workingConfig.AnyFaults; } }

        public IChip Chip { get { return _chip; } }

        /// <summary>
        /// The setter stores nothing; the value always comes from the owning chip.
        /// </summary>
        public IPmbusTransport Transport
        {
            get { return _chip.Transport; }
            set { }
        }

        public bool AnyWarns { get { return _workingConfig.AnyWarns; } }

        /// <summary>
        /// Forwarded to the chip's transport, so setting it through one page changes it for every
        /// page of that chip.
        /// </summary>
        public bool FailOnNack
        {
            get
            {
                return mTransport.FailOnNack;
            }
            set
            {
                mTransport.FailOnNack = value;
            }
        }

        public bool RetryOnNack
        {
            get
            {
                return mTransport.RetryOnNack;
            }
            set
            {
                mTransport.RetryOnNack = value;
            }
        }

        public bool ADCEnablePolling
        {
            get { return _adcEnablePolling; }
            set { _adcEnablePolling = value; }
        }

        public bool EnableMuxSeg
        {
            get { return _enableMuxSeg; }
            set { _enableMuxSeg = value; }
        }

        /// <summary>
        /// Set through SetLastReadTime, which the ADC readers call when they store a reading. It
        /// keeps its default value until then.
        /// </summary>
        public DateTime LastReadTime
        {
            get { return _lastReadTime; }
        }

        public bool IgnoreInBoardBringUpSequence
        {
            get { return _ignoreInBoardBringUpSequence; }
            set { _ignoreInBoardBringUpSequence = value; }
        }

        public double ADCVRef
        {
            get { return _adcVRef; }
            set { _adcVRef = value; }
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

        public override string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// Formats the name as U, the chip's U number, a colon and the page number, for example
        /// "U3:1". InputSupplyDevicePage parses the same shape.
        /// </summary>
        public string InternalName
        {
            get { return string.Format("U{0}:{1}", _chip.GetUNumber(), PageRef.PageNum); }
        }

        /// <summary>
        /// A device page is a leaf in the hierarchy, so a new empty array is returned on each
        /// access.
        /// </summary>
        public override IEnumerable<ILeaf> ChildLeaves
        {
            get { return new ILeaf[0]; }
        }

        public bool CalculateReadTotalIOut
        {
            get { return _calculateReadTotalIOut; }
            set { _calculateReadTotalIOut = value; }
        }

        public double HSRSenseValue
        {
            get { return _hsRSenseValue; }
            set { _hsRSenseValue = value; }
        }

        public double MonitorRSenseValue
        {
            get { return _monitorRSenseValue; }
            set { _monitorRSenseValue = value; }
        }

        public string InputSupplyRail
        {
            get { return _inputSupplyRail; }
            set { _inputSupplyRail = value; }
        }

        /// <summary>
        /// Parses _inputSupplyRail in the InternalName form. "U3:1" splits at the colon, the
        /// leading character of the first part is dropped to give U number 3, and page 1 of that
        /// chip is returned. The rail string must be set and well formed, or Split, Substring or
        /// int.Parse throws.
        /// </summary>
        public IDevicePage InputSupplyDevicePage
        {
            get
            {
                string[] parts = _inputSupplyRail.Split(new char[] { ':' });
                int uNumber = int.Parse(parts[0].Substring(1));
                int pageNum = int.Parse(parts[1]);
                return Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().GetChipByInternalUNumber(uNumber).DevicePages[pageNum];
            }
        }

        /// <summary>
        /// Prints "null" in place of a missing chip or PageRef.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} Page {1}", Chip == null ? "null" : Chip.Name, PageRef == null ? "null" : PageRef.PageNum.ToString());
        }

        public bool OfflineMode
        {
            get
            {
                return mOffLineMode;
            }
            set
            {
                mOffLineMode = value;
            }
        }

        /// <summary>
        /// Reads VOUT_MODE first if the exponent has not been read yet, even in offline mode. It
        /// then reads READ_VOUT straight through the transport, skipping the routing and page
        /// selection in ReadCommandValue. The value is decoded with this page's WorkingModes and
        /// returned by way of mLastVOut.
        /// </summary>
        [Description("Reads the current output voltage.")]
        [Category("Telemetry")]
        public virtual float TelemetryVOut
        {
            get
            {
                if (!mHaveReadExponent)
                {
                    mLinearExponent = mReadLinearExponent();
                    mHaveReadExponent = true;
                }
                var pmBusDataValue = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.READ_VOUT);
                pmBusDataValue.SetWorkingModes(WorkingModes);
                updateLastVout(pmBusDataValue);
                return (float)mLastVOut;
            }
        }

        private void updateLastVout(PmBusDataValue dataValue)
        {
            updateLastVoutAsNecesary(CltPmbusCommand.READ_VOUT, dataValue);
        }

        /// <summary>
        /// Decodes the reply as a PMBus LINEAR11 value, with a 5-bit exponent and an 11-bit
        /// mantissa.
        /// </summary>
        public virtual float TelemetryIOutViaVOut
        {
            get
            {
                var valueFromHardware = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.ReadIOutViaVOutCommand);
                mLastVOut = valueFromHardware.LinearFloatValue5_11;
                return valueFromHardware.LinearFloatValue5_11;
            }
        }

        /// <summary>
        /// This parameterless form always waits for completion.
        /// </summary>
        public virtual void RESTORE_USER_ALL()
        {
            RESTORE_USER_ALL(true);
        }

        /// <summary>
        /// When asked to wait, it sleeps a fixed second and then calls mWaitForEEPROMIdle. Without
        /// waiting, it returns as soon as the transport has sent the store.
        /// </summary>
        [Description("Stores all current settings in the user section of Non-Volatile memory.")]
        [Category("7 - Non-Volatile Memory")]
        public virtual void STORE_USER_ALL(bool waitForComplete)
        {
            mTransport.StoreUserAll(mAddress);
            if (waitForComplete)
            {
                Thread.Sleep(1000);
                mWaitForEEPROMIdle();
            }
        }

        /// <summary>
        /// Runs chip-specific steps before the standard clear: rewriting MFR_EIN_CONFIG with its
        /// own value, clearing the energy meter, or writing all ones to STATUS_WORD or STATUS_BYTE.
        /// The PAGE write follows those steps and comes before CLEAR_FAULTS, so the clear targets
        /// this page. Chips that do not support CLEAR_FAULTS skip the final clear.
        /// </summary>
        [Description("Clears all faults.")]
        [Category("3 - Faults")]
        public virtual void ClearFaults()
        {
            if (this._chip.GetChipInfo.MfrType == eMfrType.Obderen2975 ||
                _chip.GetChipInfo.MfrType == eMfrType.Ltm4673)
            {
                byte val = mTransport.SmBusTransport.ReadByte(mAddress, CltPmbusCommand.MFR_EIN_CONFIG); //read it first to avoid nacks

                // Writes back exactly the value that was just read.
                mTransport.SmBusTransport.WriteByte(mAddress, CltPmbusCommand.MFR_EIN_CONFIG, val);
            }

            // The energy meter is cleared only when the preference allows it. 2972-derived chips
            // never reach the status writes below, whatever the preference.
            if (_chip.GetChipInfo.IsDerivedFrom2972)
            {
                if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.Obderen2972ClearEnergyMeterOnClear)
                {
                    mTransport.SmBusTransport.SendByte(mAddress, CltPmbusCommand.MFR_CLEAR_ENERGY.CommandByte);
                }
            }
            else if (this._chip.GetChipInfo.MfrType == eMfrType.Obderen3815 ||
                     _chip.GetChipInfo.MfrType == eMfrType.Obderen7131 ||
                     _chip.GetChipInfo.MfrType == eMfrType.Obderen7131_1 ||
                     _chip.GetChipInfo.MfrType == eMfrType.Ltm4698 ||
                     _chip.GetChipInfo.MfrType == eMfrType.Obderen7841)
            {
                mTransport.SmBusTransport.WriteWord(mAddress, CltPmbusCommand.STATUS_WORD, new SmBus.SmBusWord(0xffff));
            }
            else if (this._chip.GetChipInfo.MfrType == eMfrType.Obderen7106 ||
                     _chip.GetChipInfo.MfrType == eMfrType.Ltm4710 ||
                     _chip.GetChipInfo.MfrType == eMfrType.Obderen7842)
            {
                mTransport.SmBusTransport.WriteByte(mAddress, CltPmbusCommand.STATUS_BYTE, 0xFF);
            }

            if (this._chip.GetChipInfo.SupportsPage)
            {
                PAGE = mAddress.Page;
            }

            if (this._chip.GetChipInfo.SupportsClearFaults)
            {
                mTransport.ClearFaults(mAddress);
            }
        }


        /// <summary>
        /// 297x chips receive RESTORE_USER_ALL and every other chip receives the manufacturer reset
        /// command. No PAGE write and no wait follow.
        /// </summary>
        public virtual void RebootChip()
        {
            if (_chip.GetChipInfo.Is297x)
            {
                mTransport.SendByte(mAddress, CltPmbusCommand.RESTORE_USER_ALL);
            }
            else
            {
                mTransport.SendByte(mAddress, CltPmbusCommand.MFR_RESET_FENVANIX);
            }
        }


        /// <summary>
        /// Picks one read route in priority order: command-plus, then page-plus, each only when the
        /// chip supports it and its preference is on; then the SMBAlert mask read for mask-type
        /// commands; otherwise a PAGE write for paged commands followed by a raw read. Every route
        /// except the SMBAlert one passes through endianCheck.
        /// </summary>
        public virtual PmBusDataValue ReadCommandValue(CltPmbusCommand cmd)
        {
            try
            {
                if (Chip.GetChipInfo.CommandPlusCapable && global::PRINOMEX.PropertyStuff.AppPreferences.Instance.UseCommandPlusToPollTelemetry)
                {
                    return endianCheck(cmd, CommandPlusRead(cmd));
                }
                else if (Chip.GetChipInfo.PagePlusCapable && global::PRINOMEX.PropertyStuff.AppPreferences.Instance.UsePagePlusToPollTelemetry)
                {
                    return endianCheck(cmd, PagePlusRead(cmd));
                }
                else if (cmd.CommandType == CltPmbusCommand.eCommandType.SMBAlertMAsk)
                {
                    return SMBAlertMaskRead(cmd);
                }
                else
                {
                    // Global commands and chips without paging skip the PAGE write.
                    if (!cmd.Global && chipInfo.SupportsPage)
                    {
                        PAGE = Address.Page;
                    }

                    return endianCheck(cmd, ReadCommandValueRaw(cmd));
                }
            }
            catch (System.FormatException fe)
            {
                // Format errors are rethrown with the command's name and code, so the trace and
                // the exception show which read failed. Other exceptions pass through unchanged.
                var msg = string.Format("Reading command {0} ({1}), caused a FORMAT ERROR with the device.  Marvin was here!", cmd.Name, cmd.Command);
                Trace.WriteLine(msg);
                throw new System.FormatException(msg, fe);
            }
        }

        /// <summary>
        /// Swaps the two bytes of a 2-byte command whose wire order is big-endian, so raw 0x1234
        /// becomes 0x3412. For other sizes and for little-endian commands the same object is
        /// returned.
        /// </summary>
        private PmBusDataValue endianCheck(CltPmbusCommand cmd, PmBusDataValue readValue)
        {
            if (cmd.NumDataBytes == 2 && cmd.WireBigEndian)
            {
                return (new PmBusDataValue((UInt16)(readValue.RawUShortVal >> 8 | (readValue.RawUShortVal & 0xFF) << 8), cmd));
            }
            else
            {
                return readValue;
            }
        }

        /// <summary>
        /// Two-step indirect read. A word packing the page and the command byte is written to the
        /// chip's command-plus code, then the value is read back from its data-plus-0 code. After
        /// each step, a failed transaction purges the bus and throws only when FailOnNack is set.
        /// Otherwise the message is traced and the read goes on with whatever came back.
        /// </summary>
        public virtual PmBusDataValue CommandPlusRead(CltPmbusCommand cmd)
        {
            try
            {
                // The page is placed from bit 9 up and masked with 0x3FE0, and the command byte is
                // ORed into the low bits. Example: page 1 gives 0x0200, and with command byte 0x8B
                // the word written is 0x028B.
                ushort outValue = (ushort)((this.mAddress.Page << 9) & 0x3FE0);
                outValue |= cmd.CommandByte;
                mTransport.SmBusTransport.WriteWord(mAddress, new SmBus.SmBusCommand((ushort)chipInfo.CommandPlusCommandCode), new SmBus.SmBusWord(outValue));
                // The inner try lets a thrown message be traced before it is rethrown. With
                // FailOnNack off, nothing is thrown.
                try
                {
                    if (!mTransport.SmBusTransport.TransactionSuccess)
                    {
                        string errorMessage = "Command plus read failed, lower level error is: " + cmd.Name;
                        mTransport.SmBusTransport.Purge();
                        if (FailOnNack)
                        {
                            throw new Exception(errorMessage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    if (FailOnNack)
                    {
                        throw;
                    }
                }

                // The data-plus-0 read is always issued as a two-byte command with an empty name.
                var dataValue = mTransport.ReadCommandValue(mAddress,
                    new CltPmbusCommand((ushort)chipInfo.DataPlus0CommandCode, 2, ""));
                try
                {
                    if (!mTransport.SmBusTransport.TransactionSuccess)
                    {
                        string errorMessage = "Command plus read failed, lower level error is: " + cmd.Name;
                        mTransport.SmBusTransport.Purge();
                        if (FailOnNack)
                        {
                            throw new Exception(errorMessage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    if (FailOnNack)
                    {
                        throw;
                    }
                }

                // For block reads the first word holds the byte count, and the block then follows
                // as words read from the same data-plus-0 code, low byte first. Example: a count
                // of 6 gives three word reads and six bytes.
                if (cmd.DataType == PmBusDataValue.eDataType.ByteBlockRead)
                {
                    List<byte> returnBytes = new List<byte>();

                    int length = dataValue.RawUShortVal;
                    for (int i = 0; i < length / 2; i++)
                    {
                        dataValue = mTransport.ReadCommandValue(mAddress,
                        new CltPmbusCommand((ushort)chipInfo.DataPlus0CommandCode, 2, "", "", PmBusDataValue.eDataType.Word));

                        try
                        {
                            if (!mTransport.SmBusTransport.TransactionSuccess)
                            {
                                string errorMessage = "Command plus read failed, lower level error is: " + cmd.Name;
                                mTransport.SmBusTransport.Purge();
                                if (FailOnNack)
                                {
                                    throw new Exception(errorMessage);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.Message);
                            if (FailOnNack)
                            {
                                throw;
                            }
                        }
                        returnBytes.Add(dataValue.WordValue.LowByte);
                        returnBytes.Add(dataValue.WordValue.HighByte);
                    }
                    // The assembled bytes replace the count word as the returned value.
                    dataValue = PmBusDataValue.CreateByteBlockRead();
                    dataValue.ByteBlockValue = returnBytes.ToArray();
                }
                // Keeps LastVout current when the command is READ_VOUT.
                updateLastVoutAsNecesary(cmd, dataValue);
                return dataValue;
            }
            catch (System.FormatException fe)
            {
                var msg = string.Format("Reading command {0} ({1}), caused a FORMAT ERROR with the device.  Marvin was here!", cmd.Name, cmd.Command);
                Trace.WriteLine(msg);
                throw new System.FormatException(msg, fe);
            }
        }

        /// <summary>
        /// Only READ_VOUT updates mLastVOut, using the data value's FloatValue.
        /// </summary>
        private void updateLastVoutAsNecesary(CltPmbusCommand cmd, PmBusDataValue val)
        {
            if (cmd.Equals(CltPmbusCommand.READ_VOUT))
            {
                mLastVOut = val.FloatValue;
            }
        }

        /// <summary>
        /// Sends a single block-write/block-read process call through PAGE_PLUS carrying the page
        /// and the command byte. The result is built from the returned bytes according to the
        /// command's data type, and SMBAlert mask commands are nested one level deeper in the
        /// message.
        /// </summary>
        public virtual PmBusDataValue PagePlusRead(CltPmbusCommand cmd)
        {
            try
            {
                byte[] message = new byte[] { mAddress.Page, cmd.CommandByte };
                if (cmd.CommandType == CltPmbusCommand.eCommandType.SMBAlertMAsk)
                {
                    // For mask commands the message is the page, SMBALERT_MASK's command byte,
                    // 0x01, and then the masked command's byte.
                    message = new byte[] { mAddress.Page, CltPmbusCommand.SMBALERT_MASK.CommandByte, 0x01, cmd.CommandByte };
                }

                var blockReadData = mTransport.SmBusTransport.BlockWriteBlockReadProcessCall(mAddress,
                    CltPmbusCommand.PAGE_PLUS,
                    message);
                try
                {
                    if (!mTransport.SmBusTransport.TransactionSuccess)
                    {
                        string errorMessage = "Command plus read failed, lower level error is: " + cmd.Name;
                        mTransport.SmBusTransport.Purge();
                        if (FailOnNack)
                        {
                            throw new Exception(errorMessage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    if (FailOnNack)
                    {
                        throw;
                    }
                }

                PmBusDataValue dataValue;
                switch (cmd.DataType)
                {
                    case PmBusDataValue.eDataType.String:
                        dataValue = PmBusDataValue.CreateString(string.Empty);
                        dataValue.ByteBlockValue = blockReadData;
                        break;
                    case PmBusDataValue.eDataType.ByteBlockRead:
                        dataValue = PmBusDataValue.CreateByteBlockRead();
                        dataValue.ByteBlockValue = blockReadData;
                        break;
                    case PmBusDataValue.eDataType.FixedByteBlock:
                        dataValue = PmBusDataValue.CreateFixedByteBlock(cmd.NumDataBytes);
                        dataValue.ByteBlockValue = blockReadData;
                        break;
                    // Byte and word types need at least one returned byte, because index 0 is read
                    // unconditionally.
                    case PmBusDataValue.eDataType.Byte:
                        dataValue = PmBusDataValue.CreateByte(blockReadData[0]);
                        break;
                    // Word and any other type start from the command's own value factory with this
                    // page's WorkingModes and are assembled low byte first. Returned bytes 0x34
                    // and 0x12 give 0x1234, and a single returned byte leaves the high byte at 0.
                    case PmBusDataValue.eDataType.Word://this is intentional
                    default:
                        dataValue = cmd.CreateValue(WorkingModes);
                        dataValue.RawUShortVal = blockReadData[0];
                        if (blockReadData.Length > 1)
                        {
                            dataValue.RawUShortVal = (ushort)(dataValue.RawUShortVal | blockReadData[1] << 8);
                        }
                        break;

                }
                updateLastVoutAsNecesary(cmd, dataValue);
                return dataValue;
            }
            catch (System.FormatException fe)
            {
                var msg = string.Format("Reading command {0} ({1}), caused a FORMAT ERROR with the device.  Marvin was here!", cmd.Name, cmd.Command);
                Trace.WriteLine(msg);
                throw new System.FormatException(msg, fe);
            }
        }

        /// <summary>
        /// Reads the mask for one command through a process call on SMBALERT_MASK, with only the
        /// command byte as payload. Decoding matches PagePlusRead, except that word results start
        /// from a plain word value rather than the command's factory, and ReadCommandValue applies
        /// no byte swap to this route.
        /// </summary>
        public virtual PmBusDataValue SMBAlertMaskRead(CltPmbusCommand cmd)
        {
            try
            {
                byte[] message = new byte[] { cmd.CommandByte };
                
                var blockReadData = mTransport.SmBusTransport.BlockWriteBlockReadProcessCall(mAddress,
                    CltPmbusCommand.SMBALERT_MASK,
                    message);
                try
                {
                    if (!mTransport.SmBusTransport.TransactionSuccess)
                    {
                        string errorMessage = "Command plus read failed, lower level error is: " + cmd.Name;
                        mTransport.SmBusTransport.Purge();
                        if (FailOnNack)
                        {
                            throw new Exception(errorMessage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    if (FailOnNack)
                    {
                        throw;
                    }
                }

                PmBusDataValue dataValue;
                switch (cmd.DataType)
                {
                    case PmBusDataValue.eDataType.String:
                        dataValue = PmBusDataValue.CreateString(string.Empty);
                        dataValue.ByteBlockValue = blockReadData;
                        break;
                    case PmBusDataValue.eDataType.ByteBlockRead:
                        dataValue = PmBusDataValue.CreateByteBlockRead();
                        dataValue.ByteBlockValue = blockReadData;
                        break;
                    case PmBusDataValue.eDataType.FixedByteBlock:
                        dataValue = PmBusDataValue.CreateFixedByteBlock(cmd.NumDataBytes);
                        dataValue.ByteBlockValue = blockReadData;
                        break;
                    case PmBusDataValue.eDataType.Byte:
                        dataValue = PmBusDataValue.CreateByte(blockReadData[0]);
                        break;
                    case PmBusDataValue.eDataType.Word://this is intentional
                    default:
                        dataValue = PmBusDataValue.CreateWord(0);
                        dataValue.RawUShortVal = blockReadData[0];
                        if (blockReadData.Length > 1)
                        {
                            dataValue.RawUShortVal = (ushort)(dataValue.RawUShortVal | blockReadData[1] << 8);
                        }
                        break;

                }
                updateLastVoutAsNecesary(cmd, dataValue);
                return dataValue;
            }
            catch (System.FormatException fe)
            {
                var msg = string.Format("Reading command {0} ({1}), caused a FORMAT ERROR with the device.  Marvin was here!", cmd.Name, cmd.Command);
                Trace.WriteLine(msg);
                throw new System.FormatException(msg, fe);
            }
        }

        /// <summary>
        /// Magnitudes at or below 0.01 snap to 0.01 carrying the value's sign. Zero is not
        /// positive, so it becomes -0.01; 0.005 gives 0.01 and -0.003 gives -0.01. A change notice
        /// is raised only when the page's voltage format is Linear5_11.
        /// </summary>
        public virtual double VoutScaleFactor
        {
            get
            {
                return _voutScaleFactor;
            }
            set
            {
                if (Math.Abs(value) <= 0.01)
                {
                    // LorveRia doesn't like exactly 0.01
                    if (value > 0)
                    {
                        _voutScaleFactor = 0.01F;
                    }
                    else
                    {
                        _voutScaleFactor = -0.01F;
                    }
                }
                else
                {
                    _voutScaleFactor = value;
                }
                if (WorkingModes.VoltageFormat == FieldValuePair.eVoutFormat.Linear5_11)
                {
                    Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().AsyncNotifyVoutRepresentationChanged();
                }
            }
        }

        /// <summary>
        /// Stores the value without any check and raises the same Linear5_11-only notification as
        /// VoutScaleFactor.
        /// </summary>
        public virtual int NumSlavePhases
        {
            get
            {
                return _numSlavePhases;
            }
            set
            {
                _numSlavePhases = value;
                if (WorkingModes.VoltageFormat == FieldValuePair.eVoutFormat.Linear5_11)
                {
                    Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().AsyncNotifyVoutRepresentationChanged();
                }
            }
        }

        /// <summary>
        /// Follows the same notification rule as NumSlavePhases.
        /// </summary>
        public virtual float SlaveToMasterSharingRatio
        {
            get
            {
                return _slaveToMasterSharingRatio;
            }
            set
            {
                _slaveToMasterSharingRatio = value;
                if (WorkingModes.VoltageFormat == FieldValuePair.eVoutFormat.Linear5_11)
                {
                    Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().AsyncNotifyVoutRepresentationChanged();
                }
            }
        }

        /// <summary>
        /// Passed straight to the SMBus transport, with no PAGE write first.
        /// </summary>
        public virtual void SMBAlertMaskWrite(CltPmbusCommand cmd, byte valToWrite)
        {
            mTransport.SmBusTransport.SMBAlertMaskWrite(mAddress, cmd, valToWrite);
        }

        /// <summary>
        /// Writes to this page's own address.
        /// </summary>
        public virtual void WriteCommandValue(CltPmbusCommand cmd, PmBusDataValue value)
        {
            WriteCommandValue(cmd, value, mAddress);
        }

        /// <summary>
        /// Selects the page, swaps the byte order of big-endian two-byte commands, hands the value
        /// to the transport with this PageRef, and pauses a second after STORE_USER_ALL or
        /// RESTORE_USER_ALL. The PAGE write is skipped for global commands, for chips without
        /// paging, and while SuspendPageWrites is set.
        /// </summary>
        public virtual void WriteCommandValue(CltPmbusCommand cmd, PmBusDataValue value, PmBusAddress addr)
        {
            var mywValue = value;
            if (!cmd.Global && _chip.GetChipInfo.SupportsPage)
            {
                // The PAGE setter also assigns addr.Page to Address.Page.
                PAGE = addr.Page;
            }

            if (cmd.NumDataBytes == 2 && cmd.WireBigEndian)
            {
                // Example swap: 0x1234 is sent as 0x3412.
                mywValue = (new PmBusDataValue((UInt16)(value.RawUShortVal >> 8 | (value.RawUShortVal & 0xFF) << 8)));
            }
            mTransport.WriteCommandValue(addr, cmd, PageRef, mywValue);

            if (cmd.Equals(CltPmbusCommand.STORE_USER_ALL) || cmd.Equals(CltPmbusCommand.RESTORE_USER_ALL))
            {
                Thread.Sleep(1000); //let it finish before we continue with any subsequent writes.
            }
        }

        /// <summary>
        /// This method must write raw bytes to the device exactly.
        /// </summary>
        public void WriteCommandValueRaw(CltPmbusCommand cmd, PmBusDataValue value)
        {
            // Sends no PAGE write and adds no delay; only the big-endian byte swap is applied.
            PmBusDataValue newValue = value;
            if (cmd.NumDataBytes == 2 && cmd.WireBigEndian)
            {
                newValue = (new PmBusDataValue((UInt16)(value.RawUShortVal >> 8 | (value.RawUShortVal & 0xFF) << 8)));
            }
            mTransport.WriteCommandValueRaw(mAddress, cmd, PageRef, newValue);
        }

        /// <summary>
        /// Word-sized numeric types share the word operation and bytes get the byte operation; any
        /// other data type throws NotImplementedException. The page argument, not this object, is
        /// handed to the operation.
        /// </summary>
        public OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag.CommandOperation GetReadCommandValueOperation(IDevicePage page, CltPmbusCommand cmd, object tag, FieldValuePair fvp, CommandProcessedHandler doneHandler)
        {
            switch (fvp.DataType)
            {
                case PmBusDataValue.eDataType.Word:
                case PmBusDataValue.eDataType.LinearFloat5_11:
                case PmBusDataValue.eDataType.LinearFloat16:
                case PmBusDataValue.eDataType.FixedExponentLinear11:
                    return new ReadWordCommandOperation(page, cmd, fvp, tag, doneHandler);
                case PmBusDataValue.eDataType.Byte:
                    return new ReadByteCommandOperation(page, cmd, fvp, tag, doneHandler);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Writes the fixed byte 0x55 to MFR_SPECIFIC_01 through the transport, with no PAGE write
        /// first.
        /// </summary>
        public void EnableRegisterWrites()
        {
            mTransport.WriteCommandValue(mAddress, CltPmbusCommand.MFR_SPECIFIC_01, PageRef, PmBusDataValue.CreateByte(0b0101_0101));
        }

        /// <summary>
        /// Copies the delay count, action and retry from the second argument into the first, then
        /// has the first write itself.
        /// </summary>
        public void SetFaultResponse(IPmbusFaultResponse response, IPmbusFaultResponse faultResponse)
        {
            response.delay_count = faultResponse.delay_count;
            response.action = faultResponse.action;
            response.retry = faultResponse.retry;
            response.Write(response);
        }

        public virtual void SimulateTime(double time)
        {
            //do nothing    
        }

        public virtual bool IsOutputEnabled()
        {
            return _workingConfig.IsOutputEnabled();
        }

        /// <summary>
        /// The getter returns 0 with no bus traffic on chips without paging, and otherwise reads
        /// PAGE from the device. The setter, when writes are not suspended and the chip supports
        /// paging, rewrites Address.Page and sends the PAGE command. read2978FaultLog and
        /// read2977FaultLog rely on this and restore the original page afterwards.
        /// </summary>
        public byte PAGE
        {
            get
            {
                if (!_chip.GetChipInfo.SupportsPage)
                {
                    return 0;
                }
                return mTransport.ReadCommandValue(mAddress, CltPmbusCommand.PAGE).ByteValue;
            }
            set
            {
                if (!_suspendPageWrites && chipInfo.SupportsPage)
                {
                    Address.Page = value;
                    PmBusDataValue dflt = new PmBusDataValue(value);
                    mTransport.WriteCommandValue(mAddress, CltPmbusCommand.PAGE, this.PageRef, dflt);
                }
            }
        }

        // This can be used to temporarily suspend all page writes.
        public bool SuspendPageWrites
        {
            get
            {
                return _suspendPageWrites;
            }
            set
            {
                _suspendPageWrites = value;
            }
        }

        /// <summary>
        /// Reads and writes go straight to the transport, without selecting the page first.
        /// </summary>
        public CltOnOffConfigDataValue ON_OFF_CONFIG
        {
            get
            {
                return mTransport.ReadCommandValue(mAddress, CltPmbusCommand.ON_OFF_CONFIG).OnOffConfigValue;
            }
            set
            {
                mTransport.WriteCommandValue(mAddress, CltPmbusCommand.ON_OFF_CONFIG, this.PageRef, value.PmbusDataValue);
            }
        }

        public CltObderen2978MfrConfigDataValue OBDEREN2978_MFR_CONFIG
        {
            get
            {
                return mObderen2978MfrConfigDataValue;
            }
        }

        public bool CheckStatusAfterEachCommand
        {
            get
            {
                return mTransport.CheckStatusAfterEachCommand;
            }

            set
            {
                mTransport.CheckStatusAfterEachCommand = value;
            }
        }

        public bool SendDataOnChangeOnly
        {
            get
            {
                return mTransport.SendDataOnChangeOnly;
            }

            set
            {
                mTransport.SendDataOnChangeOnly = value;
            }
        }

        public StatusVOut STATUS_VOUT
        {
            get
            {
                return mStatusVOut;
            }
        }

        public StatusWord STATUS_WORD
        {
            get
            {
                return mStatusWord;
            }
        }

        public bool TransmitBadPEC
        {
            get
            {
                return mTransport.TransmitBadPEC;
            }

            set
            {
                mTransport.TransmitBadPEC = value;
            }
        }

        /// <summary>
        /// The setter writes the PEC flag into MFR_CONFIG_ALL before switching the transport's own
        /// PEC mode, so that write goes out under the previous mode. The getter reports the
        /// transport's setting, not the device's.
        /// </summary>
        public bool UsePec
        {
            get
            {
                return mTransport.UsePec;
            }

            set
            {
                OBDEREN2978_MFR_CONFIG_ALL.PecEnabled = value;
                OBDEREN2978_MFR_CONFIG_ALL.Write();
                mTransport.UsePec = value;
            }
        }

        public CltObderen2978MfrConfigAllDataValue OBDEREN2978_MFR_CONFIG_ALL
        {
            get
            {
                return mObderen2978MfrConfigAllDataValue;
            }
        }

        public bool StatusKnown
        {
            get { return _workingConfig.StatusKnown; }
        }

        public bool FaultLogPresent
        {
            get { return _workingConfig.FaultLogPresent; }
        }

        public StatusCml STATUS_CML
        {
            get
            {
                return this.mStatusCml;
            }
        }

        public StatusTemperature STATUS_TEMP
        {
            get
            {
                return mStatusTemp;
            }
        }

        public StatusInput STATUS_INPUT
        {
            get
            {
                return mStatusInput;
            }
        }

        public StatusIOut STATUS_IOUT
        {
            get
            {
                return mStatusIOutPOut;
            }
        }

        /// <summary>
        /// Uses the status word cached by the last ReadStateFromDevice; no bus read happens here.
        /// </summary>
        public bool PowerGoodIsOn
        {
            get
            {
                return !mStatusWord.PowerNotGood;
            }
        }

        public double LastVout
        {
            get { return mLastVOut; }
        }

        /// <summary>
        /// Returns the I2C side of this page's transport.
        /// </summary>
        public Linear.Common.IDc590Device GetDc590()
        {
            return this.mTransport.I2CTransport;
        }

        /// <summary>
        /// Sends the current Address.Page again, under the same suspension rule as the PAGE setter.
        /// </summary>
        public void SendPage()
        {
            if (Chip.GetChipInfo.SupportsPage)
            {
                PAGE = Address.Page;
            }
        }

        public void ConnectDac(bool connect)
        {
            if (!Chip.GetChipInfo.IsStandardPmbusDevice) //OBDEREN4306 and OBDEREN4305 are not standard PMBus and cant write any page word commands.
            {
                return;
            }
            pagePropRegistry.GetPageBag(this.PageRef).ConnectDac(connect);
        }

        /// <summary>
        /// The two ADC chip types are handled by the nested readers and return their result without
        /// touching the page bag. One more chip type returns true with no bus traffic. Bus mux
        /// chips may rewrite their mux configuration first, depending on a preference, and then
        /// fall through. Every other chip, the mux chips included, reads its global telemetry
        /// through the page bag.
        /// </summary>
        public bool ReadGlobalTelemtryLoopDataFromDevice(PollFilter pollFilter, List<ParamData> paramData)
        {
            if (chipInfo.MfrType == eMfrType.Obderen2499)
            {
                return read2499Telemetry(paramData);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen2497)
            {
                return read2497Telemetry(paramData);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen2637)
            {
                return writeObderen2637DacData();
            }
            else if (chipInfo.MfrType == eMfrType.Obderen4306 ||
                     chipInfo.MfrType == eMfrType.Obderen4305 ||
                     chipInfo.MfrType == eMfrType.TCA9545 ||
                     chipInfo.MfrType == eMfrType.TCA9548)
            {
                if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.RefreshBusMuxConfigInTelemetryLoop)
                {
                    writeObderenBusMuxData();
                }
            }
            return pagePropRegistry.GetPageBag(this.PageRef).ReadGlobalTelemetryLoopDataFromDevice(pollFilter, paramData);
        }

        /// <summary>
        /// Paged telemetry has no chip-specific cases; the page bag does all the work.
        /// </summary>
        public bool ReadPagedTelemtryLoopDataFromDevice(PollFilter pollFilter, List<ParamData> paramData)
        {
            return pagePropRegistry.GetPageBag(this.PageRef).ReadPagedTelemetryLoopDataFromDevice(pollFilter, paramData);
        }

        public bool ReadPagedFromDevice()
        {
            return pagePropRegistry.GetPageBag(this.PageRef).ReadPagedFromDevice();
        }

        public void WritePagedToDevice()
        {
            pagePropRegistry.GetPageBag(this.PageRef).WritePagedToDevice();
        }

        public void UpdateSystemLevelPseudoCommands(List<ParamData> paramData, bool updatePlotHistory, double? timeValue)
        {
            pagePropRegistry.GetPageBag(this.PageRef).UpdateSystemLevelPseudoCommands(paramData, updatePlotHistory, timeValue);
        }

        public void UpdatePseudoCommands(List<ParamData> paramData, bool updatePlotHistory, double? timeValue)
        {
            pagePropRegistry.GetPageBag(this.PageRef).UpdatePseudoCommands(paramData, updatePlotHistory, timeValue);
        }

        /// <summary>
        /// Updates the page bag. The ADC readers call this on every page of the chip before each
        /// transmission.
        /// </summary>
        public void SetStatusKnown(bool b)
        {
            pagePropRegistry.GetPageBag(this.PageRef).SetStatusKnown(b);
        }

        /// <summary>
        /// Called by the ADC readers when they store a reading for this page.
        /// </summary>
        public void SetLastReadTime(DateTime now)
        {
            _lastReadTime = now;
        }

        public void InvalidateStatus()
        {
            _workingConfig.InvalidateStatus();
        }

        public List<PagePropertyBag.FieldValueCompare> VerifyPagedValues()
        {
            return _workingConfig.VerifyPagedValues();
        }

        public List<PagePropertyBag.FieldValueCompare> VerifyGlobalValues()
        {
            return _workingConfig.VerifyGlobalValues();
        }

        public List<PagePropertyBag.FieldValueCompare> VerifyPagedValues(RegValue[] regValues)
        {
            return _workingConfig.VerifyPagedValues(regValues);
        }

        public List<PagePropertyBag.FieldValueCompare> VerifyGlobalValues(RegValue[] regValues)
        {
            return _workingConfig.VerifyGlobalValues(regValues);
        }

        /// <summary>
        /// This is needed for the clear command.
        /// </summary>
        public void ClearFVP(FieldValuePair fvp)
        {
            // Looks up the chip's custom command group by manufacturer and revision. If the chip
            // has no group, or the field has no clearable info, nothing is done. Otherwise the
            // clear method from that info decides how the clear command is driven on the bus.
            global::PRINOMEX.Domain.Protocols.ICustomCommands group = global::PRINOMEX.Domain.Protocols.PmBus.CustomCommandRegistry.Instance[fvp.WorkingModes.GetChipInfo.MfrAndRev];
            if (group != null)
            {
                FieldValuePair.IClearableInfo ci = group.GetClearableInfo(fvp.PmbusCommand);
                if (ci != null)
                {
                    byte currentPage = 0;
                    bool hasAPage = false;
                    CltPmbusCommand item = group.GetCommandById(ci.ClearCmd);
                    if (item != null)
                    {
                        // For a paged clear command, the device's current PAGE is read and saved,
                        // this page is selected, and the saved page is written back after the
                        // clear. These calls go straight to the SMBus transport, so
                        // SuspendPageWrites and Address.Page play no part.
                        if (!item.Global)
                        {
                            currentPage = mTransport.SmBusTransport.ReadByte(mAddress, CltPmbusCommand.PAGE);
                            mTransport.SmBusTransport.WriteByte(mAddress, CltPmbusCommand.PAGE, (byte)PageRef.PageNum);
                            hasAPage = true;
                        }
                    }
                    switch (ci.ClearMethod)
                    {
                        case FieldValuePair.eClearMethod.WriteAllBytes:
                            // Writes ClearMask AND ClearWriteValue to NumDataBytes consecutive
                            // command codes starting at the command's byte. For example, a
                            // two-byte command at 0xE0 is cleared through 0xE0 and 0xE1.
                            for (int i = 0; i < item.NumDataBytes; i++)
                            {
                                SmBus.SmBusCommand currentCommand = new SmBus.SmBusCommand((UInt16)(item.CommandByte + i));
                                mTransport.SmBusTransport.WriteByte(mAddress, currentCommand, (byte)(ci.ClearMask & ci.ClearWriteValue));
                            }
                            break;
                        case FieldValuePair.eClearMethod.SendByteCommand:
                            // Only the low byte of ClearCmd is sent.
                            mTransport.SmBusTransport.SendByte(mAddress, (byte)(ci.ClearCmd & 0xFF));
                            break;
                        // Sets the mask bits, then writes the original value back, which produces
                        // a short high pulse. If the bits were already set, a single write is made
                        // and the value stays the same. Example: an original 0x04 with mask 0x01
                        // writes 0x05 and then 0x04.
                        case FieldValuePair.eClearMethod.PulseMaskBitsHi:
                            if (item != null)
                            {
                                if (item.NumDataBytes == 1)
                                {
                                    byte originalByte = mTransport.SmBusTransport.ReadByte(mAddress, item);
                                    byte modifiedByte = (byte)(originalByte | ci.ClearMask);
                                    mTransport.SmBusTransport.WriteByte(mAddress, item, modifiedByte);
                                    if (originalByte != modifiedByte)
                                    {
                                        mTransport.SmBusTransport.WriteByte(mAddress, item, originalByte);
                                    }
                                }
                                else if (item.NumDataBytes == 2)
                                {
                                    UInt16 originalWord = mTransport.SmBusTransport.ReadWord(mAddress, item).EntireWord;
                                    UInt16 modifiedWord = (UInt16)(originalWord | ci.ClearMask);
                                    mTransport.SmBusTransport.WriteWord(mAddress, item, new SmBus.SmBusWord(modifiedWord));
                                    if (originalWord != modifiedWord)
                                    {
                                        mTransport.SmBusTransport.WriteWord(mAddress, item, new SmBus.SmBusWord(originalWord));
                                    }

                                }
                                else
                                {
                                    throw new NotImplementedException();
                                }
                            }
                            break;
                        // Writes only the masked value, so bits outside the mask go to zero. Mask
                        // 0x0F with value 0x35 writes 0x05.
                        case FieldValuePair.eClearMethod.MaskedWriteValue:
                            if (item != null)
                            {
                                if (item.NumDataBytes == 1)
                                {
                                    mTransport.SmBusTransport.WriteByte(mAddress, item, (byte)(ci.ClearMask & ci.ClearWriteValue));
                                }
                                else if (item.NumDataBytes == 2)
                                {
                                    mTransport.SmBusTransport.WriteWord(mAddress, item, new SmBus.SmBusWord((UInt16)(ci.ClearMask & ci.ClearWriteValue)));
                                }
                                else
                                {
                                    throw new NotImplementedException();
                                }
                            }
                            break;
                        // Read-modify-write that replaces only the mask bits. Reading 0xF0 with
                        // mask 0x0F and value 0x05 first gives 0xF0, then 0xF5. The command is
                        // looked up again here by ClearCmd.
                        case FieldValuePair.eClearMethod.MaskedReadWriteModify:
                            item = group.GetCommandById(ci.ClearCmd);
                            if (item != null)
                            {
                                if (item.NumDataBytes == 1)
                                {
                                    byte source = (byte)(mTransport.SmBusTransport.ReadByte(mAddress, item) & ~ci.ClearMask);
                                    source = (byte)(source | ci.ClearWriteValue & ci.ClearMask);
                                    mTransport.SmBusTransport.WriteByte(mAddress, item, source);
                                }
                                else if (item.NumDataBytes == 2)
                                {
                                    UInt16 source = (UInt16)(mTransport.SmBusTransport.ReadWord(mAddress, item).EntireWord & ~ci.ClearMask);
                                    source = (UInt16)(source | ci.ClearWriteValue & ci.ClearMask);
                                    mTransport.SmBusTransport.WriteWord(mAddress, item, new SmBus.SmBusWord(source));
                                }
                                else
                                {
                                    throw new NotImplementedException();
                                }
                            }
                            break;
                        default:
                            // Any clear method not listed above throws.
                            throw new ArgumentOutOfRangeException();
                    }
                    // The saved page is written back only when a paged command was found.
                    if (item != null)
                    {
                        if (hasAPage)
                        {
                            mTransport.SmBusTransport.WriteByte(mAddress, CltPmbusCommand.PAGE, currentPage);
                        }
                    }
                }
            }
        }

        public void WriteAll()
        {
        }

        /// <summary>
        /// Writes one field to the device after chip-specific adjustments. The transport's
        /// SendDataOnChangeOnly is set to the caller's choice for the whole call and restored in
        /// the outer finally, which also runs on the early returns. Any exception is caught after
        /// the chip's cached writes are marked as needed, so no error reaches the caller.
        /// </summary>
        public void WriteFVP(FieldValuePair fvp, bool sendOnChangeOnly)
        {
            bool origSendOnChange = mTransport.SendDataOnChangeOnly;
            try
            {
                mTransport.SendDataOnChangeOnly = sendOnChangeOnly;

                // The field's value is constrained for this chip type before anything is sent, and
                // the adjustments below work on the constrained value.
                fvp.ConstrainValue(chipInfo.MfrType, true);

                // For volatile commands, the device's current value is read and recorded through
                // SetCachedWriteValue before the write.
                if (fvp.PmbusCommand.IsVolatile)
                {
                    var currentValue = mTransport.ReadCommandValue(mAddress, fvp.PmbusCommand);
                    SetCachedWriteValue(fvp, currentValue);
                }

                // The chip family flags are worked out once so the branches below can test them.
                if (chipInfo.Is297x)
                {
                    bool is2978 = (chipInfo.MfrType == eMfrType.Obderen2978);
                    bool is2978Equivalent = chipInfo.Is2978Equivalent;
                    bool is297250 = (chipInfo.MfrType == eMfrType.Obderen2977 ||
                                     chipInfo.MfrType == eMfrType.Ltm2987 ||
                                     chipInfo.MfrType == eMfrType.Obderen2980 ||
                                     chipInfo.MfrType == eMfrType.Obderen2980_24 ||
                                     chipInfo.MfrType == eMfrType.Obderen2979);
                    bool is2974 = (chipInfo.MfrType == eMfrType.Obderen2974);
                    bool is2975 = (chipInfo.MfrType == eMfrType.Obderen2975 ||
                                   chipInfo.MfrType == eMfrType.Ltm4673);
                    bool is2972 = (chipInfo.MfrType == eMfrType.Obderen2972);
                    bool is2971Flavor = (chipInfo.MfrAndRev.Is2971Flavor);

                    // For these chips bit 1 of ON_OFF_CONFIG is forced on before sending. 0x1C
                    // becomes 0x1E, and a value that already has the bit is unchanged.
                    if (fvp.PmbusCommand.Equals(CltPmbusCommand.ON_OFF_CONFIG) && (
                         (is2978 && chipInfo.Obderen2978Rev == eObderen2978Rev.Obderen2978Rev2_0) ||
                         is2974 ||
                         is2975 ||
                         is2978Equivalent))
                    {
                        fvp.CurrentValue.ByteValue |= 0x02;
                    }
                    else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_DAC_OBDEREN))
                    {
                        // In these DAC modes the method returns before any bus write, address
                        // handling included.
                        if (fvp.WorkingModes.DacMode == CltObderen2978MfrConfigDataValue.eDacMode.DacDisconnected ||
                            fvp.WorkingModes.DacMode == CltObderen2978MfrConfigDataValue.eDacMode.SsDac)
                        {
                            // do not write DAC OBDEREN command unless voltage sequencing mode is external DAC.
                            return;
                        }
                    }
                    else if (ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_CONFIG_OBDEREN2978) ||
                        ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_CONFIG_OBDEREN2977) ||
                        ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978) ||
                        ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974) ||
                        ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2972) ||
                        ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977))
                    {
                        // Example for a 2978 below revision 2.0: a value of 0x81 is sent as 0x01.
                        if ((is2978 && ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978)) && chipInfo.Obderen2978Rev != eObderen2978Rev.Obderen2978Rev2_0)
                        {
                            fvp.CurrentValue.ByteValue &= 1; //filter everthing but pec bit
                        }
                        else if (ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978) ||
                                 ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974) ||
                                 ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2972) ||
                                 ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977))
                        {
                            Chip.ReadPecEnabledFromDevice(); //populate single page cache, required for some devices before we can switch pec off and turn off cache read

                            // The new PEC setting is decoded from the value being written: as a
                            // byte for the 2978 and as a word for the other listed families. Any
                            // other chip leaves it false.
                            var value = false;
                            if (is2978)
                            {
                                value = (CltObderen2978MfrConfigAllDataValue.Create(fvp.CurrentValue.ByteValue)).PecEnabled;
                            }
                            else if (is2974 ||
                                     is2975 ||
                                     is297250 ||
                                     is2972 ||
                                     is2971Flavor)
                            {
                                value = (CltObderen2974MfrConfigAllDataValue.Create(fvp.CurrentValue.WordValue.EntireWord)).PecEnabled;
                            }
                            // When the write changes PEC, the transport is first synced to the
                            // device's present PEC state. The change filter and the per-command
                            // status check are then turned off so the write always goes out, the
                            // PEC state is read again afterwards, and the transport finally
                            // switches to the new setting.
                            if (value != Chip.RemoteDeviceIsPecEnabled)
                            {
                                Chip.SyncTransportToDevicePecEnabled();
                                bool origSendOnChange2 = SendDataOnChangeOnly;
                                var origCheckStatus = mTransport.CheckStatusAfterEachCommand;
                                SendDataOnChangeOnly = false;
                                mTransport.CheckStatusAfterEachCommand = false; //before pec only
                                WriteCommandValue(fvp.PmbusCommand, fvp.CurrentValue);
                                Chip.ReadPecEnabledFromDevice();
                                SendDataOnChangeOnly = origSendOnChange2;
                                mTransport.CheckStatusAfterEachCommand = origCheckStatus;
                                mTransport.UsePec = value;
                            }

                        }
                        // On a 2978, a value that differs from the last written one is sent twice
                        // with the change filter off. The method then returns, skipping the
                        // address handling below.
                        if (is2978)
                        {
                            if (mTransport.DifferentFromLastWrittenValue(GroupPropertyBag.PropertyIdentifiers.Get(this.PageRef, fvp.PmbusCommand.Name, fvp.PmbusCommand.Global), fvp.CurrentValue))
                            {
                                var tmpOnChangeOnly = SendDataOnChangeOnly;
                                SendDataOnChangeOnly = false; //bypass filter for this temp value
                                WriteCommandValue(fvp.PmbusCommand, fvp.CurrentValue);
                                WriteCommandValue(fvp.PmbusCommand, fvp.CurrentValue); //first fails randomly
                                SendDataOnChangeOnly = tmpOnChangeOnly;
                                return; //we're done!
                            }
                        }
                    }

                }
                else if (chipInfo.Is4283_or_4 && fvp.PmbusCommand.Equals(CltPmbusCommand.FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4))
                {
                    // Writes to this fault log control command on these chips are preceded by a 5
                    // ms pause.
                    Thread.Sleep(5);
                }


                // Multiphase fields may be sent to the rail address. PAGE writes are suspended for
                // that case, so no page select is sent and Address.Page keeps its value.
                var addr = getAddress(fvp);
                if (!addr.Equals(Address))
                {
                    this.SuspendPageWrites = true;
                }

                try
                {
                    WriteCommandValue(fvp.PmbusCommand, fvp.CurrentValue, addr);
                }
                finally
                {
                    // This reset runs whether or not the write succeeds.
                    this.SuspendPageWrites = false;
                }
            }
            catch (Exception)
            {
                Chip.MarkUpdateCacheWritesAsNeeded();
            }
            finally
            {
                // Restores the caller's original change filter on every exit, including the early
                // returns and swallowed exceptions.
                mTransport.SendDataOnChangeOnly = origSendOnChange;
            }
        }

        /// <summary>
        /// Returns this page's address unless three things hold: the project has multiphase state,
        /// this page belongs to a rail with more than one phase, and the field asks to be written
        /// via the rail address. In that case the rail's seven-bit address is shifted left once and
        /// paired with page 0, so rail address 0x40 yields 0x80.
        /// </summary>
        private PmBusAddress getAddress(FieldValuePair fvp)
        {
            var ret = this.mAddress;
            var config = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>().MultiphaseConfigState;
            if (config != null)
            {
                var railForChan = config.GetRailForChan(this);
                if (railForChan != null)
                {
                    if (railForChan.NumberOfPhases > 1)
                    {
                        if (fvp.ShouldWriteViaRailAddress)
                        {
                            ret = new PmBusAddress((byte)(railForChan.SevenBitRailAddress << 1), 0);
                        }
                    }
                }
            }
            return ret;
        }

        public void EEInit()
        {
        }

        /// <summary>
        /// Keys the cache entry by page, command name and global flag, the same identifier form the
        /// readers and WriteFVP use for this field.
        /// </summary>
        public void SetCachedWriteValue(FieldValuePair fvp, PmBusDataValue dv)
        {
            var pi = GroupPropertyBag.PropertyIdentifiers.Get(this.PageRef, fvp.PmbusCommand.Name, fvp.PmbusCommand.Global);
            this.mTransport.SetCachedWriteValue(pi, dv);
        }


        public void CheckForWarnings(List<IRegisterWarn> warnings)
        {
            pagePropRegistry.GetPageBag(this.PageRef).CheckPagedWarnings(warnings);
        }

        public void UpdatePagedAddresses()
        {
            pagePropRegistry.GetPageBag(this.PageRef).UpdatePagedAddresses();
        }

        /// <summary>
        /// The LT8665S has its own VOUT_MODE command, and every other chip uses the standard one.
        /// The mode byte is passed to BitsToSignedInt with the arguments 4 and 5.
        /// </summary>
        protected virtual int mReadLinearExponent()
        {
            PmBusDataValue vmode;
            if (chipInfo.MfrType == eMfrType.Lt8665S)
            {
                vmode = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.VOUT_MODE_LT8665S);
            }
            else
            {
                vmode = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.VOUT_MODE);
            }
            mHaveReadExponent = true;
            return Linear.Common.PmbusNumLib.CltNumberTransforms.BitsToSignedInt((ushort)vmode.ByteValue, 4, 5);
        }

        private bool writeObderen2637DacData()
        {
            return true;
        }

        private void writeObderenBusMuxData()
        {
            pagePropRegistry.GetPageBag(this.PageRef).WriteBusMuxConfigData();
        }

        /// <summary>
        /// The reader is created on first use and then kept, so its channel position and timing
        /// carry over between passes of the telemetry loop. The chip's AdcChans list decides which
        /// channels are visited.
        /// </summary>
        private bool read2499Telemetry(List<ParamData> paramData)
        {
            if (_obderen2499Poller == null)
            {
                _obderen2499Poller = new OBDEREN2499TelemReader(_chip);
            }
            return _obderen2499Poller.PollNextIfReady(paramData, Transport.SmBusTransport, _chip.AdcChans);
        }

        /// <summary>
        /// Same lazy creation and reuse as read2499Telemetry, for the 2497 reader.
        /// </summary>
        private bool read2497Telemetry(List<ParamData> paramData)
        {
            if (_obderen2497Poller == null)
            {
                _obderen2497Poller = new OBDEREN2497TelemReader(_chip);
            }
            return _obderen2497Poller.PollNextIfReady(paramData, Transport.SmBusTransport, _chip.AdcChans);
        }

        private void mReadStatus()
        {
        }

        /// <summary>
        /// Reads and caches the byte. mfrFaults uses this cached value for 2978-equivalent chips.
        /// </summary>
        public virtual StatusMfrSpecificObderen2978 ReadStatusMfr()
        {
            byte val = mTransport.ReadByte(mAddress, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978);
            mStatuMfr = StatusMfrSpecificObderen2978.Create(val);
            return mStatuMfr;
        }

        /// <summary>
        /// Reads the status byte except on the 3880 base type at a revision other than 2.0, which
        /// gets a zero byte instead. The result is cached for mfrFaults.
        /// </summary>
        public virtual StatusMfrSpecificFenvanix_Rev2_0 ReadStatusMfrFenvanix_Rev20()
        {
            var val = (byte)0;
            if (!(chipInfo.MfrType == eMfrType.Fenvanix &&
                 chipInfo.FenvanixRev != eFenvanixRev.FenvanixRev2_0))
            {
                val = mTransport.ReadByte(mAddress, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X);
            }
            mStatusMfrSpecificFenvanix_20 = StatusMfrSpecificFenvanix_Rev2_0.Create(val);
            return this.mStatusMfrSpecificFenvanix_20;
        }

        public virtual StatusInput ReadStatusInput()
        {
            byte val = mTransport.ReadByte(mAddress, CltPmbusCommand.STATUS_INPUT);
            mStatusInput = StatusInput.Create(val);
            return mStatusInput;
        }

        /// <summary>
        /// Reads STATUS_IOUT only when the preference says devices have it; otherwise a zero byte
        /// is cached.
        /// </summary>
        public virtual StatusIOut ReadStatusIOut()
        {
            byte val = 0;
            if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.PmBusDeviceHasStatusIoutPout)
            {
                val = mTransport.ReadByte(mAddress, CltPmbusCommand.STATUS_IOUT);
            }

            mStatusIOutPOut = StatusIOut.Create(val);
            return mStatusIOutPOut;
        }

        /// <summary>
        /// Reads with no PAGE write and no routing, attaches this page's WorkingModes to the value,
        /// and updates LastVout for READ_VOUT.
        /// </summary>
        public PmBusDataValue ReadCommandValueRaw(CltPmbusCommand cmd)
        {
            var value = mTransport.ReadCommandValueRaw(mAddress, cmd);
            value.SetWorkingModes(WorkingModes);
            updateLastVoutAsNecesary(cmd, value);
            return value;
        }

        public virtual StatusCml ReadStatusCml()
        {
            byte val = mTransport.ReadByte(mAddress, CltPmbusCommand.STATUS_CML);
            mStatusCml = StatusCml.Create(val);
            return mStatusCml;
        }

        /// <summary>
        /// True when any bit of the mask is present in ChannelFaults. A mask holding two flags
        /// matches if either one is present, and a mask of None never matches.
        /// </summary>
        public bool IsChannelFaulted(eChannelFaults faultMask)
        {
            return (this.ChannelFaults & faultMask) != eChannelFaults.None;
        }

        /// <summary>
        /// Builds an unnamed two-byte word command for any command code and reads it through
        /// ReadCommandValue, so page selection and the read routing apply.
        /// </summary>
        public ushort PeekReg_7_word(byte cmd)
        {
            var cmdPeek = new CltPmbusCommand(cmd, 2, "", "", PmBusDataValue.eDataType.Word);
            return ReadCommandValue(cmdPeek).WordValue.EntireWord;
        }

        /// <summary>
        /// Does not keep the result; ReadStateFromDevice stores it.
        /// </summary>
        public virtual StatusWord ReadStatusWord()
        {
            return StatusWord.Create(mTransport.ReadStatusWord(mAddress).EntireWord);
        }

        /// <summary>
        /// Reads the status word from the chip and keeps it as STATUS_WORD.
        /// </summary>
        public virtual void ReadStateFromDevice()
        {
            mStatusWord = ReadStatusWord();
        }

        public override void Delete()
        {
            throw new Exception("Not supported");
        }

        /// <summary>
        /// Double dispatch: the visitor receives this object as a device page.
        /// </summary>
        public override void AcceptVisitor(IVisitor visitor)
        {
            visitor.ProcessDevicePage(this);
        }

        public virtual void MFR_FAULT_LOG_STORE_OBDEREN2978()
        {
            mTransport.FaultLogStore(mAddress);
        }

        public virtual void MFR_FAULT_LOG_RESTORE_OBDEREN2978()
        {
            mTransport.FaultLogRestore(mAddress);
        }

        /// <summary>
        /// Pauses 100 ms after the clear.
        /// </summary>
        public virtual void MFR_FAULT_LOG_CLEAR_OBDEREN2978()
        {
            mTransport.FaultLogClear(mAddress);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Dispatches by chip type to a reader, and the first matching test wins, so
        /// 2978-equivalent chips are checked before anything else. A null data argument makes the
        /// chosen reader fetch the log from the device; supplied bytes are parsed instead. A chip
        /// type with no reader throws NotImplementedException.
        /// </summary>
        public IMfrFaultLogReadResult MFR_FAULT_LOG_READ(byte[] data)
        {
            if (chipInfo.Is2978Equivalent)
            {
                return read2978FaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen2977 ||
                     chipInfo.MfrType == eMfrType.Ltm2987 ||
                     chipInfo.MfrType == eMfrType.Obderen2980 ||
                     chipInfo.MfrType == eMfrType.Obderen2980_24 ||
                     chipInfo.MfrType == eMfrType.Obderen2979)
            {
                return read2977FaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen2974)
            {
                return read2974FaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen2975 ||
                     chipInfo.MfrType == eMfrType.Ltm4673)
            {
                return read2975FaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen2972)
            {
                return read2972FaultLog(data);
            }
            else if (chipInfo.Is2971Flavor)
            {
                return read2971FaultLog(data, chipInfo);
            }
            else if (chipInfo.MfrType == eMfrType.Fenvanix ||
                     chipInfo.MfrType == eMfrType.Ltm4676 ||
                     chipInfo.MfrType == eMfrType.Obderen3882Pre)
            {
                return read3880FaultLog(data);
            }
            else if (chipInfo.IsLT718x)
            {
                return readLt7182SFaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen3882 ||
                chipInfo.MfrType == eMfrType.Obderen3882_1 ||
                chipInfo.MfrType == eMfrType.Obderen3882_2 || 
                chipInfo.MfrType == eMfrType.Obderen7883 )
            {
                return read3882FaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen3887 ||
                     chipInfo.MfrType == eMfrType.Obderen3884 ||
                     chipInfo.MfrType == eMfrType.Ltm4699 ||
                     chipInfo.MfrType == eMfrType.Obderen7132 ||
                     chipInfo.MfrType == eMfrType.Obderen3886 ||
                     chipInfo.MfrType == eMfrType.Obderen3886_1 ||
                     chipInfo.MfrType == eMfrType.Ltm4766 ||
                     chipInfo.MfrType == eMfrType.Obderen3889 ||
                     chipInfo.MfrType == eMfrType.Ltm4675 ||
                     chipInfo.MfrType == eMfrType.Ltm4686 ||
                     chipInfo.MfrType == eMfrType.Ltm4686B ||
                     chipInfo.MfrType == eMfrType.Ltm4685 ||
                     chipInfo.MfrType == eMfrType.Ltm4676A ||
                     chipInfo.MfrType == eMfrType.Ltm4677 ||
                     chipInfo.MfrType == eMfrType.Ltm4678 ||
                     chipInfo.MfrType == eMfrType.Ltm4678A ||
                     chipInfo.MfrType == eMfrType.Ltm4683 ||
                     chipInfo.MfrType == eMfrType.Ltm4682 ||
                     chipInfo.MfrType == eMfrType.Ltm4681 ||
                     chipInfo.MfrType == eMfrType.Ltm4680 ||
                     chipInfo.MfrType == eMfrType.Ltm4664 ||
                     chipInfo.MfrType == eMfrType.Ltm4700 ||
                     chipInfo.MfrType == eMfrType.Ltm4706 ||
                     chipInfo.MfrType == eMfrType.Obderen3888 ||
                     chipInfo.MfrType == eMfrType.Obderen3888_1 ||
                     chipInfo.MfrType == eMfrType.Obderen3888_9 )
            {
                return read3886FaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen7880)
            {
                return read7880FaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen3883)
            {
                return read3883FaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen4284 || chipInfo.MfrType == eMfrType.Obderen4283)
            {
                return read4283slash4FaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.Ltp8802 || chipInfo.MfrType == eMfrType.Ltp8802A || chipInfo.MfrType == eMfrType.Ltp8802A_1B)
            {
                return readLtp8802FaultLog(data);
            }
            else if (chipInfo.Is880x)
            {
                return readLtp8800FaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen4286 || chipInfo.MfrType == eMfrType.Obderen4287)
            {
                return readObderen4286FaultLog(data);
            }
            else if (chipInfo.MfrType == eMfrType.LT4201)
            {
                return readLT4201FaultLog(data);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets the bytes through the shared 297x reader, then parses them in the 2975 format.
        /// </summary>
        IMfrFaultLogReadResult read2975FaultLog(byte[] data)
        {
            bool ramWasLocked = true;
            byte[] logData = Obderen297xFaultLogReader.ReadLog(this, data, out ramWasLocked);
            return new FaultLogReadResultObderen2975(Chip, FaultLogObderen2975.Create(logData), true, ramWasLocked, logData);
        }

        IMfrFaultLogReadResult read2972FaultLog(byte[] data)
        {
            bool ramWasLocked = true;
            byte[] logData = Obderen297xFaultLogReader.ReadLog(this, data, out ramWasLocked);
            return new FaultLogReadResultObderen2972(Chip, FaultLogObderen2972.Create(logData), true, ramWasLocked, logData);
        }

        /// <summary>
        /// Each 2971 variant picks its own generic exponent and flag arguments, and the same
        /// arguments are used for both the log and the result. An unknown variant throws
        /// ArgumentException naming it.
        /// </summary>
        IMfrFaultLogReadResult read2971FaultLog(byte[] data, IChipInfo chipInfo)
        {
            bool ramWasLocked = true;
            byte[] logData = Obderen297xFaultLogReader.ReadLog(this, data, out ramWasLocked);
            if (chipInfo.MfrType == eMfrType.Obderen2971)
            {
                return new FaultLogReadResultObderen2971<Exponent10, No, Exponent10, No>(Chip, FaultLogObderen2971<Exponent10, No, Exponent10, No>.Create(logData), true, ramWasLocked, logData);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen2971_1)
            {
                return new FaultLogReadResultObderen2971<Exponent10, No, Exponent10, Yes>(Chip, FaultLogObderen2971<Exponent10, No, Exponent10, Yes>.Create(logData), true, ramWasLocked, logData);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen2971_2)
            {
                return new FaultLogReadResultObderen2971<Exponent10, Yes, Exponent10, Yes>(Chip, FaultLogObderen2971<Exponent10, Yes, Exponent10, Yes>.Create(logData), true, ramWasLocked, logData);
            }
            else if (chipInfo.MfrType == eMfrType.Obderen2971_3)
            {
                return new FaultLogReadResultObderen2971<Exponent10, No, Exponent13, No>(Chip, FaultLogObderen2971<Exponent10, No, Exponent13, No>.Create(logData), true, ramWasLocked, logData);
            }
            else
            {
                throw new ArgumentException("chip type = " + chipInfo.MfrType);
            }
        }

        /// <summary>
        /// Reads the manufacturer status and derives a fault-present flag from it, then reads the
        /// log block whether or not that flag is set, pausing 500 ms before parsing.
        /// </summary>
        IMfrFaultLogReadResult read3883FaultLog(byte[] data)
        {
            if (data == null)
            {
                var val = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X).ByteValue;
                var faultLogPresent = StatusMfrSpecificFenvanix_Rev2_0.Create(val).FAULT_LOG_PRESENT; //not sure if needed rev1 and rev2 should both be the same here.
                var writeVal = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULT_LOG_READ_FENVANIX);
                Thread.Sleep(500);
                data = writeVal.ByteBlockValue;
            }
            FaultLogObderen3883 currentLog = FaultLogObderen3883.Create(data);
            return new FaultLogReadResultObderen3883(Chip, currentLog, true, data);
        }

        /// <summary>
        /// Builds a 12-byte log from single-byte reads of two runs of six consecutive command
        /// codes: 0xA4 to 0xA9 fill bytes 0 to 5, and 0xE1 to 0xE6 fill bytes 6 to 11. Supplied
        /// data is used as it is.
        /// </summary>
        IMfrFaultLogReadResult read4283slash4FaultLog(byte[] data)
        {
            if (data == null)
            {
                data = new byte[12];

                byte dataIndex = 0;
                //get first 6 bytes
                int startAddr1 = 0xA4, endAddr1 = 0xA9;
                for (byte i = (byte)startAddr1; i <= endAddr1; i++)
                {
                    data[dataIndex] = mTransport.SmBusTransport.ReadByte(mAddress, new SmBus.SmBusCommand(i));
                    dataIndex++;
                }

                //get last 6 bytes
                byte startAddr2 = 0xE1, endAddr2 = 0xE6;
                for (byte i = startAddr2; i <= endAddr2; i++)
                {
                    data[dataIndex] = mTransport.SmBusTransport.ReadByte(mAddress, new SmBus.SmBusCommand(i));
                    dataIndex++;
                }
            }
            return new FaultLogReadResultObderen4284(_chip, true, data);
        }

        /// <summary>
        /// Legacy block reads are switched on only inside the using block, and the object returned
        /// by TemporarilyUseLegacyBlockReads is disposed when the block ends, even if the read
        /// throws.
        /// </summary>
        IMfrFaultLogReadResult readLT4201FaultLog(byte[] data)
        {
            byte[] d = data;
            if (data == null)
            {
                using (SmBus.TransportUtil.TemporarilyUseLegacyBlockReads(mTransport.SmBusTransport, true))
                {
                    var writeVal = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULT_LOG_READ_LT4201);
                    Thread.Sleep(500);
                    d = writeVal.ByteBlockValue;
                }
            }
            return new FaultLogReadResultLT4201(this._chip, true, d);
        }

        /// <summary>
        /// Same fetch sequence as read3883FaultLog, parsed in the 3880 log format.
        /// </summary>
        IMfrFaultLogReadResult read3880FaultLog(byte[] data)
        {
            byte[] faultLog = data;
            if (data == null)
            {
                var val = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X).ByteValue;
                var faultLogPresent = StatusMfrSpecificFenvanix_Rev2_0.Create(val).FAULT_LOG_PRESENT; //not sure if needed rev1 and rev2 should both be the same here.
                var writeVal = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULT_LOG_READ_FENVANIX);
                Thread.Sleep(500);
                faultLog = writeVal.ByteBlockValue;
            }
            FaultLogFenvanix currentLog = FaultLogFenvanix.Create(faultLog);
            return new FaultLogReadResultFenvanix(Chip, currentLog, true, faultLog);
        }

        IMfrFaultLogReadResult read3882FaultLog(byte[] data)
        {
            if (data == null)
            {
                var val = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X).ByteValue;
                var faultLogPresent = StatusMfrSpecificFenvanix_Rev2_0.Create(val).FAULT_LOG_PRESENT; //not sure if needed rev1 and rev2 should both be the same here.
                var writeVal = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULT_LOG_READ_FENVANIX);
                Thread.Sleep(500);
                data = writeVal.ByteBlockValue;
            }
            FaultLogObderen3882 currentLog = FaultLogObderen3882.Create(data);
            return new FaultLogReadResultObderen3882(Chip, currentLog, true, data);
        }

        IMfrFaultLogReadResult read7880FaultLog(byte[] data)
        {
            if (data == null)
            {
                var val = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X).ByteValue;
                var faultLogPresent = StatusMfrSpecificFenvanix_Rev2_0.Create(val).FAULT_LOG_PRESENT; //not sure if needed rev1 and rev2 should both be the same here.
                var writeVal = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULT_LOG_READ_FENVANIX);
                Thread.Sleep(500);
                data = writeVal.ByteBlockValue;
            }
            FaultLogObderen7880 currentLog = FaultLogObderen7880.Create(data);
            return new FaultLogReadResultObderen7880(Chip, currentLog, true, data);
        }

        /// <summary>
        /// Reads its own status command, then the log through the same fault log read command as
        /// the 388x readers.
        /// </summary>
        IMfrFaultLogReadResult readLt7182SFaultLog(byte[] data)
        {
            if (data == null)
            {
                var val = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S).ByteValue;
                bool faultLogPresent = StatusMfrSpecificLt7182S.Create(val).FAULT_LOG_PRESENT; //not sure if needed rev1 and rev2 should both be the same here.
                var writeVal = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULT_LOG_READ_FENVANIX);
                Thread.Sleep(500);
                data = writeVal.ByteBlockValue;
            }
            FaultLogLt7182S currentLog = FaultLogLt7182S.Create(data);
            return new FaultLogReadResultLt7182S(Chip, currentLog, true, data);
        }


        /// <summary>
        /// Writes 0xFF to command 0xD5 twice, then tests bit 15 of the word read from 0xFE53 to
        /// pick one of two layouts. If the bit is set, after a write to 0xD2 each loop pass reads
        /// two blocks from 0xB2 or 0xB3, with 0xD3 set to 0x0000 before the first and 0x00FF before
        /// the second, and appends two 0xFF bytes. Otherwise the blocks from 0xF2 and 0xF3 are each
        /// padded with 0xFF to a multiple of 64 bytes.
        /// </summary>
        IMfrFaultLogReadResult readLtp8800FaultLog(byte[] data)
        {
            if (data == null)
            {
                mTransport.SmBusTransport.WriteByte(mAddress, new SmBus.SmBusCommand(0xD5), 0xFF);
                mTransport.SmBusTransport.WriteByte(mAddress, new SmBus.SmBusCommand(0xD5), 0xFF);
                if ((mTransport.SmBusTransport.ReadWord(mAddress, new SmBus.SmBusCommand(0xFE53)).EntireWord & 0x8000) == 0x8000)
                {
                    mTransport.SmBusTransport.WriteByte(mAddress, new SmBus.SmBusCommand(0xD2), 0xFF);
                    List<byte> tr = new List<byte>();
                    //go through logs 2 and 3:
                    for (byte i = 2; i <= 3; i++)
                    {
                        mTransport.SmBusTransport.WriteWord(mAddress, new SmBus.SmBusCommand(0xD3), new SmBus.SmBusWord((UInt16)(0x0000)));
                        var cmd = new SmBus.SmBusCommand((UInt16)(0xB0 + i));
                        var res = mTransport.SmBusTransport.BlockRead(mAddress, cmd);
                        tr.AddRange(res);
                        mTransport.SmBusTransport.WriteWord(mAddress, new SmBus.SmBusCommand(0xD3), new SmBus.SmBusWord((UInt16)(0x00FF)));
                        res = mTransport.SmBusTransport.BlockRead(mAddress, cmd);
                        tr.AddRange(res);
                        tr.Add(0xff);
                        tr.Add(0xff);
                    }
                    data = tr.ToArray();
                }
                else
                {  //internal log
                    var cmd = new SmBus.SmBusCommand(0xF2);
                    var res = mTransport.SmBusTransport.BlockRead(mAddress, cmd);
                    List<byte> tr = new List<byte>(res);
                    //pad with 0xff
                    while (tr.Count % 64 != 0)
                        tr.Add(0xff);

                    // Padding example: a 40-byte first block gets 24 bytes of 0xFF to reach 64. If
                    // the second block then adds 70 bytes, the total of 134 is padded to 192.
                    cmd = new SmBus.SmBusCommand(0xF3);
                    res = mTransport.SmBusTransport.BlockRead(mAddress, cmd);
                    tr.AddRange(res);
                    //pad with 0xff
                    while (tr.Count % 64 != 0)
                        tr.Add(0xff);
                    data = tr.ToArray();

                }
                // This pause follows both layouts.
                Thread.Sleep(500);
            }
            FaultLogsLtp8800 currentLog = FaultLogsLtp8800.Create(data);
            return new FaultLogReadResultLtp8800(Chip, currentLog, true, data);
        }

        /// <summary>
        /// Same read sequence as readLtp8800FaultLog; only the parser and the result types differ.
        /// </summary>
        IMfrFaultLogReadResult readLtp8802FaultLog(byte[] data)
        {
            if (data == null)
            {
                mTransport.SmBusTransport.WriteByte(mAddress, new SmBus.SmBusCommand(0xD5), 0xFF);
                mTransport.SmBusTransport.WriteByte(mAddress, new SmBus.SmBusCommand(0xD5), 0xFF);
                if ((mTransport.SmBusTransport.ReadWord(mAddress, new SmBus.SmBusCommand(0xFE53)).EntireWord & 0x8000) == 0x8000)
                {
                    mTransport.SmBusTransport.WriteByte(mAddress, new SmBus.SmBusCommand(0xD2), 0xFF);
                    List<byte> tr = new List<byte>();
                    //go through logs 2 and 3:
                    for (byte i = 2; i <= 3; i++)
                    {
                        mTransport.SmBusTransport.WriteWord(mAddress, new SmBus.SmBusCommand(0xD3), new SmBus.SmBusWord((UInt16)(0x0000)));
                        var cmd = new SmBus.SmBusCommand((UInt16)(0xB0 + i));
                        var res = mTransport.SmBusTransport.BlockRead(mAddress, cmd);
                        tr.AddRange(res);
                        mTransport.SmBusTransport.WriteWord(mAddress, new SmBus.SmBusCommand(0xD3), new SmBus.SmBusWord((UInt16)(0x00FF)));
                        res = mTransport.SmBusTransport.BlockRead(mAddress, cmd);
                        tr.AddRange(res);
                        tr.Add(0xff);
                        tr.Add(0xff);
                    }
                    data = tr.ToArray();
                }
                else
                {  //internal log
                    var cmd = new SmBus.SmBusCommand(0xF2);
                    var res = mTransport.SmBusTransport.BlockRead(mAddress, cmd);
                    List<byte> tr = new List<byte>(res);
                    //pad with 0xff
                    while (tr.Count % 64 != 0)
                        tr.Add(0xff);

                    cmd = new SmBus.SmBusCommand(0xF3);
                    res = mTransport.SmBusTransport.BlockRead(mAddress, cmd);
                    tr.AddRange(res);
                    //pad with 0xff
                    while (tr.Count % 64 != 0)
                        tr.Add(0xff);
                    data = tr.ToArray();
                }
                Thread.Sleep(500);
            }
            FaultLogsLtp8802 currentLog = FaultLogsLtp8802.Create(data);
            return new FaultLogReadResultLtp8802(Chip, currentLog, true, data);
        }

        /// <summary>
        /// Reads the log one block at a time until the read and write indexes match, with legacy
        /// block reads on and FailOnNack off during the loop. Afterwards, whether the loop
        /// succeeded or not, control bits 0 and 1 are cleared, the read index is written back to
        /// its starting value and the control byte is restored. A failure inside the loop empties
        /// the collected bytes. With supplied data both indexes stay null and are passed to the
        /// parser that way.
        /// </summary>
        IMfrFaultLogReadResult readObderen4286FaultLog(byte[] data)
        {
            int? ridx = null;
            int? widx = null;
            if (data == null)
            {
                using (SmBus.TransportUtil.TemporarilyUseLegacyBlockReads(mTransport.SmBusTransport, true))
                {
                    ridx = mTransport.SmBusTransport.ReadWord(mAddress, CltPmbusCommand.MFR_LOG_RIDX).EntireWord;
                    widx = mTransport.SmBusTransport.ReadWord(mAddress, CltPmbusCommand.MFR_LOG_WIDX).EntireWord;

                    List<byte> bytes = new List<byte>();

                    // If the indexes already match, no block is read and the result is empty.
                    bool readComplete = (ridx == widx);

                    // The original FailOnNack is saved here and restored in the finally block.
                    bool transactionFailed = mTransport.FailOnNack;
                    mTransport.FailOnNack = false;
                    try
                    {
                        int pageIdxCount = 0;
                        while (!readComplete)
                        {
                            byte[] blockRead = null;
                            // A nacked block read is repeated at once until one is not nacked.
                            do
                            {
                                blockRead = mTransport.SmBusTransport.BlockRead(mAddress, CltPmbusCommand.MFR_DATA_LOG);
                            } while (mTransport.SmBusTransport.TransactionNacked);

                            // Traces bytes 0 to 254 of each block, starting a new line every 16
                            // bytes and adding a gap before each even index within a line. A block
                            // shorter than 255 bytes throws here, and the catch then discards
                            // everything collected.
                            StringBuilder s = new StringBuilder();
                            s.AppendFormat("idx = {0:X}", pageIdxCount);
                            for (int i = 0; i <= 254; i++)
                            {
                                if ((i % 16) == 0)
                                    s.AppendLine();
                                else if ((i % 2) == 0)
                                    s.Append("    ");
                                s.AppendFormat(" {0:X2}", blockRead[i]);
                            }
                            Trace.WriteLine(s.ToString());
                            bytes.AddRange(blockRead);
                            // Both indexes are read again after every block, and the loop ends
                            // when they are equal.
                            ushort newRidx = mTransport.SmBusTransport.ReadWord(mAddress, CltPmbusCommand.MFR_LOG_RIDX).EntireWord;
                            ushort newWidx = mTransport.SmBusTransport.ReadWord(mAddress, CltPmbusCommand.MFR_LOG_WIDX).EntireWord;
                            readComplete = (newRidx == newWidx);
                            pageIdxCount++;
                        }
                    }
                    catch (Exception)
                    {
                        bytes.Clear();
                    }
                    finally
                    {
                        mTransport.FailOnNack = transactionFailed;
                        //clear log
                        byte origControl = mTransport.SmBusTransport.ReadByte(mAddress, CltPmbusCommand.MFR_LOG_CONTROL);
                        // Example: a control byte of 0x07 is written as 0x04 before the read index
                        // reset, then as 0x07 again.
                        byte clearControl = (byte)(origControl & ~0b11);
                        mTransport.SmBusTransport.WriteByte(mAddress, CltPmbusCommand.MFR_LOG_CONTROL, clearControl);
                        mTransport.SmBusTransport.WriteWord(mAddress, CltPmbusCommand.MFR_LOG_RIDX, new SmBus.SmBusWord((ushort)ridx.Value));
                        mTransport.SmBusTransport.WriteByte(mAddress, CltPmbusCommand.MFR_LOG_CONTROL, origControl); //clears both write and read pointer
                    }
                    data = bytes.ToArray();
                }
            }

            // The chip is cast to the 4286 chip type so its Model can be passed to the parser.
            var currentLog = FaultLogsObderen4286.Create(((this._chip as CltPmbusSystemFactory.CObderen4286Chip).Model), data, widx, ridx);
            return new FaultLogReadResultObderen4286(Chip, currentLog, true, data);

        }

        IMfrFaultLogReadResult read3886FaultLog(byte[] data)
        {
            if (data == null)
            {
                var val = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X).ByteValue;
                var faultLogPresent = StatusMfrSpecificFenvanix_Rev2_0.Create(val).FAULT_LOG_PRESENT; //not sure if needed rev1 and rev2 should both be the same here.
                var writeVal = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULT_LOG_READ_FENVANIX);
                Thread.Sleep(500);
                data = writeVal.ByteBlockValue;
            }
            FaultLogObderen3886 currentLog = FaultLogObderen3886.Create(data);
            return new FaultLogReadResultObderen3886(Chip, currentLog, true, data);
        }

        /// <summary>
        /// With no data, reads the log status, walks pages 0 to 7 reading MFR_CONFIG to build an
        /// 8-bit mask of channels set to high ADC resolution, restores the page, and then reads the
        /// log. With data, the mask comes from each page bag's cached MFR_CONFIG when this page has
        /// a bag, otherwise it stays 0, and ramWasLocked stays true.
        /// </summary>
        IMfrFaultLogReadResult read2978FaultLog(byte[] data)
        {
            eLogStatus stat = eLogStatus.EELogLocked;
            byte adcHiRes = 0;
            // Saved before the loop because each PAGE write below also rewrites Address.Page.
            byte origPage = this.Address.Page;
            bool ramWasLocked = true;
            if (data == null) //read from device instead of parameter
            {
                data = null;
                stat = (eLogStatus)(mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN).ByteValue & 0x03);
                //read channels adc res.
                adcHiRes = 0;
                // Example: if channels 1 and 3 use high resolution, the mask is 0x0A.
                for (int i = 0; i < 8; i++)
                {
                    this.PAGE = (byte)i;
                    PmBusDataValue result = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_CONFIG_OBDEREN2978);
                    var c = new CltObderen2978MfrConfigDataValue(null, result);
                    if (c.adc_hires)
                    {
                        adcHiRes |= (byte)(1 << i);
                    }
                }
                this.PAGE = origPage;
            }
            else
            {
                var reg = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
                if (reg.HasPageBag(this.PageRef))
                {
                    var chip = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().GetChip(this.PageRef.ChipId);
                    for (int i = 0; i < 8; i++)
                    {
                        // Reads the chip's first eight DevicePages, so the chip must have at least
                        // eight of them.
                        PmBusDataValue result = reg.GetPageBag(chip.DevicePages[i].PageRef).GetCurrentValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Name) as PmBusDataValue;
                        var c = new CltObderen2978MfrConfigDataValue(null, result);
                        if (c.adc_hires)
                        {
                            adcHiRes |= (byte)(1 << i);
                        }
                    }
                }
            }
            e8ChannelBitMask mask = (e8ChannelBitMask)adcHiRes;
            if (data == null) //data did not eixst at method start
            {
                //device sleeps for 200ms min
                var writeVal = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULT_LOG_READ_OBDEREN2978);
                Thread.Sleep(500);
                ramWasLocked = (stat & eLogStatus.RamLogLocked) == eLogStatus.RamLogLocked;
                data = writeVal.ByteBlockValue;
            }
            FaultLogObderen2978 currentLog = FaultLogObderen2978.Create(data);
            return new FaultLogReadResultObderen2978(Chip, currentLog, true, ramWasLocked, mask, data);
        }

        /// <summary>
        /// Follows the same steps as read2978FaultLog with the 2977 MFR_CONFIG command and the 2977
        /// parsers. The log read itself uses the 2978 fault log read command.
        /// </summary>
        IMfrFaultLogReadResult read2977FaultLog(byte[] data)
        {
            eLogStatus stat = eLogStatus.EELogLocked;
            byte origPage = this.Address.Page;
            byte adcHiRes = 0;
            bool ramWasLocked = true;

            if (data == null) //read from device instead of parameter
            {
                stat = (eLogStatus)(mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN).ByteValue & 0x03);

                //read channels adc res.
                for (int i = 0; i < 8; i++)
                {
                    this.PAGE = (byte)i;
                    PmBusDataValue result = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_CONFIG_OBDEREN2977);
                    var c = new CltObderen2977MfrConfigDataValue(null, result);
                    if (c.adc_hires)
                    {
                        adcHiRes |= (byte)(1 << i);
                    }
                }
                this.PAGE = origPage;
            }
            else
            {
                var reg = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
                if (reg.HasPageBag(this.PageRef))
                {
                    var chip = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().GetChip(this.PageRef.ChipId);
                    for (int i = 0; i < 8; i++)
                    {
                        PmBusDataValue result = reg.GetPageBag(chip.DevicePages[i].PageRef).GetCurrentValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2977.Name) as PmBusDataValue;
                        var c = new CltObderen2977MfrConfigDataValue(null, result);
                        if (c.adc_hires)
                        {
                            adcHiRes |= (byte)(1 << i);
                        }
                    }
                }
            }
            //convert mask to enum:
            e8ChannelBitMask mask = (e8ChannelBitMask)adcHiRes;
            if (data == null) //data did not eixst at method start
            {
                //device sleeps for 200ms min
                var writeVal = mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULT_LOG_READ_OBDEREN2978);
                Thread.Sleep(500);
                ramWasLocked = (stat & eLogStatus.RamLogLocked) == eLogStatus.RamLogLocked;
                data = writeVal.ByteBlockValue;
            }
            FaultLogObderen2977 currentLog = FaultLogObderen2977.Create(data);
            return new FaultLogReadResultObderen2977(Chip, currentLog, true, ramWasLocked, mask, data);
        }

        IMfrFaultLogReadResult read2974FaultLog(byte[] data)
        {
            bool ramWasLocked = true;
            byte[] logData = Obderen297xFaultLogReader.ReadLog(this, data, out ramWasLocked);
            return new FaultLogReadResultObderen2974(Chip, FaultLogObderen2974.Create(logData), true, ramWasLocked, logData);
        }

        ~CltPmbusDeviceBase()
        {
        }

        /// <summary>
        /// Pages 0 to 3 use the B00 response command and pages 4 to 7 the B10 one. Each command
        /// holds one bit per page, at page mod 4, so page 5 maps to bit 1 of the B10 command.
        /// </summary>
        public virtual bool ShutdownOnFaultBN0
        {
            get
            {
                var cmd = CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978;
                byte page = Address.Page;
                if (page >= 4)
                {
                    cmd = CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978;
                }
                return mReadPageBitCommand(cmd, page);
            }
            set
            {
                var cmd = CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978;
                byte page = Address.Page;
                if (page >= 4)
                {
                    cmd = CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978;
                }
                mWritePageBitCommand(cmd, page, value);
            }
        }

        /// <summary>
        /// Reads the whole byte and tests a single bit; page 6, for example, tests bit 2, mask
        /// 0x04.
        /// </summary>
        private bool mReadPageBitCommand(CltPmbusCommand cmd, byte page)
        {
            byte value = mTransport.ReadCommandValue(mAddress, cmd).ByteValue;
            byte realPage = (byte)(page % 4);
            return ((value & (1 << realPage)) == (1 << realPage));
        }

        /// <summary>
        /// Read-modify-write that changes only the page's bit. Setting page 6 in 0x03 writes 0x07,
        /// and clearing page 1 in 0x07 writes 0x05. No PAGE write comes first.
        /// </summary>
        private void mWritePageBitCommand(CltPmbusCommand cmd, byte page, bool setBit)
        {
            var writeVal = mTransport.ReadCommandValue(mAddress, cmd);
            byte realPage = (byte)(page % 4);
            byte cmdVal = writeVal.ByteValue;
            if (setBit)
            {
                cmdVal |= (byte)(1 << realPage);
            }
            else
            {
                cmdVal &= (byte)(~(1 << realPage));
            }
            mTransport.WriteCommandValue(mAddress, cmd, this.PageRef, PmBusDataValue.CreateByte(cmdVal));
        }

        /// <summary>
        /// Same page-to-bit mapping as ShutdownOnFaultBN0, using the B01 and B11 commands.
        /// </summary>
        public virtual bool ShutdownOnFaultBN1
        {
            get
            {
                var cmd = CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978;
                byte page = Address.Page;
                if (page >= 4)
                {
                    cmd = CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978;
                }
                return mReadPageBitCommand(cmd, page);
            }
            set
            {
                var cmd = CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978;
                byte page = Address.Page;
                if (page >= 4)
                {
                    cmd = CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978;
                }
                mWritePageBitCommand(cmd, page, value);
            }
        }
        /// <summary>
        /// Restore config data from EEPROM
        /// </summary>
        /// <param name="waitForComplete">Wait for device to finish before returning.  In practice, restoring seems to take longer than storing.</param>
        public void RESTORE_USER_ALL(bool waitForComplete)
        {
            // Unlike STORE_USER_ALL, no fixed one-second sleep comes before the idle wait.
            mTransport.RestoreUserAll(mAddress);
            if (waitForComplete)
            {
                mWaitForEEPROMIdle();
            }
        }

        private void mWaitForEEPROMIdle()
        {
        }

        /// <summary>
        /// True only if every bit of the flag is set.
        /// </summary>
        private bool mIsFlagSet(byte testVal, eFaultBZEnChanFlags flag)
        {
            return (testVal & (int)flag) == (int)flag;
        }

        /// <summary>
        /// Example: 0x01 with MFR_FAULT_BZ_EN_VOUT_UV set becomes 0x03.
        /// </summary>
        private void mSetFlag(ref byte testVal, eFaultBZEnChanFlags flag)
        {
            eFaultBZEnChanFlags val = (eFaultBZEnChanFlags)testVal;
            testVal = (byte)(val | flag);
        }
        /// <summary>
        /// Example: 0x03 with MFR_FAULT_BZ_EN_VOUT_OV cleared becomes 0x02.
        /// </summary>
        private void mClearFlag(ref byte testVal, eFaultBZEnChanFlags flag)
        {
            eFaultBZEnChanFlags val = (eFaultBZEnChanFlags)testVal;
            testVal = (byte)(val & ~flag);
        }

        /// <summary>
        /// The getter tests bit 0 only. The setter writes the whole byte as 1 or 0, which clears
        /// every other bit.
        /// </summary>
        public virtual bool PropagateFaultsToFaultBN0
        {
            get
            {
                return (mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978).ByteValue & 0x01) == 0x01;
            }
            set
            {
                var val = PmBusDataValue.CreateByte((byte)(value ? 1 : 0));
                mTransport.WriteCommandValue(mAddress, CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978, this.PageRef, val);
            }
        }

        public virtual bool PropagateFaultsToFaultBN1
        {
            get
            {
                return (mTransport.ReadCommandValue(mAddress, CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978).ByteValue & 0x01) == 0x01;
            }
            set
            {
                var val = PmBusDataValue.CreateByte((byte)(value ? 1 : 0));
                mTransport.WriteCommandValue(mAddress, CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978, this.PageRef, val);
            }
        }


        /// <summary>
        /// Reads straight through the transport, bypassing ReadCommandValue's routing and page
        /// selection, and decodes the reply as LINEAR11. TelemetryFrequency, TelemetryVIn and
        /// TelemetryIOut below read the same way.
        /// </summary>
        [Description("Reads the current duty cycle.")]
        [Category("Telemetry")]
        public virtual float TelemetryDutyCycle
        {
            get
            {
                return mTransport.ReadCommandValue(mAddress, CltPmbusCommand.ReadDutyCycleCommand).LinearFloatValue5_11;
            }
        }

        public eChanFaultGroup ChanFaultGroup
        {
            get { return mChanFaultGroup; }
            set { mChanFaultGroup = value; }
        }

        /// <summary>
        /// The PAGE setter changes Page on this same object, and PageRef does not follow it.
        /// </summary>
        [Browsable(false)]
        public PmBusAddress Address
        {
            get { return mAddress; }
            set { mAddress = value; }
        }

        [Description("Reads the current frequency.")]
        [Category("Telemetry")]
        public virtual float TelemetryFrequency
        {
            get
            {
                return mTransport.ReadCommandValue(mAddress, CltPmbusCommand.ReadFrequencyCommand).LinearFloatValue5_11;
            }
        }

        [Description("Reads the current input voltage.")]
        [Category("Telemetry")]
        public virtual float TelemetryVIn
        {
            get
            {
                return mTransport.ReadCommandValue(mAddress, CltPmbusCommand.READ_VIN).LinearFloatValue5_11;
            }
        }

        [Description("Reads the current output current.")]
        [Category("Telemetry")]
        public virtual float TelemetryIOut
        {
            get
            {
                return mTransport.ReadCommandValue(mAddress, CltPmbusCommand.ReadIOutCommand).LinearFloatValue5_11;
            }
        }


        /// <summary>
        /// Passes noCustomTypeDesc as true, so the attributes come from the type's metadata and not
        /// from a custom descriptor.
        /// </summary>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetComponentName()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public TypeConverter GetConverter()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public EventDescriptor GetDefaultEvent()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object GetEditor(Type editorBaseType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public EventDescriptorCollection GetEvents()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PropertyDescriptorCollection GetProperties()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Combines channel faults from the cached status objects without reading the bus. Unless
        /// mAlwaysReadFullState is set, the STATUS_WORD flags decide which sections contribute, and
        /// a status word reporting no faults gives None straight away.
        /// </summary>
        public virtual eChannelFaults ChannelFaults
        {
            get
            {
                eChannelFaults channelFaults = eChannelFaults.None;
                if (mAlwaysReadFullState || mStatusWord.AnyFaults)
                {
                    if (mAlwaysReadFullState || mStatusWord.VOut)
                    {
                        channelFaults |= mStatusVOut.GetChannelFaults();
                    }
                    if (mAlwaysReadFullState || mStatusWord.Input)
                    {
                        channelFaults |= mStatusInput.GetChannelFaults();
                    }
                    if (mAlwaysReadFullState || mStatusWord.Mfr)
                    {
                        channelFaults |= this.mfrFaults();
                    }
                    if (mAlwaysReadFullState || mStatusWord.IOutPOut)
                    {
                        channelFaults |= mStatusIOutPOut.GetChannelFaults();
                    }
                    if (mAlwaysReadFullState || mStatusWord.Cml)
                    {
                        channelFaults |= mStatusCml.GetChannelFaults();
                    }
                    if (mAlwaysReadFullState || mStatusWord.Temperature)
                    {
                        channelFaults |= mStatusTemp.GetChannelFaults();
                    }
                }
                return channelFaults;
            }
        }

        /// <summary>
        /// 2978-equivalent chips use the value cached by ReadStatusMfr. 388x chips use the value
        /// cached by ReadStatusMfrFenvanix_Rev20, and every other chip contributes nothing.
        /// </summary>
        private eChannelFaults mfrFaults()
        {
            eChannelFaults ret = eChannelFaults.None;
            if (chipInfo.Is2978Equivalent)
            {
                ret = mStatuMfr.GetChannelFaults();
            }
            else if (this.chipInfo.Is388xDevice)
            {
                // 3880 revisions other than 2.0 report no manufacturer faults, matching
                // ReadStatusMfrFenvanix_Rev20.
                if (!(chipInfo.MfrType == eMfrType.Fenvanix && chipInfo.FenvanixRev != eFenvanixRev.FenvanixRev2_0))
                {
                    ret = mStatusMfrSpecificFenvanix_20.GetChannelFaults();
                }
            }
            return ret;
        }

        /// <summary>
        /// If a VOUT OV fault response is asserted, this object gives the details.
        /// </summary>
        public virtual IPmbusFaultResponse VOutOVFaultResponse
        {
            get
            {
                return mVOutOVFaultResponseBase;
            }
            // Writes the given settings through the existing response object, so the getter keeps
            // returning that same object. The other fault response setters below work the same
            // way.
            set
            {
                mVOutOVFaultResponseBase.Write(value);
            }
        }

        /// <summary>
        /// If a VOUT UV fault response is asserted, this object gives the details.
        /// </summary>
        public virtual IPmbusFaultResponse VOutUVFaultResponse
        {
            get
            {
                return mVOutUVFaultResponseBase;
            }
            set
            {
                mVOutUVFaultResponseBase.Write(value);
            }
        }
        /// <summary>
        /// If a VIN OV fault response is asserted, this object gives the details.
        /// </summary>
        public virtual IPmbusFaultResponse VInOVFaultResponse
        {
            get
            {
                return mVInOVFaultResponseBase;
            }
            set
            {
                mVInOVFaultResponseBase.Write(value);
            }
        }
        /// <summary>
        /// If a VIN UV fault response is asserted, this object gives the details.
        /// </summary>
        public virtual IPmbusFaultResponse VInUVFaultResponse
        {
            get
            {
                return mVInUVFaultResponseBase;
            }
            set
            {
                mVInUVFaultResponseBase.Write(value);
            }
        }
        /// <summary>
        /// If a temperature under fault response is asserted, this object gives the details.
        /// </summary>
        public virtual IPmbusFaultResponse UTFaultResponse
        {
            get
            {
                return mUTFaultResponseBase;
            }
            set
            {
                mUTFaultResponseBase.Write(value);
            }
        }
        /// <summary>
        /// If a TON_MAX fault response is asserted, this object gives the details.
        /// </summary>
        public virtual IPmbusFaultResponse TOnMaxFaultResponse
        {
            get
            {
                return mTonMaxFaultResponse;
            }
            set
            {
                mTonMaxFaultResponse.Write(value);
            }
        }
        /// <summary>
        /// If a temperature overfault response is asserted, this object gives the details.
        /// </summary>
        public virtual IPmbusFaultResponse OTFaultResponse
        {
            get
            {
                return mOTFaultResponseBase;
            }
            set
            {
                mOTFaultResponseBase.Write(value);
            }
        }
    }
}
