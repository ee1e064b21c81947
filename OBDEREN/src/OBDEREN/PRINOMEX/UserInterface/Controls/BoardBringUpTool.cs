/*
 * Provides a board bring-up panel that runs rails through a power-on sequence, shows each rail's
 * state, voltage and DAC data in list views, and measures ripple. Hierarchy-change and
 * telemetry-status events only raise a pending-update flag. Display refreshes are posted to the UI
 * thread, where rows built from _treeOrder are updated in place. Bring-up recipes are built from
 * _sequenceOrder, and the run happens on a background thread that Stop ends by clearing _running
 * and joining. Every registration made in the constructor and OnLoad is undone in OnClosed through
 * unregister.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Serialization;
using System.Collections;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Engine;
using Linear;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using System.Diagnostics;
using PRINOMEX.PropertyStuff;
using System.Threading;
using Prodige.Drawing;
using Linear.Common.PmbusNumLib;
using BrightIdeasSoftware;
using NPOI.HPSF;
using NPOI.SS.Formula.Functions;

#endregion Namespaces

namespace OBDEREN.PRINOMEX.UserInterface.Controls {
   public partial class BoardBringUpTool : AdjustableToolPanel, IListener<HierarchyChanged>, ISystemObserver
   {



      #region Methods


         /// <summary>
         /// Lists, comparers and the debugger are created before InitializeComponent and before
         /// this object registers with the event publisher. Events that arrive as soon as
         /// registration completes therefore find non-null collections.
         /// </summary>
         public BoardBringUpTool()
      {
         _sequenceOrder = new List<SequenceDebuggerItem>();
         _treeOrder = new List<PageInfo>();
         _oldChips = new List<IChip>();
         _locker = new object();
         _tonDelayComparer = new SequenceDebuggerComparerTonDelay();
         _controlPinThenTonDelayComparer = new SequenceDebuggerComparerControlPinThenTonDelay();
         _debugger = new BringUpRecipeDebugger();
         _checkStatuses = new List<CheckStatus>();
         _lastAction = Action.Toggle;
         _continuousRippleMeas = true;
         _rippleMeasDevicePages = new List<IDevicePage>();
         _numLib = new PmbusNumlib();
         _rampDebugPages = new List<IDevicePage>();
         InitializeComponent();
         // These registrations deliver HandleEvent and RefreshTelemetryStatusInfo calls.
         // unregister reverses both, so the publisher stops holding a reference to a closed panel.
         var publisher = ObjectFactory.GetInstance<IEventPublisher>();
         publisher.AddListener(this);
         publisher.RegisterForSystemEvents(this);

         // Starting with the flag set means the first update pass redraws without waiting for an
         // event.
         markPendingUpdate();
         // Removing index 0 shifts every remaining tab page down by one, so code that picks tabs
         // by index must allow for this.
         tabControl1.TabPages.RemoveAt(0);
         // This listener fires for every field change, and anyFvpChanged filters those changes
         // down to a few PMBus commands.
         BindingRuleManager.Instance.RegisterAnyFieldChangedListener(anyFvpChanged);
         // Both lists start empty so their rows come only from buildGridFromHierarchy, which keeps
         // row order matched to _treeOrder.
         listViewNF1.Items.Clear();
         lstRippleMeas.Items.Clear();

      }

      #region Private Fields


      /// <summary>
      /// Lazily filled list of PMBus command codes whose changes force a sequence debugger rebuild.
      /// It stays null until iCareAboutYou first runs.
      /// </summary>
      private List<int> _care;
      private BringUpRecipeDebugger _debugger;
      private BringUpRecipe _debugRecipe;
      private bool _debugging;
      private bool _debugginRamp;
      private List<IDevicePage> _rampDebugPages;
      private Thread _rampDebugThread;
      private bool _doneSingle;
      private bool _fileLoaded;
      private bool _newFileLoad;
      /// <summary>
      /// Rails in sequence order. The first entry's rail name becomes the timing reference in
      /// label1, and each entry becomes one IncrementalRailBringUpSequence step in
      /// buildDebugRecipe.
      /// </summary>
      private List<SequenceDebuggerItem> _sequenceOrder;
      private bool _hierarchyUpdateNeeded;
      private BringUpStepBase _lastStep;
      private bool _inUpdate;
      private bool _measuringRipple;
      /// <summary>
      /// Snapshot of the user-visible chips, replaced on every grid build, including builds that
      /// find no chips.
      /// </summary>
      private List<IChip> _oldChips;
      private BringUpStepBase _presentStep;
      private SequenceDebuggerComparerTonDelay _tonDelayComparer;
      private SequenceDebuggerComparerControlPinThenTonDelay _controlPinThenTonDelayComparer;
      private Thread _bringUpThread;
      /// <summary>
      /// Row order for the rail list views. handleDisplayUpdate assumes that row i of a list view
      /// belongs to element i of this list.
      /// </summary>
      private List<PageInfo> _treeOrder;
      private bool _singleStepping;
      private bool _suspendTelemetryDuringGo;
      private Font _strikeThroughFont;
      private List<IDevicePage> _rippleMeasDevicePages;
      private List<CheckStatus> _checkStatuses;
      private PmbusNumlib _numLib;
      private Thread _rippleMeasThread;
      /// <summary>
      /// Set by event handlers instead of redrawing, so events only flip a flag.
      /// </summary>
      private bool _pendingUpdate;
      private object _locker;
      private Action _lastAction;
      private bool _continuousRippleMeas;
      /// <summary>
      /// Makes unregister idempotent, so a second close or a repeated call does not unsubscribe
      /// twice.
      /// </summary>
      private bool _unregistered;
      private TranslucentForm hoverForm;
      private bool _failures;
      /// <summary>
      /// Set to true by GoUntilFault and cleared by Stop before it waits for the bring-up thread.
      /// </summary>
      private bool _running;
      private bool _initialized;

      #endregion Private Fields

      #region Controls

      private System.ComponentModel.IContainer components;
      private ListViewNF lstBringUp;
      private ColumnHeader Page;
      private ColumnHeader NomVoltage;
      private ColumnHeader ActualV;
      private ColumnHeader PercentDelta;
      private ColumnHeader Faults;
      private ImageList imageList1;
      private ColumnHeader SequenceTime;
      private System.Windows.Forms.Button btnSingleStep;
      private Label label1;
      private Label label2;
      private System.Windows.Forms.Button btnContinue;
      private ToolTip toolTip1;
      private ColumnHeader State;
      private Panel panel1;
      private SafeTabControl tabControl1;
      private TabPage tabPageSequenceDebugger;
      private TabPage tabPageDacAssessment;
      private BoardDebuggerPicture boardDebuggerPicture1;
      private System.Windows.Forms.Timer timer1;
      private System.Windows.Forms.Button btnRestart;
      private ListViewNF listViewNF1;
      private ColumnHeader columnHeader1;
      private ColumnHeader columnHeader4;
      private ColumnHeader columnHeader5;
      private ColumnHeader columnHeader6;
      private ColumnHeader columnHeader8;
      private ColumnHeader columnHeader9;
      private Panel panel2;
      private System.Windows.Forms.Button button1;
      private System.Windows.Forms.Button btnDisconnectDACs;
      private System.Windows.Forms.RadioButton radioSelectedChannelOnly;
      private Label label3;
      private System.Windows.Forms.RadioButton radioAllChannels;
      private System.Windows.Forms.RadioButton radioAllOnChannels;
      private TabPage tabPage1;
      private Panel panel3;
      private Label label4;
      private TextBox txtProjectFile;
      private System.Windows.Forms.Button btnReprogramBoardImage;
      private System.Windows.Forms.Button btnSaveActualBoardImage;
      private System.Windows.Forms.Button btnBrowseForProject;
      private Label label6;
      private TextBox txtBoardIdentifier;
      private OpenFileDialog openFileDialog1;
      private GroupBox groupBox3;
      private ListView lstBoardCheckStatus;
      private ColumnHeader columnHeader2;
      private ColumnHeader columnHeader3;
      private System.Windows.Forms.Button button3;
      private System.Windows.Forms.Button btnBoardCheckout;
      private ImageList imageList2;
      private CheckBox chkSuspsendPollingDuringGo;
      private System.Windows.Forms.RadioButton radioActionToAboveSelected;
      private System.Windows.Forms.RadioButton radioActionToAll;
      private Label label5;
      private System.Windows.Forms.Button btnActionOn;
      private System.Windows.Forms.Button btnActionOff;
      private CheckBox chkBringupActOnEnter;
      private System.Windows.Forms.Button btnActionToggle;
      private TabPage tabPageRipple;
      private GroupBox groupBox4;
      private System.Windows.Forms.RadioButton radioButton3;
      private System.Windows.Forms.RadioButton radioButton4;
      private CheckBox chkContinuousRippleMeas;
      private ListViewNF lstRippleMeas;
      private ColumnHeader columnHeader7;
      private ColumnHeader columnHeader10;
      private ColumnHeader columnHeader11;
      private ColumnHeader columnHeader12;
      private ColumnHeader columnHeader15;
      private GroupBox groupBox5;
      private System.Windows.Forms.Button button2;
      private CheckBox checkBox1;
      private System.Windows.Forms.Button button4;
      private System.Windows.Forms.RadioButton radioButton1;
      private System.Windows.Forms.RadioButton radioButton2;
      private Label label7;
      private System.Windows.Forms.Button button5;
      private System.Windows.Forms.Button button6;
      private CheckBox checkBox2;
      private System.Windows.Forms.Button button7;
      private System.Windows.Forms.Button button8;
      private Label label8;
      private System.Windows.Forms.Button button9;
      private Label lblRippleStatus;
      private System.Windows.Forms.Button btnStartStopRipple;
      private System.Windows.Forms.Button button10;
      private FastObjectListView lstSequenceDebugger;
      private OLVColumn columnRailName;
      private OLVColumn columnState;
      private ImageList imageList3;
      private OLVColumn columnOnDelay;
      private OLVColumn columnVoutNominal;
      private OLVColumn columnActualVout;
      private OLVColumn columnPercentDelta;
      private OLVColumn columnChannelStatus;
      private OBDEREN.PRINOMEX.PropertyStuff.CltPmbusOperation cltPmbusOperation1;
      private GroupBox groupBox6;
      private Label lblBringupFaultsWarns;
      private LinkLabel linkWTF;
      private LinkLabel linkRampDebugger;
      private Label lblRampIssue;
      private Label lblChannelOffOr;
      private LinkLabel linkViewOnOffConfig;
      private Label lblChannelOff;
      private LinkLabel linkWhyAmIOff;
      private CheckBox chkClearFaultsOnCycle;
      private SafeTabControl tabControl2;
      private TabPage tabPage2;
      private TabPage tabPage3;
      private Label label10;
      private Label label9;
      private SplitContainer splitContainer2;
      private SplitContainer splitContainer3;
      private TabPage tabPage4;
      private System.Windows.Forms.Button btnRampDebugWizard;
      private Label lblRampDebugResults;
      private Panel panelBackToDebug;
      private LinkLabel lnkInitGo;
      private LinkLabel lnkBackToDebug1;
      private Label lblAutoDebugNotSupported;
      private Panel panelAutoDebugNotSupported;
      private OLVColumn columnControlPinNum;
      private OLVColumn columnDependsOn;
      private ColumnHeader columnHeader13;
      private Label label11;

      #endregion Controls


      #region Private Properties

      /// <summary>
      /// Collects the distinct pages behind the selected sequence items, in selection order. Two
      /// items that share a Page1 contribute it once, and null selections are skipped, so nothing
      /// selected gives an empty list.
      /// </summary>
      private List<IDevicePage> selectedBringupPages
      {
         get
         {
            List<IDevicePage> pages = new List<IDevicePage>();
            foreach (SequenceDebuggerItem item in lstSequenceDebugger.SelectedObjects)
            {
               if (item == null)
                  continue;
               if (pages.Contains(item.PageInfo.Page1) == false)
                  pages.Add(item.PageInfo.Page1);
            }

            return pages;
         }
      }

      #endregion Private Properties

      #endregion Methods

      #region IListener<HierarchyChanged> Members

      /// <summary>
      /// Only marks the display as stale, which keeps work on the publisher's thread to a single
      /// assignment.
      /// </summary>
      public void HandleEvent(HierarchyChanged subject)
      {
         markPendingUpdate();
      }

      #endregion IListener<HierarchyChanged> Members

      #region ISystemObserver Members

      /// <summary>
      /// Same deferral as HandleEvent: telemetry status changes just raise the pending flag.
      /// </summary>
      public void RefreshTelemetryStatusInfo()
      {
         markPendingUpdate();
      }

      #endregion ISystemObserver Members

      #region Methods

      /// <summary>
      /// Adapts an IComparer to the Comparison overload so both comparer classes held in the fields
      /// can be used.
      /// </summary>
      public static void InsertionSort<T>(IList<T> list, IComparer<T> comparer)
      {
         InsertionSort(list, comparer.Compare);
      }

      /// <summary>
      /// Stable in-place insertion sort, unlike List&lt;T&gt;.Sort, so elements that compare equal
      /// keep their earlier relative order. Cost is quadratic in the worst case. Example: [3,1,2].
      /// With key 1, the 3 shifts right to give [1,3,2]. With key 2, the 3 shifts right again to
      /// give [1,2,3].
      /// </summary>
      public static void InsertionSort<T>(IList<T> list, Comparison<T> comparison)
      {
         if (list == null)
         {
            throw new ArgumentNullException("list");
         }
         if (comparison == null)
         {
            throw new ArgumentNullException("comparison");
         }
         // With a count of 0 or 1, the loop never runs and the list is left unchanged.
         int count = list.Count;
         for (int i = 1; i < count; i++)
         {
            T key = list[i];
            int j = i - 1;

            // The strict > 0 stops the shift at an equal element, and that is what keeps the sort
            // stable.
            while (j >= 0 && comparison(list[j], key) > 0)
            {
               list[j + 1] = list[j];
               j--;
            }
            list[j + 1] = key;
         }
      }

      /// <summary>
      /// Both flags are set before the thread starts, so the thread sees them from its first
      /// instruction. The method returns immediately without waiting for the run.
      /// </summary>
      public void GoUntilFault(bool suspendTelemetry)
      {
         _running = true;
         _suspendTelemetryDuringGo = suspendTelemetry;
         _bringUpThread = new Thread(goUnTilFaultThread);
         _bringUpThread.Start();
      }

      /// <summary>
      /// _running is cleared first so the worker can see the request to end. The join then waits in
      /// 10 ms slices and pumps messages between them. A plain blocking Join would stall any Invoke
      /// the worker makes onto this thread. A null thread or a thread that has already finished
      /// ends the wait at once.
      /// </summary>
      public void Stop()
      {
         _running = false;
         if (_bringUpThread != null)
         {
            while (_bringUpThread.Join(10) == false)
            {
               Application.DoEvents();
            }

         }
      }

      /// <summary>
      /// Unsubscribing comes first so no event reaches the control while the picture elements are
      /// being disposed. The telemetry handler removed here is the one added in OnLoad. A new
      /// delegate with the same target and method compares equal, so the removal takes effect.
      /// </summary>
      protected override void OnClosed(EventArgs e)
      {
         unregister();
         boardDebuggerPicture1.Elements.DisposeAll();
         ObjectFactory.GetInstance<IApplicationController>().OnTelemetryLoopOnceAround -= new TelemetryLoopHandler(controller_OnTelemetryLoopOnceAround);
         boardDebuggerPicture1 = null;
         ObjectFactory.GetInstance<IProjectHierarchy>().MarkAllChipsCachedWritesUpdateAsNeeded();
         base.OnClosed(e);
      }
      protected override void OnLostFocus(EventArgs e)
      {
         base.OnLostFocus(e);
         // Chip cached writes are marked for update both here and on close, so leaving the panel
         // lets the hierarchy bring them up to date.
         ObjectFactory.GetInstance<IProjectHierarchy>().MarkAllChipsCachedWritesUpdateAsNeeded();
      }

      protected override void OnMouseWheel(MouseEventArgs e)
      {
         base.OnMouseWheel(e);
         // Each wheel notch of 120 scales by 1.12, and a notch of -120 scales by 0.88. One notch
         // up and one down leaves 1.12 × 0.88 = 0.9856 of the start, so zoom drifts slightly
         // rather than returning exactly.
         boardDebuggerPicture1.Scaling = boardDebuggerPicture1.Scaling * (1.0 + 0.001*e.Delta);
      }

      /// <summary>
      /// The timer is enabled and the telemetry handler attached only once the control loads.
      /// OnClosed undoes the handler.
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         timer1.Enabled = true;
         IApplicationController controller = ObjectFactory.GetInstance<IApplicationController>();
         controller.OnTelemetryLoopOnceAround += new TelemetryLoopHandler(controller_OnTelemetryLoopOnceAround);
         updateGui();
      }

      /// <summary>
      /// Matches by reference against _sequenceOrder and returns null for a null argument or when
      /// no item holds this PageInfo.
      /// </summary>
      protected SequenceDebuggerItem getSequenceDebuggerItem(PageInfo pageInfo)
      {
         if (pageInfo == null)
            return null;
         foreach (SequenceDebuggerItem item in _sequenceOrder)
         {
            if (item.PageInfo == pageInfo)
               return item;
         }

         return null;
      }

      /// <summary>
      /// Builds a one-step recipe whose only step turns all rails off for debugging.
      /// </summary>
      private BringUpRecipe buildInitRecipe(IProjectHierarchy hierarchy)
      {
         List<BringUpStepBase> steps = new List<BringUpStepBase>();

         InitializeAllRailsOffForDebug initBringUp = new InitializeAllRailsOffForDebug(hierarchy); ;
         steps.Add(initBringUp);

         BringUpRecipe recipe = new BringUpRecipe(steps);

         return recipe;
      }

      /// <summary>
      /// Builds one incremental bring-up step per item, in _sequenceOrder order, so an empty order
      /// gives a recipe with no steps.
      /// </summary>
      private BringUpRecipe buildDebugRecipe(IProjectHierarchy hierarchy)
      {
         List<BringUpStepBase> steps = new List<BringUpStepBase>();

         if (_sequenceOrder.Count > 0)
         {
            SortedDictionary<double, List<PageInfo>> pagesSortedByOffDelay = new SortedDictionary<double, List<PageInfo>>();
            List<MultiphaseRailGroup> multiphaseRailGroupsDone = new List<MultiphaseRailGroup>();
            IProjectConfigState state = ObjectFactory.GetInstance<IProjectConfigState>();
            foreach (SequenceDebuggerItem item in _sequenceOrder)
            {
               // The group is reset to null when there is no multiphase config, so a group stored
               // on the item by an earlier build does not carry over.
               MultiphaseRailGroup group = null;
               if(state.HasMultiphaseConfig)
                  group = state.MultiphaseConfigState.GetRailForChan(item.PageInfo.Page1);
               item.RailInfo.MultiphaseRailGroup = group;

               IncrementalRailBringUpSequence seq = new IncrementalRailBringUpSequence(hierarchy, item);
               steps.Add(seq);
               // Records each multiphase group once, even when several channels of that group
               // appear in the sequence.
               if (group != null && multiphaseRailGroupsDone.Contains(group) == false)
                  multiphaseRailGroupsDone.Add(group);
            }

            foreach (double onDelayTime in pagesSortedByOffDelay.Keys)
            {
            }
         }

         BringUpRecipe recipe = new BringUpRecipe(steps);

         return recipe;
      }

      /// <summary>
      /// Rebuilds all rows of the given list view from _treeOrder, with each row's Tag holding its
      /// PageInfo. The ripple list gets 4 subitems after the name and other lists get 6. These
      /// positions must match the indices used in handleDisplayUpdate.
      /// </summary>
      private void buildGridFromHierarchy(ListView listView, IProjectHierarchy hierarchy)
      {

         _oldChips.Clear();
         foreach (IChip chip in hierarchy.AllUserVisibleChips)
            _oldChips.Add(chip);

         // When there are no chips, the method returns before Items.Clear, so the list view keeps
         // whatever rows it already had.
         if (hierarchy.NumUserVisibleChips == 0)
            return;

         IPagePropertyRegistry reg = ObjectFactory.GetInstance<IPagePropertyRegistry>();

         if (_sequenceOrder.Count == 0)
         {
            label1.Text = "Sequence Off Not Valid";
         }
         else if (_sequenceOrder.Count > 0)
         {
            label1.Text = string.Format("Sequence On - Timing As Relative to {0}_tON_DELAY",
               _sequenceOrder[0].RailName);
         }

         // The font is created on each call and shared by every subitem in this build.
         Font font13 = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         Color white = Color.White;
         Color black = SystemColors.WindowText;

         listView.Items.Clear();

         List<PageInfo> enumerateFrom = _treeOrder;
         foreach (PageInfo info in enumerateFrom)
         {

            ListViewItem item = new ListViewItem(info.RailName);
            item.Tag = info;
            // Without this setting, WinForms would paint every subitem in the row's style and
            // ignore the per-subitem state colours below.
            item.UseItemStyleForSubItems = false;
            if (listView == lstRippleMeas)
            {
               item.SubItems.Add(new ListViewItem.ListViewSubItem(null,
                  info.NomVoltageString, black, white, font13));
               item.SubItems.Add(new ListViewItem.ListViewSubItem(null,
                  info.ActualVString, Color.Blue, white, font13));
               item.SubItems.Add(new ListViewItem.ListViewSubItem(null,
                  info.DeltPercentString, black, white, font13));
               // Empty placeholder column; handleDisplayUpdate does not write to index 4 of the
               // ripple list.
               item.SubItems.Add(new ListViewItem.ListViewSubItem(null,
                  "", black, white, font13));
            }
            else
            {
               item.SubItems.Add(new ListViewItem.ListViewSubItem(null,
                  info.StateString, info.StateColorFore, info.StateColorBack, font13));
               item.SubItems.Add(new ListViewItem.ListViewSubItem(null,
                  info.NomVoltageString, black, white, font13));

               item.SubItems.Add(new ListViewItem.ListViewSubItem(null,
                  info.ActualVString, Color.Blue, white, font13));

               item.SubItems.Add(new ListViewItem.ListViewSubItem(null,
                  info.DeltPercentString, black, white, font13));

               item.SubItems.Add(new ListViewItem.ListViewSubItem(null,
                  info.DacModeString, black, white, font13));
               item.SubItems.Add(new ListViewItem.ListViewSubItem(null,
                  info.DacPercentFSString, black, white, font13));
            }
            listView.Items.Add(item);

         }

      }

      #region Update Stuff

      private void handleRippleDisplayUpdate(ListViewNF listViewNf)
      {
         handleDisplayUpdate(listViewNf);
      }

      /// <summary>
      /// Refreshes existing rows in place instead of rebuilding them. The lstBringUp list and empty
      /// lists are left alone. Row ii is paired with _treeOrder[ii], so the rows must have been
      /// built from the current _treeOrder. BeginUpdate/EndUpdate suppress repainting until all
      /// cells are set.
      /// </summary>
      private void handleDisplayUpdate(ListView listView)
      {
         int ii = 0;
         if (listView.Items.Count == 0)
            return;
         if (listView == lstBringUp)
            return;
         listView.BeginUpdate();
         if (listView == lstRippleMeas)
         {
            if (listView.Items.Count > 0)
            {
               foreach (PageInfo pageInfo in _treeOrder)
               {
                  ListViewItem item = listView.Items[ii];
                  setLvsi(item.SubItems[1], pageInfo.NomVoltageString);
                  setLvsi(item.SubItems[2], pageInfo.ActualVString);
                  setLvsi(item.SubItems[3], pageInfo.DeltPercentString);
                  ii++;
               }
            }
         }
         else if (listView == listViewNF1)
         {
            if (listView.Items.Count > 0)
            {
               foreach (PageInfo pageInfo in _treeOrder)
               {
                  ListViewItem item = listView.Items[ii];
                  setLvsi(item.SubItems[1], pageInfo.StateString, pageInfo.StateColorFore, pageInfo.StateColorBack);
                  setLvsi(item.SubItems[2], pageInfo.NomVoltageString);
                  setLvsi(item.SubItems[3], pageInfo.ActualVString);
                  setLvsi(item.SubItems[4], pageInfo.DeltPercentString);
                  setLvsi(item.SubItems[5], pageInfo.DacModeString);
                  setLvsi(item.SubItems[6], pageInfo.DacPercentFSString);
                  ii++;
               }
            }
         }
         listView.EndUpdate();
      }

      private void handleDisplayUpdate()
      {
         // BeginInvoke needs a created handle. A hidden panel, a panel without a handle, or an
         // application still starting up skips the refresh without error.
         if (this.Visible && this.IsHandleCreated && AppPreferences.Instance.StartupComplete)
         {
            try
            {
               // Posted rather than run directly because callers can be telemetry or worker
               // threads; the try guards against the handle being destroyed between the check and
               // the call. The rail lists are rebuilt from the hierarchy and refreshed first.
               BeginInvoke((MethodInvoker)refreshDisplays);
               BeginInvoke((MethodInvoker)updateGui);
            }
            catch(Exception ex)
            {
               Trace.WriteLine(ex.ToString());
            }

         }
      }

      #endregion Update Stuff

      #endregion Methods

      #region Nested type: TonDelayComparer

      /// <summary>
      /// Returns true only for changes to TON_DELAY, VOUT_COMMAND or MFR_CONFIG_OBDEREN2978. These
      /// are compared by command code, so an unrelated command on the same rail is ignored. Null
      /// pairs, or pairs without a command, are also ignored.
      /// </summary>
      private bool iCareAboutYou(FieldValuePair fvp)
      {
         if (fvp == null || fvp.PmbusCommand == null)
            return false;

         if (_care == null)
         {
            _care = new List<int>();
            _care.Add(CltPmbusCommand.TON_DELAY.Command);
            _care.Add(CltPmbusCommand.VOUT_COMMAND.Command);
            _care.Add(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command);
         }

         return _care.Contains(fvp.PmbusCommand.Command);
      }

      /// <summary>
      /// Only the filtered commands rebuild lstSequenceDebugger from the hierarchy, which keeps
      /// ordinary field edits from repeatedly rebuilding the list.
      /// </summary>
      private void anyFvpChanged(FieldValuePair fvp)
      {
         if (iCareAboutYou(fvp))
         {
            buildObjectListFromHierarch(lstSequenceDebugger, ObjectFactory.GetInstance<IProjectHierarchy>());
         }
      }

      #endregion Nested type: TonDelayComparer

      /// <summary>
      /// Detaches the timer tick, both publisher registrations and the field-change listener.
      /// Guarded by _unregistered, so calling it more than once is harmless.
      /// </summary>
      private void unregister()
      {
         if (_unregistered)
            return;
         timer1.Tick -= new EventHandler(timer1_Tick);
         ObjectFactory.GetInstance<IEventPublisher>().UnRegister(this);
         ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
         BindingRuleManager.Instance.UnregisterAnyFieldChangedListener(anyFvpChanged);
         _unregistered = true;
      }

      /// <summary>
      /// Sets only the flag, with no lock; the actual redraw is not done here.
      /// </summary>
      private void markPendingUpdate()
      {
         _pendingUpdate = true;
      }

   }
}
