/*
 * Part of a register property grid control built on SmartPropertyGrid: it holds the control's
 * shared state flags, a filter kept in application preferences, and the refresh paths that rebuild
 * the rows. RefreshProps is the common rebuild step: it reloads the grid's properties, then
 * re-adds the meta property rows and decorates them. Changing the filter, switching tabs and
 * refreshing the register display each call it. Switching between two pages on the same side (both
 * primary or both secondary) saves each row's expanded state and the selected row first, then
 * restores them on the rebuilt grid. A chip model row's status colour is rolled up from the
 * colours of the rows beneath it.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Graphics;


namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
	public partial class CltLowLevelPropertyGrid : VisualHint.SmartPropertyGrid.PropertyGrid
	{
		/// <summary>
		/// These hold the numeric values of the Win32 keyboard message identifiers.
		/// </summary>
		public const int WM_KEYDOWN = 0x100;
		public const int WM_KEYUP = 0x101;
		public const int WM_CHAR = 0x102;

		private static GridImageSource _gridImageSource;
		private static ImageList _imageList;
		private static LTDrawManager _ltDrawManger;
		private static System.Globalization.CultureInfo _tempCultureInfo;

		private Skybound.VisualTips.VisualTipProvider visualTipProvider1;

		/// <summary>
		/// Starts on "Telemetry", and SetSelectedTabName falls back to that value when it is given
		/// null.
		/// </summary>
		protected string _selectedTabName = "Telemetry";

		private IContainer components;

		#region Implementation


		/// <summary>
		/// Stored in the application preferences singleton rather than in a field. Every set writes
		/// it straight to persistence, so all grids share one filter and it survives restarts.
		/// </summary>
		protected string selectedFilter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SelectedFilter; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SelectedFilter = value;
				global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SaveToPersistence();
			}
		} //End of Property

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CltLowLevelPropertyGrid()
		{
			InitializeComponent();
			mSetupGrid();
		}

		/// <summary>
		/// The control adds itself to the designer container before its components are built and
		/// the grid is set up.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CltLowLevelPropertyGrid(IContainer container)
		{
			//Required for Windows.Forms Class Composition Designer support
			container.Add(this);


			InitializeComponent();
			mSetupGrid();
		}

		private KeyWatcher _keyWatcher = KeyWatcher.Instance;

		private AppendScriptCommandDialog _appendScriptCommentDialog;
		private AppendScriptSleepInstructionDialog _appendScriptSleepInstructionDialog;
		private bool _inRefreshProps;

		public CltLowLevelPropertyGrid Grid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this; }
		}

		#endregion

		#region ContextMenu

		private ContextMenu _contextMenu = new ContextMenu();
		private MenuItem _clearReg = new MenuItem();
		private MenuItem _writeReg = new MenuItem();
		private MenuItem _appendScriptComment = new MenuItem();
		private MenuItem _appendScriptSleepInstruction = new MenuItem();

		private MenuItem _readReg = new MenuItem();
		private MenuItem _enableSampling = new MenuItem();

		private bool _initializedContextMenu = false;

		private Dictionary<byte, int> _lastPageWrites = new Dictionary<byte, int>();


		#endregion


		#region TelemetryStatus

		protected IProjectConfigState _projectConfigState;
		/// <summary>
		/// The bag is taken from the parent row's target instance when the row has a parent
		/// property, otherwise from the row itself. A PagePropertyBag gives its own MfrType, and a
		/// ChipModel gives the MfrType of its chip bag. Any other target yields eMfrType.None.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Linear.Common.Interfaces.eMfrType GetMfrTypeForProp(PropertyEnumerator propEnum)
		{
			eMfrType mfrType = eMfrType.None;

			object reportedBag;
			if (propEnum.Parent.Property != null)
			{
				reportedBag = propEnum.Parent.Property.Value.TargetInstance;
			}
			else
			{
				reportedBag = propEnum.Property.Value.TargetInstance;
			}

			if (reportedBag is PagePropertyBag)
			{
				PagePropertyBag pageBag = reportedBag as PagePropertyBag;
				mfrType = pageBag.MfrType;
			}
			else if (reportedBag is ChipModel)
			{
				ChipModel cm = reportedBag as ChipModel;
				mfrType = cm.GetChipBag.MfrType;
			}


			return mfrType;
		}

		protected Dictionary<string, PropSettings> _persistSettings = new Dictionary<string, PropSettings>();

		private PropertyPointerBag _metaProps;

		private System.Windows.Forms.Timer _telemetryUpdateTimer = new System.Windows.Forms.Timer();
		private bool _pendingTelemetryUpdate = false;
		private bool _isInsideRefreshTelemetryStatusDisplay = false;


		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetChipModelStatusColor(Property regProp, PropertyEnumerator propEnum, FieldValuePair fvp)
		{
			//Show Red if a register within a chip model is red
			//Show Yellow if there is no red but there is a yellow
			if (regProp != null && regProp.Value != null && regProp == propEnum.Property && regProp.Value.PropertyDescriptor.ComponentType.IsSubclassOf(typeof(ChipModel)))
			{
				bool hasYellow = false;
				bool hasRed = false;

				// The deep enumerator is limited to this row's subtree. The walk ends at the right
				// bound, or when it comes back to the starting depth. Each descendant's descriptor
				// is read as IBoolColors to get its fill colour.
				PropertyEnumerator sub = propEnum.GetDeepEnumerator();
				sub.RestrictedToThisLevelAndUnder = true;
				sub.MoveNext();
				while (sub != sub.RightBound && sub.Depth != propEnum.Depth)
				{
					IBoolColors bc = sub.Property.Value.PropertyDescriptor as IBoolColors;
					var fillColor = bc.GetColor(sub.Property.Value.TargetInstance);
					// A bad colour decides the result, so the walk stops at once. A warning colour
					// is only recorded, because a later row could still be bad.
					if (fillColor == PmbusConstants.ColorDefs.eStatusColor.BadColor)
					{
						hasRed = true;
						break;
					}
					if (fillColor == PmbusConstants.ColorDefs.eStatusColor.WarnColor)
					{
						hasYellow = true;
					}
					sub.MoveNext();
				}

				// When no row below is bad or warning, setStatusColor is not called and the row
				// keeps its existing colour.
				if (hasRed)
				{
					Color c = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.BadColor);
					this.setStatusColor(propEnum, c, true);
				}
				else if (hasYellow)
				{
					Color c1 = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.WarnColor);
					this.setStatusColor(propEnum, c1, true);
				}
			}
		}

		private long _timeInUpdate = 0;
		private long _numUpdates = 0;

		/// <summary>
		/// Subclasses override this to give the page they show. The base grid has no page.
		/// </summary>
		public virtual IDevicePage devicePage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return null; }
		}

		public virtual bool isChip
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return false; }
		}



		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedTabName(string o)
		{
			//we need to store each state/expand and move on
			List<string> PrimPages = new List<string> { "Telemetry", "NVM State", "Memory", "Primary State", "Primary Memory", "Primary I2C/PM", "Primary SMBAlert", "Primary ActiveFaults" };
			List<string> SecondaryPages = new List<string> { "Secondary State", "Secondary Memory", "Secondary I2C/PM", "Secondary SMBAlert", "Telemetry2", "Secondary NVM State", "Secondary Memory", "Secondary ActiveFaults", };
			Dictionary<string, bool> expanded = new Dictionary<string, bool>();
			string savedName = null;
			if (SelectedPropertyEnumerator.Property != null)
			{
				savedName = SelectedPropertyEnumerator.Property.Name;
			}

			//NOTE WE DONT CARE ABOUT PRIM->SECONDARY we'll just display generic
			if (PrimPages.Contains(_selectedTabName) && PrimPages.Contains(o) ||
				SecondaryPages.Contains(_selectedTabName) && SecondaryPages.Contains(o))
			{
				PropertyEnumerator pe = FirstProperty;
				while (pe != pe.RightBound)
				{
					if (pe.Property != null)
					{
						if (pe.Property.Name != null)
						{
							string name = pe.Property.Name;

							name = name.Replace('0', 'X').Replace('1', 'X').Replace('2', 'X').Replace('3', 'X').Replace('4', 'X').Replace('5', 'X').Replace('6', 'X');
							expanded[name] = pe.Property.Expanded;
							if (pe.Property.Selected)
							{
								savedName = name;
							}
						}
					}
					pe.MoveNext();
				}
			}

			_selectedTabName = o;
			// A null tab name becomes "Telemetry". The later check then calls Contains(null),
			// which is false, so no state is restored in that case.
			if (o == null)
			{
				_selectedTabName = "Telemetry";
			}
			RefreshProps();
			//and reset the expanded state

			if (PrimPages.Contains(_selectedTabName) && PrimPages.Contains(o) ||
				SecondaryPages.Contains(_selectedTabName) && SecondaryPages.Contains(o))
			{
				// Everything is expanded first so that nested rows can be enumerated. Rows with a
				// saved state are then expanded or collapsed to match it.
				ExpandAllProperties(true);

				PropertyEnumerator pe = FirstProperty;
				while (pe != pe.RightBound)
				{
					if (pe.Property != null)
					{
						if (pe.Property.Name != null)
						{
							string name = pe.Property.Name;
							name = name.Replace('0', 'X').Replace('1', 'X').Replace('2', 'X').Replace('3', 'X').Replace('4', 'X').Replace('5', 'X').Replace('6', 'X');
							if (expanded.ContainsKey(name))
							{
								ExpandProperty(pe, expanded[name]);
							}
						}
					}
					pe.MoveNext();
				}

				pe = FirstProperty;
				while (pe != pe.RightBound)
				{
					if (pe.Property != null)
					{
						if (pe.Property.Name != null)
						{
							string name = pe.Property.Name;
							name = name.Replace('0', 'X').Replace('1', 'X').Replace('2', 'X').Replace('3', 'X').Replace('4', 'X').Replace('5', 'X').Replace('6', 'X');
							// The saved row is selected only if it is visible. Any exception from
							// SelectProperty is ignored, so a failed reselect does not stop the
							// tab switch.
							if (!string.IsNullOrEmpty(savedName) && name == savedName && pe.Property.Visible)
							{
								try
								{
									SelectProperty(pe);
								}
								catch (System.Exception)
								{
								}
							}
						}
					}
					pe.MoveNext();
				}
			}
		}

		public bool ShowTabs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _showTabs; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _showTabs = value; }
		}

		protected virtual bool returnTabsToNext
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return true; }
		}

		private string nextSepName = "";
		private PropertyEnumerator sepParent;

		#region PropGridReport
		public event EventHandler SelectedFilterChanged;

		/// <summary>
		/// The order is fixed: persist the filter, rebuild the grid, publish the application-wide
		/// SelectedFilterChanged event, and then raise this control's own event. Both sets of
		/// listeners therefore see a grid that is already rebuilt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedFilter(string o)
		{
			selectedFilter = o;
			RefreshProps();
			ObjectFactory.GetInstance<IEventPublisher>().PublishEvent<SelectedFilterChanged>(new SelectedFilterChanged(o));
			if (SelectedFilterChanged != null)
				SelectedFilterChanged(this, new EventArgs());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RefreshProps()
		{
			// _inRefreshProps marks the span in which the grid is being rebuilt. It is cleared at
			// the end of the method.
			_inRefreshProps = true;

			RefreshProperties();
			// The meta properties are populated under the "Properties" category only when a meta
			// bag has been set. Without one, only the base RefreshProperties runs.
			if (_metaProps != null)
			{
				_metaProps.PopulatePropGrid(Grid, "Properties", null, false);
				DoDecorateAll();
			}

			_inRefreshProps = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RebuildRegisterDisplay()
		{
			// The font is synced before the rebuild so that the new rows use it. The in-place
			// editor is refreshed last, and its exceptions are swallowed.
			syncFont();
			RefreshProps();

			DecorateAll();

			if (InPlaceControl != null)
			{
				try
				{
					UpdateInPlaceControlFromValue();
				}
				catch { }
			}
		}
		#endregion


		#region PrintPreviewReport
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Start(string headerText)
		{
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool ShouldDisplayThisProperty(FieldValuePair fvp)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DisplayPropertyMetaBag(MetaPropertyBag bg)
		{
			mhUpdateMetaBag(bg);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RefreshTelemetryStatusDisplay()
		{
			_pendingTelemetryUpdate = true;
		}

		#region TelemetryStatus Implementation

		Stopwatch sw = new Stopwatch();

		#endregion

		#region RegisterDisplay

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshRegisterDisplay()
		{
			// The selected row's value is read first, and the in-place editor is updated from it.
			// After that the grid is rebuilt, the selection context updated and all rows
			// decorated. The finally block clears the flag even if one of these steps throws.
			_insideRefreshRegisterDisplay = true;

			try
			{
				bool first = true;
				if (first)
				{
					if (SelectedPropertyEnumerator.Property != null && SelectedPropertyEnumerator.Property.Value != null)
					{
						SelectedPropertyEnumerator.Property.Value.GetValue();
					}

					UpdateInPlaceControlFromValue();

					RefreshProps();

					updateSelectionContext();

					DecorateAll();
				}
			}
			finally
			{
				_insideRefreshRegisterDisplay = false;
			}

		}
		#endregion

		#region PropertyPointers

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Populate()
		{
			if (SelectedObjects.Length > 0)
			{
			}
		}
		#endregion

		public event EventHandler SelectedPropsChanged;

		private bool _insideRefreshRegisterDisplay = false;
		private bool _keywatcherRegisterd = false;
		private bool _wasInPlaceRegistered = false;
		private bool _inInvalidate = false;

		private bool _subscribed = false;
		private bool _needsRefresh = false;

		private Property _lastFirstPropertyVisible = null;
		int _lastSep = 1000000;
		bool _nextIsSep = false;
		protected object mOldMemento = null;
		protected object mOldMementoWithVisuals = null;

		/// <summary>
		/// Maps an integer id to the group property identifier it stands for.
		/// </summary>
		protected Dictionary<int, GroupPropertyBag.PropertyIdentifier> _idMap = new Dictionary<int, GroupPropertyBag.PropertyIdentifier>();

		protected List<string> _deglitchableFaultResponseNames = new List<string>();

		/// <summary>
		/// The names of the deglitch-time and retry rows under a fault response: the properties of
		/// CltFaultResponseBase (and FaultResponseRegModel) that hold them.
		/// </summary>
		protected const string FaultResponseDeglitchTimeName = "delay_count";
		protected const string FaultResponseRetryCountName = "retry";

		private System.Windows.Forms.Timer _refreshTimer = new System.Windows.Forms.Timer();
		private bool _decoratingAll = false;

		private bool _savedPre = false;
		private bool _restoring = false;

		/// <summary>
		/// Multi-selected rows are kept ordered by their integer key.
		/// </summary>
		protected SortedDictionary<int, Property> _myMultiSelectList = new SortedDictionary<int, Property>();
		private PropertyEnumerator _prevSelectedProp = null;
		private bool _inOnPropSelected = false;
		protected bool _showTabs = false;
		private bool _inOnPropertyChanged = false;
		private bool mRippling = false;
		private bool mMasterCommand = false;
		private VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes _oldKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.TabKey;
		private List<string> mOnOffConfigNames = new List<string>();
		private ImageSource _images = new ImageSource();

		private bool _wasVisualTipEventRegistered = false;

		private Skybound.VisualTips.VisualTip mValidationError = new Skybound.VisualTips.VisualTip();
		private List<Property> mSelectedAll = new List<Property>();
		private bool _shiftWhileClick;
		private bool _controlWhileClick;
		private PropertyEnumerator _presentSubCat;
		private List<string> _bitFlagsPropNames = new List<string>();

		#endregion
		private bool mReplacingProperty = false;


		protected bool _rebuilding = false;
		private bool _rippling;

		private bool _pendingDecorateAll = false;
		private bool _insideSetSelectedObject;
	}
	//CltLowLevelPropertyGrid
}	//OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
