namespace OBDEREN.PRINOMEX.Domain
{
  using Linear.Common;
  using Linear.Common.Interfaces;

  using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
  using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
  using OBDEREN.PRINOMEX.Engine;
  using PRINOMEX;
  using PRINOMEX.PropertyStuff;
  using global::PRINOMEX;
  using global::PRINOMEX.Domain;
  using global::PRINOMEX.PropertyStuff;

  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Linq;
  using System.Runtime.CompilerServices;
  using System.Text.RegularExpressions;
  using System.Threading;
  using System.Windows.Forms;

  using Prodige.Drawing;

  /// <summary>
  /// ProjectHierarchy
  /// This class contains the absolute object model for an entire PMBus supply or supply set.
  /// </summary>
  [Serializable]
  public class ProjectHierarchy : TaggedLeaf, IProjectHierarchy
  {
    #region Member Variables
    /// <summary>
    /// Couples the hierarchy locks with a live bus connection. It receives a DisposableLocker whose
    /// monitors are already held, then connects the given transport. On Dispose it disconnects
    /// before letting the locker release the monitors. Callers read Transport inside a using block
    /// and must treat null as a failed connection.
    /// </summary>
    public class HierarchyAndTransportDisposableLock : IDisposable
    {
      #region constructors

      /// <summary>
      /// At every call site in this class the DisposableLocker argument is written first, and C#
      /// evaluates arguments left to right. Both monitors are therefore held before
      /// CreateRealTransport runs and before Connect is attempted.
      /// </summary>
      public HierarchyAndTransportDisposableLock(DisposableLocker locker, ISmBusTransport transport, int timeoutMs)
      {
        _locker = locker;
        _timeoutMs = timeoutMs;
        _transport = transport;

        try
        {
          // Any exception from Connect, including one raised by the millisecond timeout, is
          // swallowed and turns Transport into null. The lock stays held either way and is still
          // released by Dispose.
          _transport.Connect(timeoutMs);
        }
        catch (Exception)
        {
          _transport = null;
        }
      }

      #endregion constructors

      #region public properties

      /// <summary>
      /// Null when Connect threw in the constructor, so every user has to check it before issuing
      /// bus traffic.
      /// </summary>
      public ISmBusTransport Transport
      {
        get
        {
          return _transport;
        }
      }

      #endregion public properties

      #region public methods

      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Disconnect comes before the locker is disposed, so no other thread can take the locks
      /// while this connection is still open. An exception from Disconnect is swallowed so the
      /// locker is still disposed, and one from the locker itself is swallowed too. Only the
      /// disposing path touches the transport and the locker.
      /// </summary>
      public void Dispose(bool disposing)
      {
        if (!_disposed)
        {
          if (disposing)
          {
            try
            {
              if (_transport != null)
              {
                try
                {
                  _transport.Disconnect();
                }
                catch (Exception)
                {
                }
              }

              _locker.Dispose();
            }
            catch (Exception)
            {
            }
          }
        }

        // Set on both paths, so a second explicit Dispose, or one after the finalizer has run,
        // does nothing.
        _disposed = true;
      }

      /// <summary>
      /// Called by the garbage collector when this instance is finalized.
      /// </summary>
      ~HierarchyAndTransportDisposableLock()
      {
        // The finalizer path releases nothing. Monitor.Exit may only be called by the thread that
        // owns the monitor, and the finalizer thread is not that thread, so this object must be
        // disposed explicitly for its monitors to be freed.
        Dispose(false);
      }

      #endregion public methods
 
      #region private member variables

      private ISmBusTransport _transport;
      private bool _disposed = false; // to detect redundant calls
      private DisposableLocker _locker;
      private int _timeoutMs;
      #endregion private member variables
    }

    /// <summary>
    /// Blocking, disposable holder of one or two monitors. The constructor does not return until
    /// every monitor it was given is entered, and Dispose exits them. In between, the constructing
    /// thread owns them, so construction and disposal must happen on the same thread, normally
    /// through a using block.
    /// </summary>
    public class DisposableLocker : IDisposable
    {
      #region constructors
      
      /// <summary>
      /// Each wait step is a Monitor.TryEnter of up to 200 ms. On failure it calls
      /// Application.DoEvents and then sleeps 10 ms, so a UI thread waiting here keeps handling
      /// window messages. Those handlers run inside this constructor and can start a nested wait of
      /// their own. A thread that already owns the monitor re-enters it at once, because Monitor is
      /// reentrant.
      /// </summary>
      public DisposableLocker(object locker, object lock2)
      {
        sw = new Stopwatch();

        _numWaiting++;

        _locker = locker;
        _locker2 = lock2;

        sw.Start();

        // Despite its name, true means this instance has already been counted in _numStarving. It
        // is set at most once, so a waiter adds at most one to the count however long it waits,
        // and removes that one once it has the lock.
        bool wasntStarving = false;
        bool didTimeoutCheck = false;
        // Captured before waiting so it can be put back at the end. While waiting, any interval
        // below 500 is raised to 500, and the original value is restored only when it was below
        // 500.
        int originalInterval = Display.AnimationInterval;
        while (!Monitor.TryEnter(locker, 200))
        {
          if (originalInterval < 500)
          {
            Prodige.Drawing.Display.AnimationInterval = 500;
          }

          // The stopwatch measures the whole wait, both monitors included. Every failed attempt
          // after the first 200 ms writes one trace line with the elapsed time.
          if (sw.ElapsedMilliseconds >= 200)
          {
            // Past 10 s a full stack trace is written once per instance. The flag is shared with
            // the second loop, so a long wait on both monitors still dumps only one trace.
            if (sw.ElapsedMilliseconds > 10000)
            {
              if (!didTimeoutCheck)
              {
                didTimeoutCheck = true;
                Trace.WriteLine("Elapsed time waiting for lock " + sw.ElapsedMilliseconds);
                Trace.WriteLine("" + new StackTrace(true).ToString());
              }
            }

            Trace.WriteLine("Elapsed time waiting for lock " + sw.ElapsedMilliseconds);
            if (!wasntStarving)
            {
              wasntStarving = true;
              _numStarving++;
            }
          }

          Application.DoEvents();
          Thread.Sleep(10);
        }

        // The second monitor is entered only after the first is held. Every caller in this class
        // passes Locker first and CommsLocker second. Any new caller taking both should keep that
        // order, so two threads never each hold one while waiting for the other.
        if (lock2 != null)
        {
          while (!Monitor.TryEnter(lock2, 200))
          {
            if (originalInterval < 500)
            {
              Prodige.Drawing.Display.AnimationInterval = 500;
            }

            if (sw.ElapsedMilliseconds >= 200)
            {
              if (sw.ElapsedMilliseconds > 10000)
              {
                if (!didTimeoutCheck)
                {
                  didTimeoutCheck = true;
                  Trace.WriteLine("Elapsed time waiting for lock " + sw.ElapsedMilliseconds);
                  Trace.WriteLine("" + new StackTrace(true).ToString());
                }
              }

              Trace.WriteLine("Elapsed time waiting for lock " + sw.ElapsedMilliseconds);
              if (!wasntStarving)
              {
                wasntStarving = true;
                _numStarving++;
              }
            }

            Application.DoEvents();
            Thread.Sleep(10);
          }
        }

        // Frame 0 is this constructor and frame 1 its direct caller, so frame 2 is the code one
        // step above, for example the code that read DisposableLock. The NoInlining attribute on
        // those getters keeps them as separate frames. The frame is used only to label log lines
        // through frameName.
        _requestFrame = new StackTrace(true).GetFrame(2);
        // Total wait in milliseconds. Dispose subtracts it from the still-running stopwatch to
        // report how long the lock was held.
        _requestTime = (int)sw.ElapsedMilliseconds;
        // Waits longer than 5 s are logged with a timestamp, the requesting frame and a stack
        // trace.
        if (sw.ElapsedMilliseconds > 5000)
        {
          printTimedLine("Got a Lock for " + frameName.Trim() + ": elapsed time: " + sw.ElapsedMilliseconds);
          Trace.WriteLine("" + new StackTrace(true).ToString());
        }

        if (originalInterval < 500)
        {
          Prodige.Drawing.Display.AnimationInterval = originalInterval;
        }

        if (wasntStarving)
        {
          _numStarving--;
        }

        _numWaiting--;
      }
      #endregion constructors

      #region public properties
      /// <summary>
      /// Gets the number of DisposableLockers that are currently waiting longer than 200ms for their lock.
      /// </summary>
      public static int NumStarving
      {
        get
        {
          return _numStarving;
        }
      }

      /// <summary>
      /// Counts constructors that have not yet entered all their monitors. It is incremented on
      /// entry and decremented only after the last monitor is held.
      /// </summary>
      public static int NumWaiting
      {
        get
        {
          return _numWaiting;
        }
      }

