/*
 * Runs a background thread that repeatedly polls telemetry from the project's PMBus chips, paces
 * the polls to a configured maximum rate, and reports new data through a callback. Start creates
 * the thread, whose loop waits out the rate holdoff and calls mPollStatus. mPollStatus takes the
 * hierarchy's CommsLocker, refreshes the chip list from TelemetryPollStrategy and runs
 * doTelemetryPollLoop. It then tracks chips that failed, marking them lost after more than a
 * second of failures. doTelemetryPollLoop reads global and paged commands into one ParamData list,
 * updates pseudo commands, optionally writes CSV and KML logs, and keeps the last snapshot so
 * PollAndLogTelemetry can log it again without touching the bus.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Linear;
using Linear.Common;
using Linear.Common.Hardware;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;

namespace PRINOMEX.Engine
{
    public class TelemetryPollThread
    {
        /// <summary>
        /// Chips polled on the next pass; Start stores the caller's list itself, so mPollStatus
        /// clearing and refilling it changes that same list.
        /// </summary>
        List<IChip> _chipsToMonitor;
        INewDataCallback _newDataCallback;
        Thread _captureThread;
        /// <summary>
        /// Cleared by Stop to end the thread loop after its current pass; Start sets it again
        /// before a new thread is created.
        /// </summary>
        bool _keepRunning;
        bool _running;
        IProjectHierarchy _projectHierarchy;
        IPmbusTransport _transport;
        ManualResetEvent _loopStopper;
        bool _initialized;
        delegate void VoidDelegate();
        ManualResetEvent _event;
        /// <summary>
        /// Set by Pause and Stop to cut the current pass short: the chip loop breaks, mPollStatus
        /// returns early, and the thread loop skips polling while it stays true.
        /// </summary>
        bool _abortThisLoop;
        DateTime _lastPollTime;
        private double _lastUpdateRate;
        /// <summary>
        /// Chips that failed during the current pass, filled by doTelemetryPollLoop and consumed
        /// and cleared by mPollStatus.
        /// </summary>
        private List<IChip> _lostList;

        bool _firstPoll;
        private Stopwatch _swPollRate;
        private DateTime _lastParamTime;
        /// <summary>
        /// Copy of the most recent pass's values and its start time, guarded by locking this list,
        /// so PollAndLogTelemetry can log them from another thread.
        /// </summary>
        private List<ParamData> _lastParamData;

        private TelemDelegate _doOnceAroundCallback;
        /// <summary>
        /// One stopwatch per chip measuring how long it has failed without a break; mPollStatus
        /// marks a chip lost only after more than 1000 ms.
        /// </summary>
        private Dictionary<IChip, Stopwatch> _lostChipCount;
        public delegate void TelemDelegate(IPmbusTransport transport);
        /// <summary>
        /// Restarted before each poll; the thread loop waits until it reaches _maxPollRateMs, which
        /// sets the spacing between polls.
        /// </summary>
        private Stopwatch _maxPollRateHoldoffTimer;
        private double _maxPollRateMs;
        private bool _firstLoggingLoop;
        /// <summary>
        /// Passes counted since _swPollRate was last restarted, turned into a rate about once a
        /// second.
        /// </summary>
        private float _pollCount;

        /// <summary>
        /// Sets up the shared state but leaves the chip list, transport and hierarchy unset, so
        /// Initialize must run before Start. The thread built here is replaced by Start and never
        /// started.
        /// </summary>
        public TelemetryPollThread(TelemDelegate telemetryOnceAround)
        {
            this._keepRunning = true;
            this._loopStopper = new ManualResetEvent(false);
            this._event = new ManualResetEvent(false);
            this._lastPollTime = DateTime.MinValue;
            this._lostList = new List<IChip>();
            this._lastParamData = new List<ParamData>();
            this._lostChipCount = new Dictionary<IChip, Stopwatch>();
            this._maxPollRateHoldoffTimer = new Stopwatch();
            this._firstLoggingLoop = true;
            this._doOnceAroundCallback = telemetryOnceAround;
            this._captureThread = new Thread(mCaptureTelemetryThreadRoutine);
        }

        public TelemetryPollThread(IPmbusTransport transport, IProjectHierarchy projectHierarchy, INewDataCallback newDataCallback, TelemDelegate telemetryOnceAround)
            : this(telemetryOnceAround)
        {
            mInitialize(transport, projectHierarchy, newDataCallback);
        }

        public bool Initialized
        {
            get { return this._initialized; }
        }

        public bool Running
        {
            get { return this._running; }
        }


        /// <summary>
        /// Stores the transport, hierarchy and data callback and flags the instance as initialized;
        /// mPollStatus and doTelemetryPollLoop use the hierarchy, so this must run before Start or
        /// any logging call.
        /// </summary>
        public void Initialize(IPmbusTransport transport, IProjectHierarchy hierarchy, INewDataCallback callback)
        {
            mInitialize(transport, hierarchy, callback);

        }

        /// <summary>
        /// A new Thread is built on each call because a .NET Thread cannot be started twice;
        /// clearing _firstLoggingLoop's guard here makes the next logged row write a header again.
        /// </summary>
        public void Start(List<IChip> chipsToMonitor)
        {
            this._chipsToMonitor = chipsToMonitor;
            this._keepRunning = true;
            this._firstLoggingLoop = true;
            this._captureThread = new Thread(mCaptureTelemetryThreadRoutine);
            this._captureThread.Priority = ThreadPriority.BelowNormal;
            this._captureThread.Start();
            this._running = true;
        }

        /// <summary>
        /// Returns at once if Start was never called. The join waits in 10 ms slices, pumping the
        /// calling thread's message queue in between, and after 5 seconds it calls Abort on each
        /// further slice until the thread ends.
        /// </summary>
        public void Stop()
        {
            if (!this._running)
                return;

            this._keepRunning = false;
            _abortThisLoop = true;
            _loopStopper.Set();

            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (!_captureThread.Join(10))
            {
                Application.DoEvents();
                if (sw.ElapsedMilliseconds > 5000)
                    _captureThread.Abort();
            }

            _abortThisLoop = false;
            Application.DoEvents();

            this._running = false;
        }

        /// <summary>
        /// Only raises the abort flag; mPollStatus later clears it and waits on _event, which
        /// Resume sets.
        /// </summary>
        public void Pause()
        {
            _abortThisLoop = true;
        }

        public void Resume()
        {
            _event.Set();
            _abortThisLoop = false;
        }




        /// <summary>
        /// Returns the same abort flag as doTelemetryPollLoop: true when a chip threw during
        /// polling.
        /// </summary>
        public bool PollAndLogTelemetry(string filename, string comment)
        {
            return this.PollAndLogTelemetry(filename, comment, false);
        }

        /// <summary>
        /// With useLastData the stored snapshot is written under its own lock and the bus is not
        /// touched. Otherwise CommsLocker is taken, the same lock mPollStatus holds around its
        /// poll, so this forced poll never interleaves with the thread's pass.
        /// </summary>
        public bool PollAndLogTelemetry(string filename, string comment, bool useLastData)
        {
            if (useLastData)
            {
                lock (_lastParamData)
                {
                    logData(_lastParamTime, _lastParamData, true, filename, null, false, 0, 0, comment);
                }
                return true;
            }
            else
            {

                lock (_projectHierarchy.CommsLocker)
                {
                    return doTelemetryPollLoop(false, true, filename, null, false, comment);
                }
            }
        }

        /// <summary>
        /// Polls every eligible chip once into paramData, updates system and group pseudo commands,
        /// logs the result and saves it as the last snapshot. Chips that fail are added to
        /// _lostList; the return value is true only when polling a chip threw an exception.
        /// </summary>
        public bool doTelemetryPollLoop(bool petWatchdog, bool forceLog, string logFile, string kmlLogFile, bool logKml, string comment)
        {
            bool abort = false;
            DateTime timestampLogStart = DateTime.Now;
            List<ParamData> paramData = new List<ParamData>();

            PollFilter pollFilter = new PollFilter(null);
            // Fast plot monitoring needs both preferences; it is turned off again below whenever
            // logging is active, and while on it skips the paging and PEC steps and uses the
            // preferences' poll filter.
            bool doFastPlotMonitor = AppPreferences.Instance.EnableFastPlotMonitorDebug && AppPreferences.Instance.FastMonitorEnabled;

            // Logging switches the strategy to exhaustive so every chip is read for the CSV row;
            // SetFocusItem uses the first chip, so an empty _chipsToMonitor would throw here.
            if (AppPreferences.Instance.LogTelemetryData | forceLog)
            {
                doFastPlotMonitor = false;
                if (this._chipsToMonitor == null)
                {
                    this._chipsToMonitor = new List<IChip>();
                    this._chipsToMonitor.AddRange(ObjectFactory.GetInstance<IProjectHierarchy>().AllChips);
                }
                AppPreferences.Instance.TelemetryPollStrategy = AppPreferences.ePollStrategy.Exhaustive;
                TelemetryPollStrategy.Instance.SetChipsToPoll(this._chipsToMonitor);
                TelemetryPollStrategy.Instance.SetFocusItem(this._chipsToMonitor[0], null);
            }


            if (doFastPlotMonitor)
            {
                pollFilter = AppPreferences.Instance.PollFilter;
            }

            if (this._chipsToMonitor == null)
            {
                this._chipsToMonitor = new List<IChip>();
                this._chipsToMonitor.AddRange(ObjectFactory.GetInstance<IProjectHierarchy>().AllChips);
            }
            List<IChip> tempConnectedMuxList = new List<IChip>();

            // OBDEREN4305 segment switching needs to be set up and not changed after each action
            foreach (IChip chip in this._chipsToMonitor)
            {
                if (chip.GetChipInfo.IsProgrammableBusMux && AppPreferences.Instance.AutomaticMuxSegmentSwitching)
                {
                    if (chip.MfrAndRev.MfrType != eMfrType.TCA9545 && chip.MfrAndRev.MfrType != eMfrType.TCA9548)
                    {
                        tempConnectedMuxList.Add(chip);
                        chip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305, 0);
                    }
                }
            }

            DisposableTempMuxConnection.Clear();

            foreach (IChip chip in this._chipsToMonitor)
            {
                // When other threads are starving for a temporary mux connection, every remaining
                // chip is skipped so the bus is freed sooner.
                if (ProjectHierarchy.DisposableLocker.NumStarving > 0)
                    continue;

                // forceLog reads chips even when they are not found or have polling disabled.
                if ((chip.Found && chip.EnablePolling) | forceLog)
                {
                    if (pollFilter.ContainsChip(chip))
                    {
                        if (_abortThisLoop) break;

                        try
                        {
                            if (!TelemetryPollStrategy.Instance.ShouldPollChip(chip))
                                continue;


                            // The mux connection is opened without closing afterwards; a failed
                            // connect puts the chip on the lost list and moves on.
                            using (DisposableTempMuxConnection t = chip.UsingTemporaryMuxConnectionWithoutClose)
                            {
                                if (!t.ConnectedSuccessfully)
                                {
                                    if (!_lostList.Contains(chip))
                                        _lostList.Add(chip);
                                    continue;
                                }
                                //only send the data if it changed
                                bool SDOC = chip.Transport.SendDataOnChangeOnly;
                                // The four transport flags are saved here and restored in the
                                // finally below, so polling settings never leak into other users
                                // of the transport.
                                bool CASAC = chip.Transport.CheckStatusAfterEachCommand;
                                bool FN = chip.Transport.FailOnNack;
                                bool RN = chip.Transport.RetryOnNack;
                                chip.Transport.SendDataOnChangeOnly = true;
                                chip.Transport.CheckStatusAfterEachCommand = false;
                                chip.Transport.RetryOnNack = true;
                                chip.Transport.FailOnNack = false;

                                // 255 marks the CommandPlus and PagePlus cases, where all rails
                                // are read without selecting a page; otherwise the current PAGE of
                                // page 0 is saved and PAGE is set to 0.
                                byte oldPage = 0;
                                bool allRailsUsed = false;
                                // special code for CommandPlus, but also reads in a sorta-ok fashion w/ normal PMBus
                                if (!doFastPlotMonitor && chip.GetChipInfo.IsStandardPmbusDevice && chip.GetChipInfo.SupportsPage)
                                {
                                    if (chip.GetChipInfo.CommandPlusCapable && AppPreferences.Instance.UseCommandPlusToPollTelemetry)
                                    {
                                        oldPage = 255;
                                        allRailsUsed = true;
                                    }
                                    else if (chip.GetChipInfo.PagePlusCapable && AppPreferences.Instance.UsePagePlusToPollTelemetry)
                                    {
                                        oldPage = 255;
                                        allRailsUsed = true;
                                    }
                                    else
                                    {
                                        oldPage = chip.DevicePages[0].PAGE;
                                    }
                                }


                                if (!doFastPlotMonitor)
                                {
                                    chip.ReadPecEnabledFromDevice();
                                    chip.SyncTransportToDevicePecEnabled();
                                }

                                if (!doFastPlotMonitor && (!allRailsUsed) && chip.GetChipInfo.SupportsPage)
                                {
                                    chip.DevicePages[0].WriteCommandValueRaw(CltPmbusCommand.PAGE, new PmBusDataValue(((byte)(0))));

                                }



                                // Each continue or break in this block still runs the finally, so
                                // the page and transport flags are restored on every exit.
                                try
                                {
                                    // If we want to pet the watchdog, do a read and write, then continue
                                    if (petWatchdog)
                                    {
                                        // The watchdog value is read and written back unchanged;
                                        // SendDataOnChangeOnly is cleared around the write because
                                        // an unchanged value would otherwise not be sent.
                                        var wdog = chip.DevicePages[0].ReadCommandValueRaw(CltPmbusCommand.MFR_WATCHDOG_T_OBDEREN);
                                        chip.Transport.SendDataOnChangeOnly = false;
                                        chip.DevicePages[0].WriteCommandValueRaw(CltPmbusCommand.MFR_WATCHDOG_T_OBDEREN, wdog);
                                        chip.Transport.SendDataOnChangeOnly = true;
                                    }

                                    // The rolling average window follows the preference and is
                                    // only assigned when it differs.
                                    if (CltParameterDataManager<String>.Instance.RollingAverageWindowSize != AppPreferences.Instance.RollingAverageWindowSize)
                                        CltParameterDataManager<String>.Instance.RollingAverageWindowSize = AppPreferences.Instance.RollingAverageWindowSize;

                                    // Global commands
                                    if (!chip.DevicePages[0].ReadGlobalTelemtryLoopDataFromDevice(pollFilter, paramData))
                                    {
                                        if (!_lostList.Contains(chip))
                                            _lostList.Add(chip);
                                        continue;
                                    }

                                    if (ProjectHierarchy.DisposableLocker.NumStarving > 0)
                                        continue;

                                    // Check telemetry valid bits for TelemCapable PMBus devices
                                    if (chip.GetChipInfo.SupportsMfrTelemetry && AppPreferences.Instance.UseMfrTelemetryToPollTelemetry)
                                    {
                                        chip.UpdateMfrTelemetryValues(paramData);
                                    }


                                    // Page commands
                                    if (chip.GetChipInfo.IsStandardPmbusDevice || chip.GetChipInfo.MfrType ==eMfrType.Obderen4287 || chip.GetChipInfo.MfrType == eMfrType.Obderen4286 || chip.GetChipInfo.MfrType == eMfrType.LT4201 || chip.GetChipInfo.MfrType == eMfrType.Max20860A || chip.GetChipInfo.MfrType == eMfrType.Max20860B || chip.GetChipInfo.MfrType == eMfrType.Max16550 || chip.GetChipInfo.MfrType == eMfrType.Max16551 || chip.GetChipInfo.MfrType == eMfrType.Max16545 || chip.GetChipInfo.MfrType == eMfrType.Max17616 || chip.GetChipInfo.MfrType == eMfrType.Max17616A || ChipInfo.MfrIsADM127x(chip.GetChipInfo.MfrType) || chip.GetChipInfo.MfrType == eMfrType.Lt3074 || chip.GetChipInfo.MfrType == eMfrType.Obderen3815 || chip.GetChipInfo.MfrType == eMfrType.Obderen7131 || chip.GetChipInfo.MfrType == eMfrType.Obderen7131_1 || chip.GetChipInfo.MfrType == eMfrType.Ltm4698 || chip.GetChipInfo.MfrType == eMfrType.Obderen7841 || chip.GetChipInfo.MfrType == eMfrType.Obderen7106 || chip.GetChipInfo.MfrType == eMfrType.Ltm4710 || chip.GetChipInfo.MfrType == eMfrType.Lt8665S || chip.GetChipInfo.MfrType == eMfrType.Obderen7842)
                                    {
                                        foreach (var page in chip.DevicePages)
                                        {
                                            if (ProjectHierarchy.DisposableLocker.NumStarving > 0)
                                                break;

                                            // The first page that fails stops the page loop and
                                            // lists the chip as lost.
                                            if (!page.ReadPagedTelemtryLoopDataFromDevice(pollFilter, paramData))
                                            {
                                                if (!_lostList.Contains(chip))
                                                    _lostList.Add(chip);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        chip.SetStatusKnown(true);
                                    }
                                }
                                finally
                                {
                                    try
                                    {
                                        if (!doFastPlotMonitor && chip.GetChipInfo.IsStandardPmbusDevice && chip.GetChipInfo.SupportsPage)
                                        {
                                            // A saved page is written back only when neither
                                            // CommandPlus nor PagePlus polling is in use. Example:
                                            // saved page 1 on a chip with 2 rails found is
                                            // restored to 1, while a saved page 3 with 2 rails
                                            // puts the chip on the lost list so its state is
                                            // recaptured.
                                            if ((oldPage == 255) || (oldPage < chip.NumRailsFound))
                                            {
                                                if ((!chip.GetChipInfo.CommandPlusCapable || !AppPreferences.Instance.UseCommandPlusToPollTelemetry) && ((!chip.GetChipInfo.PagePlusCapable || !AppPreferences.Instance.UsePagePlusToPollTelemetry)))
                                                {
                                                    chip.DevicePages[0].WriteCommandValueRaw(CltPmbusCommand.PAGE, new PmBusDataValue(oldPage));
                                                }
                                            }
                                            else
                                            {
                                                //if page got lost, need to recapture all
                                                _lostList.Add(chip);
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A failure while restoring the page is traced and
                                        // swallowed so the transport flags below are still
                                        // restored.
                                        Trace.WriteLine(string.Format("Exception thrown while trying to CommandPlus back to orig val. {0} {1}", e.Message, e.ToString()));
                                    }
                                    chip.Transport.SendDataOnChangeOnly = SDOC;
                                    chip.Transport.CheckStatusAfterEachCommand = CASAC;
                                    chip.Transport.FailOnNack = FN;
                                    chip.Transport.RetryOnNack = RN;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine(string.Format("Exception thrown while polling chip. {0} {1}", e.Message, e.ToString()));
                            // Any exception marks the whole pass as aborted, which mPollStatus
                            // treats as needing to recapture every chip.
                            abort = true;
                            _lostList.Add(chip);
                        }
                    }
                }
            }
            double lat = 0;
            double lon = 0;

            // Ends up as the transport of the last found chip in AllChips and is handed to the
            // once-around callback; the callback is skipped when no chip is found.
            IPmbusTransport transport = null;
            foreach (IChip chip in this._projectHierarchy.AllChips)
            {
                if (chip.Found | forceLog)
                {
                    transport = chip.Transport;
                    if (chip.GetChipInfo.IsStandardPmbusDevice || ChipInfo.MfrIsADM127x(chip.GetChipInfo.MfrType) || chip.GetChipInfo.MfrType == eMfrType.Obderen4287 || chip.GetChipInfo.MfrType == eMfrType.LT4201 || chip.GetChipInfo.MfrType == eMfrType.Max20860B || chip.GetChipInfo.MfrType == eMfrType.Max16550 || chip.GetChipInfo.MfrType == eMfrType.Max16551 || chip.GetChipInfo.MfrType == eMfrType.Max16545 || chip.GetChipInfo.MfrType == eMfrType.Max17616 || chip.GetChipInfo.MfrType == eMfrType.Max17616A || chip.GetChipInfo.MfrType == eMfrType.Obderen3815 || chip.GetChipInfo.MfrType == eMfrType.Obderen7131 || chip.GetChipInfo.MfrType == eMfrType.Obderen7131_1 || chip.GetChipInfo.MfrType == eMfrType.Ltm4698 || chip.GetChipInfo.MfrType == eMfrType.Obderen7841 || chip.GetChipInfo.MfrType == eMfrType.Obderen7106 || chip.GetChipInfo.MfrType == eMfrType.Ltm4710 || chip.GetChipInfo.MfrType == eMfrType.Lt8665S || chip.GetChipInfo.MfrType == eMfrType.Obderen7842)
                    {
                        foreach (IDevicePage device in chip.DevicePages)
                        {
                            device.UpdateSystemLevelPseudoCommands(paramData, true, null);
                        }
                    }
                }

                // Latitude and longitude for the KML placemark come from the GPS field of a chip
                // of type UberLinTMon; they stay 0 when there is none.
                if (chip.GetChipInfo.MfrType == eMfrType.UberLinTMon)
                {
                    CltMfrGpsDataValue.GPsData pt = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(chip).GetFieldValue(CltPmbusCommand.MFR_GPS_DATA.Name).CurrentValue.MfrGpsDataValue.GpsData;
                    lat = pt.LatitudeInDegrees;
                    lon = pt.LongitudeInDegrees;
                }
            }

            foreach (IGroup group in this._projectHierarchy.AllModuleGroups)
            {
                group.UpdateGroupLevelPseudoCommands(paramData, true, null);
            }

            if (transport != null)
                this.doOnceAround(transport);

            Stopwatch s1 = new Stopwatch();
            // Logging happens before the snapshot is replaced, so a concurrent PollAndLogTelemetry
            // with useLastData still sees the previous complete pass.
            this.logData(timestampLogStart, paramData, forceLog, logFile, kmlLogFile, logKml, lat, lon, comment);

            this.unlockBus();
            s1.Start();

            lock (_lastParamData)
            {
                _lastParamData.Clear();
                _lastParamData.AddRange(paramData);
                _lastParamTime = timestampLogStart;
            }

            return abort;
        }

        void mInitialize(IPmbusTransport transport, IProjectHierarchy hierarchy, INewDataCallback callback)
        {
            this._transport = transport;
            this._projectHierarchy = hierarchy;
            this._newDataCallback = callback;
            this._initialized = true;
        }

        /// <summary>
        /// One thread pass: returns without polling during file playback, when the abort flag is
        /// set, or when no chip is found (after sleeping 100 ms). Otherwise it runs one poll while
        /// holding CommsLocker, updates the lost-chip timers and events, and refreshes the average
        /// poll rate.
        /// </summary>
        private void mPollStatus()
        {
            if (AppPreferences.Instance.PlaybackTelemetryFromFile)
            {
                return;
            }
            if (_swPollRate == null)
            {
                _swPollRate = new Stopwatch();
                _swPollRate.Start();
            }
            // reset the abort bool and pause if it was set
            bool recapturedAllChips = false;
            // A pending Pause is consumed here: the flag is cleared and the thread blocks until
            // Resume sets _event.
            if (_abortThisLoop)
            {
                _abortThisLoop = false;
                _event.WaitOne();
            }

            Stopwatch s1 = new Stopwatch();
            s1.Start();
            List<IChip> chipsToPoll = null;
            
            lock (_projectHierarchy.CommsLocker) // get this lock so we can safely read the DC590 debug buffer
            {
                long time1 = s1.ElapsedMilliseconds;
                chipsToPoll = TelemetryPollStrategy.Instance.ChipsToPoll;
                
                if (_abortThisLoop)
                    return;

                if (_projectHierarchy.NumChips == 0 || !_projectHierarchy.AnyFound)
                {
                    Thread.Sleep(100);
                    return;
                }

                _lostList.Clear();

                // The stack manager collects the connection paths of the chips to poll so
                // TemporaryConnection below can open them with a 200 argument before the poll.
                ConnectionStackManager stackManager = new ConnectionStackManager();
                _chipsToMonitor.Clear();

                foreach (IChip chip in chipsToPoll)
                {
                    _chipsToMonitor.Add(chip);
                    stackManager.ProcessChip(chip);
                }

                bool petWatchdog = false;

                bool checkDc590 = false;

                try
                {
                    // Polling runs only when the connection watcher reports a DC590 present;
                    // otherwise the lost list stays empty and every lost timer is reset below.
                    if (ObjectFactory.GetInstance<IConnectionWatcher>().DC590Present)
                    {
                        _lostList.Clear();
                        checkDc590 = true;
                        using (new TemporaryConnection(stackManager, 200))
                        {
                            // lockBus returns true without waiting, so the poll always runs once
                            // the connection is open.
                            if (lockBus(16, 1000))
                            {
                                // don't abort unless we saw something fail
                                recapturedAllChips = doTelemetryPollLoop(petWatchdog);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception thrown telemetry polling loop. {0} {1}", e.Message, e.ToString()));
                    recapturedAllChips = true;
                    // An exception from the poll or connection treats every monitored chip as lost
                    // on this pass.
                    _lostList.AddRange(_chipsToMonitor);
                }


                if (!_abortThisLoop & checkDc590)
                {
                    ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyTelemetryStatusUpdated();
                }

                if (_abortThisLoop)
                    return;

                if ((_lostList.Count > 0) | recapturedAllChips)
                {
                    // After any failure the cached writes of all chips are marked for update, and
                    // the lost chips also lose their last-written cache below.
                    _projectHierarchy.MarkAllChipsCachedWritesUpdateAsNeeded();

                    if (AppPreferences.Instance.StopOnComIssue)
                    {
                        Trace.IndentLevel++;
                        // With StopOnComIssue on, the time is traced and a message box is shown on
                        // this polling thread, which blocks polling until it is closed.
                        Trace.WriteLine(string.Format("Breaking on Comm issue at time {0}. Buffer below",DateTime.Now, ((Dc590Device)_projectHierarchy.GetTransport().SmBusTransport.I2CTransport.Dc590Lib).Device.ReportDebugQueue));
                        Trace.IndentLevel--;
                        MessageBox.Show(string.Format("Breaking on comm issue at {0}. See Trace for info", DateTime.Now));
                    }
                    
                    // Delete the last cache reads for chips that were found lost, and stop the lost counter
                    foreach (IChip chip in _projectHierarchy.AllChips)
                    {
                        if (!_lostChipCount.ContainsKey(chip))
                            _lostChipCount.Add(chip, new Stopwatch());
                        if (_lostList.Contains(chip))
                        {
                            chip.Transport.ClearLastWrittenCache();
                            chip.MarkUpdateCacheWritesAsNeeded();
                            // A lost chip's stopwatch keeps running across passes, so it measures
                            // the whole span of consecutive failures; a chip that answers again is
                            // stopped and reset.
                            if (!(_lostChipCount[chip].IsRunning))
                                _lostChipCount[chip].Start();
                        }
                        else // restart the count if the chip comes back online quick
                        {
                            _lostChipCount[chip].Stop();
                            _lostChipCount[chip].Reset();
                        }
                    }

                    List<IChip> lost = new List<IChip>();

                    foreach (IChip chip in _lostList)
                    {
                        // Test bench chips are marked lost on their first failure; others only
                        // after failing for more than 1000 ms.
                        if (chip.IsTestBench || (_lostChipCount.ContainsKey(chip) && _lostChipCount[chip].ElapsedMilliseconds > 1000))
                        {
                            lost.Add(chip);
                            ObjectFactory.GetInstance<IEventPublisher>().MarkAsLost(chip);
                        }
                    }

                    if (lost.Count > 0)
                    {
                        ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new AnyChipLostEvent(_projectHierarchy));
                    }

                    _lostList.Clear();

                    Thread.Sleep(100);  // Give things a little time to "settle"
                }
                else
                {
                    // A fully successful pass resets every lost timer, so earlier failures do not
                    // count toward a later loss.
                    foreach (Stopwatch lostTimer in _lostChipCount.Values)
                        lostTimer.Reset();
                }

                _pollCount++;
                if (_swPollRate.ElapsedMilliseconds > 1000)
                {
                    // Example: 12 passes over 1500 ms give 12 * 1000 / 1500 = 8 polls per second.
                    double rate = _pollCount * 1000 / ((double)_swPollRate.ElapsedMilliseconds);
                    _swPollRate.Stop();
                    _swPollRate.Reset();
                    _swPollRate.Start();

                    // Poll Rate update
                    AppPreferences.Instance.AvgPollRate = rate;

                    _lastUpdateRate = rate;
                    _pollCount = 0;
                }
            }
        }


        /// <summary>
        /// Thread-side entry: polls without forcing a log, using the preferences' telemetry log
        /// file and no KML.
        /// </summary>
        private bool doTelemetryPollLoop(bool petWatchdog)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            return doTelemetryPollLoop(petWatchdog, false, AppPreferences.Instance.TelemetryLogFile, null, false, null);
        }

        /// <summary>
        /// Executes the given delegate on every telemetry poll
        /// </summary>
        /// <param name="transport"></param>
        private void doOnceAround(IPmbusTransport transport)
        {
            if (this._doOnceAroundCallback != null)
                this._doOnceAroundCallback(transport);
        }


        /// <summary>
        /// Writes one CSV row per call when logging is enabled or forced, preceded by a header row
        /// when the file is new or this is the first logged pass. With logKml it also rewrites the
        /// KML file from the temperature readings and the given position.
        /// </summary>
        private void logData(DateTime startTime, List<ParamData> paramData, bool forceLog, string filename, string kmlLogFile, bool logKml, double lat, double lon, string comment)
        {
            if (AppPreferences.Instance.LogTelemetryData | forceLog)
            {
                Stopwatch s = new Stopwatch();
                s.Start();

                // A missing file always gets a header; with forceLog the header depends only on
                // whether the file exists, so forced logging into an existing file appends rows
                // only.
                if (!File.Exists(filename))
                    this._firstLoggingLoop = true;
                if (forceLog)
                    this._firstLoggingLoop = !File.Exists(filename);

                if (this._firstLoggingLoop)
                {
                    this._firstLoggingLoop = false;

                    using (StreamWriter wr = new StreamWriter(filename, true))
                    {
                        IPagePropertyRegistry bagReg = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                        // Header columns follow paramData's order, so each row below lines up with
                        // them only while the polled parameter set stays the same.
                        wr.Write("Timestamp,Comment,");
                        foreach (ParamData data in paramData)
                        {
                            PageRef pr = data.PropIdentifier.PageRef;
                            string key = data.PropIdentifier.PropertyName;
                            FieldValuePair fvp = bagReg.GetPageBag(pr).GetFieldValue(key);
                            string chipName = string.Empty;
                            // Global commands are labelled "chip (address)", paged commands with the
                            // name of their page, as playback (TelemetryPlaybackController) reads them.
                            if (fvp.PmbusCommand.Global)
                            {
                                IChip chip = this._projectHierarchy.GetChip(pr.ChipId);
                                chipName = string.Format("{0} ({1})", chip.NameWithoutAddress, chip.Address.SevenBitAddress);
                            }
                            else
                            {
                                chipName = this._projectHierarchy.GetChip(pr.ChipId).DevicePages[pr.PageNum].Name;
                            }
                            wr.Write(string.Format("{0}-{1},", fvp.PmbusCommand.Name, chipName));
                        }
                        //end header entry
                        wr.WriteLine();
                    }
                }

                try
                {
                    // Each row opens the file in append mode and closes it again; write errors are
                    // traced and the poll continues.
                    using (StreamWriter wr = new StreamWriter(filename, true))
                    {
                        StringBuilder sb = new StringBuilder();
                        
                        // Timestamp
                        sb.AppendFormat("{0},{1},", startTime, comment);
                        foreach (var param in paramData)
                        {
                            sb.AppendFormat(string.Format("{0},", param.Value));
                        }

                        sb.AppendLine();
                        wr.Write(sb.ToString());
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Exception thrown while writing to telemetry log file.", e.ToString());
                }

            }

            if (logKml)
            {
                List<string> description = new List<string>();

                IPagePropertyRegistry bagReg = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                foreach (ParamData data in paramData)
                {
                    PageRef pr = data.PropIdentifier.PageRef;
                    string key = data.PropIdentifier.PropertyName;
                    PagePropertyBag ppp = bagReg.GetPageBag(pr);
                    FieldValuePair fvp = ppp.GetFieldValue(key);
                    string chipName = string.Empty;
                    if (fvp.PmbusCommand.Global)
                    {
                        chipName = this._projectHierarchy.GetChip(pr.ChipId).Name;
                    }
                    else
                    {
                        chipName = this._projectHierarchy.GetChip(pr.ChipId).DevicePages[pr.PageNum].Name;
                    }

                    // Only READ_TEMPERATURE_1 values go into the KML description, each with its
                    // chip or page name and the units read from MFR_SENSOR_UNITS.
                    if (key == "READ_TEMPERATURE_1")
                    {
                        float temp = fvp.FloatVal;
                        string pre = ppp.GetFieldValue(CltPmbusCommand.MFR_SENSOR_UNITS.Name).CurrentValue.StringValue;
                        description.Add(string.Format("{0}: {1} {2}", chipName, temp, pre));
                    }
                }

                // The KML file is overwritten on each call, so it holds only the latest pass.
                using (StreamWriter wr = new StreamWriter(kmlLogFile, false))
                {
                    string pmName = ".";
                    List<string> placemarkStrings = new List<string>();
                    placemarkStrings.Add(DateTime.Now.ToString());
                    foreach (string s in description)
                    {
                        placemarkStrings.Add(s);
                    }
                    // The placemark's description is built from the time and temperature lines
                    // already in the list, and the placemark is then added after them.
                    placemarkStrings.Add(this.genPlacemark("LTlogoPurple", string.Join("\r\n", placemarkStrings.ToArray()), lat, lon));
                    // Footer closing the Document and kml elements, passed to the header resource
                    // as its third argument.
                    string footer = "\u003C/Document\u003E\u003C/kml\u003E";
                    wr.WriteLine(Resources.TelemetryPollThread_kmlHeader, pmName, string.Join("\r\n", placemarkStrings.ToArray()), footer);
                }
            }
        }

        /// <summary>
        /// A latitude of exactly 0 is treated as no position: the view uses a camera height of
        /// 8,000,000 and range of 9,000,000 instead of 0 and 300. The name is HTML-encoded; the
        /// description is inserted as given.
        /// </summary>
        private string genPlacemark(string name, string description, double lat, double lon)
        {
            var strLong = lon.ToString();
            var strLat = lat.ToString();
            float camHeight = lat == 0 ? 8000000 : 0;
            float range = lat == 0 ? 9000000 : 300;

            return string.Format(Resources.TelemetryPollThread_startPointTemplate, System.Web.HttpUtility.HtmlEncode(name), strLong, strLat, camHeight, range, description);
        }

        void unlockBus()
        {
        }

        bool lockBus(UInt16 priority, UInt16 TimeoutMs)
        {
            return true;
        }

        /// <summary>
        /// Thread body: repeats until _keepRunning is cleared or the poll interval becomes
        /// infinite, tracking fast monitor changes, waiting out the holdoff and running one
        /// mPollStatus per iteration followed by the new-data callback.
        /// </summary>
        private void mCaptureTelemetryThreadRoutine()
        {
            // Default the culture to Invariant Culture
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            // Any exception inside an iteration is traced and the loop goes on.
            DateTime lastCaptime = DateTime.Now;
            IPmbusTransport dualShuntAssignTransport = null;
            bool firstDualShunt = false;
            while (this._keepRunning)
            {
                try
                {
                    var dualShunt = AppPreferences.Instance.FastMonitorEnabled;
                    // Acts only when FastMonitorEnabled changes: turning it on connects the first
                    // chip's transport under Locker and then CommsLocker and notifies a
                    // preferences change; turning it off disconnects that same transport.
                    if (dualShunt != firstDualShunt)
                    {
                        if (dualShunt)
                        {
                            lock (ObjectFactory.GetInstance<IProjectHierarchy>().Locker)
                            {
                                lock (ObjectFactory.GetInstance<IProjectHierarchy>().CommsLocker)
                                {
                                    if(ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip != null)
                                    {
                                        dualShuntAssignTransport = ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip.Transport;
                                    }
                                    if (dualShuntAssignTransport != null)
                                        dualShuntAssignTransport.Connect();

                                    ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyPrefsChanged();
                                }
                            }
                        }
                        else
                        {
                            if (dualShuntAssignTransport != null)
                                dualShuntAssignTransport.Disconnect();
                        }
                        firstDualShunt = dualShunt;
                    }

                    // The interval in milliseconds is recomputed and the holdoff restarted
                    // whenever the preference yields a different value than the stored one.
                    if (this._firstPoll || this._maxPollRateMs != 1 / AppPreferences.Instance.MaximumTelemetryUpdateRate * 1000)
                    {
                        this._maxPollRateMs = 1 / AppPreferences.Instance.MaximumTelemetryUpdateRate * 1000;
                        this._maxPollRateHoldoffTimer.Reset();
                        this._maxPollRateHoldoffTimer.Start();
                        this._firstPoll = false;
                    }

                    // An infinite interval ends the thread loop.
                    if (Double.IsInfinity(this._maxPollRateMs))
                        break;

                    if (ProjectHierarchy.DisposableLocker.NumWaiting > 0)
                        Thread.Sleep(1);

                    // While other threads are starving for temporary mux connections, this waits
                    // in 100 ms steps, giving up after 40 steps (4 seconds), then polls
                    // regardless.
                    if (ProjectHierarchy.DisposableLocker.NumStarving > 0)
                    {
                        Trace.WriteLine(string.Format("Aborting current telemetry poll, {0} threads awaiting TempDispConnections", ProjectHierarchy.DisposableLocker.NumStarving));
                        int iter = 0;
                        while (ProjectHierarchy.DisposableLocker.NumStarving > 0)
                        {
                            Thread.Sleep(100);
                            iter++;
                            if (iter > 40)
                            {
                                Trace.WriteLine("Waited 4 seconds. Aborting");
                                break;
                            }
                        }
                        Trace.WriteLine(string.Format("Aborting restart with {0} threads waiting on TempDispConnections",
                            ProjectHierarchy.DisposableLocker.NumStarving));
                    }

                    // While fast monitoring is on, both waits are skipped and polls run back to
                    // back. Otherwise the loop sleeps the remaining time; example: with a 250 ms
                    // interval and 100 ms elapsed it sleeps 150 ms.
                    if ((!dualShunt && this._maxPollRateHoldoffTimer.ElapsedMilliseconds >= this._maxPollRateMs - 100))
                        Thread.Sleep(10);
                    while ((!dualShunt) && ((!_abortThisLoop) && (this._maxPollRateHoldoffTimer.ElapsedMilliseconds < this._maxPollRateMs)))
                    {
                        int tempSleep = (int)(this._maxPollRateMs - this._maxPollRateHoldoffTimer.ElapsedMilliseconds);
                        if(tempSleep > 0)
                            Thread.Sleep(tempSleep);
                    }

                    if (_abortThisLoop)
                        continue;

                    // The holdoff restarts before the poll, so the interval counts from the start
                    // of one poll to the start of the next.
                    this._maxPollRateHoldoffTimer.Reset();
                    this._maxPollRateHoldoffTimer.Start();

                    var deltaTime = DateTime.Now - lastCaptime;
                    this.mPollStatus();
                    if (_newDataCallback != null)
                        _newDataCallback.NewDataReady();
                }
                catch(Exception e)
                {
                    Trace.WriteLine(e.ToString());
                }
            }
        }
    }
}
