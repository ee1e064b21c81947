/*
 * Sets up and drives a register property grid: it builds the rows from a property bag, lets the
 * user pick registers, and handles keys for read, write, copy and paste. mhUpdateMetaBag and
 * updateMetaBag both clear the multi-selection, run mSetupGrid (timers, images, navigation,
 * context menu, draw manager) and then DecorateAll, with _rebuilding set while they run. Each
 * change of the selected object is wrapped by preRebuild and postRebuild, which save the property
 * states and then restore them. Key presses pass through IsInputKey, ProcessCmdKey,
 * ProcessDialogKey and OnKeyUp, and most shortcut actions go to the IApplicationController taken
 * from ObjectFactory.
 */
using Castle.Core.Logging;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.I2C;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using PRINOMEX.Password;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Utilities;
using SpgPropertyGrid = VisualHint.SmartPropertyGrid.PropertyGrid;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Engine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    public partial class CltLowLevelPropertyGrid : VisualHint.SmartPropertyGrid.PropertyGrid
    {
        /// <summary>
        /// Decorates now only if the control is active. Otherwise it sets _pendingDecorateAll, so
        /// the decoration is put off rather than dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DecorateAll()
        {
            if (isActive())
                DoDecorateAll();
            else
                _pendingDecorateAll = true;
        }
        /// <summary>
        /// Selects every row from the first property to the last, updates the selection context,
        /// and then redecorates so the new selection shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectAll()
        {
            selectAllBetween(FirstProperty.Property, LastProperty.Property, true);
            updateSelectionContext();
            DecorateAll();
        }
        /// <summary>
        /// Returns null when the selected row has no register property, or when that property has
        /// no field/value pair; otherwise it returns the pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FieldValuePair GetSelectedRegister()
        {
            Property p = mGetRegisterProperty(SelectedPropertyEnumerator);
            if (p != null)
            {
                var fvp = mGetPropFieldValuePair(p);
                if (fvp != null) return fvp;
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectRegister(FieldValuePair fvp)
        {
            SelectRegister(fvp, false);
        }
        /// <summary>
        /// Finds a register by FieldInformation.Name, not by reference. Unless forceUpdate is set,
        /// it returns early when that register is already selected. Any exception is caught and
        /// traced, so callers never see one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectRegister(FieldValuePair fvp, bool forceUpdate)
        {
            try
            {
                var curr = GetSelectedRegister();
                if (!forceUpdate && (curr != null) && (curr.FieldInformation.Name == fvp.FieldInformation.Name))
                {
                    return;
                }
                PropertyEnumerator propEnum = FirstProperty;
                // Lifting the level restriction lets the enumerator walk the whole tree, so
                // registers nested under categories are reached and not only top-level rows.
                propEnum.RestrictedToThisLevelAndUnder = false;
                while (propEnum != propEnum.RightBound)
                {
                    Property p = mGetRegisterProperty(propEnum);
                    if (p != null)
                    {
                        FieldValuePair f = mGetPropFieldValuePair(p);
                        if ((f != null) && (f.FieldInformation.Name == fvp.FieldInformation.Name))
                        {
                            // A parent with zero width, such as a hidden panel, stops the loop at
                            // the match without selecting anything or changing the selection
                            // context.
                            if (this.Parent.Size.Width > 0)
                            {
                                EnsureVisible(propEnum);
                                // If the row is still not visible after EnsureVisible, for example
                                // because it was filtered out, the search stops without selecting
                                // it.
                                if (!p.Visible)
                                {
                                    break;
                                }
                                SelectAndFocusProperty(propEnum, false);
                                var l = new List<FieldValuePair>();
                                l.Add(f);
                                var reg = ObjectFactory.GetInstance<IPhysicalPageRegistry>();
                                var sessionController = ObjectFactory.GetInstance<IApplicationController>();
                                // The selection context gets a one-element list holding the match,
                                // plus the physical page looked up from that register's PageRef.
                                sessionController.SetSelectionContext(l, reg.GetPage(f.WorkingModes.PageRef));
                            }
                            break;
                        }
                    }
                    propEnum.MoveNext();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ReflectExceptionError", ex.Message);
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        #region Disposal
        /// <summary>
        /// Takes off the handlers the control added. The timers are released only when _subscribed
        /// is set, because mSetupGrid is what creates and hooks them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _keyWatcher.CtrlAOccurred -= _keyWatcher_CtrlAOccurred;
                // The visual-tip handler is taken off only when both the provider exists and the
                // flag records that it was hooked.
                if (visualTipProvider1 != null && _wasVisualTipEventRegistered)
                {
                    visualTipProvider1.AccessKeyPressed -= visualTipProvider1_AccessKeyPressed;
                }
                _readReg.Click -= _readReg_Click;
                _writeReg.Click -= _writeReg_Click;
                _clearReg.Click -= _clearReg_Click;
                _appendScriptComment.Click -= _appendScriptComment_Click;
                _appendScriptSleepInstruction.Click -= _appendScriptSleepInstruction_Click;
                _enableSampling.Click -= _enableSampling_Click;
                _contextMenu.Popup -= _contextMenu_Popup;
                if (_subscribed)
                {
                    releaseTimers();
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // When focus arrives with the mouse over a label or value cell, PropertySelected is
            // raised again for the current row, with the same enumerator passed as both arguments.
            SpgPropertyGrid.HitTests htest = this.HitTest(this.PointToClient(System.Windows.Forms.Cursor.Position));
            if (htest == SpgPropertyGrid.HitTests.Label || htest == SpgPropertyGrid.HitTests.Value)
            {
                OnPropertySelected(new PropertySelectedEventArgs(SelectedPropertyEnumerator, SelectedPropertyEnumerator));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPropertyButtonClicked(PropertyButtonClickedEventArgs e)
        {
            base.OnPropertyButtonClicked(e);
            // Button clicks branch on the selected property's name. PMBUS_CMD opens the command
            // mask for devicePage. The two password-status rows only show a message, and any other
            // name does nothing beyond the base handling.
            if (this.SelectedPropertyEnumerator.Property.Name == "PMBUS_CMD")
            {
                DravelioPassword.DisplayCmdMask(devicePage, false);
            }
            else if (this.SelectedPropertyEnumerator.Property.Name == "MFR_PASSWORD_STATUS")
            {
                MessageBox.Show("To change password settings you must edit your mask below", "Error");
            }
            else if (this.SelectedPropertyEnumerator.Property.Name == "USER_PASSWORD_STATUS")
            {
                MessageBox.Show("To change password settings you must edit your mask below", "Error");
            }
        }
   
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
        
            // rv is true only when Up or Down has been turned into tab navigation. F1 does not set
            // it, so after the datasheet is shown the key still reaches the base.
            bool rv = false;
            Keys key = (keyData & Keys.KeyCode);

            // Special Commands:
            if (key == Keys.F1)
            {
              
                var sessionController = ObjectFactory.GetInstance<IApplicationController>();
                sessionController.ShowDatasheetForSelectedRegister();
            }
            if (key == Keys.Down || key == Keys.Up)
            {
                bool isCtrl = ((keyData & Keys.Control) == Keys.Control ? true : false);
                bool isShift = ((keyData & Keys.Shift) == Keys.Shift ? true : false);
                bool isInplaceControlShowing = ((InPlaceControl!=null) && InPlaceControl.ContainsFocus);

                // With no modifier and no in-place editor focused, Up and Down return false
                // straight away. The key is then not taken as a command here, and the normal key
                // processing sees it.
                if (isCtrl || isShift || isInplaceControlShowing)
                {
                    if (isInplaceControlShowing)
                    {
                        // An in-place editor that has focus gets Up and Down through the base, so
                        // the editor keeps its own arrow-key behaviour even when Ctrl or Shift is
                        // held.
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    bool wasForward = (key == Keys.Down);
                    // Ctrl or Shift with Down moves forward the way Tab does, and Ctrl or Shift
                    // with Up moves backward.
                    ProcessTabKey(wasForward);
                    rv = true;
                }
                else
                {
                    return false;
                }
            }

            if (rv) return rv;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
           
            base.OnKeyPress(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool IsInputKey(Keys keyData)
        {
            // Ctrl+A is reported as not an input key, so it goes on to ProcessDialogKey, where it
            // runs SelectAll instead of reaching the grid or an editor.
            Keys key = (keyData & Keys.KeyCode);
            if (((keyData & Keys.Control) == Keys.Control) && key == Keys.A)
            {
                return false;
            }
            return base.IsInputKey(keyData);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool rv = false;
            // Any key combination with Control sets rv, so after the checks below every Ctrl chord
            // is consumed and never reaches the base dialog-key handling. Ctrl+A selects all here,
            // and Ctrl+C and Ctrl+V are matched exactly just below.
            if ((keyData & Keys.Control) == Keys.Control)
            {
                rv = true;
                Keys key = (keyData & Keys.KeyCode);
                if (key == Keys.A)
                {
                    SelectAll();
                }
            }
            if (keyData == (Keys.C | Keys.Control))
            {
                ObjectFactory.GetInstance<IApplicationController>().Copy();
                return true;
            }
            if (keyData == (Keys.V | Keys.Control))
            {
                ObjectFactory.GetInstance<IApplicationController>().PasteIfOk();
                return true;
            }
            // F11 reads the selected register and F12 writes it, matching Ctrl+R and Ctrl+W in
            // OnKeyUp. F8 runs the clear-system-faults command through the menu registry.
            if (keyData == (Keys.F11))
            {
                readSelectedReg();
                return true;
            }
            if (keyData == (Keys.F12))
            {
                writeSelectedReg();
                return true;
            }
            if (keyData == (Keys.F8))
            {
                MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>();
                return true;
            }
            if (rv) return rv;
            return base.ProcessDialogKey(keyData);
        }


        /// <summary>
        /// Rebuilds from the bag's property pointers rather than setting the bag as SelectedObject.
        /// It wraps them in a PropertyPointerBag, keeps that as _metaProps, and fills the grid
        /// under the TOP_LEVEL_OBJECT_GROUP group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void mhUpdateMetaBag(MetaPropertyBag bg)
        {
            var propstemp = new List<PropertyPointerBase>();
            var reg = ObjectFactory.GetInstance<IPhysicalPageRegistry>();
          
                foreach (PropertyPointerBase p in bg.AllPropPointers)
                {
                    propstemp.Add(p);
                }
            
            // The pointers are copied before this check. A rebuild asked for while OnPropSelected
            // is running is skipped, and that copy is then discarded.
            if (_inOnPropSelected)
                return;
            // _rebuilding stays true for the whole rebuild, and the finally block clears it even
            // if setup or population throws.
            _rebuilding = true;
            try
            {
                _myMultiSelectList.Clear();
                _projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
                mSetupGrid();

                var propsBag = new PropertyPointerBag(propstemp);
                _metaProps = propsBag;
                propsBag.PopulatePropGrid(this.Grid, "TOP_LEVEL_OBJECT_GROUP", null, false);
                DecorateAll();
                Update();
            }
            finally
            {
                _rebuilding = false;
            }
        }


        /// <summary>
        /// Same sequence as mhUpdateMetaBag, but the bag itself becomes the selected object. That
        /// change goes through OnSelectedObjectChanging and OnSelectedObjectChanged, which save and
        /// restore the property states.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void updateMetaBag(MetaPropertyBag bg)
        {
            if (_inOnPropSelected)
                return;
            _rebuilding = true;
            try
            {
                _myMultiSelectList.Clear();

                _projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
                mSetupGrid();
                setSelectedObject(bg);
                DecorateAll();
                Update();
            }
            finally
            {
                _rebuilding = false;
            }
        }

        #region Notifications
        /// <summary>
        /// mSetupGrid turns on ControlStyles.EnableNotifyMessage, so Windows messages reach this
        /// override, which passes them on to the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnNotifyMessage(Message m)
        {
            base.OnNotifyMessage(m);
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Ctrl+W and Ctrl+R act on key release, after the base has handled the key, and call
            // the same write and read helpers as F12 and F11.
            if (e.Control && e.KeyCode == Keys.W)
            {
                writeSelectedReg();
            }
            if (e.Control && e.KeyCode == Keys.R)
            {
                readSelectedReg();
            }

        }

        #region SpgProperty Grid
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnInPlaceCtrlCreated(InPlaceCtrlCreatedEventArgs e)
        {
            base.OnInPlaceCtrlCreated(e);
            // The modifier flags only ever go from false to true here, so a Shift or Ctrl seen
            // during a click stays recorded until it is cleared somewhere else. KeyWatcher's state
            // and Control.ModifierKeys are both checked.
            if (!_shiftWhileClick) _shiftWhileClick = KeyWatcher.Instance.ShiftDown || ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift);
            if (!_controlWhileClick) _controlWhileClick = KeyWatcher.Instance.ControlDown || ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control);
            // A plain click with exactly one item in the multi-select list empties that list, so a
            // new single edit does not add to the old selection.
            if ((_myMultiSelectList.Count == 1) && !_shiftWhileClick && !_controlWhileClick)
            {
                _myMultiSelectList.Clear();
            }

            // The handlers are removed before they are added, so an in-place control created again
            // never gets them twice. Removing with a new delegate works because delegates compare
            // by target and method.
            if (_wasInPlaceRegistered && (e.InPlaceCtrl != null))
            {
                e.InPlaceCtrl.PreviewKeyDown -= new PreviewKeyDownEventHandler(InPlaceCtrl_PreviewKeyDown);
                e.InPlaceCtrl.GotFocus -= new EventHandler(InPlaceCtrl_GotFocus);
                e.InPlaceCtrl.Invalidated -= new InvalidateEventHandler(InPlaceCtrl_Invalidated);
            }
            e.InPlaceCtrl.PreviewKeyDown += new PreviewKeyDownEventHandler(InPlaceCtrl_PreviewKeyDown);
            e.InPlaceCtrl.GotFocus += new EventHandler(InPlaceCtrl_GotFocus);
            e.InPlaceCtrl.Invalidated += new InvalidateEventHandler(InPlaceCtrl_Invalidated);
            _wasInPlaceRegistered = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // A left click on a label's image area reverts that register's pending change and asks
            // for an asynchronous refresh. This happens only when the row's value object is not
            // null, and only when the pair is marked Changed.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                HitTests ht = this.HitTest(e.Location);
                if (ht == HitTests.Label)
                {
                    Rectangle valueRect;
                    valueRect = new Rectangle();
                    PropertyEnumerator child = this.PropertyItemFromPoint(e.Location, out valueRect);
                    var im = child.Property.GetImageRect(valueRect, child);
                    if (im.Contains(e.Location) && (child != null) && (child.Property != null) &&
                        (child.Property.Value != null) && (child.Property.Value.GetValue() != null))
                    {
                        var rp = mGetRegisterPropEnum(child);
                        if (rp != null)
                        {
                            var p = rp.Property;
                            FieldValuePair fvp = null;
                            if (p != null)
                            {
                                fvp = mGetPropFieldValuePair(p);
                            }
                            if ((fvp != null) && fvp.Changed)
                            {
                                fvp.Revert();
                                ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyRegisterRefresh();
                            }
                        }
                    }
                }
            }
            // The base click handling runs after any revert, whatever was hit.
            base.OnMouseClick(e);
        }
        #endregion

        /// <summary>
        /// Empty hook that runs last in mSetupGrid, so an override can change any default set
        /// there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void mCustomSetup()
        {
        }

        /// <summary>
        /// Stops, unhooks and disposes both timers; setup makes new ones afterwards.
        /// </summary>
        private void releaseTimers()
        {
            _telemetryUpdateTimer.Enabled = false;
            _refreshTimer.Enabled = false;
            _telemetryUpdateTimer.Tick -= new System.EventHandler(_telemetryUpdateTimer_Tick);
            _refreshTimer.Tick -= _refreshTimer_Tick;
            _telemetryUpdateTimer.Dispose();
            _refreshTimer.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void mSetupGrid()
        {
            // Only on the first setup, when nothing is selected, does the selected row keep its
            // selection colour after the grid loses focus.
            if (this.SelectedObject == null && !_subscribed)
            {
                this.SelectedNotFocusedBackColor = this.SelectedBackColor;
            }



            // Setup can run on every rebuild. The old timers are stopped, unhooked and disposed
            // before new ones are made, so their handlers never run twice per tick.
            if (_subscribed)
            {

                releaseTimers();
                // On later setups both timers are released and a new refresh timer is made. On the
                // first call, the refresh timer set up below is whatever instance the field
                // already holds.
                _refreshTimer = new System.Windows.Forms.Timer();
            }
            _telemetryUpdateTimer = new System.Windows.Forms.Timer();
            _telemetryUpdateTimer.Interval = 200;
            _telemetryUpdateTimer.Enabled = true;
            _telemetryUpdateTimer.Tick += new System.EventHandler(_telemetryUpdateTimer_Tick);
            _subscribed = true;

            // Both timers tick every 200 ms, and each has exactly one handler hooked to it.
            _refreshTimer.Interval = 200;
            _refreshTimer.Enabled = true;
            _refreshTimer.Tick += _refreshTimer_Tick;

            this.PropertyComparer = new MyPropertyComparer();


            // The image list is built once and cached, and later setups only assign it again.
            if (_gridImageSource == null)
            {
                _gridImageSource = new GridImageSource();
                _imageList = _gridImageSource.BuildImageList();
            }
            this.ImageList = _imageList;
            if (visualTipProvider1 == null)
            {
                this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
            }
            this.NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.TabKey;
            this.ReturnKeyTabsToNext = returnTabsToNext;
            this.TabKeyNavigationMode = ((TabKeyNavigationModes)((VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeyInChildProperties | VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeySkipReadonlyProperties)));
            this.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnValuesAndLabels;
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);

            // The Ctrl+A watcher is hooked only once in the control's lifetime, no matter how many
            // rebuilds call setup.
            if (!_keywatcherRegisterd)
            {
                _keyWatcher.CtrlAOccurred += new EventHandler(_keyWatcher_CtrlAOccurred);
                _keywatcherRegisterd = true;
            }

            initializeContextMenu();

            // The draw manager is set only when it differs, because setting it raises
            // OnDrawingManagerChanged, which applies the category colours.
            if (this.DrawManager != _ltDrawManger)
            {
                this.DrawManager = _ltDrawManger;
            }
            mCustomSetup();
        }
        #region privates
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDrawingManagerChanged(EventArgs e)
        {
            // The custom category and subcategory colours and the bold category font are used only
            // when the assigned manager is _ltDrawManger.
            if (this.DrawManager == _ltDrawManger)
            {
                var dm = this.DrawManager as LTDrawManager;

                dm.SetCategoryBackgroundColors(Color.FromArgb(0xB4, 0xB4, 0xB4), Color.FromArgb(0xC8, 0xC8, 0xC8));
                dm.SetSubCategoryBackgroundColors(Color.FromArgb(0xB4, 0xC8, 0xFF), Color.FromArgb(0xFF, 0xFF, 0xFF));
                dm.UseBoldFontForCategories = true;
            }
            base.OnDrawingManagerChanged(e);

        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPropertyPreFilterOut(PropertyPreFilterOutEventArgs e)
        {
            // Rows named after user commands are checked for visibility. The lookup starts from
            // the project-wide pair and switches to the matching pair in that command's page bag
            // when one exists.
            if (_projectConfigState.AllUserCommands.ContainsKey(e.PropertyDescriptor.Name))
            {

                var fvp = _projectConfigState.AllUserCommands[e.PropertyDescriptor.Name];
                if (fvp != null)
                {

                    if (fvp.WorkingModes != null)
                    {
                        var reg = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                        var bag = reg.GetPageBag(fvp.WorkingModes.PageRef);
                        if (bag.HasFieldValue(e.PropertyDescriptor.Name))
                        {
                            var fvp2 = bag.GetFieldValue(e.PropertyDescriptor.Name);
                            if (fvp2 != null)
                            {
                                fvp = fvp2;
                            }
                        }
                    }
                }
                if (fvp != null)
                {
                    // When ShouldDisplayThisProperty rejects a pair, the row is filtered out and
                    // the base handler is not called. All other rows fall through to the base.
                    if (!ShouldDisplayThisProperty(fvp))
                    {
                        e.FilterOut = PropertyPreFilterOutEventArgs.FilterModes.FilterOut;
                        return;
                    }
                }
            }
            base.OnPropertyPreFilterOut(e);
        }

        /// <summary>
        /// The empty body means the base post-filter handling never runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPropertyPostFilterOut(PropertyPostFilterOutEventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSelectedObjectChanging(EventArgs e)
        {
            preRebuild();
            base.OnSelectedObjectChanging(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void preRebuild()
        {
            // _savedPre keeps the first snapshot until postRebuild runs, so a second change before
            // the restore cannot overwrite it with the half-rebuilt states.
            if (_savedPre)
            {
                return;
            }
            // Two mementos are kept, one without visuals and one with them, so postRebuild can
            // choose which to apply.
            mOldMemento = SavePropertiesStates(false);
            mOldMementoWithVisuals = SavePropertiesStates(true);
            mySaveState();
            _savedPre = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void postRebuild(bool restoreVisuals)
        {
            // _restoring is true while the states are put back. A restore failure is only traced
            // and does not stop the steps after it.
            _restoring = true;
            try
            {
                this.RestorePropertiesStates(restoreVisuals ? this.mOldMementoWithVisuals : this.mOldMemento);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                _restoring = false;
            }


            // The telemetry display is refreshed, and the control's own state is restored, after
            // the grid's property states are back.
            RefreshTelemetryStatusDisplay();
            myRestoreState(restoreVisuals);
            // Clearing the flag lets the next preRebuild take a new snapshot.
            _savedPre = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSelectedObjectChanged(SelectedObjectChangedEventArgs e)
        {
            // The base runs first, so the new rows exist before their saved states are put back.
            // Visuals are not restored on this path.
            base.OnSelectedObjectChanged(e);
            postRebuild(false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IChipInfo chipInfo(FieldValuePair fvp)
        {
            // Gets the chip information for the page named by the pair's WorkingModes.PageRef.
            return ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipInfo(fvp.WorkingModes.PageRef);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void setPropertyBoldFont(Property p)
        {
            System.Drawing.Font fnt = new System.Drawing.Font(p.Value.Font, System.Drawing.FontStyle.Bold);
            // A new bold font is built on every call, but it is assigned only when it differs from
            // the current value font, which avoids a needless change.
            if (!p.Value.Font.Equals(fnt))
            {
                p.Value.Font = fnt;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPropertyValueAttributesNeeded(PropertyValueAttributesNeededEventArgs e)
        {
            // Adds nothing and passes the request straight to the base.
            base.OnPropertyValueAttributesNeeded(e);
        }
    }

}