      protected string frameName
      {
        get
        {
          // Builds a label from the declaring type of the recorded frame's method and the frame's
          // own text, ending with a space.
          return "" + _requestFrame.GetMethod().DeclaringType + " : " + _requestFrame + " ";
        }
      }
      #endregion public properties

      #region public methods
      /// <summary>
      /// Exits the monitors in reverse order of entry. Each call exits them once, so it must run
      /// exactly once per instance and on the thread that constructed it. Monitor.Exit on a thread
      /// that does not own the monitor throws SynchronizationLockException.
      /// </summary>
      public void Dispose()
      {
        if (_locker2 != null)
        Monitor.Exit(_locker2);

        // Exit the monitor, so other threads can obtain the lock.
        Monitor.Exit(_locker);

        // The stopwatch was never stopped, so this test uses wait plus hold time while the printed
        // figure is hold time alone. Waiting 1200 ms and holding 4000 ms gives 5200, which is over
        // 5000, and logs 4000.
        if (sw.ElapsedMilliseconds  > 5000)
        {
          printTimedLine("Releasing lock for " + frameName + ": elapsed time: " + (sw.ElapsedMilliseconds - _requestTime));
        }
      }

      private void printTimedLine(string format)
      {
        // Prefixes the message with DateTime.Now so slow lock events can be lined up with other
        // trace output.
        Trace.WriteLine("" + DateTime.Now + ":" + format);
      }

      #endregion public methods

      #region private member variables
      /// <summary>
      /// Static, so NumStarving and NumWaiting are totals across every instance and thread, not per
      /// hierarchy.
      /// </summary>
      private static int _numStarving = 0;
      private static int _numWaiting = 0;

      private System.Diagnostics.StackFrame _requestFrame;
      private int _requestTime;

      private object _locker;
      private object _locker2;

      private System.Diagnostics.Stopwatch sw;
      #endregion private member variables
    }

    /// <summary>
    /// No-op disposable returned by GetDisposableLockWithComms(false). It lets callers keep one
    /// using block whether or not they take the locks and connect.
    /// </summary>
    public class DisposableLockerNoConnect : IDisposable
    {
      #region constructors
      public DisposableLockerNoConnect()
      {
      }
      #endregion constructors

      #region public methods
      public void Dispose()
      {
      }
      #endregion public methods
    }

    /// <summary>
    /// Root groups currently in use, kept in the order DPSM, PMBus, I2C. A root group is added only
    /// when its first chip or group arrives and is dropped when it becomes empty. The only
    /// insertions go through Contains checks, so the list holds zero to three entries.
    /// </summary>
    private List<IGroup> _groups;

    private IGroup _dpsmGroup; // the real top level group for dpsm chips: Groups are DPST, DPDT, DPQT
    private IGroup _dpsmUngrouped; // the pseudogroup of all ungrouped (singleton) dpsm chips that will join the DPST group.  This may remain empty

    private IGroup _pmbusGroup; // the top level group for pmbus controllers
    private IGroup _i2CGroup; // the top level group for I2C users chips.

    private bool _cachedWritesNeedUpdate = true;

    /// <summary>
    /// Online state of the hierarchy as a whole. SetOnline sets it, and it is copied to every chip
    /// and group added later. AllOnline and AllFound return it when there are no visible chips.
    /// </summary>
    private bool _hierarchyOnline;

    // only in USB-To-CAN adapters there is a way to verify that last
    // PMBus transaction was in fact succesful.  Shall be a member property
    // of a transport, but is here due to unsufficient direct modification rights to communication code
    private UInt16 mLastMFRControlEnable = 0xC0FF;   // [15] is valid, [0] - 1=READ/0=WRITE [7] 1=WriteEnable/0=WP

    /// <summary>
    /// Locker guards the chip tree and object locations, and CommsLocker is taken in addition for
    /// bus sessions. This class locks them only through its lock properties and methods; its other
    /// methods run unlocked, so callers wrap them in DisposableLock or a comms lock.
    /// </summary>
    private readonly object _locker = new object();
    private readonly object _commsLocker = new object();

    /// <summary>
    /// Last default seven-bit address chosen by NextAvailableChipDef. The field keeps its value
    /// between calls. When the current single supported type matches none of that method's rules,
    /// the previous choice, initially 92, is reused.
    /// </summary>
    private byte _defaultAddr = 92;

    /// <summary>
    /// Selects what ChildLeaves yields: rail groups from the multiphase configuration, or the root
    /// groups.
    /// </summary>
    private eGroupBy _groupBy;

    private bool _anyChipSupportsPsmFaultSharing;

    #endregion Member Variables

    #region Constructors

    /// <summary>
    /// Builds the four fixed groups once. They live as long as the hierarchy and are only cleared
    /// and re-linked later, so references to them stay valid across RebuildFrom.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ProjectHierarchy()
    {
      _groups = new List<IGroup>();

      _dpsmGroup = new UserGroup();
      _dpsmUngrouped = new UserGroup();

      _pmbusGroup = new UserGroup();
      _i2CGroup = new UserGroup();

      Name = "Project";
      _dpsmGroup.Name = "DPSM";
      _dpsmUngrouped.Name = "Ungrouped";

      _pmbusGroup.Name = "PMBus";
      _i2CGroup.Name = "I2C Group";

      // Empties the groups, links them to this hierarchy and leaves _groups empty, so a new
      // hierarchy reports no groups until a chip is added.
      createEmptyGroups();
    }
    #endregion Constructors

