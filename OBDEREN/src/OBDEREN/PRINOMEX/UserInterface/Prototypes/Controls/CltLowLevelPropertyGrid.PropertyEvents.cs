/*
 * Handles the property grid's events for register rows. It supplies chip-specific choice lists
 * when values are displayed, passes edits on to register models, and builds a multi-selection from
 * clicks made with Shift or Control. It also copies a changed value to the other selected
 * registers and shows a tooltip when validation fails. Most handlers climb from the touched
 * property to its register row with mGetRegisterProperty or mGetRegisterPropEnum, find the
 * FieldValuePair behind that row with mGetPropFieldValuePair, and then act on its PmbusCommand and
 * chip info. Flags such as _inOnPropSelected, _inOnPropertyChanged, _rippling and _decoratingAll
 * stop the handlers from re-entering one another, and OnMouseDown records the modifier keys that
 * OnPropertySelected and OnMouseUp read later.
 */
using Linear.Common;
using Linear.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using global::OBDEREN.PRINOMEX.UserInterface.Commands;

using VisualHint.SmartPropertyGrid;
using Linear.Common.Utilities;
using global::OBDEREN.PRINOMEX.UserInterface.Graphics;

using global::OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using global::OBDEREN.PRINOMEX.PropertyStuff;

using global::PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    public partial class CltLowLevelPropertyGrid : VisualHint.SmartPropertyGrid.PropertyGrid
    {
        /// <summary>
        /// Replaces the choice list the grid shows for certain registers or sub-fields, keyed on
        /// the PmbusCommand of the enclosing register. The checks run as separate ifs, so a
        /// property may be tested against several of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDisplayedValuesNeeded(VisualHint.SmartPropertyGrid.DisplayedValuesNeededEventArgs e)
        {
            base.OnDisplayedValuesNeeded(e);

            // Returns without changes for rows that have no value, such as category rows.
            if (e.PropertyEnum == null || e.PropertyEnum.Property == null || e.PropertyEnum.Property.Value == null) { return; }
            // Resolves the register row above the property, so a sub-field like "Shutdown" or
            // "Retry" is matched by its register's command and not by its own.
            PropertyEnumerator registerPropEnum = mGetRegisterPropEnum(e.PropertyEnum);
            if (registerPropEnum != null)
            {
                VisualHint.SmartPropertyGrid.Property prop = registerPropEnum.Property;
                FieldValuePair fvp = mGetPropFieldValuePair(prop);
                if(fvp == null)
                {
                    return;
                }
                // The current-limit list is built only for IOUT_OC_FAULT_LIMIT on chips that
                // report discrete choices. adjByMfrR is true for Obderen3884, Obderen7132 and
                // 3884-based modules, and the list itself comes from the register's working modes.
                if (fvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT) && chipInfo(fvp).HasDiscreteILimitChoices)
                {
                    eMfrType chipType = chipInfo(fvp).MfrType;
                    List<object> possibilities = new List<object>();
                    bool adjByMfrR = false;
                    if (chipInfo(fvp).MfrType == eMfrType.Obderen3884 || chipInfo(fvp).MfrType == eMfrType.Obderen7132 || chipInfo(fvp).Is3884BasedModule)
                    {
                        adjByMfrR = true;
                    }
                    e.DisplayedValuePairs = getILimitDisplayValuePairs(fvp.WorkingModes, adjByMfrR);
                }
                // For any fault-response register, the "Shutdown" child gets its choices and also
                // a comment built from the chip type, the command and the current fault action, so
                // the comment follows the selected action.
                if (fvp.PmbusCommand.IsFaultResponse && e.PropertyEnum.Property.Name.Equals("Shutdown"))
                {
                    eMfrType mfrType = chipInfo(fvp).MfrType;
                    e.DisplayedValuePairs = FaultResponseDefinitions.GetFaultResponseShutdownDisplayValuePairs(mfrType, fvp.PmbusCommand);
                    e.PropertyEnum.Property.Comment = FaultResponseDefinitions.GetFaultResponseShutdownComment(mfrType, fvp.PmbusCommand, fvp.CurrentValue.FaultResponseData.action);
                }
                if (fvp.PmbusCommand.IsFaultResponse && e.PropertyEnum.Property.Name.Equals("Retry"))
                {
                    eMfrType mfrType = chipInfo(fvp).MfrType;
                    e.DisplayedValuePairs = FaultResponseDefinitions.GetFaultResponseRetryDisplayValuePairs(mfrType, fvp.PmbusCommand);
                }
                // There is no name check here, so every property under a WRITE_PROTECT register
                // gets the chip's list.
                if (fvp.PmbusCommand.Equals(CltPmbusCommand.WRITE_PROTECT))
                {
                    eMfrType mfrType = chipInfo(fvp).MfrType;
                    e.DisplayedValuePairs = WriteProtectDefinitions.GetDisplayValuePairs(mfrType);
                }
                // The EA_GM_MODE choices are computed from the register's current property bag, so
                // they depend on the other fields' present values.
                if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_LT717X) && e.PropertyEnum.Property.Name.Equals("EA_GM_MODE"))
                {
                    e.DisplayedValuePairs = global::PRINOMEX.Domain.Protocols.PmBus.Lt7171Commands.Instance.GetEaGmDisplayValuePairs(fvp.CurrentValue.PropBag);
                }
                // The GROUPING choices are derived from the current NUMBER_IN_GROUP value of the
                // same interleave register.
                if(fvp.PmbusCommand.Equals(CltPmbusCommand.INTERLEAVE_LT8665S) && e.PropertyEnum.Property.Name.Equals("GROUPING"))
                {
                    e.DisplayedValuePairs = OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltInterleaveLt8665SDataValue.InterleaveOrderDisplayPairs(fvp.CurrentValue.InterleaveLt8665SValue.NUMBER_IN_GROUP);
                }
            }
        }
        /// <summary>
        /// Re-decorates every visible row inside BeginUpdate/EndUpdate, so the grid repaints once
        /// at the end. _decoratingAll makes a nested call return at once, and clearing
        /// _pendingDecorateAll marks any queued request as covered by this pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void decorateAll()
        {
            if (_decoratingAll) { return; }
            _decoratingAll = true;
            _pendingDecorateAll = false;
            BeginUpdate();
            syncFont();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                // Walks only rows that are visible, starting at the first displayed one, so
                // children of collapsed rows are not decorated here.
                PropertyEnumerator deepe = FirstDisplayedProperty.GetVisibleDeepEnumerator();
                while (deepe != deepe.RightBound)
                {
                    mDecorateProperty(deepe);
                    deepe.MoveNext();
                }
            }
            catch (Exception ex)
            {
                // A failure part way through is traced and swallowed, and the remaining rows stay
                // undecorated.
                System.Diagnostics.Trace.WriteLine("Sam: CltLowLevelPropertyGrid.decorateAll Exception: " + ex.ToString());
            }
            finally
            {
                // The flag is reset and EndUpdate called even after an exception, so later passes
                // can run and the grid does not stay in update mode.
                _decoratingAll = false;
                EndUpdate();
            }

        }
        /// <summary>
        /// Keeps _myMultiSelectList in step with clicks. A plain click or Tab starts a new
        /// selection, Control adds rows, and Shift selects a range. The handler then refreshes the
        /// selection context and decoration and raises SelectedPropsChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPropertySelected(VisualHint.SmartPropertyGrid.PropertySelectedEventArgs e)
        {
            try
            {
                // A re-entrant call or a call during a display refresh returns before mSelectedAll
                // is cleared and before base runs.
                if (_inOnPropSelected || _insideRefreshRegisterDisplay || _isInsideRefreshTelemetryStatusDisplay) return;
                mSelectedAll.Clear();
                // While rebuilding or restoring, mSelectedAll is still cleared but nothing else
                // happens.
                if (_rebuilding) return;
                if (_restoring) return;
                _inOnPropSelected = true;
                base.OnPropertySelected(e);
                // Base handling or a change already in progress may have set these flags, and then
                // the selection lists are left alone.
                if (_insideRefreshRegisterDisplay || _inOnPropertyChanged || _inRefreshProps)
                {
                    _inOnPropSelected = false;
                    return;
                }
                // When the grid is not active, only the context and decoration are refreshed and
                // the multi-selection stays as it is.
                if (!isActive())
                {
                    updateSelectionContext();
                    DecorateAll();
                    return;
                }
                // The new reading is OR'ed with the flag set in OnMouseDown, so a modifier held at
                // mouse down still counts if it has been released by now.
                if(!_shiftWhileClick)
                {
                    _shiftWhileClick = (KeyWatcher.Instance.ShiftDown || ((Control.ModifierKeys & Keys.Shift) != 0));
                }

                if(!_controlWhileClick)
                {
                    _controlWhileClick = (KeyWatcher.Instance.ControlDown || ((Control.ModifierKeys & Keys.Control) != 0));
                }
                
                VisualHint.SmartPropertyGrid.Property regProp = mGetRegisterProperty(e.PropertyEnum);
                bool clickedOnCategory = propIsCategory(e.PropertyEnum);
                if (_keyWatcher.TabDown)
                {
                    _myMultiSelectList.Clear();
                }
                else if (_controlWhileClick || _keyWatcher.ControlDown)
                {
                    // Control adds the previously selected register, and the clicked one is added
                    // further down, so both end up in the list.
                    appendSelectedRegProp(e.PreviousSelectedPropertyEnum);
                }
                else if (_shiftWhileClick || _keyWatcher.ShiftDown)
                {
                    // The Shift anchor is the previous register. A previous category stands for
                    // its first register, and when the previous row cannot be resolved, the anchor
                    // saved in _prevSelectedProp is used instead.
                    VisualHint.SmartPropertyGrid.Property prevProp = mGetRegisterProperty(e.PreviousSelectedPropertyEnum);
                    if (propIsCategory(e.PreviousSelectedPropertyEnum))
                    {
                        prevProp = getFirstRegPropertyInCategory(e.PreviousSelectedPropertyEnum);
                    }
                    else if (prevProp == null && _prevSelectedProp != null)
                    {
                        prevProp = mGetRegisterProperty(_prevSelectedProp);
                    }
                    // A clicked category likewise stands for its first register as the other end
                    // of the range.
                    if(propIsCategory(e.PropertyEnum))
                    {
                        regProp = getFirstRegPropertyInCategory(e.PropertyEnum);
                    }

                    // Clicking the anchor row again selects no range.
                    if(regProp != prevProp)
                    {
                        selectAllBetween(regProp, prevProp, true);
                    }
                    // Only the Shift flag is cleared here; the Control flag lasts until OnMouseUp.
                    _shiftWhileClick = false;
                }
                else
                {
                    _myMultiSelectList.Clear();
                }
                // A category click selects through selectCategory. Otherwise the register is added
                // once, keyed by its Id, so repeated clicks on it do not duplicate the entry.
                if (clickedOnCategory)
                {
                    selectCategory(e.PropertyEnum);
                }
                else if (regProp != null && !_myMultiSelectList.ContainsKey(regProp.Id))
                {
                    _myMultiSelectList.Add(regProp.Id, regProp);
                }
                updateSelectionContext();
                DecorateAll();
                this.Update();
                // The event is raised only when a register row was resolved, directly or from a
                // category in the Shift branch.
                if(regProp != null && SelectedPropsChanged != null)
                {
                    SelectedPropsChanged(this, new EventArgs());
                }
                // Stores a deep enumerator copy of the clicked row as the anchor for the next
                // Shift click.
                _prevSelectedProp = e.PropertyEnum.GetDeepEnumerator();
            }
            finally
            {
                // Runs on every exit, including the early returns after the flag was set.
                _inOnPropSelected = false;
            }
        }
        /// <summary>
        /// Tells the register model that a GUI edit is about to change its value, but only when the
        /// row already holds a non-null value and a register row can be resolved above it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPropertyChanging(VisualHint.SmartPropertyGrid.PropertyChangingEventArgs e)
        {
            base.OnPropertyChanging(e);
            PropertyEnumerator registerPropEnum = null;
            if (e.PropertyEnum != null && e.PropertyEnum.Property != null && e.PropertyEnum.Property.Value != null && e.PropertyEnum.Property.Value.GetValue() != null)
            {
                registerPropEnum = mGetRegisterPropEnum(e.PropertyEnum);
                if (registerPropEnum != null)
                {
                    VisualHint.SmartPropertyGrid.Property prop = registerPropEnum.Property;
                    FieldValuePair fvp = null;
                    if (prop != null)
                    {
                        fvp = mGetPropFieldValuePair(prop);
                        if (fvp.RegModel != null)
                        {
                            fvp.RegModel.OnGuiValueChanging();
                        }   
                    }
                }
            }
        }
        /// <summary>
        /// After an edit, the handler decorates the property and constrains the value to the chip.
        /// It then runs command-specific follow-ups, copies the value to the multi-selection, and
        /// refreshes the in-place editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPropertyChanged(VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
        {
            // OnPropertySelected reads this flag and skips its selection bookkeeping while a
            // change is being handled.
            _inOnPropertyChanged = true;
            try
            {
                base.OnPropertyChanged(e);
                PropertyEnumerator registerPropEnum = null;
                // The edited row is decorated first, and the register row is decorated again near
                // the end, after it may have been constrained.
                mDecorateProperty(e.PropertyEnum);
                if (e.PropertyEnum != null && e.PropertyEnum.Property != null && e.PropertyEnum.Property.Value != null && e.PropertyEnum.Property.Value.GetValue() != null)
                {
                    registerPropEnum = mGetRegisterPropEnum(e.PropertyEnum);
                    // This return still passes through finally, but it skips rippling and
                    // RefreshInPlaceCtrl when no register row exists.
                    if (registerPropEnum == null) { return; }
                    VisualHint.SmartPropertyGrid.Property prop = registerPropEnum.Property;
                    FieldValuePair fvp = null;
                    if (prop != null)
                    {
                        fvp = mGetPropFieldValuePair(prop);
                    }
                    if (fvp != null && !fvp.IsStatus)
                    {
                        // Status registers are not constrained; the others are clamped using the
                        // chip type from their working modes.
                        fvp.ConstrainValue(fvp.WorkingModes.MfrType);
                    }
                    if (fvp != null)
                    {
                        // Changing any of these calibration or PWM-mode registers rebuilds the
                        // dynamic registers and resets the current-limit choice list on the edited
                        // register, on chips with discrete limit choices.
                        if (fvp.PmbusCommand == CltPmbusCommand.IOUT_CAL_GAIN ||
                            fvp.PmbusCommand == CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN ||
                            fvp.PmbusCommand == CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678 ||
                            fvp.PmbusCommand == CltPmbusCommand.MFR_PWM_MODE_FENVANIX ||
                            fvp.PmbusCommand == CltPmbusCommand.MFR_PWM_MODE_LTM4676 ||
                            fvp.PmbusCommand == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883
                            )
                        {
                            if (chipInfo(fvp).HasDiscreteILimitChoices)
                            {

                                reCreateDynamicRegisters();

                                bool adjByMfrR = false;
                                // This check differs from OnDisplayedValuesNeeded, which also
                                // adjusts by MFR_R for Obderen7132. Keep both in mind when
                                // changing either one.
                                if (chipInfo(fvp).MfrType == eMfrType.Obderen3884 || chipInfo(fvp).Is3884BasedModule)
                                {
                                    adjByMfrR = true;
                                }
                                registerPropEnum.Property.Value.ResetDisplayedValues(true, getILimitDisplayValuePairs(fvp.WorkingModes, adjByMfrR));
                            }
                        }
                        // For this PWM-mode register, every child whose display name starts with
                        // "REMOTE_OFFSET" is enabled only while SLAVE_PHASE is false.
                        if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888))
                        {
                            PropertyEnumerator prp = registerPropEnum.GetDeepEnumerator();
                            // The walk is kept inside this register's subtree, so sibling
                            // registers are not touched.
                            prp.RestrictedToThisLevelAndUnder = true;
                            prp.MoveToLeftBound();
                            prp.MoveNext();
                            bool enabled = !fvp.CurrentValue.PwmModeObderen3888Value.SLAVE_PHASE;
                            while (prp != prp.RightBound)
                            {
                                if (prp.Property.DisplayName.StartsWith("REMOTE_OFFSET"))
                                {
                                    EnableProperty(prp, enabled);
                                }
                                prp.MoveNext();
                            }
                        }
                        else if (e.PropertyEnum.Property.Name.Equals("PHASES_OUT") && fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888))
                        {
                            reDecorateCurrentRegistersForOBDEREN3888();
                        }
                        else if (fvp.RegModel != null)
                        {
                            fvp.RegModel.OnGuiValueChanged();
                        }
                    }
                }
                // Copies the edited value to the multi-selected registers. _rippling stops the
                // copy from starting again when CopyValuesFrom raises further change events on
                // this grid.
                if (_myMultiSelectList.Count > 0 && !this._insideRefreshRegisterDisplay)
                {
                    if(!_rippling)
                    {
                        _rippling = true;
                        List<FieldValuePair> mPrimaryDataValuePairsToWatch = new List<FieldValuePair>();
                        List<FieldValuePair> mTargetDataValuePairsToWatch = new List<FieldValuePair>();

                        Property mainSelectedProp = mGetRegisterProperty(e.PropertyEnum);
                        if (mainSelectedProp != null)
                        {
                            FieldValuePair mainFvp = mGetPropFieldValuePair(mainSelectedProp);
                            mPrimaryDataValuePairsToWatch.Add(mainFvp);
                            // The source selection holds just the edited register, while the
                            // target holds every multi-selected register, which may include the
                            // edited one.
                            ApplicationController.SelectionContextBase baseSelection = ApplicationController.SelectionContextBase.CreateListSelection(mPrimaryDataValuePairsToWatch, devicePage);
                            ApplicationController.SelectionContextBase entireSelection;
                            foreach (Property prop in _myMultiSelectList.Values)
                            {
                                mTargetDataValuePairsToWatch.Add(mGetPropFieldValuePair(prop));
                            }
                            entireSelection = ApplicationController.SelectionContextBase.CreateListSelection(mTargetDataValuePairsToWatch, devicePage);

                            if (mTargetDataValuePairsToWatch.Count > 0)
                            {
                                // While pasting, the CannRippleFrom check is skipped and the copy
                                // is allowed anyway.
                                bool canRippleToSelection = ObjectFactory.GetInstance<IApplicationController>().IsPasting || entireSelection.CannRippleFrom(baseSelection);

                                // Values are copied only when the edited pair reports Changed, so
                                // an edit that left the value as it was does not spread.
                                if (mPrimaryDataValuePairsToWatch.Count == 1 && mPrimaryDataValuePairsToWatch[0].Changed)
                                {
                                    if (canRippleToSelection)
                                    {
                                        try
                                        {
                                            entireSelection.CopyValuesFrom(baseSelection);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failing copy is reported in a message box and not
                                            // rethrown, so the rest of the handler still runs.
                                            MessageBox.Show(ex.Message);
                                        }
                                    }
                                }
                            }
                        }
                        // Only the call that set the flag clears it, once its copy is over.
                        _rippling = false;
                    }
                }
                // The mSelectedAll list is handled by its own ripple, and only when it holds more
                // than one entry.
                if (mSelectedAll.Count > 1)
                {
                    mRippleToSelected(e.PropertyEnum);
                }
                if (e.PropertyEnum != null && e.PropertyEnum.Property.Value != null)
                {
                    if (registerPropEnum != null)
                    {
                        mDecorateProperty(registerPropEnum);
                    }
                }
                // Refreshes the open editor so it shows the value as it now stands after
                // constraining.
                RefreshInPlaceCtrl();
            }
            finally
            {
                _inOnPropertyChanged = false;
            }
        }
        /// <summary>
        /// Finds the FieldValuePair behind a register property from the type of its target
        /// instance. A MetaPropertyBag looks it up by the Property itself, a PagePropertyBag by
        /// name, and a PmbusDataValueWrapperBase exposes it directly. For a ChipModel, the named
        /// property's getter is called by reflection and the Fvp of the RegisterModelBase it
        /// returns is used. Any other target type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FieldValuePair mGetPropFieldValuePair(Property prop)
        {
            string propName = mGetPropName(prop);
            object subj = prop.Value.TargetInstance;
            if (subj is MetaPropertyBag)
            {
                return (subj as MetaPropertyBag).GetFieldValue(prop);
            }
            else if (subj is PagePropertyBag)
            {
                PagePropertyBag ppb = subj as PagePropertyBag;
                // When the bag has no field under the grid's property name, the property
                // descriptor's name is used instead.
                if(!ppb.HasFieldValue(propName))
                {
                    propName = prop.Value.PropertyDescriptor.Name;
                }
                return (subj as PagePropertyBag).GetFieldValue(propName);
            }
            else if (subj is PmbusDataValueWrapperBase)
            {
                return (subj as PmbusDataValueWrapperBase).FieldValuePair;
            }
            else if (subj is ChipModel)
            {
                ChipModel cm = subj as ChipModel;
                System.Reflection.PropertyInfo targetInfo = cm.GetType().GetProperty(propName);
                // The same fallback applies to a ChipModel that has no CLR property with the
                // grid's property name.
                if (targetInfo == null)
                {
                    propName = prop.Value.PropertyDescriptor.Name;
                }
                object registerModelObj = (subj as ChipModel).GetType().GetProperty(propName).GetGetMethod().Invoke(subj, new object[]{});
                return (registerModelObj as RegisterModelBase).Fvp;
            }
            else
            {
                throw new Exception("12345 ... Coding error.");
            }
        }
        /// <summary>
        /// mMasterCommand stays true from validating until OnValidated clears it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
            mMasterCommand = true;
        }
        /// <summary>
        /// A trackbar editor is set to push its value while it is being dragged. A list editor
        /// switches navigation to arrow keys, and the previous mode is saved for
        /// OnInPlaceCtrlHidden to restore.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnInPlaceCtrlVisible(VisualHint.SmartPropertyGrid.InPlaceCtrlVisibleEventArgs e)
        {
            base.OnInPlaceCtrlVisible(e);
            if (e.InPlaceCtrl is PropInPlaceTrackbar)
            {
                ((PropInPlaceTrackbar)e.InPlaceCtrl).RealtimeChange = true;
            }
            if (e.InPlaceCtrl is PropInPlaceList)
            {
                _oldKeyMode = this.NavigationKeyMode;
                NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.ArrowKeys;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnInPlaceCtrlHidden(VisualHint.SmartPropertyGrid.InPlaceCtrlVisibleEventArgs e)
        {
            base.OnInPlaceCtrlHidden(e);
            if (e.InPlaceCtrl is PropInPlaceList)
            {
                NavigationKeyMode = _oldKeyMode;
            }
        }
        /// <summary>
        /// Decorates the validated row, then shows a warning tooltip over the editor when
        /// validation failed. This happens only if the grid keeps focus on invalid values, no tip
        /// is already showing and the application shell has focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnValueValidation(VisualHint.SmartPropertyGrid.ValueValidationEventArgs e)
        {
            base.OnValueValidation(e);
            mDecorateProperty(e.PropertyEnum);
            if ((e.ValueValidationResult & VisualHint.SmartPropertyGrid.PropertyValue.ValueValidationResult.ErrorCode) != 0 && this.ValueNotValidBehaviorMode == VisualHint.SmartPropertyGrid.PropertyGrid.ValueNotValidBehaviorModes.KeepFocus && !this.visualTipProvider1.IsTipDisplayed && ObjectFactory.GetInstance<IApplicationShell>().IsFocused)
            {
                // The tooltip is anchored to the editor's text box, or to the editor itself when
                // it is a TextBoxBase; if neither exists, no tip is shown.
                Control textBox = ((VisualHint.SmartPropertyGrid.IInPlaceControl)this.InPlaceControl).TextBox;
                if (textBox == null)
                {
                    textBox = (this.InPlaceControl as TextBoxBase);
                }
                if (textBox != null)
                {
                    string msg = e.Message;
                    // A min/max failure message is rebuilt with the property's own TypeConverter,
                    // so the value and both bounds appear in the same format the grid shows.
                    if (e.Message.Contains("Value is not between"))
                    {
                        VisualHint.SmartPropertyGrid.PropertyValidatorMinMax vmm = (e.InvalidPropEnum.Property.Value.Validator as VisualHint.SmartPropertyGrid.PropertyValidatorMinMax);
                        if (vmm != null)
                        {
                            TypeConverter typeCvr = e.InvalidPropEnum.Property.Value.TypeConverter;
                            msg = String.Format("Value {0} is not between {1} and {2}", typeCvr.ConvertToString(e.ValueToValidate), typeCvr.ConvertToString(vmm.Min), typeCvr.ConvertToString(vmm.Max));
                        }
                    }
                    mValidationError.Text = msg;
                    mValidationError.FooterText = "Press ESC to close";
                    mValidationError.Font = new System.Drawing.Font(mValidationError.Font, System.Drawing.FontStyle.Regular);
                    mValidationError.Title = e.PropertyEnum.Property.DisplayName;
                    mValidationError.Image = _images.GetPicture(Pictures.DialogWarning);
                    // The tip is attached to the property and then shown over the editor's bounds
                    // in screen coordinates. Any key, mouse press, loss of focus or text change
                    // hides it, and Escape is passed on.
                    this.visualTipProvider1.SetVisualTip(e.PropertyEnum, mValidationError);
                    System.Drawing.Rectangle bounds = textBox.RectangleToScreen(this.InPlaceControl.ClientRectangle);
                    this.visualTipProvider1.ShowTip(mValidationError, bounds, textBox, Skybound.VisualTips.VisualTipDisplayOptions.HideOnKeyDown | Skybound.VisualTips.VisualTipDisplayOptions.HideOnKeyPress | Skybound.VisualTips.VisualTipDisplayOptions.HideOnMouseDown | Skybound.VisualTips.VisualTipDisplayOptions.HideOnLostFocus | Skybound.VisualTips.VisualTipDisplayOptions.HideOnTextChanged | Skybound.VisualTips.VisualTipDisplayOptions.ForwardEscapeKey);
                    // The handler is removed before it is added again, so repeated failures leave
                    // it subscribed only once.
                    if (this._wasVisualTipEventRegistered)
                    {
                        this.visualTipProvider1.AccessKeyPressed -= new Skybound.VisualTips.VisualTipEventHandler(this.visualTipProvider1_AccessKeyPressed);
                    }
                    this.visualTipProvider1.AccessKeyPressed += new Skybound.VisualTips.VisualTipEventHandler(this.visualTipProvider1_AccessKeyPressed);
                    this._wasVisualTipEventRegistered = true;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            if (mMasterCommand)
            {
                mMasterCommand = false;
            }
        }
        /// <summary>
        /// A click made without Shift or Control clears the multi-selection. The selection context
        /// and decoration are refreshed before base handling, and both modifier flags are reset at
        /// the end so the next click starts fresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if(!_shiftWhileClick)
            {
                _shiftWhileClick = (KeyWatcher.Instance.ShiftDown || ((Control.ModifierKeys & Keys.Shift) != 0));
            }

            if(!_controlWhileClick)
            {
                _controlWhileClick = (KeyWatcher.Instance.ControlDown || ((Control.ModifierKeys & Keys.Control) != 0));
            }
            if (_myMultiSelectList.Count > 0 && !_shiftWhileClick && !_controlWhileClick)
            {
                _myMultiSelectList.Clear();
            }
            updateSelectionContext();
            DecorateAll();
            base.OnMouseUp(e);
            _controlWhileClick = false;
            _shiftWhileClick = false;
        }
        /// <summary>
        /// Records the modifier keys before base handling, which can select a property and run
        /// OnPropertySelected, where these flags are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            _shiftWhileClick = (KeyWatcher.Instance.ShiftDown || ((Control.ModifierKeys & Keys.Shift) != 0));
            _controlWhileClick = (KeyWatcher.Instance.ControlDown || ((Control.ModifierKeys & Keys.Control) != 0));
            base.OnMouseDown(e);
        }
        /// <summary>
        /// Passes the base result through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool OnValidateMultiSelection(VisualHint.SmartPropertyGrid.PropertyVisibleDeepEnumerator mainSelectedEnum, VisualHint.SmartPropertyGrid.PropertyVisibleDeepEnumerator selectEnum)
        {
            bool result = base.OnValidateMultiSelection(mainSelectedEnum, selectEnum);
            return result;
        }
        /// <summary>
        /// Refreshes the selection context whenever focus enters the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            updateSelectionContext();
        }
        /// <summary>
        /// Climbs from a row to its register row, meaning the first row that has a value and sits
        /// directly under a row with no property or no value, such as a category. For example, a
        /// "Shutdown" child under a register under a category climbs one level and returns the
        /// register. The first check accepts property-spec descriptors or wrapper targets, and the
        /// second accepts any row with a descriptor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Property mGetRegisterProperty(PropertyEnumerator penum)
        {
            if (penum.Property == null) { return null; }
            if(penum.Property.Value != null)
            {
                if (penum.Parent.Property == null || penum.Parent.Property.Value == null)
                {
                    if (penum.Property.Value.PropertyDescriptor is PropertyBag.PropertySpecDescriptor || penum.Property.Value.TargetInstance is PmbusDataValueWrapperBase)
                    {
                        return penum.Property;
                    }
                }
            }
            if (penum.Property.Value != null)
            {
                if (penum.Parent.Property == null || penum.Parent.Property.Value == null)
                {
                    if (penum.Property.Value.PropertyDescriptor != null)
                    {
                        return penum.Property;
                    }
                }
            }
            // A row with an empty display name ends the climb with null instead of moving on to
            // its parent.
            if(penum.Property.DisplayName == string.Empty) { return null; }
            if (penum.Parent != null)
            {
                return mGetRegisterProperty(penum.Parent);
            }
            return null;

        }
    }
}
