/*
 * Supports a SmartPropertyGrid register view and two derived grids: helpers that find rows by
 * field name, nested editing and locking types, a property comparer, a telemetry grid and a
 * preference grid. In the telemetry grid, DisplayPageRegisters checks the page registry, sets up
 * the grid, and then fills it in one of two ways: through the chip's PopulatePropGrid between
 * preRebuild and postRebuild, or by binding the page bag with setSelectedObject. It then reselects
 * the register that was selected before and decorates every row. While the grid fills,
 * ShouldDisplayThisProperty decides which field value pairs appear.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VisualHint.SmartPropertyGrid;


using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Suites;

using PRINOMEX.PropertyStuff;

using PropertyGrid = VisualHint.SmartPropertyGrid.PropertyGrid;
using PropertyChangedEventArgs = VisualHint.SmartPropertyGrid.PropertyChangedEventArgs;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
   public partial class CltLowLevelPropertyGrid : PropertyGrid
   {
    /// <summary>
    /// Returns true only when the type equals one of the status, fault and pads enum types listed
    /// here. Each test is exact type equality, so any other type, including one that wraps these
    /// enums, gives false.
    /// </summary>
    private bool isReadonlyEnum(Type type)
    {
        return (type == typeof(StatusByte.eStatusByte)) || (type == typeof(StatusCml.eStatusCml)) || (type == typeof(StatusInput.eStatusInput)) || (type == typeof(StatusInput7880.eStatusInput)) || (type == typeof(StatusIOut.eStatusIOut)) || (type == typeof(StatusMfrSpecificObderen2978.eStatusMfrSpecific)) || (type == typeof(StatusMfrSpecificFenvanix.eStatusMfrSpecificFenvanix)) || (type == typeof(StatusMfrSpecificFenvanix_Rev2_0.eStatusMfrSpecificFenvanix_Rev2_0)) || (type == typeof(MfrPadsFenvanix.eMfrPadsFenvanix)) || (type == typeof(MfrPadsFenvanix_Rev2_0.eMfrPadsFenvanix_Rev2_0)) || (type == typeof(StatusOther.eStatusOther)) || (type == typeof(StatusTemperature.eStatusTemperature)) || (type == typeof(StatusVOut.eStatusVOut)) || (type == typeof(StatusWordHigh.eStatusWord)) || (type == typeof(Obderen2978MfrStatusPads.eStatusPads)) || (type == typeof(StatusWordObderen2933.eObderen2933StatusWord)) || (type == typeof(StatusWordObderen2933.eObderen2933HistoryWord)) || (type == typeof(StatusWordObderen2933.eObderen2933BackupWord)) || (type == typeof(MfrPadsObderen2936.eMfrPadsObderen2936)) || (type == typeof(FaultObderen2970.eObderen2970Fault));
    }

    /// <summary>
    /// Picks a short label for a row. It starts from the row name and swaps in the descriptor name
    /// when the value has one. A name with a newline is cut at the first newline, so "VOUT\nx"
    /// gives "VOUT". Otherwise a display name containing " - " is cut before its first '-', so
    /// "IOUT - limit" gives "IOUT " with the trailing space kept. Otherwise a display name that
    /// differs from Name wins. Failing all of these, the name is returned.
    /// </summary>
    string mGetPropName(Property prop)
    {
        string name = prop.Name;

        if (prop.Value != null && prop.Value.PropertyDescriptor != null)
        {
            name = prop.Value.PropertyDescriptor.Name;
        }
      
        if (name.Contains("\n"))
        {
            return name.Substring(0, name.IndexOf('\n'));
        }
        else if (prop.DisplayName != null && prop.DisplayName.Contains(" - "))
        {
            return prop.DisplayName.Substring(0, prop.DisplayName.IndexOf('-'));
        }
        else if (prop.DisplayName != null && !prop.DisplayName.Equals(prop.Name))
        {
            return prop.DisplayName;
        }
        
        return name;
    }

    /// <summary>
    /// Falls back to DisplayName only when Name is null; an empty Name is returned as it is.
    /// </summary>
    string mGetPropFullName( Property prop )
    {
        if( prop.Name == null )
        {
            return prop.DisplayName;
        }
        return prop.Name;
    }


   
    /// <summary>
    /// Walks every row from FirstProperty across the whole tree and recreates the value of the
    /// first register row whose field is IOUT_OC_FAULT_LIMIT, then stops. Rows with no register
    /// property or no field value pair are passed over. Exceptions are traced and swallowed, so a
    /// failure leaves the walk where it stopped.
    /// </summary>
    void reCreateDynamicRegisters()
    {
        try
        {
            PropertyEnumerator e = FirstProperty;
            // Clearing the restriction lets MoveNext leave the first property's own subtree, so
            // the loop runs on through all rows until it reaches RightBound.
            e.RestrictedToThisLevelAndUnder = false;

            while (e != e.RightBound)
            {
                Property prop = mGetRegisterProperty(e);
                if (prop != null)
                {
                    FieldValuePair fvp = mGetPropFieldValuePair(prop);
                    if (fvp != null)
                    {
                        if (fvp.FieldInformation.Name == CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name)
                        {
                            e.Property.Value.Recreate(true);
                            break;
                        }
                    }
                }
                e.MoveNext();
            }
        }
        catch (Exception ex)
        {
            Trace.WriteLine("reDecorateCurrentRegisters", ex.Message);
        }
    }

    /// <summary>
    /// Calls mDecorateProperty on a single row; as in reCreateDynamicRegisters, errors are traced
    /// and swallowed.
    /// </summary>
    void reDecorateCurrentRegistersForOBDEREN3888()
    {
        try
        {
            // Only the visible rows are walked. The "off" child of MFR_PWM_CONFIG_OBDEREN3888 is
            // decorated only while it is displayed, and only the first match is handled.
            PropertyEnumerator e = FirstDisplayedProperty.GetVisibleDeepEnumerator();
            // Without this, the walk would stay under the first displayed property and miss the
            // visible rows after it.
            e.RestrictedToThisLevelAndUnder = false;

            while (e != e.RightBound)
            {
                Property prop = mGetRegisterProperty(e);
                if (prop != null)
                {
                    FieldValuePair fvp = mGetPropFieldValuePair(prop);
                    if (fvp != null)
                    {
                        // Both tests are needed: the field name selects the register, and the row
                        // name "off" selects its child. Rows named "off" under other registers are
                        // skipped.
                        if ((fvp.FieldInformation.Name == CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888.Name) &&
                            (e.Property.Name.Equals("off")))
                        {
                            mDecorateProperty(e);
                            break;
                        }
                    }
                }
                e.MoveNext();
            }
        }
        catch (Exception ex)
        {
            Trace.WriteLine("reDecorateCurrentRegisters", ex.Message);
        }
    }
  
      #region Constructors (1) 

        ~CltLowLevelPropertyGrid()
        {
        }

      #endregion Constructors 

      #region Private Methods (2) 
    /// <summary>
    /// Sets the grid font to regular 8 pt Tahoma. The change is made inside a BeginInit/EndInit and
    /// SuspendLayout/ResumeLayout pair, so it is applied as one batch, and ResumeLayout(false) does
    /// not force an immediate layout. It also creates a new components container.
    /// </summary>
    private void InitializeComponent()
    {
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // CltLowLevelPropertyGrid
      // 
      components = new Container();

      this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular,
                                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Selects all only while isActive() reports true; otherwise the call does nothing.
    /// </summary>
    private void mSelectAllIfActive()
    {
      if( isActive() )
      {
        SelectAll();
      }
    }

    #endregion

    #region Public Classes (1) 
    /// <summary>
    /// A context menu that turns Ctrl+A into a SelectAll on the owning grid and passes every other
    /// key to the base handler.
    /// </summary>
    private class InterceptorMenu : ContextMenu
    {
    CltLowLevelPropertyGrid _grid;
      #region Constructors (2) 

            public InterceptorMenu( CltLowLevelPropertyGrid grid )
            {
            _grid = grid;
            }

      #endregion Constructors 

      #region Overrides (1) 
      protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
      {
        bool retVal = false;
        // Masking with KeyCode strips the modifier flags so the key can be compared alone. The
        // modifiers are then checked one by one, so Ctrl+Shift+A and Ctrl+Alt+A fall through to
        // the base handler.
        Keys keyCode = (keyData & Keys.KeyCode);
        if( ((keyData & Keys.Control) != 0)                 &&
            ((keyData & Keys.Shift) == 0)                   &&
            ((keyData & Keys.Alt) == 0)                     &&
            (keyCode == Keys.A) )
        {
          _grid.SelectAll();
          // For Ctrl+A the method returns retVal, which is still false, and the base handler is
          // not called.
          return retVal;
        }
        return base.ProcessCmdKey( ref msg, keyData );
      }
      #endregion Overrides 
    }

    /// <summary>
    /// A snapshot of one row's view state: expanded, selected and a DisplayAt position. All three
    /// are fixed at construction and read-only afterwards.
    /// </summary>
    public class PropSettings
    {
    private bool _expanded;
    private bool _selected;
    private int  _displayAt;
      #region Constructors (1) 

            public PropSettings( bool expanded, bool selected, int displayAt )
            {
                _expanded  = expanded;
                _selected  = selected;
                _displayAt = displayAt;
            }

      #endregion Constructors 

      #region Properties (3) 

      public int DisplayAt
      {
          get
          {
              return _displayAt;
          }
      }

      public bool Expanded
      {
          get
          {
              return _expanded;
          }
      }

      public bool Selected
      {
          get
          {
              return _selected;
          }
      }

      #endregion Properties 
    }

    /// <summary>
    /// Freezes vertical updates of the grid from construction until Dispose. Used in a using block,
    /// EndVerticalFreeze runs even if the body throws. Each instance makes one Begin call and one
    /// End call, so they stay paired.
    /// </summary>
    public class GridLock : IDisposable
    {
      private PropertyGrid mGrid;
      #region Constructors (1) 

      public GridLock(PropertyGrid grid)
      {
            mGrid = grid;
            mGrid.BeginVerticalFreeze();
      }

      #endregion Constructors 

      #region Public Methods (1) 

      public void Dispose()
      {
        mGrid.EndVerticalFreeze();
      }

      #endregion Public Methods 
    }

    /// <summary>
    /// Pairs a page property bag with a parent row. The constructor parameter named enumerator is
    /// the parent Property, and both values can be replaced later through the setters.
    /// </summary>
    public class ParentUIFaultResponseData
    {
      private PagePropertyBag mPagePropertyBag;
      private Property mParentProperty;
        #region Constructors (1) 

            public ParentUIFaultResponseData( PagePropertyBag bag, Property enumerator)
            {
                mPagePropertyBag = bag;
                mParentProperty = enumerator;
            }

        #endregion Constructors 

        #region Properties (2) 

        public PagePropertyBag PagePropertyBag
        {
            get
            {
                return mPagePropertyBag;
            }
            set
            {
                mPagePropertyBag = value;
            }
        }

        public Property ParentProperty
        {
            get
            {
                return mParentProperty;
            }
            set
            {
                mParentProperty = value;
            }
        }

        #endregion Properties 
    }

    [ToolboxItem(false)]
    public class PropInPlaceLinearComputeButton : PropInPlaceButton
    {
      #region Constructors (1) 

      public PropInPlaceLinearComputeButton() : base(true)
      {
      }

      #endregion Constructors 

      #region Protected Methods (1) 

      /// <summary>
      /// Focuses the parent and opens a PopupHost seeded from the field value pair of the owning
      /// register row. Unless the dialog returns Cancel, its FloatValue is written into the row,
      /// the edit box text is refreshed when an edit box exists, and a property-changed
      /// notification is raised. OnInPlaceCtrlFinishedEdition runs in both cases, so the edit
      /// always ends.
      /// </summary>
      protected override void RunButton()
      {
        Parent.Focus();
        PopupHost ph = new PopupHost();
        CltLowLevelPropertyGrid grid = mOwnerPropertyEnum.Property.ParentGrid as CltLowLevelPropertyGrid;
        Property prop = grid.mGetRegisterProperty(mOwnerPropertyEnum);
        FieldValuePair fvp = grid.mGetPropFieldValuePair(prop);
        ph.InitializeFromFieldValuePair(fvp);
        if( ph.ShowDialog() != DialogResult.Cancel )
        {
          // PreviousValue must be captured before SetValue; swapping the two lines would store the
          // new value as the previous one.
          mOwnerPropertyEnum.Property.Value.PreviousValue = mOwnerPropertyEnum.Property.Value.GetValue();
          mOwnerPropertyEnum.Property.Value.SetValue(ph.FloatValue);
          if (mEdit != null)
          {
            mEdit.Text = mOwnerPropertyEnum.Property.Value.DisplayString;
          }

          mOwnerPropertyEnum.Property.ParentGrid.NotifyPropertyChanged(new PropertyChangedEventArgs(mOwnerPropertyEnum));
        }

        mOwnerPropertyEnum.Property.ParentGrid.OnInPlaceCtrlFinishedEdition();
      }

      #endregion Protected Methods 
    }

    /// <summary>
    /// A property feel that shows a PropInPlaceLinearComputeButton as the in-place control of a
    /// row.
    /// </summary>
    public class PropertyLinearComputeFeel : PropertyFeel
    {
      #region Constructors (1) 

      public PropertyLinearComputeFeel( PropertyGrid grid)
          : base(grid)
      {
      }

      #endregion Constructors 

      #region Public Methods (1) 

      /// <summary>
      /// One button is reused per feel. The first call creates it and parents it to the grid
      /// window, and later calls cast the stored control back. Each call rebinds the button to
      /// propEnum, sets the "..." caption and the row's font, moves it to valueRect, and then hands
      /// off to the base ShowControl.
      /// </summary>
      public override Control ShowControl(Rectangle valueRect, PropertyEnumerator propEnum)
      {
            PropInPlaceLinearComputeButton c;
            if (mInPlaceCtrl == null)
            {
                c = new PropInPlaceLinearComputeButton();
                // The button is created hidden; MoveControl positions it before the base
                // ShowControl runs.
                c.Visible = false;
                c.Parent = mParentWnd;
                mInPlaceCtrl = c;
            }
            else
            {
                c = (PropInPlaceLinearComputeButton)mInPlaceCtrl;
            }

            NotifyInPlaceControlCreated(propEnum);

            c.Text = "...";
            c.OwnerPropertyEnumerator = propEnum;
            c.Font = propEnum.Property.Value.Font;

            MoveControl(valueRect, propEnum);
            return base.ShowControl(valueRect, propEnum);
      }

      #endregion Public Methods 
    }

    #endregion Public Classes 

    private delegate void VoidDelegate();
  }

  // Used by the property grid to sort the properties displayed in a given tab.
  // This method is called for each property.  If the properties in the tab
  // have types that derive from a base class that includes the "SortedPropertyAttribute",
  // the properties in that tab will be sorted ascending by the
  // "SortedIndex" value of the "SortedPropertyAttribute" attribute.

  //---------------------------------------------
  #region WinForms Code (Enum Comparator)
  public class MyPropertyComparer : IComparer
  {
    #region IComparer Members 
    /// <summary>
    /// Ranks each descriptor by the SortedIndex of its first SortedPropertyAttribute. Descriptors
    /// without one get 9999, so they follow any ranked property whose index is below 9999. For
    /// example, X with index 3 against an unranked Y gives 3 &lt; 9999, which returns -1. Equal
    /// ranks are ordered by display name with string.Compare.
    /// </summary>
    public int Compare(object x, object y)
    {
      PropertyDescriptor descX = x as PropertyDescriptor;
      PropertyDescriptor descY = y as PropertyDescriptor;

      int intX = 9999;
      int intY = 9999;

      // Set when either side has the attribute. In that case the enum-value ordering below is
      // skipped and the indexes alone decide.
      bool useLTMinfoRanking = false;
      foreach (Attribute attribute in descX.Attributes)
      {
        if (attribute is SortedPropertyAttribute)
        {
          intX = ((SortedPropertyAttribute)attribute).SortedIndex;
          useLTMinfoRanking = true;
          break;
        }
      }
      foreach (Attribute attribute in descY.Attributes)
      {
        if (attribute is SortedPropertyAttribute)
        {
          intY = ((SortedPropertyAttribute)attribute).SortedIndex;
          useLTMinfoRanking = true;
          break;
        }
      }

      // We only care about command-based display names

      if (descX.Name.Contains("\n") && descY.Name.Contains("\n"))
      {
          // When both names hold a newline, PropertyIdentifier order decides on its own, before
          // the null type check and before any attribute rank is used.
          GroupPropertyBag.PropertyIdentifier propxi = GroupPropertyBag.PropertyIdentifiers.Get(descX.Name);
          GroupPropertyBag.PropertyIdentifier propyi = GroupPropertyBag.PropertyIdentifiers.Get(descY.Name);

          return propxi.CompareTo(propyi);
      }

      // If either descriptor has no PropertyType, the pair compares as equal.
      if (descX.PropertyType == null || descY.PropertyType == null)
        return 0;

      if (useLTMinfoRanking == false)
      {
        // Applies only when neither side is ranked, both component types are enums, X's converter
        // is none of the three enum converters, and neither name has a newline. A display name
        // that is not a member name makes Enum.Parse throw.
        if (    (descX.Converter is FlagsEnumConverter == false)
             && (descX.Converter is EnumConverter == false)
             && (descX.Converter is WrappedEnumConverter == false)
             && (descX.ComponentType.IsEnum == true)
             && (descY.ComponentType.IsEnum == true)
             && (descX.Name.Contains("\n") == false)
             && (descY.Name.Contains("\n") == false))
        {
          // X's value goes into intY and Y's into intX. For example, X parses to 1 and Y to 2, so
          // intX is 2 and intY is 1, and the method returns 1, placing X after Y.
          intY = (int)Enum.Parse(descX.ComponentType, descX.DisplayName);
          intX = (int)Enum.Parse(descY.ComponentType, descY.DisplayName);

          if (intX < intY)
            return -1;
          if (intX == intY)
            return string.Compare(descX.DisplayName, descY.DisplayName);
          return 1;
        }
      }

      if (intX < intY)
        return -1;
      if (intX == intY)
        return string.Compare(descX.DisplayName, descY.DisplayName);
      return 1;
    }
    #endregion

    /// <summary>
    /// Hands the enum type and the two names to CachedEnumHelper.Compare and returns its result;
    /// Compare above does not call it.
    /// </summary>
    static int CompareEnum(Type enumType, string s1, string s2)
    {
    return CachedEnumHelper.Compare(enumType, s1, s2);
    }

  }

  #endregion
  #region Shared property accessor page groups. Everything
  /// <summary>
  /// A telemetry view of the grid that shows the polled status registers of one device page, or of
  /// that page's chip when chip mode is set.
  /// </summary>
  public class CltLowLevelTelemetryPropertyGrid : CltLowLevelPropertyGrid, IDeviceTelemetryRegisterView, IRegisterView
  {
      private IDevicePage _devicePage;
      private bool _isChip;
      private IContainer components;

      #region Constructors (3) 

      public CltLowLevelTelemetryPropertyGrid()
      {
          InitializeComponent();
          // Makes a bold copy of the 8 pt Tahoma font that InitializeComponent has just set. The
          // page constructor skips this step and calls mSetupGrid instead.
          this.Font = new Font(this.Font, FontStyle.Bold);
      }

        public CltLowLevelTelemetryPropertyGrid(IContainer container) 
        {
        ///
        /// Required for Windows.Forms Class Composition Designer support
        ///
            container.Add(this);

            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
            this.Font = new Font( this.Font, FontStyle.Bold ); 
        }

      public CltLowLevelTelemetryPropertyGrid(IDevicePage page)
      {
          _devicePage = page;
          InitializeComponent();

          mSetupGrid();

      }

      #endregion Constructors 

      #region Properties (2) 

      public override IDevicePage devicePage
      {
          get
          {
              return _devicePage;
          }
      }

      /// <summary>
      /// Gets the title.
      /// </summary>
      public string Title
      {
          get
          {
              if (_devicePage == null)
              {
                  return string.Empty;
              }

              // With _isChip false and a page named P0, the title is "Page Telemetry - P0". With
              // _isChip true, the chip's name is used and the prefix is "Chip Telemetry". A null
              // page gives an empty string.
              string uiComponentName = string.Format("{0}", _isChip ? _devicePage.Chip.Name : _devicePage.Name);
              return string.Format("{0} - {1}", _isChip ? "Chip Telemetry" : "Page Telemetry", uiComponentName);
          }
      }

      #endregion Properties 

      #region Public Methods (3) 

      /// <summary>
      /// Sets _rebuilding for the whole call and clears it in finally, even when an exception
      /// escapes. Nothing is done unless the registry holds a bag for page.PageRef; if it does not,
      /// the grid keeps its earlier page, chip flag and contents. When the bag exists, the grid is
      /// filled, the previously selected register is selected again, and every row is decorated
      /// before Update repaints.
      /// </summary>
      public void DisplayPageRegisters(IDevicePage page, bool isChip)
      {
          this._rebuilding = true;

          try
          {
              bool canBuild = true;
              global::PRINOMEX.PropertyStuff.IPagePropertyRegistry reg = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
              canBuild = reg.HasPageBag(page.PageRef);

              if (canBuild)
              {
                  _projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
                  this._devicePage = page;
                  this._isChip = isChip;

                  mSetupGrid();
                  // The selected register is captured before the grid is refilled, so the same
                  // register can be selected again afterwards.
                  FieldValuePair fvp = GetSelectedRegister();

                  // Chips whose model defines telemetry, other than those flagged IsLT718x, fill
                  // the grid through the chip with the current tab and filter. All others bind the
                  // page bag directly.
                  if (this._devicePage.Chip.GetChipInfo.ChipModelDefinedTelem == true && this._devicePage.Chip.GetChipInfo.IsLT718x == false)
                  {
                      preRebuild();
                      this._devicePage.Chip.PopulatePropGrid( this, _selectedTabName, selectedFilter, true);
                      postRebuild(true);
                  }
                  else
                  {
                      setSelectedObject(ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(page.PageRef));
                  }

                  if (fvp != null)
                  {
                      try
                      {
                          // If reselecting fails, the error is only traced; the grid is still
                          // decorated and updated.
                          SelectRegister(fvp);
                      }
                      catch (Exception e)
                      {
                          Trace.WriteLine(e.Message);
                      }
                  }
              }

              if (canBuild)
              {
                  DecorateAll();
                  this.Update();
              }
          }
          finally
          {
              this._rebuilding = false;
          }
      }

      /// <summary>
      /// Displays chip and page level registers in the page view.
      /// </summary>
      /// <param name="page">The page to inspect for the registers.</param>
      public void DisplayPageRegisters(IDevicePage page)
      {
          DisplayPageRegisters(page, false);
      }

      /// <summary>
      /// A row is shown only when every test passes. It must be a status register. In chip mode its
      /// command must be global. During playback from a file it must have a real command. In page
      /// mode, a rail pseudo-register needs a multiphase rail for its page. It must not be filtered
      /// out by selectedFilter, and it must be polled. For example, a status register with
      /// ShouldPoll false stays hidden even when every other test passes.
      /// </summary>
      public override bool ShouldDisplayThisProperty(FieldValuePair fvp)
      {
      bool show = true;
      if (!fvp.IsStatus)
      {
        show = false;
      }

      if (_isChip && !fvp.PmbusCommand.Global)
      {
        show = false;
      }

      if( AppPreferences.Instance.PlaybackTelemetryFromFile && !fvp.HasRealCommand)
      {
          show = false;
      }

      if(_isChip == false)
      {
          if( show && fvp.IsRailPseudoReg)
          {
              IProjectConfigState _projectState = Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectConfigState>();
              bool isInMultiphaseChannelAndMultiphase = false;
              if (_projectState.HasMultiphaseConfig)
              {
                  // A rail pseudo-register is shown only when the multiphase config finds a rail
                  // for its page. With no multiphase config at all, it is hidden.
                  MultiphaseRailGroup arrayRail = _projectState.MultiphaseConfigState.GetRailForChan(fvp.WorkingModes.PageRef);
                  isInMultiphaseChannelAndMultiphase = arrayRail != null;
              }
              show = isInMultiphaseChannelAndMultiphase;
          }

      }

      // IsFilteredOut is called only for rows that are still shown.
      if( show )
        show = !fvp.IsFilteredOut( selectedFilter );

      if (show == true && fvp.ShouldPoll == false)
      {
          show = false;
      }
      
      return show;
      }


      /// <summary>
      /// Only swaps the page reference; the grid is not rebuilt and _isChip keeps its value.
      /// </summary>
      public void SetDevicePage(IDevicePage page)
      {
          _devicePage = page;
      }

      protected override void OnPropertyCreated(PropertyCreatedEventArgs e)
      {
          base.OnPropertyCreated(e);


      }
      #endregion Public Methods 

      #region Protected Methods (1) 

      protected override void Dispose(bool disposing)
      {
          // Nothing in this class assigns components, so this step is skipped while the field is
          // null.
          if (disposing && components != null)
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      #endregion Protected Methods 

      #region Private Methods (1) 

      /// <summary>
      /// Sets only the font, inside the same init and layout batching as the base version; no
      /// container is created here.
      /// </summary>
      private void InitializeComponent()
      {
          ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
          this.SuspendLayout();

          this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);

          ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
          this.ResumeLayout(false);
      }

      #endregion Private Methods 

    /// <summary>
    /// Empties Grid and then drops its selected object, so no bag stays bound to the view.
    /// </summary>
    public void ClearDisplay()
    {
        this.Grid.Clear();
        this.Grid.SelectedObject = null;
    }
  }
  #endregion

  #region Upgraded Preference Features
  /// <summary>
  /// A preference grid that holds a ConstantlyPingDevices flag. The flag has a plain getter and
  /// setter, and the setter does not touch the grid.
  /// </summary>
  public class CltPreferencePropertyGridView : PropertyGrid, IAppPreferencesView
  {
      private bool mConstantlyPingDevices;
      private IContainer components;

      #region Constructors (2) 

      public CltPreferencePropertyGridView()
      {
          InitializeComponent();
      }

        public CltPreferencePropertyGridView(IContainer container) 
        {
        ///
        /// Required for Windows.Forms Class Composition Designer support
        ///
            container.Add(this);

            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

      #endregion Constructors 

      #region Properties (1) 

      public bool ConstantlyPingDevices
      {
          get
          {
              return mConstantlyPingDevices;
          }
          set
          {
              mConstantlyPingDevices = value;
          } // set
      }

      #endregion Properties 

      #region Protected Methods (1) 

      protected override void Dispose(bool disposing)
      {
          if (disposing && components != null)
          {
              components.Dispose();
          }
          base.Dispose(disposing);    
      }

      #endregion Protected Methods 

      #region Private Methods (1) 

      /// <summary>
      /// Creates the container that Dispose releases.
      /// </summary>
      private void InitializeComponent()
      {
          components = new System.ComponentModel.Container();
      }

      #endregion Private Methods 
  }

  #endregion
}