    #region Public Properties
    /// <summary>
    /// Gets or sets the Chips.
    /// </summary>
    public IChip[] Chips
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Copies the lazy allChips sequence into a fresh array on every read, so indexing Chips
        // repeatedly walks the whole tree each time. The array order is the position order used by
        // GetChipByInternalUNumber.
        List<IChip> ret = new List<IChip>();
        ret.AddRange(allChips);
        return ret.ToArray();
      }
    }

    /// <summary>
    /// Gets the AllUserVisibleSimpleModeChips
    /// </summary>
    public IEnumerable<IChip> AllUserVisibleSimpleModeChips
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // return the user visible chips that are standard PMBus devices or one of the listed types
        foreach (IChip chip in this.AllUserVisibleChips)
        {
          // The non-short-circuit | evaluates both sides for every chip. A chip passes if it is a
          // standard PMBus device or its MfrType is one of the listed types.
          if (!(chip.GetChipInfo.IsStandardPmbusDevice |
            chip.GetChipInfo.MfrType is eMfrType.Obderen3815 or eMfrType.Obderen7131 or eMfrType.Obderen7131_1 or eMfrType.Ltm4698 or eMfrType.Obderen7841 or eMfrType.Obderen7106 or eMfrType.Ltm4710 or eMfrType.Lt8665S or eMfrType.Obderen7842))
            continue;

          yield return chip;
        }
      }
    }

    public IEnumerable<IChip> AllChips
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.allChips;
      }
    }

    public IEnumerable<IChip> AllUserVisibleChips
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.allUserVisibleChips;
      }
    }

    public IEnumerable<IGroup> AllGroups
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Yields the root groups lazily. Changing _groups while this is being enumerated makes the
        // List enumerator throw InvalidOperationException.
        foreach (IGroup group in _groups)
        { 
          yield return group;
        }
      }
    }

    public IEnumerable<IProjectItem> AllProjectItems
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The whole list is built on the first MoveNext and only then yielded. Every chip held
        // directly by a module group adds one ModuleGroupProjectItem per such group, deduplicated
        // with List.Contains and so by that item type's equality. A chip in no module group
        // becomes its own ChipProjectItem. Items keep the order in which their first chip appears.
        List<IProjectItem> projItems = new List<IProjectItem>();
        List<IGroup> moduleGroups = this.AllModuleGroups;

        foreach (IChip chip in this.AllChips)
        {
          bool foundChip = false;

          foreach (IGroup group in moduleGroups)
          {
            if (group.ContainsChipDirectly(chip))
            {
              foundChip = true;

              ModuleGroupProjectItem newGroupItem = new ModuleGroupProjectItem(group);

              if (!projItems.Contains(newGroupItem))
              {
                projItems.Add(newGroupItem);
              }
            }
          }

          if (!foundChip)
          {
            projItems.Add(new ChipProjectItem(chip));
          }
        }

        foreach (IProjectItem projItem in projItems)
        {
          yield return projItem;
        }
      }
    }

    public List<IGroup> AllModuleGroups
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        List<IGroup> groups = new List<IGroup>();

        foreach (IGroup group in this.AllGroups)
        {
          // Adds every group that AllGroupsRecursive returns for the root, without checking its
          // type. The root itself is added only when its GroupType is ModuleGroup.
          groups.AddRange(group.AllGroupsRecursive);

          if (group.GroupType == eGroupType.ModuleGroup)
          {
            groups.Add(group);
          }
        }

        return groups;
      }
    }

    public bool AllOutputsOff
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // With no visible chips the loop never runs and the result is true. AllOutputsOn and
        // AllStatusKnown behave the same way, while the Any checks over chips give false.
        foreach (IChip chip in this.allUserVisibleChips)
        {
          if (!chip.AllOutputsOff)
          {
            return false;
          }
        }

        return true;
      }
    }

    public bool BaseAddressesSuportISP
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // True only when both lookups produce a value. GetCommonBaseAddress returns null only when
        // two matching chips disagree, so a setup with no chip of either kind also gives true.
        byte? mgr = GetCommonBaseAddress(true);
        byte? cont = GetCommonBaseAddress(false);
        return mgr != null && cont != null ;
      }
    }

    public bool AnyUnsupportedInSystemProgramming
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        bool ret = false;
        IPagePropertyRegistry iPagePropertyRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
        
        // Stops at the first chip whose info reports no in-system programming support. An empty
        // hierarchy gives false.
        foreach (IChip chip in this.AllChips)
        {
          iPagePropertyRegistry.GetChipBag(chip);
          var cii = chip.GetChipInfo;
          if (!cii.SupportsInSystemProgramming)
          {
            ret = true;
            break;
          }
        }

        return ret;
      }
    }

    /// <summary>
    /// The number of chips in the setup.
    /// </summary>
    public int NumUserVisibleChips
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Counted by walking the filtered sequence, so every read costs a full pass. AllOnline and
        // AllFound call it each time they are read.
        int num = 0;
        foreach (IChip chip in AllUserVisibleChips)
        {
          num++;
        }

        return num;
      }
    }

    public bool AnyObderen2937sNotSequencedOff
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        foreach (IChip chip in allUserVisibleChips)
        {
          if (chip.Obderen2937NotSequencedOff)
          {
            return true;
          }
        }

        return false;
      }
    }

    public bool AnyChipSupportsPmBusSequencing
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        bool ret = false;
        foreach (IChip chip in this.AllChips)
        {
          var cii = chip.GetChipInfo;
          if (cii.SupportsPmbusSequencing)
          {
            ret = true;
            break;
          }
        }

        return ret;
      }
    }

    public bool AnyObderen2937sNotSpZero
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        foreach (IChip chip in allUserVisibleChips)
        {
          if (chip.Obderen2937NotSpZero)
          {
            return true;
          }
        }

        return false;
      }
    }

    /// <summary>
    /// Gets a value indicating whether any chip in power system is online.
    /// </summary>
    /// For the set to be considered online, at least chip has to be online.
    public bool AnyOnline
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Delegates to each root group's AnyOnline, so the visible-chip filter used by most status
        // properties is not applied here. AnyFound and AnyDirty work the same way.
        foreach (IGroup group in this.AllGroups)
        {
          if (group.AnyOnline)
          {
            return true;
          }
        }

        return false;
      }
    }

    public bool AnyFound
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        foreach (IGroup group in this.AllGroups)
        {
          if (group.AnyFound)
          {
            return true;
          }
        }

        return false;
      }
    }

    public bool AnyDirty
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        foreach (IGroup group in this.AllGroups)
        {
          if (group.AnyDirty)
          {
            return true;
          }
        }

        return false;
      }
    }

    public int NumChipsFound
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        int num = 0;
        // Counts over allChips, so test-bench and hidden chips are included, unlike NumRailsFound.
        foreach (IChip chip in allChips)
        {
          if (chip.Found)
          {
            num++;
          }
        }

        return num;
      }
    }

    /// <summary>
    /// Gets an enumeration over all chips in the hierarchy.
    /// </summary>
    public IEnumerable<IChip> allChips
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Walks root groups in _groups order and each group's chips in that group's order. This
        // sequence fixes every chip's position: fixChipNames writes it back as the U-number, and
        // Chips, GetChipByInternalUNumber and GetPageByInternalRef index into it.
        foreach (IGroup group in this.AllGroups)
        {
          foreach (IChip chip in group.AllChips)
          {
            yield return chip;
          }
        }
      }
    }

    /// <summary>
    /// The number of chips in the hierarchy.
    /// </summary>
    public int NumChips
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        int num = 0;
        foreach (IChip chip in this.allChips)
        {
          num++;
        }

        return num;
      }
    }

    /// <summary>
    /// The number of device pages.
    /// </summary>
    public int NumRailsFound
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        int num = 0;
        foreach (IChip chip in allUserVisibleChips)
        {
          num += chip.NumRailsFound;
        }

        return num;
      }
    }

    public bool AllOnline
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // With no visible chips there is nothing to ask, so the flag stored by SetOnline is
        // reported instead. Otherwise every visible chip must be online.
        if (_groups == null || NumUserVisibleChips == 0)
        {
          return _hierarchyOnline;
        }

        foreach (IChip chip in allUserVisibleChips)
        {
          if (!chip.Online)
          {
            return false;
          }
        }

        return true;
      }
    }

    public bool AllFound
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Uses the same fallback as AllOnline. When no visible chip exists it returns the online
        // flag, not a found flag.
        if (_groups == null || NumUserVisibleChips == 0)
        {
          return _hierarchyOnline;
        }

        foreach (IChip chip in allUserVisibleChips)
        {
          if (!chip.Found)
          {
            return false;
          }
        }

        return true;
      }
    }

    public bool AllStatusKnown
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        foreach (IChip chip in allUserVisibleChips)
        {
          if (!chip.StatusIsKnown)
          {
            return false;
          }
        }

        return true;
      }
    }

    public bool AnyFaults
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        foreach (IChip chip in allUserVisibleChips)
        {
          if (chip.AnyFaults)
          {
            return true;
          }
        }

        return false;
      }
    }

    public bool AllOutputsOn
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        foreach (IChip chip in allUserVisibleChips)
        {
          if (!chip.AllOutputsOn)
          {
            return false;
          }
        }

        return true;
      }
    }

    public bool CachedWritesNeedUpdate
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _cachedWritesNeedUpdate;
      }
    }

    public bool AnyWarns
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        foreach (IChip chip in allUserVisibleChips)
        {
          if (chip.AnyWarns)
          {
            return true;
          }
        }

        return false;
      }
    }

    public int NumRails
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        int num = 0;
        // Counts the pages of every visible chip, found or not. NumRailsFound sums each chip's own
        // found count instead.
        foreach (IChip chip in allUserVisibleChips)
        {
          num += chip.DevicePages.Length;
        }

        return num;
      }
    }

    public IDevicePage FirstDevicePage
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The page count comes from the preferences for FirstChip's device type on every pass.
        // When that count is above zero, the current chip's first page is returned. Otherwise the
        // loop finishes and null is returned, as it also is when no chip is visible.
        foreach (IChip chip in allUserVisibleChips)
        {
          eMfrType type = this.FirstChip.DeviceType;
          int i = AppPreferences.Instance.GetDeviceNumPages(type);
          if (i > 0)
            return chip.DevicePages[0];
        }

        return null;
      }
    }

    public IChip FirstChip
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Returns the first chip of allUserVisibleChips, or null when none is visible.
        // GetTransport and IsMixedSystem dereference it without a check.
        foreach (IChip chip in allUserVisibleChips)
        {
          return chip;
        }

        return null;
      }
    }

    /// <summary>
    /// The number of chips in the setup.
    /// </summary>
    public int NumUnumberChips
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        int num = 0;
        foreach (IChip chip in this.allUnumberChips)
        {
          num++;
        }

        return num;
      }
    }

    /// <summary>
    /// A list of paralell device pages that depend on from previous device pages.
    /// Pages each row are in parallel (not dependent on one another)
    /// each subsequent row depends on the previous (and ones before also).
    /// NOTE!  this returns a copy, that can be freely manipulated by client.
    /// </summary>
    public List<List<IDevicePage>> PowerDependencyGroups
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.getDependencyGroups();
      }
    }

    public bool AnyChipSupportsPSMFaultSharing
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        foreach (IChip chip in AllChips)
        {
          var cii = chip.GetChipInfo;
          if (cii.SupportsPSMFaultSharing)
          {
            return true;
          }
        }
        return false;
      }
    }

    /// <summary>
    /// If you need to acces the chip object location or transport, get this lock first.
    /// </summary>
    public IDisposable DisposableLock
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Each read constructs a new DisposableLocker and so blocks until Locker is entered. The
        // returned object must be disposed on the same thread, usually with using, or Locker stays
        // held.
        return new DisposableLocker(this.Locker, null);
      }
    }

    /// <summary>
    /// If you need to acces the chip object location or transport, get this lock first.
    /// </summary>
    public HierarchyAndTransportDisposableLock DisposableLockWithComms
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Takes Locker and then CommsLocker, and only then creates the real transport and connects
        // it with a timeout argument of 0. The overload that takes a timeout differs only in that
        // value.
        return new HierarchyAndTransportDisposableLock(new DisposableLocker(this.Locker, this.CommsLocker), CltPmbusTransportFactory.CreateRealTransport().SmBusTransport, 0);
      }
    }

    public int NumProjectItems
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        int num = 0;
        // Builds the whole project item list just to count it.
        foreach (IProjectItem chip in this.AllProjectItems)
        {
          num++;
        }

        return num;
      }
    }

    /// <summary>
    /// Gets an enumeration over all chips in the hierarchy.
    /// </summary>
    public IEnumerable<IChip> AllUnumberChips
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return allUnumberChips;
      }
    }

    /// <summary>
    /// Gets a value indicating whether there are any chips, defined in this setup, that have a non empty power group.
    /// </summary>
    public bool AnyPowerTreeDependencyGroups
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        bool ret = false;
        // The break leaves only the inner page loop. The outer loop keeps walking chips, but ret
        // cannot go back to false, so the result is true as soon as any visible page names an
        // input supply rail.
        foreach (IChip chip in this.AllUserVisibleChips)
        {
          var dps = chip.DevicePages;
          foreach (IDevicePage page in dps)
          {
            if (!string.IsNullOrEmpty(page.InputSupplyRail))
            {
              ret = true;
              break;
            }
          }
        }
        return ret;
      }
    }

    /// <summary>
    /// Gets a value indicating whether a defined system contains more than one type of chips, or not.
    /// </summary>
    public bool IsMixedSystem
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Compares each non-test-bench chip's info with that of the first visible chip using
        // Equals, and returns true at the first difference. It needs at least one visible chip,
        // since FirstChip is dereferenced directly.
        bool retVal = true;

        IChipInfo firstChipInfo = this.FirstChip.GetChipInfo;

        foreach (IChip chip in this.allUnumberChips)
        {
          if (!chip.GetChipInfo.Equals(firstChipInfo))
          {
            retVal = false;
            break;
          }
        }

        return !retVal;
      }
    }

    /// <summary>
    /// Gets the first defined group in power system
    /// </summary>
    public IGroup FirstGroup
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The first root group in _groups order, DPSM before PMBus before I2C. Throws
        // ArgumentOutOfRangeException while _groups is empty.
        return _groups[0];
      }
    }

    /// <summary>
    /// Gets a value indicating whether or not there are any fault logs in the scan.
    /// </summary>
    public bool AnyFaultLogsPresent
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        foreach (IChip chip in allUserVisibleChips)
        {
          if (chip.FaultLogPresent)
          {
            return true;
          }
        }

        return false;
      }
    }

    /// <summary>
    /// Gets the object used to lock the transport so that only one 
    /// communication session is underway at a time.
    /// </summary>
    public object Locker
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _locker;
      }
    }

    /// <summary>
    /// Gets the object used to lock the transport so that only one 
    /// communication session is underway at a time.
    /// </summary>
    public object CommsLocker
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _commsLocker;
      }
    }

    #endregion Public Properties

    #region Public Member Functions 

    /// <summary>
    /// Gets any child leaves that this tagged leaf contains.
    /// </summary>
    public override IEnumerable<ILeaf> ChildLeaves
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // In Rails mode the multiphase rail groups are yielded when a configuration exists. In
        // Modules mode the root groups are yielded. Any other case, including Rails without a
        // configuration, yields nothing.
        IMultiphaseConfigState multiphaseConfigState = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>().MultiphaseConfigState;

        if (_groupBy == eGroupBy.Rails && multiphaseConfigState != null)
        {
          foreach (MultiphaseRailGroup group in multiphaseConfigState.RailGroups)
          {
            yield return group;
          }
        }
        else if (_groupBy == eGroupBy.Modules)
        {
          foreach (IGroup group in this.AllGroups)
          {
            yield return group;
          }
        }
      }
    }

    /// <summary>
    /// Gets the parent Hierarchy - in this case it is the same object.
    /// </summary>
    public override IProjectHierarchy Hierarchy
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The hierarchy is its own root, so Hierarchy returns this and cannot be reassigned.
        return this;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        throw new System.NotSupportedException();
      }
    }

    /// <summary>
    /// Gets an enumeration over all chips that are not testbench chips and are to be shown to the user.
    /// </summary>
    protected IEnumerable<IChip> allUserVisibleChips
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        foreach (IChip chip in this.allChips)
        {
          // A chip is skipped if it is a test bench, is hidden, or has polling disabled while the
          // preferences hide offline devices. With DisplayOfflineDevices on, chips with polling
          // disabled stay visible.
          if (chip.IsTestBench || !chip.ShouldShow || (!chip.EnablePolling && !AppPreferences.Instance.DisplayOfflineDevices))
          {
            continue;
          }

          yield return chip;
        }
      }
    }

    /// <summary>
    /// Gets an enumeration over all chips that are not testbench chips.
    /// </summary>
    protected IEnumerable<IChip> allUnumberChips
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Only test-bench chips are dropped; hidden and non-polled chips remain.
        foreach (IChip chip in this.allChips)
        {
          if (chip.IsTestBench)
          {
            continue;
          }

          yield return chip;
        }
      }
    }

    #endregion

    #region Public Methods 
    /// <summary>
    /// Gets the value of common or default base address
    /// </summary>
    /// <param name="managers">address target 
    /// If true ? try to determine value of common manager base address
    /// if false - gets value of common controller base address</param>
    /// <returns>byte? the value of common base address if found, null otherwise</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte? GetCommonBaseAddress(bool managers)
    {
      // Walks the chips that support a programmable base address and belong to the requested
      // family: Is297x for managers, Is388x otherwise. The first such chip sets the reference
      // value, and any later mismatch ends with null. If no chip matches, the initial 0 is
      // returned rather than null. Example: bases 0x20 and 0x20 give 0x20, while 0x20 and 0x24
      // give null.
      bool isMatch = true;
      bool firstChip = false;
      byte commonBaseAddress = 0;
      IPagePropertyRegistry iPagePropertyRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
      byte? ret = null;
      foreach (IChip chip in this.AllChips)
      {
        PagePropertyBag bag = iPagePropertyRegistry.GetChipBag(chip);
        IChipInfo cii = chip.GetChipInfo;
        if (!cii.SupportsProgrammableBaseAddress)
          continue;

        bool match = managers ? cii.Is297x : cii.Is388x;
        if (!match)
          continue;

        if (!firstChip)
        {
          firstChip = true;
          commonBaseAddress = bag.GetBaseAddress();
        }
        else
        {
          if (commonBaseAddress != bag.GetBaseAddress())
          {
            isMatch = false;
            break;
          }
        }
      }

      if (isMatch)
        ret = commonBaseAddress;
      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ConnectAllPropbagsToModels()
    {
      // A chip with several pages has ConnectBag called once per page, each time with that page's
      // bag. Chips that do not use a chip model, or are not ChipModelDefinedChip, are skipped.
      IPagePropertyRegistry iPagePropertyRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();

      foreach (IChip chip in this.AllChips)
      {
        foreach (IDevicePage devicePage in chip.DevicePages)
        {
          PagePropertyBag propBag = iPagePropertyRegistry.GetPageBag(devicePage.PageRef);
          if (chip.GetChipInfo.UsesChipModel)
          {
            if (chip is CltPmbusSystemFactory.ChipModelDefinedChip)
            {
              (chip as CltPmbusSystemFactory.ChipModelDefinedChip).ConnectBag(propBag);
            }
          }
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RebuildFrom(IPersistedProjectHierarchy hierarchy)
    {
      // The fixed root groups are emptied and _groups cleared. The persisted chips are then added
      // with eraseExisting set, so their stored addresses and names are kept instead of being
      // reassigned.
      _groups.Clear();
      createEmptyGroups();
      AddFrom(hierarchy, true, new List<byte>(), false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddFrom(IPersistedProjectHierarchy hierarchy, bool eraseExisting, List<byte> desiredAddresses, bool forceHierarchyAddresses)
    {
      if (hierarchy == null)
      {
        return;
      }

      // The existing count comes from the IProjectHierarchy registered with ObjectFactory, not
      // necessarily from this instance. It offsets the generated names, so with three chips
      // already present the first new entry is named Untitled3.
      int startingChipNum = ObjectFactory.GetInstance<IProjectHierarchy>().NumChips;

      // create next available address list if it wasn't handed in
      bool setOverlaps = (desiredAddresses != null) || forceHierarchyAddresses;

      // Forcing appends every persisted chip's seven-bit address to the desired list, creating the
      // list when it is null.
      if (forceHierarchyAddresses)
      {
        if (desiredAddresses == null)
        {
          desiredAddresses = new List<byte>();
        }

        foreach (IChipStructurePersistence chipStructurePersist in hierarchy.AllChips)
        {
          desiredAddresses.Add(chipStructurePersist.Address.SevenBitAddress);
        }
      }

      // Sequential default addresses are used in three cases: a desired list was given but is
      // empty, no list was given and nothing is forced, or a desired address is already taken by
      // an existing chip. Only a non-empty desired list with no clash makes the loop below use
      // desiredAddresses[offset].
      bool overlapAllowed = setOverlaps && (desiredAddresses.Count == 0);

      // only do this if we are not planning to use the requested set of addresses (because we don't care if next addresses are available)
      if (!overlapAllowed)
      {
        if (!setOverlaps)
        {
          // go with a validated list of next available addresses
          overlapAllowed = true;
        }
        else
        {
          // check that requested address list is legal
          foreach (IChip chip in this.AllChips)
          {
            if (desiredAddresses.Contains(chip.Address.SevenBitAddress))
            {
              overlapAllowed = true;
              break;
            }
          }
        }
      }

      // Computed once before the loop, from the preferences as they stand on entry. The type
      // settings written per entry below do not change it.
      byte defaulted = this.NextAvailableChipDef().Address.SevenBitAddress;

      List<IChipStructurePersistence> restoreList = new List<IChipStructurePersistence>(hierarchy.AllChips);

      Dictionary<IChipStructurePersistence, List<IChipStructurePersistence>> moduleSlaveGroups =
        new Dictionary<IChipStructurePersistence, List<IChipStructurePersistence>>();
      List<IChipStructurePersistence> toProcessLater = new List<IChipStructurePersistence>();

      // Persisted chips of a multi-chip assembly are laid out as the master followed by its other
      // chips. This pass records, for each master, the next count-minus-one entries and skips past
      // them. A master followed by fewer entries than its module needs makes restoreList[index]
      // throw.
      for (int i = 0; i < restoreList.Count; i++)
      {
        IChipStructurePersistence chipBeingRead = restoreList[i];

        if (chipBeingRead.ChipInfo.IsMultiChipAssembly)
        {
          int numSlaves = ChipInfo.MfrNumChipsInModule(chipBeingRead.MfrType) - 1;
          List<IChipStructurePersistence> slaveList = new List<IChipStructurePersistence>();
          for (int j = 1; j <= numSlaves; j++)
          {
            int index = i + j;
            toProcessLater.Add(restoreList[index]);
            slaveList.Add(restoreList[index]);
          }

          i += numSlaves;
          moduleSlaveGroups.Add(chipBeingRead, slaveList);
        }
      }

      // Removing the followers leaves restoreList with one entry per single chip or per module,
      // which is what offset counts.
      foreach (IChipStructurePersistence chipStructurePersist in toProcessLater)
      {
        restoreList.Remove(chipStructurePersist);
      }

      byte offset = 0;
      foreach (IChipStructurePersistence chipStructurePersist in restoreList)
      {
        if (eraseExisting)
        {
          // make sure all names & addresses are perfectly replicated
          chipStructurePersist.Address = chipStructurePersist.Address;
          chipStructurePersist.NameWithoutAddress = chipStructurePersist.NameWithoutAddress;
        }
        else
        {
          // Make an address, since we are not setting addresses of the rebuild.
          if (overlapAllowed)
          {
            // Gives consecutive addresses from defaulted, one per entry, passed shifted left one
            // bit: defaulted 66 gives 132, 134 and 136 for the first three entries. The sums are
            // not checked against existing chips. A sum of 128 or more loses its top bit in the
            // byte cast.
            chipStructurePersist.Address = new PmBusAddress((byte)((defaulted + offset) << 1), 0);
          }
          else
          {
            // Requires desiredAddresses to hold at least as many entries as restoreList, or
            // indexing by offset throws.
            chipStructurePersist.Address = new PmBusAddress((byte)(desiredAddresses[offset] << 1), 0);
          }

          chipStructurePersist.NameWithoutAddress = string.Format("Untitled{0}", offset + startingChipNum);
        }

        // Written for every entry, so after the loop the preferences hold the type and info of the
        // last entry. NextAvailableChipDef reads that type on its next call.
        AppPreferences.Instance.SetDefaultChipInfo(chipStructurePersist.ChipInfo);
        AppPreferences.Instance.SingleSupportedMfrType = chipStructurePersist.MfrType;

        // The module becomes one ModuleGroup named after the master and its type in upper case.
        // The master's chip gets suffix A (0x41) and each following chip the next letter, for
        // example "PSU1: A" and "PSU1: B". AddGroup then files the group by its first chip's
        // ability.
        if (chipStructurePersist.ChipInfo.IsMultiChipAssembly)
        {
          List<IChipStructurePersistence> slaveList = moduleSlaveGroups[chipStructurePersist];
          ModuleGroup newGroup = new ModuleGroup();
          newGroup.Name = string.Format("{0} ({1})", chipStructurePersist.NameWithoutAddress, chipStructurePersist.MfrType.ToString().ToUpper());
          newGroup.Hierarchy = Hierarchy;

          char cnum = (char)(0x41);
          IChip createdChip = this.createChipFromPersist(chipStructurePersist);
          createdChip.Name = chipStructurePersist.NameWithoutAddress + ": " + cnum;
          newGroup.AddChip(createdChip);

          foreach (IChipStructurePersistence slave in slaveList)
          {
            cnum = (char)(cnum + 1);
            IChip createdChip2 = this.createChipFromPersist(slave);
            createdChip2.Name = chipStructurePersist.NameWithoutAddress + ": " + cnum;
            newGroup.AddChip(createdChip2);
          }

          // Make a module group with all the slaves.
          this.AddGroup(newGroup);
        }
        else
        {
          this.AddChip(chipStructurePersist);
        }

        // Advances once per single chip or module, not once per created chip.
        offset++;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetOnline(bool value)
    {
      // Stored first so that chips and groups added later inherit it. Each root group then
      // receives the value and has its status and last-written cache invalidated.
      _hierarchyOnline = value;

      foreach (IGroup group in this.AllGroups)
      {
        group.SetOnline(value);
        group.InvalidateStatus();
        group.InvalidateLastWrittenCache();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int CompareChipIds(Guid chip1, Guid chip2)
    {
      // Returns -1 when chip1 is met first in allChips order and 1 when chip2 is. Equal ids give
      // -1, and only one of the two has to be present. Throws when neither is found.
      foreach (IChip chip in this.allChips)
      {
        Guid id = chip.ChipId;

        if (id == chip1)
        {
          return -1;
        }

        if (id == chip2)
        {
          return 1;
        }
      }

      throw new Exception("didn't find either chip in list to compare");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IPmbusTransport GetTransport()
    {
      // Uses the first visible chip's transport, so it throws NullReferenceException when no chip
      // is visible.
      return this.FirstChip.Transport;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void MarkAllChipsCachedWritesUpdateAsNeeded()
    {
      foreach (IChip chip in this.allChips)
      {
        chip.MarkUpdateCacheWritesAsNeeded();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IChip GetChip(Guid chipId)
    {
      // Linear search by ChipId over all chips, test benches included; returns null when the id is
      // absent.
      foreach (IChip chip in this.allChips)
      {
        if (chip.ChipId == chipId)
        {
          return chip;
        }
      }

      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IChip GetChipByNumber(int uNum)
    {
      // Matches the U-number stored on each chip, whereas GetChipByInternalUNumber uses the
      // position in Chips; the two agree after fixChipNames has run. Throws
      // ArgumentOutOfRangeException when no chip matches.
      foreach (IChip chip in this.Chips)
      {
        if (chip.GetUNumber() == uNum)
        {
          return chip;
        }
      }

      throw new ArgumentOutOfRangeException("Chip number of : " + uNum);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyChipIsObderen297x()
    {
      bool ret = false;
      foreach (IChip chip in this.AllChips)
      {
        IChipInfo cii = chip.GetChipInfo;
        if (cii.Is297x)
        {
          ret = true; 
          break;
        }
      }

      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddGroup(IGroup group)
    {
      // The group is filed under a root by its first chip's device ability, so it must contain a
      // chip. An ability other than the three handled leaves it under no root.
      switch (group.FirstChip.GetChipInfo.DeviceAbility)
      {
        case eDeviceAbility.DPSM:
          _dpsmGroup.Groups.Add(group);
          this.addDpsmGroup();
          break;
        case eDeviceAbility.PMBus:
          _pmbusGroup.Groups.Add(group);
          this.addPmbusGroup();
          break;
        case eDeviceAbility.I2C:
          _i2CGroup.Groups.Add(group);
          this.addI2cGroup();
          break;
      }

      group.SetOnline(_hierarchyOnline);

      // Runs after the group has taken the hierarchy's online flag, and runs even when the switch
      // filed the group nowhere.
      ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(this.Hierarchy));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IGroup GetPageGroup(IDevicePage devicePage)
    {
      // Searches only the direct children of each root group. DPSM singletons resolve to the
      // Ungrouped pseudogroup. A page whose chip is held directly in a root group, as PMBus and
      // I2C chips added through addChip are, yields null.
      foreach (IGroup rootGroup in _groups)
      {
        foreach (IGroup chipGroup in rootGroup.Groups)
        {
          foreach (IDevicePage page in chipGroup.AllDevicePages)
          {
            if (page.Equals(devicePage))
            {
              return chipGroup;
            }
          }
        }
      }

      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IGroup GetChipGroup(IChip chipToFind)
    {
      // Same one-level search as GetPageGroup, but for a chip, with the same null result for chips
      // held directly in a root group.
      foreach (IGroup rootGroup in _groups)
      {
        foreach (IGroup group in rootGroup.Groups)
        {
          foreach (IChip chip in group.AllChips)
          {
            if (chip.Equals(chipToFind))
            {
              return group;
            }
          }
        }
      }

      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<IChip> GetChipsWithFaultLogs()
    {
      List<IChip> ret = new List<IChip>();

      // Only visible chips with communication enabled are asked. FaultLogPresent is read while the
      // chip's temporary mux connection is held, and the using block releases it even if the read
      // throws.
      foreach (IChip chip in this.allUserVisibleChips)
      {
        if (chip.EnableCommunication)
        {
          using (chip.UsingTemporaryMuxConnection)
          {
            if (chip.FaultLogPresent)
            {
              ret.Add(chip);
            }
          }
        }
      }

      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyChipSupportsReboot()
    {
      bool ret = false;
      foreach (IChip chip in this.AllChips)
      {
        var cii = chip.GetChipInfo;
        if (cii.SupportsReboot)
        {
          ret = true; 
          break;
        }
      }

      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyChipSupportsClearPeaks()
    {
      bool ret = false;
      foreach (IChip chip in this.AllChips)
      {
        var cii = chip.GetChipInfo;
        if (cii.SupportsClearPeaks)
        {
          ret = true; 
          break;
        }
      }

      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyChipSupportsOperation()
    {
      bool ret = false;
      foreach (IChip chip in this.AllChips)
      {
        var cii = chip.GetChipInfo;

        if (cii.SupportsOperation)
        {
          ret = true; 
          break;
        }
      }

      return ret;
    }

    /// <summary>
    /// Gets the UNumber of a specific chip, or throws OutOfRange expretion.
    /// </summary>
    /// <param name="chip">the chip we are interested in looking up.</param>
    /// <returns>The sequential uNumber location used in this system.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetChipUNumber(IChip chip)
    {
      // Returns the chip's position in Chips. NumChips and Chips both rebuild from the tree on
      // every access, so each loop step walks all chips again. Throws IndexOutOfRangeException
      // when the chip is not present.
      for (int i2 = 0; i2 < NumChips; i2++)
        if (Chips[i2].Equals(chip))
          return i2;

      throw new IndexOutOfRangeException();
    }

    /// <summary>
    /// Gets the Chip that is a specific UNumber away from the first.
    /// </summary>
    /// <param name="internalUNumber">The UNumber we are moving from.</param>
    /// <returns>The chip that is that number away from the this chip in its current sequential arrangement.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IChip GetChipByInternalUNumber(int internalUNumber)
    {
      // Indexes a fresh Chips array; an index outside 0 to NumChips - 1 throws
      // IndexOutOfRangeException.
      return Chips[internalUNumber];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyChipHasNVM()
    {
      bool ret = false;
      foreach (IChip chip in this.AllChips)
      {
        var cii = chip.GetChipInfo;
        if (cii.HasNvm)
        {
          ret = true;
          break;
        }
      }

      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyChipSupportsGroupOperation()
    {
      bool ret = false;
      foreach (IChip chip in this.AllChips)
      {
        var cii = chip.GetChipInfo;
        if (cii.SupportsGroupOperation)
        {
          ret = true; 
          break;
        }
      }

      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyChipSupportsMargin()
    {
      bool ret = false;
      foreach (IChip chip in this.AllChips)
      {
        var cii = chip.GetChipInfo;
        if (cii.SupportsMargin || 
            cii.SupportsPseudoMarginViaVoutCommand)
        {
          ret = true; 
          break;
        }
      }

      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyChipSupportsFaultLog()
    {
      bool ret = false;
      foreach (IChip chip in this.AllChips)
      {
        var cii = chip.GetChipInfo;

        // A chip counts as fault-log capable if it is any standard PMBus device, one of the listed
        // types, or an Is4283_or_4 chip. An empty hierarchy gives false.
        if ( 
          cii.IsStandardPmbusDevice ||
          cii.MfrType == eMfrType.Obderen4287 ||
          cii.MfrType == eMfrType.Obderen4286 || 
          cii.MfrType == eMfrType.LT4201 ||
          cii.Is4283_or_4)
        {
          ret = true; 
          break;
        }
      }

      return ret;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyChipSupportsSequencedOff()
    {
      bool ret = false;
      foreach (IChip chip in this.AllChips)
      {
        var cii = chip.GetChipInfo;
        if (cii.SupportsSequencedOff)
        {
          ret = true; 
          break;
        }
      }

      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyChipSupportsImmediateOff()
    {
      bool ret = false;
      foreach (IChip chip in this.AllChips)
      {
        var cii = chip.GetChipInfo;
        if (cii.SupportsImmediateOff)
        {
          ret = true; 
          break;
        }
      }

      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyProgrammableBusMuxes()
    {
      foreach (IChip chip in this.AllChips)
      {
        var cii = chip.GetChipInfo;
        if (cii.IsProgrammableBusMux)
        {
          return true;
        }
      }

      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveGroup(IGroup group)
    {
      // Walks backwards so that RemoveAt on an emptied root does not shift entries not yet
      // visited. A root left with no chips is dropped from _groups and returns when addChip or
      // AddGroup next needs it.
      for (int i = _groups.Count - 1; i >= 0; i--)
      {
        if (_groups[i].Groups.Contains(group))
        {
          _groups[i].Groups.Remove(group);
          if (!_groups[i].AllChips.Any())
          {
            _groups.RemoveAt(i);
          }
        }
      }

      // Renumbers all chips and publishes HierarchyChanged, even when the group was not found.
      afterRemove();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void VoutRepresentationChanged()
    {
    }

    /// <summary>
    /// build a dependency graph from this hierarchy.
    /// </summary>
    /// <returns>
    /// the power dependency graph of all nodes in the hierarchy.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public PowerDependencyGraph GetPowerDependencyGraph()
    {
      // Builds a forest in passes. Pages with no input supply rail become roots, and a page
      // becomes a child once its parent page has a node. Because processed is updated during a
      // pass, a child listed after its parent is placed in the same pass, while one listed before
      // it waits for the next. Pages A, B fed by A and C fed by B, listed C, B, A, take three
      // passes.
      PowerDependencyGraph root = new PowerDependencyGraph();

      List<IDevicePage> toProcess = new List<IDevicePage>();
      foreach (IChip chip in this.AllChips)
      {
        foreach (IDevicePage page in chip.DevicePages)
        {
          toProcess.Add(page);
        }
      }

      Dictionary<IDevicePage, DependencyNode> processed = new Dictionary<IDevicePage, DependencyNode>();

      // Ends only when every page is placed, so each supply reference has to lead, through its
      // parents, to a page with no input supply rail.
      while (toProcess.Count > 0)
      {
        List<IDevicePage> current = new List<IDevicePage>();

        foreach (IDevicePage page in toProcess)
        {
          if (string.IsNullOrEmpty(page.InputSupplyRail)) 
          {
            DependencyNode newNode = new DependencyNode(page);
            root.Add(newNode);
            processed.Add(page, newNode);
            current.Add(page);
          }
          else
          {
            IDevicePage parent = this.GetPageByInternalRef(page.InputSupplyRail);
            if (processed.ContainsKey(parent))
            {
              DependencyNode newNode = new DependencyNode(page);
              processed[parent].AddChild(newNode);
              processed.Add(page, newNode);
              current.Add(page);
            }
          }
        }

        // Removal happens after the pass because a List cannot be changed while foreach enumerates
        // it.
        foreach (IDevicePage page in current)
        {
          toProcess.Remove(page);
        }
      }

      return root;
    }

    /// <summary>
    /// Clear the _statusknnown flag in the hierarchy and all chips.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ClearStatusKnown()
    {
      // Only visible chips are invalidated; test-bench and hidden chips keep their status.
      foreach (IChip chip in this.allUserVisibleChips)
      {
        chip.InvalidateStatus();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDisposable GetDisposableLockWithComms(bool connectPredicate)
    {
      // With connectPredicate false nothing is locked or connected, and the returned object does
      // nothing on Dispose.
      if (connectPredicate)
      {
        return this.DisposableLockWithComms;
      }
      else
      {
        return new DisposableLockerNoConnect();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public HierarchyAndTransportDisposableLock GetDisposableLockWithComms(int iTimeoutMs)
    {
      // Same as DisposableLockWithComms but passes the given timeout to Connect. A connect failure
      // still returns a held lock, with a null Transport.
      return new HierarchyAndTransportDisposableLock(new DisposableLocker(this.Locker, this.CommsLocker), CltPmbusTransportFactory.CreateRealTransport().SmBusTransport, iTimeoutMs);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyOfChipType(eMfrType chipType)
    {
      bool ret = false;
      foreach (IChip chip in this.AllChips)
      {
        if (chip.DeviceType == chipType)
        {
          ret = true;
          break;
        }
      }

      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AnyChipIs388x()
    {
      bool any388x = false;
      foreach (IChip chip in this.AllChips)
      {
        // Classifies each chip by DeviceType through the static ChipInfo.MfrIs388x, unlike
        // GetCommonBaseAddress, which reads Is388x from each chip's info.
        if (ChipInfo.MfrIs388x(chip.DeviceType))
        {
          any388x = true;
          break;
        }
      }

      return any388x;
    }

    /// <summary>
    /// Add a chip to the this group.
    /// </summary>
    /// <param name="chip">
    /// The chip being added.
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Add(IChip chip)
    {
      // Only files the chip. Unlike AddChip(IChip), it neither copies the online flag nor
      // publishes HierarchyChanged.
      addChip(chip);
    }

    /// <summary>
    /// Accept the given visitor, calling appropriate 'Process' method.
    /// <param name="visitor">
    /// Visitor being given access to our data.
    /// </param>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void AcceptVisitor(IVisitor visitor)
    {
      visitor.ProcessHierarchy(this);
    }

    /// <summary>
    /// Cannot delete a group at this level, hierarchies cannot be deleted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Delete()
    {
      throw new System.NotSupportedException();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string MaxRailLetter()
    {
      // Starts at B, so the result is never below B. Each visible page name contributes the first
      // capital A, B, C or D found anywhere in it, compared as strings. Names "Rail A" and "Rail
      // C" give C, and "Channel D" contributes C because its leading C matches first.
      string max = "B";
      Regex regex = new Regex("([ABCD])", RegexOptions.Compiled);
      foreach (IChip chip in this.allUserVisibleChips)
      {
        foreach (IDevicePage page in chip.DevicePages)
        {
          Match m = regex.Match(page.Name);
          if (m.Success)
          {
            string letter = m.Groups[1].Value;
            if (string.Compare(letter, max) > 0)
            {
              max = letter;
            }
          }
        }
      }

      return max;
    }

    #endregion Public Member Functions 

    #region Member Functions 

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void createEmptyGroups()
    {
      // Each root group is emptied and linked to this hierarchy, and Ungrouped is added under DPSM
      // again after the clear. Then _groups is emptied; roots return only through addDpsmGroup,
      // addPmbusGroup and addI2cGroup.
      _dpsmGroup.Clear();
      _dpsmGroup.Hierarchy = Hierarchy;

      _dpsmUngrouped.Clear();
      _dpsmUngrouped.Hierarchy = Hierarchy;
      _dpsmGroup.Groups.Add(_dpsmUngrouped);

      _pmbusGroup.Clear();
      _pmbusGroup.Hierarchy = Hierarchy;

      _i2CGroup.Clear();
      _i2CGroup.Hierarchy = Hierarchy;

      _groups.Clear();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private IChip createChipFromPersist(IChipStructurePersistence chip)
    {
      // The factory returns a list, and only its first chip is used. Its Hierarchy is set before
      // the chip is handed back.
      List<IChip> chips = CltPmbusSystemFactory.CreateSingleDeviceSystem(chip);

      chips[0].Hierarchy = this.Hierarchy;

      return chips[0];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private List<List<IDevicePage>> getDependencyGroups()
    {
      // Produces rows by depth. Row 0 holds pages with no input supply rail, and row k holds pages
      // whose parent is in row k-1. A child is taken only in the pass after its parent's, so A, B
      // fed by A and C fed by B give [[A], [B], [C]] in any order. All chips are included, test
      // benches too.
      List<List<IDevicePage>> ret = new List<List<IDevicePage>>();

      List<IDevicePage> toAdd = new List<IDevicePage>();
      Dictionary<IDevicePage, int> pageGroupIndices = new Dictionary<IDevicePage, int>();

      foreach (IChip chip in this.AllChips)
      {
        foreach (IDevicePage page in chip.DevicePages)
        {
          toAdd.Add(page);
        }
      }

      int index = 0;

      List<IDevicePage> prevProcessed = null;
      // Ends only when every page has been placed in a row, so every supply chain must end at a
      // page without an input supply rail.
      while (toAdd.Count > 0)
      {
        List<IDevicePage> processedThisPass = new List<IDevicePage>();

        foreach (IDevicePage page in toAdd)
        {
          IDevicePage parent = null;
          if (!string.IsNullOrEmpty(page.InputSupplyRail))
          {
            parent = this.GetPageByInternalRef(page.InputSupplyRail);
          }

          // GetPageByInternalRef either returns a page or throws, so parent is null only when no
          // rail is named.
          if (parent == null)
          {
            processedThisPass.Add(page);
          }
          else if (prevProcessed != null)
          {
            if (prevProcessed.Contains(parent))
            {
              processedThisPass.Add(page);
            }
          }
        }

        foreach (IDevicePage page in processedThisPass)
        {
          toAdd.Remove(page);
        }

        ret.Add(processedThisPass);

        index++;

        prevProcessed = processedThisPass;
      }

      return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private IDevicePage GetPageByInternalRef(string inputSupplyRail)
    {
      // Parses references such as "U2:1". The text before the colon, minus its first character, is
      // the chip position in Chips, and the text after it is the page index, here chip 2, page 1.
      // A reference without a colon throws IndexOutOfRangeException, and non-numeric parts throw
      // FormatException.
      string[] parts = inputSupplyRail.Split(':');
      int uNum = int.Parse(parts[0].Substring(1));
      int pageNum = int.Parse(parts[1]);
      return this.GetChipByInternalUNumber(uNum).DevicePages[pageNum];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SaveAll()
    {
      // Saves visible chips only.
      foreach (IChip chip in this.allUserVisibleChips)
      {
        chip.SaveAll();
      }
    }

    /// <summary>
    /// Add a device to the first chip group.
    /// </summary>
    /// <param name="chip">Chip to add.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddChip(IChipStructurePersistence chip)
    {
      Trace.WriteLine(string.Format("AddChip : {0} ({1})", chip.ChipInfo.MfrType, chip.Address.SevenBitAddress));
      // Builds the chip from its persisted form, links it to this hierarchy, files it and
      // publishes HierarchyChanged. Unlike AddChip(IChip), it does not copy the online flag.
      List<IChip> chips = CltPmbusSystemFactory.CreateSingleDeviceSystem(chip);

      chips[0].Hierarchy = this.Hierarchy;
      addChip(chips[0]);

      ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(this.Hierarchy));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void addChip(IChip chip)
    {
      // DPSM chips go to the Ungrouped pseudogroup, while PMBus and I2C chips go straight into
      // their root group. The root is then put into _groups if it is missing. A chip with any
      // other ability is not stored anywhere.
      switch (chip.GetChipInfo.DeviceAbility)
      {
        case eDeviceAbility.DPSM:
          _dpsmUngrouped.Chips.Add(chip);
          this.addDpsmGroup();
          break;
        case eDeviceAbility.PMBus:
          _pmbusGroup.Chips.Add(chip);
          this.addPmbusGroup();
          break;
        case eDeviceAbility.I2C:
          _i2CGroup.Chips.Add(chip);
          this.addI2cGroup();
          break;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void addDpsmGroup()
    {
      if (!_groups.Contains(_dpsmGroup))
      {
        // DPSM is always inserted first.
        _groups.Insert(0, _dpsmGroup);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void addPmbusGroup()
    {
      if (!_groups.Contains(_pmbusGroup))
      {
        // PMBus goes right after DPSM when DPSM is present, otherwise first. Starting from [I2C],
        // adding a PMBus chip gives [PMBus, I2C], and a later DPSM chip gives [DPSM, PMBus, I2C].
        _groups.Insert(_groups.Contains(_dpsmGroup) ? 1 : 0, _pmbusGroup);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void addI2cGroup()
    {
      if (!_groups.Contains(_i2CGroup))
      {
        // I2C is appended, which keeps it last.
        _groups.Add(_i2CGroup);
      }
    }

    /// <summary>
    /// Add a chip to the first chip group.  Does not create a new chip in PMBus terms
    /// </summary>
    /// <param name="chip">A chip in the first group.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddChip(IChip chip)
    {
      addChip(chip);
      // Set after filing so the new chip matches the hierarchy's current online state.
      chip.Online = _hierarchyOnline;

      ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(this.Hierarchy));
    }

    /// <summary>
    /// Remove a chip.  May have to remove the parent grouping also.
    /// </summary>
    /// <param name="chip">the chip to remove</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveChip(IChip chip)
    {
      // Only roots that hold the chip directly are touched, walking backwards so RemoveAt stays
      // valid. An emptied root is dropped, and then the chips are renumbered.
      for (int i = _groups.Count - 1; i >= 0; i--)
      {
        if (_groups[i].ContainsChipDirectly(chip))
        {
          _groups[i].RemoveChip(chip);
          if (!_groups[i].AllChips.Any())
          {
            _groups.RemoveAt(i);
          }
        }
      }

      afterRemove();
    }

    /// <summary>
    /// Use this function to fix any U numbers or other defaults
    /// in the model after the user has removed a device.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void fixChipNames()
    {
      // Assigns U-numbers 0, 1, 2 and so on in allChips order, so after removing the second of
      // three chips the third becomes 1.
      int number = 0;
      foreach (IChip chip in this.allChips)
      {
        fixChipName(chip, number);
        number++;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void fixChipName(IChip aChip, int i)
    {
      aChip.SetUNumber(i);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void afterRemove()
    {
      // Renumbering comes before the event, so listeners see the new U-numbers.
      fixChipNames();
      ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(this.Hierarchy));
    }
    #endregion Member Functions

    #region Public Properties

    public eGroupBy GroupBy
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._groupBy;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        // Takes effect the next time ChildLeaves is enumerated; no event is published.
        _groupBy = value;
      }
    }

    #endregion Public Properties
    
    #region Public Methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ChipDef NextAvailableChipDef()
    {
      return this.NextAvailableChipDef(new List<byte>());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ChipDef NextAvailableChipDef(List<byte> sevenBitAddressesToAvoid)
    {
      // Chooses a name and address for a new chip. A default seven-bit address is picked from the
      // current SingleSupportedMfrType, or taken from the preferences under manual addressing. A
      // start address is then chosen and probed upward, modulo 128, for one not in use.
      byte highestAddress = 0;
      int numChips = 0;

      // Set only for Lt7170, Lt7170_1 and Lt7172. Those types always start from the default
      // address and ignore the addresses of existing chips.
      bool connectionByAdapterOnly = false;

      // These checks run in sequence, and a later match overwrites an earlier one. A type that
      // matches none leaves _defaultAddr at its previous value.
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2970) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4708))
      {
        _defaultAddr = 91;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2933))
      {
        _defaultAddr = 30;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2936))
      {
        _defaultAddr = 80;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2937))
      {
        _defaultAddr = 55;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4675) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4686) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4686B) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4685) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4676) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4676A) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4677) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4678) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4678A) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4683) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4682) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4681) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4680) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4664) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4700) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4706))
      {
        _defaultAddr = 64;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lucky))
      {
        _defaultAddr = 64;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4282) || (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4281))
      {
        _defaultAddr = 74;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4284))
      {
        _defaultAddr = 21;
      }

      if ((ChipInfo.MfrIsADM127x(AppPreferences.Instance.SingleSupportedMfrType)))
      {
        _defaultAddr = 16;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4286) || (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4287))
      {
        _defaultAddr = 64;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3337))
      {
        _defaultAddr = 100;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4719))
      {
        _defaultAddr = 100;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.LT4201))
      {
        _defaultAddr = 108;  // 0x6C
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt3074))
      {
        _defaultAddr = 64;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm3360A))
      {
        _defaultAddr = 105;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max20860A) || (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max20860B))
      {
        _defaultAddr = 16;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max16550))
      {
        _defaultAddr = 64;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max16551))
      {
        _defaultAddr = 64;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max16545))
      {
        _defaultAddr = 64;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max17616))
      {
        _defaultAddr = 22;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max17616A))
      {
        _defaultAddr = 22;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8800) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8800_1A) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8800_2) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8800_3) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8800_4A) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8801) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8802) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8802A) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8802A_1B) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8803) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8803_1A))
      {
        _defaultAddr = 64;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4305))
      {
        _defaultAddr = 74;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4306))
      {
        _defaultAddr = 70;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.TCA9545))
      {
        _defaultAddr = 112;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.TCA9548))
      {
        _defaultAddr = 112;
      }

      if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4215)
        _defaultAddr = 85;

      if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen9899)
        _defaultAddr = 85;

      if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4260)
        _defaultAddr = 85;

      // The else chain starts here, so the rules for the 388x family, Lt7171 and Lt7170 run only
      // when the type is not Obderen4151.
      if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4151)
        _defaultAddr = 85;

      else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Fenvanix) || 
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3883) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3884) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4699) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7132) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3887) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3886) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3886_1) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4766) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3888) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3888_1) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3888_9) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3889) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7880) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3882Pre) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3882) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3882_1) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3882_2) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7883) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt7182S) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt7184S) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4714))
      {
        _defaultAddr = 64;
      }
      else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt7171) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt7171_1) ||
                (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt7173))
      {
        _defaultAddr = 79;
      }
      else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt7170)
      {
        _defaultAddr = 103;
        connectionByAdapterOnly = true;
      }
      else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt7170_1)||
               (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt7172))
      {
        _defaultAddr = 104;
        connectionByAdapterOnly = true;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3815) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7131) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7131_1) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4698) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7841))
      {
        _defaultAddr = 32;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7106) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4710) ||
          (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7842))
      {
        _defaultAddr = 42;
      }

      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2499))
      {
        _defaultAddr = 69;
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2497))
      {
        _defaultAddr = 118; //0x76
      }
      if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2637))
      {
        _defaultAddr = 16;
      }

      if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.UberLinTMon)
        _defaultAddr = 32;

      if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt8665S)
        _defaultAddr = 112;

      // Manual addressing overrides every type rule above.
      if (AppPreferences.Instance.DoManualAddressing)
      {
        _defaultAddr = AppPreferences.Instance.Default7BitAddress;
      }

      List<byte> avoidThese = new List<byte>();
      // The caller's list is copied, so adding to avoidThese below leaves the argument unchanged.
      if (sevenBitAddressesToAvoid.Count > 0)
      {
        avoidThese.AddRange(sevenBitAddressesToAvoid);
      }

      // With no chips, or with an adapter-only type, the default is the first candidate and only
      // the caller's list is avoided. numChips stays 0, so the name is Untitled0.
      if ((NumChips == 0) || connectionByAdapterOnly)
      {
        highestAddress = _defaultAddr;
      }
      else
      {
        // Otherwise the global address and every chip's address are avoided, and the search starts
        // just above the highest address in use.
        avoidThese.Add(CltPmbusSystemFactory.UberGlobalAddress);
        
        foreach (IChip chip in this.allChips)
        {
          avoidThese.Add(chip.Address.SevenBitAddress);
          if (chip.Address.SevenBitAddress > highestAddress)
          {
            highestAddress = chip.Address.SevenBitAddress;
          }

          numChips++;
        }

        if (AppPreferences.Instance.DoManualAddressing)
        {
          // Manual addressing steps by AddressIncrement instead of 1. Math.Pow(2, 7) is 128, so
          // the result wraps: 127 + 1 gives 0.
          highestAddress = (byte)((highestAddress + AppPreferences.Instance.AddressIncrement) % Math.Pow(2, 7));
        }
        else
        {
          highestAddress = (byte)((highestAddress + 1) % Math.Pow(2, 7));
        }
      }

      byte nextAddress = highestAddress;
      bool wrapped = false;
      bool foundOne = false;
      // Tries each of the 128 values at most once, starting at the candidate. Chips at 64 and 65
      // make the candidate 66, which is free, so 66 is returned. Under manual addressing the first
      // candidate is taken without checking.
      do
      {
        if (!avoidThese.Contains(highestAddress) || AppPreferences.Instance.DoManualAddressing)
        {
          foundOne = true;
          break;
        }

        highestAddress = (byte)((highestAddress + 1) % Math.Pow(2, 7));
      } while (highestAddress != nextAddress);

      // foundOne is false only when the loop came back to its start with every address avoided,
      // and that case throws.
      wrapped = !foundOne;

      if (wrapped && !foundOne)
      {
        throw new Exception("No open address in the hierachy.  Device not added or moved.");
      }

      // The name counts all chips present, so with two chips it is Untitled2. The address is
      // passed shifted left one bit, so 66 becomes 132, and the third argument is the seven-bit
      // value as decimal text.
      return new ChipDef(
        string.Format("Untitled{0}", numChips),
        new PmBusAddress((byte)(highestAddress << 1), 0), string.Format("{0}", highestAddress));
    }
    #endregion
  }
}
