using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Numerics;
using System.Threading;
using Linear.Common;
using Linear.Common.Hardware;
using Linear.Common.Hardware.Ftd;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Engine;
using PRINOMEX.PropertyStuff;

namespace PRINOMEX.Engine
{
  /// <summary>
  /// Monitors the state of the system and the presence of a DC590 hard wired to the system.
  /// </summary>
  public class ConnectionWatcher : IConnectionWatcher, IListener<HierarchyChanged>,
                                   IListener<SystemOnlineChanged>, IListener<AnyChipLostEvent>, ISystemObserver
  {
    #region Implementation

    /// <summary>
    /// Helper class for tracking which chips have been found and which have been lost.
    /// </summary>
    private class ChipTracker
    {
      private readonly Queue<IChip> _markedFound;
      private readonly Queue<IChip> _markedLost;


      /// <summary>
      /// Constructor
      /// </summary>
      public ChipTracker()
      {
        _markedFound = new Queue<IChip>();
        _markedLost = new Queue<IChip>();
      }


      public void AddFound(IChip chip)
      {
        _markedFound.Enqueue(chip);
      }


      public void AddLost(IChip chip)
      {
        _markedLost.Enqueue(chip);
      }


      public void PublishAllEvents(IEventPublisher publisher)
      {
        var anyChange = false;
        // Lost markers are published before found markers, so a chip that was lost and then found
        // again before this flush ends up with found as its final state.
        var markersToDelete = new List<IChip>(_markedLost);

        foreach (var chip in markersToDelete)
        {
          anyChange = true;
          publisher.MarkAsLost(chip, false);
        }

        _markedLost.Clear();

        markersToDelete = new List<IChip>(_markedFound);

        foreach (var chip in markersToDelete)
        {
          anyChange = true;
          publisher.MarkAsFound(chip, false);
        }

        _markedFound.Clear();

        // PublishAnyStatusChanged fires once per flush and only when at least one marker was
        // published. An empty flush stays silent.
        if (anyChange)
        {
          publisher.PublishAnyStatusChanged();
        }
      }


      /// <summary>
      /// Any pending lost markers are discarded, so after this call every chip passed in is
      /// reported as found. Nothing is reported as lost.
      /// </summary>
      public void SetAllFound(List<IChip> chips)
      {
        // Delete old events, we are going to set everything as found.
        _markedFound.Clear();
        _markedLost.Clear();

        foreach (var chip in chips)
        {
          AddFound(chip);
        }
      }
    }


    /// <summary>
    /// Helper class to Watch chips during a scan.
    /// </summary>
    private class ChipWatch
    {
      private bool _firstTime;
      private IChip _chip;
      private bool _watch;
      private bool _found;
      private IEventPublisher _publisher;


      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="chip">The chip to watch</param>
      public ChipWatch(IChip chip, IEventPublisher publisher)
      {
        _firstTime = true;
        _watch = true;
        _chip = chip;
        _publisher = publisher;

        Reset();
      }

      public IChip Chip { get { return _chip; } }

      public bool LastFound
      {
        get { return _found; }
        set { _found = value; }
      }


      /// <summary>
      /// Look for the chip as defined by the PMBUS Address. 
      /// </summary>
      public bool Check(ChipTracker tracker)
      {
        bool markAsFound = false;
        bool chipState = false;
        bool devicePresentOld = false;
        bool devicePresent = false;
        bool chipFound = false;

        ISmBusTransport smBusTransport = null;
        try
        {
          bool doNackTest = true;
          smBusTransport = _chip.Transport.SmBusTransport;

          // Check if we can "connect" to the chip.
          if (((IPmbusChip)_chip).Connect(2000))
          {
            smBusTransport.Connect();

            devicePresentOld = true;

            if (_chip.DeviceType == eMfrType.TCA9545 || _chip.DeviceType == eMfrType.TCA9548)
            { // Can't do pingNack on a TCA9545
              devicePresent = smBusTransport.PingTCA9545(_chip.Address);
              // For TCA9545 and TCA9548 the ping result is overwritten, so presence rests entirely
              // on CheckId below.
              devicePresent = true; //TCA9545 ping always returns true.
            }
            else
            {
              devicePresent = smBusTransport.Ping(_chip.Address);
            }

            chipFound = false;
            if (devicePresent)
            {
              chipFound = _chip.CheckId();
              // A chip that acks its address but fails CheckId counts as not present.
              devicePresent = chipFound;
            }
          }
          else
          {
            // Tag as not found.
            markAsFound = false;
            devicePresentOld = false;
            // If the connect fails, chipState is set so the chip would be marked lost. The early
            // return below drops that marker, though, because devicePresentOld stays false.
            chipState = true;

            if (smBusTransport != null)
            {
              smBusTransport.Disconnect();
            }
          }

          //  Raise events to make the system react to the change.
          if (_found != devicePresent)
          {
            _found = devicePresent;
            markAsFound = _found;
            chipState = true;
          }

          // PEC is read from the device only on the transition to found, not on every poll.
          if (chipState & markAsFound & chipFound)
          {
            if (doNackTest)
            {
              _chip.ReadPecEnabledFromDevice();
            }
          }
        }
        catch
        {
          // An exception sets chipState, but markAsFound keeps whatever value it had reached. That
          // can queue a found event if _found had already been updated, and a lost event
          // otherwise.
          chipState = true;
        }
        finally
        {
          try
          {
            // Disconnect errors are swallowed so the found/lost bookkeeping below still runs.
            _chip.Disconnect();
          }
          catch
          {
          }
        }

        if (!devicePresentOld)
        {
          return false;
        }

        // This will tell anyone interested in chip-found/lost events which chips are found and which are lost.
        if (chipState)
        {
          if (markAsFound)
          {
            tracker.AddFound(_chip);
          }
          else
          {
            tracker.AddLost(_chip);
          }
        }

        _firstTime = false;
        return true;
      }

      /// <summary>
      /// Reset the state.
      /// </summary>
      public void Reset()
      {
        // Only _firstTime is cleared here. _found is untouched, so a reset does not cause
        // found/lost events to be re-sent.
        _firstTime = true;
      }
    }

    #endregion


    #region Fields

    private bool _enable;
    private IProjectHierarchy _hierarchy;
    private List<ChipWatch> _chipWatchList;
    private object _locker;
    private Thread _monitorThread;
    private bool _stopThread;
    private int _pollRateInMs;
    private bool _scanEntireBus;
    private IEventPublisher _publisher;
    private int _threadJoinTimeoutInMs;
    private ChipTracker _chipTracker;
    private ManualResetEvent _resetThread;
    private bool _deviceConnected;
    private bool _online;
    private FtdiUsbDevice _dC590Driver;
    private int _numConsecutiveFailures;
    private bool _lastFound;
    private bool _forceUpdate;
    private bool _doBootloadTest;
    private ManualResetEvent _pausedEvent;
    private eConnectionStatus _lastConnectionStatus;
    private bool _paused;

    #endregion


    #region Constructor

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="hierarchy"></param>
    /// <param name="publisher"></param>
    public ConnectionWatcher(IProjectHierarchy hierarchy, IEventPublisher publisher)
    {
      _chipWatchList = new List<ChipWatch>();
      _locker = new object();
      // This is the poll interval while not all targets are found. Once every target is found,
      // run() polls every 1000 ms instead.
      _pollRateInMs = 500; // 500 ms.
      // If the monitor thread does not exit within this time, stop() aborts it.
      _threadJoinTimeoutInMs = 3000; // 3 seconds.
      _chipTracker = new ChipTracker();
      _resetThread = new ManualResetEvent(false);
      _dC590Driver = FtdiUsbDevice.CreateDC590();
      // The monitor thread sets this event while paused. Pause() blocks on it, so the hierarchy is
      // only touched once the loop has stopped polling.
      _pausedEvent = new ManualResetEvent(false); // paused event, this event is an indication that we can now safely manipulate hierarchy.

      _hierarchy = hierarchy;
      _publisher = publisher;

      publisher.AddListener(this);
      publisher.RegisterForSystemEvents(this);
    }

    #endregion


    #region Properties

    /// <summary>
    /// Enable or disable the polling.
    /// </summary>
    public bool Enable
    {
      get { return _enable; }
      set
      {
        if (_enable != value)
        {
          if (value)
          {
            start();
          }
          else
          {
            stop();
            // Offline is published after the thread has stopped, so the thread cannot overwrite it
            // afterwards.
            changeConnectionStatus(eConnectionStatus.Offline, eUsbDongleType.Unknown);
          }

          _enable = value;
        }
      }
    }

    /// <summary>
    /// Polling rate in the scanning thread,
    /// </summary>
    public int PollRateInMs
    {
      get { return _pollRateInMs; }
      set
      {
        _pollRateInMs = value;
      }
    }

    /// <summary>
    /// Pings the entire bus when scanning for devices.  
    /// This enables the logging of addresses that did not return a valid ID.
    /// 
    /// Warning!
    /// A lot of quick pings on the bus can make some devices stop responding to 
    /// legitimate pings.
    /// </summary>
    /// <value><c>true</c> if [scan entire bus]; otherwise, <c>false</c>.</value>
    public bool ScanEntireBus
    {
      get { return _scanEntireBus; }
      set { _scanEntireBus = value; }
    }

    /// <summary>
    /// Human readable version of the connection state.
    /// </summary>
    public eConnectionStatus LastConnectionStatus { get { return _lastConnectionStatus; } }



    /// <summary>
    /// Number of bootload tests done across this install.
    /// </summary>
    public ushort NumBootloadTests
    {
      get { return numBootloadTests.Value; }
    }


    /// <summary>
    /// Number of bootload failures across this install.
    /// </summary>
    public ushort NumBootloadFailures
    {
      get { return numBootloadFailures.Value; }
    }


    /// <summary>
    /// PMBus Dongle Present Status (Will always be true if there are no PMBus chips in the system).
    /// </summary>
    public bool DC590Present
    {
      // This reports true when no chips are being watched, even if no adapter is attached.
      get { return _deviceConnected || (_chipWatchList.Count == 0); }
    }

    #endregion


    #region Private Properties

    /// <summary>
    /// Number of successful bootload tests
    /// </summary>
    private RegistryUInt16 numBootloadTests
    {
      get
      {
        // A new registry-backed counter is created on every access, so each read reflects the
        // stored value.
        return new RegistryUInt16("NumBootloadTests", 0);
      }
    }


    /// <summary>
    /// Number of failures
    /// </summary>
    private RegistryUInt16 numBootloadFailures
    {
      get
      {
        return new RegistryUInt16("NumBootloadFailures", 0);
      }
    }

    #endregion


    #region Event Listeners

    /// <summary>
    /// Rebuild the watch list. 
    /// </summary>
    /// <param name="subject"></param>
    public void HandleEvent(HierarchyChanged subject)
    {
      rebuildWatchList(subject.Hierarchy);
      // The current status is re-published with the adapter type, so listeners refresh after the
      // chip set changes.
      changeConnectionStatus(_lastConnectionStatus, _dC590Driver.DongleType);
    }

    /// <summary>
    /// Enable or disable the polling.
    /// </summary>
    /// <param name="subject"></param>
    public void HandleEvent(SystemOnlineChanged subject)
    {
      Enable = subject.Online;
    }

    
    /// <summary>
    /// Rebuild the watch list.
    /// </summary>
    /// <param name="subject"></param>
    public void HandleEvent(AnyChipLostEvent subject)
    {
      rebuildWatchList(subject.Hierarchy);
    }

    #endregion


    #region Engine Controller Listener Methods

    /// <summary>
    /// Refresh reads and UI updates for every chip in the hierarchy 
    /// </summary>
    public void ReadAllInSystem()
    {
      // Intentionally left as a no-op.
    }


    /// <summary>
    /// System online state changed handler
    /// </summary>
    /// <param name="online"></param>
    public void OnlineChanged(bool online)
    {
      if (online)
      {
        rebuildWatchList(_hierarchy);
      }
    }


    /// <summary>
    /// Stupid Mode Changed Handler
    /// </summary>
    /// <param name="stupidMode"></param>
    public void StupidModeChanged(bool stupidMode)
    {
      // Intentionally left as no-op.
    }


    /// <summary>
    /// Register Refresh Handler
    /// </summary>
    public void NotifyRegisterRefresh()
    {
      // Intentionally left as no-op.
    }


    /// <summary>
    /// Voltage/Current/Power Refresh Handler
    /// </summary>
    public void NotifyTelemetryStatusUpdated()
    {
      // Intentionally left as no-op.
    }


    /// <summary>
    /// Connection Status Changed Handler
    /// </summary>
    /// <param name="newStatus"></param>
    /// <param name="dongleType"></param>
    public void NotifySystemConnectionStatusChanged(eConnectionStatus newStatus, eUsbDongleType dongleType)
    {
      // Intentionally left as a no-op.
    }


    /// <summary>
    /// VoutRepresentation Changed Handler
    /// </summary>
    public void NotifySystemVoutRepresentationChanged()
    {
      // Intentionally left as a no-op.
    }


    /// <summary>
    /// Ui Preferomances changed handler
    /// </summary>
    public void NotifyPrefsChanged()
    {
      // Intentionally left as a no-op
    }


    /// <summary>
    /// Called on project load. 
    /// </summary>
    /// <param name="s"></param>
    public void LoadProjectFromStream(Stream s)
    {
      // Intentionally left as a no-op.
    }

    #endregion


    /// <summary>
    /// Set all.
    /// </summary>
    public void SetAllFound()
    {
      // The status is set outside _locker, so the monitor thread may overwrite it during its next
      // pass.
      _lastConnectionStatus = eConnectionStatus.AllTargetsFound;

      lock (_locker)
      {
        var chips = new List<IChip>();

        foreach (var chipWatch in _chipWatchList)
        {
          chipWatch.LastFound = true;
          chips.Add(chipWatch.Chip);
        }

        _chipTracker.SetAllFound(chips);
        _chipTracker.PublishAllEvents(_publisher);
      }
    }

    /// <summary>
    /// Pause
    /// </summary>
    public void Pause()
    {
      if (_enable)
      {
        _pausedEvent.Reset();
        _paused = true;
        // This blocks until run() reaches its paused branch, which can take up to a full poll
        // interval plus 100 ms. Calling it from the monitor thread itself would deadlock.
        _pausedEvent.WaitOne(); // wait for _paused to be true.
      }
      else
      {
        // If not enabled yet, we still set paused to be true and then return.  This will prevent the thread to even be enabled.
        _paused = true;
      }
    }


    /// <summary>
    /// Resume
    /// </summary>
    public void Resume()
    {
      _paused = false;
    }


    #region Protected Methodes

    /// <summary>
    /// Terminate the thread if it exists. 
    /// </summary>
    protected void stop()
    {
      // Set the stop thread flag to true
      _stopThread = true;

      // Terminate the thread
      lock (_locker)
      {
        // Setting the event wakes the poll wait, so the thread sees _stopThread without waiting
        // out the interval.
        _resetThread.Set();
      }

      // This throws if start() has never created the thread. The Enable setter calls it only when
      // the value changes, so stop() is first reached after a start().
      if (!_monitorThread.Join(_threadJoinTimeoutInMs))
      {
        _monitorThread.Abort();
      }

      _enable = false;
    }


    /// <summary>
    /// Restart the thread. Also called on a reset. 
    /// </summary>
    protected void start()
    {
      _forceUpdate = true;
      resetWatchListState();
      _resetThread.Reset();
      _stopThread = false;
      _monitorThread = new Thread(run);
      _monitorThread.Start();
      _enable = true;
    }


    /// <summary>
    /// Main loop.
    /// Polls the system to see if all the chips are connected.
    /// Should not block the rest of the system for very long. 
    /// </summary>
    void run()
    {
      // Set the culture to the invariant culture to prevent issues caused by conversions of string (with decimal points) to doubles
      System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

      var allOnline = true;
      var onlithStatusChanged = false;
      var trace = new Stopwatch();

      trace.Reset();
      trace.Start();

      try
      {
        while (true)
        {
          if (_stopThread)
          {
            return; // this thread is ended
          }

          if (_paused)
          {
            Thread.Sleep(100);
            // The event is signalled after a sleep, so a Pause() caller resumes at least 100 ms
            // after the flag was set.
            _pausedEvent.Set();
          }
          else
          {
            var needForceUpdate = false;
            eConnectionStatus newStatus;
            // Polling skips the bus whenever the adapter is connected and every chip is already
            // found. In that case only the wait below runs.
            var chipWatchNecessary = !_deviceConnected; // if dongle not connected, check all chip disregarding whether they have been found previosuly.
            lock (_locker)
            {
              foreach (var chipWatch in _chipWatchList)
              {
                if (chipWatch.LastFound == false)
                {
                  chipWatchNecessary = true;
                }
              }
            }
            var entered = false;
            
            newStatus = _lastConnectionStatus;

            // TryEnter has a 500 ms timeout, so a busy hierarchy skips the pass instead of
            // blocking. The nested lock re-enters the same monitor, and the finally block releases
            // the TryEnter hold.
            if (chipWatchNecessary && System.Threading.Monitor.TryEnter(_hierarchy.Locker, 500))
            {
              try
              {
                if (_stopThread)
                {
                  return;
                }

                entered = true;

                lock (_hierarchy.Locker)
                {
                  lock(_hierarchy.CommsLocker)
                  {
                     if (!_stopThread)
                     {
                       // Keep a local copy of the state.
                       newStatus = _lastConnectionStatus;
                       needForceUpdate = _forceUpdate;

                       // If we have to update from the outside, we reset the state of things.
                       if (needForceUpdate)
                       {
                         // A forced update clears both flags, so this pass re-checks the adapter
                         // and re-raises the online transition.
                         _online = false;
                         _deviceConnected = false;
                       }

                       // If we are going to be online.
                       if (_hierarchy.AnyOnline)
                       {
                         // If we were offline last time, we went online. 
                         // Let the system know.
                         onlithStatusChanged = !_online;
                         _online = true;
                       }
                       else
                       {
                         _online = false;
                         _lastConnectionStatus = eConnectionStatus.Offline;
                       }

                       allOnline = true;
                       bool foundSomething = false;

                       // Check for the dongle.
                       if (needToCheckForConnectedDevice())
                       {
                         checkForConnectedDevice();
                       }

                       if (_deviceConnected)
                       {
                         // checkForConnectedDevice can run a bootload. This re-read picks up any
                         // _forceUpdate value set during that call.
                         needForceUpdate = _forceUpdate; // was updated in checkForConnectedDevice(), so need updating here.
                                                         // Check if the chips are connected?
                         if ((needForceUpdate) || (_lastConnectionStatus != eConnectionStatus.AllTargetsFound))
                         {
                           // Reset the hierarchy state. Without this a user could unplug a 
                           // a board force a rescan and instantly see a target found
                           // But these lame hardware can take seconds to actually report the lost data line back to us if
                           // a cap gets charged up and the target is responding
                           if (needForceUpdate)
                           {
                             resetWatchListState();
                           }

                           lock (_locker)
                           {
                             foreach (var chipWatch in _chipWatchList)
                             {
                               if (onlithStatusChanged)
                               {
                                 // After an offline-to-online change, every chip is re-checked and
                                 // re-reported.
                                 chipWatch.LastFound = false;
                               }

                               // Only check for chips that have not been found yet.
                               if ((!chipWatch.LastFound) && (!chipWatch.Check(_chipTracker)))
                               {
                                 // A failed Watch.Check() implies that the dongle is no longer connected.
                                 // In this case we kick off the entire process again with a state
                                 // of Checking for DC590.
                                 _lastConnectionStatus = eConnectionStatus.CheckingForDC590;
                                 _deviceConnected = false;
                                 // The scan is aborted here, so the status computation below
                                 // overwrites CheckingForDC590 with a found/none status for this
                                 // pass. The next pass re-detects the adapter.
                                 break;
                               }

                               if (!chipWatch.LastFound)
                               {
                                 allOnline = false;
                               }
                               else
                               {
                                 foundSomething = true;
                               }

                               if (_stopThread)
                               {
                                 return;
                               }
                             }
                           }


                           if (allOnline)
                           {
                             _lastConnectionStatus = eConnectionStatus.AllTargetsFound;
                           }
                           else if (foundSomething)
                           {
                             _lastConnectionStatus = eConnectionStatus.SomeTargetsFound;
                           }
                           else
                           {
                             _lastConnectionStatus = eConnectionStatus.NoTargetsFound;
                           }
                         }
                       }

                       if (needForceUpdate)
                       {
                         _forceUpdate = false;
                       }
                     }
                  }

                }
              }
              finally
              {
                System.Threading.Monitor.Exit(_hierarchy.Locker);
              }
            }


            if (_stopThread)
            {
              return;
            }

            if (entered)
            {
              // Status changes and chip events are published outside all locks, and only when the
              // hierarchy lock was actually taken.
              if (needForceUpdate || (newStatus != _lastConnectionStatus))
              {
                changeConnectionStatus(_lastConnectionStatus, _dC590Driver.DongleType);
              }
            
              _chipTracker.PublishAllEvents(_publisher);
            }

            // For example, with the default 500 ms rate, the loop polls every 500 ms until all
            // targets are found, then once per second.
            var pollRate = (_lastConnectionStatus == eConnectionStatus.AllTargetsFound) ? 1000 : _pollRateInMs;
            
            System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
            timer.Start();
            while (timer.ElapsedMilliseconds < pollRate)
            {
              if (_stopThread || _resetThread.WaitOne(100, false))
              {
                break;
              }
            }
            // The event is cleared after the wait, so one Set wakes at most one wait.
            _resetThread.Reset();
          }
        }
      }
      catch (ThreadAbortException)
      {
        return;
      }
    }


    private bool needToCheckForConnectedDevice()
    {
      return (!_deviceConnected) && _online;
    }


    /// <summary>
    /// 
    /// Check if the DC590 is connected. 
    /// 
    /// The check for DC590 present is currently done every time in the main loop,
    /// we can design a clever way of doing that only when needed.
    /// 
    /// But this function needs to be thread-safe since there is no gurantee a context switch
    /// can not happen between the comm access to the DC590.
    /// </summary>
    private void checkForConnectedDevice()
    {
      // In playback mode there is no real bus. The adapter is reported as present and every target
      // as found.
      if (AppPreferences.Instance.PlaybackTelemetryFromFile)
      {
        // If we are playing back from a file, just act as if we found it.
        _deviceConnected = true;
        _lastFound = true;
        _lastConnectionStatus = eConnectionStatus.AllTargetsFound;
        return;
      }

      bool error = false;

      _deviceConnected = Linear.Common.Hardware.DongleManager.Instance.DeviceConnected(AppPreferences.Instance.DongleSerialNum);

      if (_deviceConnected != _lastFound)
      {
        // The timestamp argument is not referenced by the format string, so only the change text
        // is logged.
        System.Diagnostics.Trace.WriteLine(string.Format("[{0}]", _deviceConnected ? "change to connected" : "change to disconnected", System.DateTime.Now));
        _lastFound = _deviceConnected;
      }

      if (_deviceConnected)
      {
        _lastConnectionStatus = eConnectionStatus.CheckingForTargets;

        if (_doBootloadTest)
        {
          _numConsecutiveFailures = 0;   // reset the counter

          // At most 5 attempts are made, and the loop exits after the first one that succeeds. On
          // adapters that are not the DC1613 type this is just an open/close check.
          for (var nTries = 0; nTries < 5; ++nTries)
          {
            try
            {
              // do open/close in this blocker for testing of 590 (removable) or 1613(new onboard)
              _dC590Driver.Open();

              var numTests = numBootloadTests.Value;

              bool clear = false;

              try
              {
                if (_dC590Driver.DongleIsDC1613Type)
                {
                  // let the UI know we are bootloading
                  changeConnectionStatus(eConnectionStatus.BootloadingDongle, _dC590Driver.DongleType);

                  using (var reader = new StreamReader(System.Reflection.Assembly.GetAssembly(typeof(PRINOMEX.Domain.Protocols.PmBus.PmbusStandardCommands)).GetManifestResourceStream("OBDEREN.PRINOMEX.Domain.CurrentDongleImage.txt")))
                  {
                    DongleBootloader.BootloadHexFile("CurrentDongleImage.txt", reader, _dC590Driver, new Version(0, 1));
                  }
                }

                clear = true;
                _numConsecutiveFailures = 0;  // reset the counter
                break;
              }
              catch (Exception)
              {
                // This might timeout, we don't want it to
                try
                {
                  // The adapter is reopened 20 times, 100 ms apart, giving it about 2 s to
                  // re-enumerate after a failed bootload.
                  var waitTimeMs = 0;

                  for (waitTimeMs = 0; waitTimeMs < 2000; waitTimeMs += 100)
                  {
                    _dC590Driver.Close();
                    _dC590Driver.Open();
                    System.Threading.Thread.Sleep(100);
                  }
                }
                catch
                {
                  error = true;
                  clear = true;
                }

                // Numerous failed attempts
                if (!clear)
                {
                  // The exception is rethrown to the outer handler. Each attempt resets
                  // _numConsecutiveFailures to zero only on success, so it rises by one per failed
                  // attempt.
                  _numConsecutiveFailures++;
                  throw;
                }
              }
              finally
              {
                if (!error)
                {
                  // The test counter is incremented on each attempt unless reopening the adapter
                  // failed, including attempts whose bootload threw.
                  ++numBootloadTests.Value; // this operation can timeout, since we are just storing this result, it is not worthwhile to have the complexity of making it more robust.
                }

                _dC590Driver.Close();
              }
            }
            catch (Exception e)
            {
              Console.Write(e.Message);

              // The dialog and rethrow happen only after 5 consecutive failures. Because there are
              // at most 5 tries, this means only on the final attempt.
              if (_numConsecutiveFailures >= 5)
              {
                // Chances are that the dongle is bricked at this point
                ++numBootloadFailures.Value;   // increment number of bootload failures
                ++_numConsecutiveFailures;

                // Alert the user that there is a hardware problem with the 590
                System.Windows.Forms.MessageBox.Show(String.Format("A hardware problem has been detected with the DC590. " +
                             "Please see the error message below.  If the problem persists after several attempts " +
                             "please submit the error message below to the support team.\n\n{0}",
                             e.Message));

                // The rethrow leaves run() through its catch-less path for this exception type, so
                // the monitor thread ends.
                throw;
              }
            }
          }
        }

        _lastConnectionStatus = eConnectionStatus.CheckingForTargets;
      }
      else
      {
        _lastConnectionStatus = eConnectionStatus.CheckingForDC590;
      }
    }
    

    /// <summary>
    /// Reset the status of the watch lists ihn the chip watchers.
    /// </summary>
    private void resetWatchListState()
    {
      lock (_locker)
      {
        foreach (var chipWatch in _chipWatchList)
        {
          chipWatch.Reset();
        }
        
      }
    }


    private void rebuildWatchList(IProjectHierarchy hierarchy)
    {
      lock (_locker)
      {
        _hierarchy = hierarchy;
        _chipWatchList.Clear();

        if (hierarchy == null)
        {
          return;
        }

        foreach (var chip in hierarchy.AllUserVisibleChips)
        {
          // Chips whose ping can be nacked are not watched, so they never affect the found/lost
          // status.
          if (!chip.GetChipInfo.PingCanNack)
          {
            _chipWatchList.Add(new ChipWatch(chip, _publisher));
          }
        }

        // The next pass resets state and rescans the rebuilt list.
        _forceUpdate = true;
      }
    }


    private void changeConnectionStatus(eConnectionStatus status, eUsbDongleType dongleType)
    {
      _lastConnectionStatus = status;

      System.Diagnostics.Trace.WriteLine(String.Format("Setting status on connection watcher to {0}", status));

      if (status == eConnectionStatus.BootloadingDongle)
      {
        // The bootloading status is published immediately, because the monitor thread stays busy
        // flashing and a deferred publish would arrive after the flash.
        _publisher.PublishSystemConnectionStatusChangedImmediate(status, dongleType);
      }
      else
      {
        _publisher.PublishSystemConnectionStatusChanged(status, dongleType);
      }
    }

    #endregion
  }
}
