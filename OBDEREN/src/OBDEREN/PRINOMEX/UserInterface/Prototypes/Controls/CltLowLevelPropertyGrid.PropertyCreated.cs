/*
 * Builds each row of a low-level register property grid and supplies the grid's context-menu
 * actions, which change device registers or append lines to a script file. OnPropertyCreated runs
 * as each property is created. It turns "::" names into sub-category headers and looks up the
 * command's FieldValuePair in the project's user commands. It then sets decimal places, colours,
 * fonts, true/false labels, wrapper editors and unit suffixes before handing the row to
 * mDecorateProperty. initializeContextMenu wires the menu once; its handlers either rewrite the
 * PMON sampling registers through readWriteFVP or append to the script file named in
 * AppPreferences, and writePage uses _lastPageWrites to skip repeated page-select lines for the
 * same device address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Linear.Common.Interfaces;

using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;

using PRINOMEX.PropertyStuff;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    public partial class CltLowLevelPropertyGrid : VisualHint.SmartPropertyGrid.PropertyGrid
    {
        /// <summary>
        /// Called once per created grid property. Some rows are turned into headers or hidden and
        /// return early, before base.OnPropertyCreated runs, so they get none of the later
        /// handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPropertyCreated(PropertyCreatedEventArgs e)
        {
            // Rows without a Value, such as category rows, skip all formatting below. They still
            // reach the base call and get the F12/F11 hint appended to their comment.
            bool editAllowed = e.PropertyEnum.Property.Value != null;

            // Set only if the property is found in AllUserCommands; it is looked up twice, first
            // by register name and later by the property's own name.
            OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair mdfvp = null;

            if (editAllowed)
            {
                // A property named with a leading "::" is a marker, not a real value: it becomes a
                // sub-category header and the property row itself is removed.
                if (e.PropertyEnum.Property.Name.StartsWith("::"))
                {
                    // _lastSep is post-decremented, so each new header gets an id one lower than
                    // the previous one (e.g. -1, then -2).
                    InsertSubCategory(e.PropertyEnum, this._lastSep--, e.PropertyEnum.Property.DisplayName);
                    DeleteProperty(e.PropertyEnum);
                    return;
                }

                // The decimal-digit settings below are written through this CultureInfo's
                // NumberFormat, so it must be assigned before they run.
                e.PropertyEnum.Property.Value.CultureInfo = _tempCultureInfo;

                // The register property is the row holding the whole register, which may be this
                // row itself or its parent; its name is what AllUserCommands is keyed by in this
                // first block.
                Property regProp = this.mGetRegisterProperty(e.PropertyEnum);

                if (regProp != null && editAllowed)
                {
                    string regpropertyName = this.mGetPropName(e.PropertyEnum.Property);

                    if (_projectConfigState.AllUserCommands.ContainsKey(regpropertyName))
                    {
                        //
                        mdfvp = _projectConfigState.AllUserCommands[regpropertyName];

                        // Filtered-out commands return here, so they also skip the base handler,
                        // the F12/F11 hint and all decoration.
                        if (mdfvp != null && !this.ShouldDisplayThisProperty(mdfvp))
                            return;

                        if (mdfvp != null)
                        {
                            // (int)Obderen2978Rev below 2 identifies the revisions that the
                            // appended notes call "A to G4".
                            bool isObderen2978RevABtoG4 =
                                this.chipInfo(mdfvp).MfrType == eMfrType.Obderen2978 && (int)this.chipInfo(mdfvp).Obderen2978Rev < 2;
                            // For these chip revisions only, a warning is appended to the comment
                            // of two fault-response commands whose readback the message marks as
                            // not valid.
                            if (isObderen2978RevABtoG4)
                            {
                                if (mdfvp.PmbusCommand.Equals(CltPmbusCommand.TON_MAX_FAULT_RESPONSE))
                                {
                                    e.PropertyEnum.Property.Comment += "  ( TON_MAX_FAULT_RESPONSE readback not valid in OBDEREN2978 A to G4 )";
                                }
                                else if (mdfvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE))
                                {
                                    e.PropertyEnum.Property.Comment += "  ( VOUT_UV_FAULT_RESPONSE readback not valid in OBDEREN2978 A to G4 )";
                                }
                            }
                        }

                        // mdfvp comes from the dictionary lookup just above and drives the
                        // precision choice below.
                        eUnitType regunittype = mdfvp.UnitType;

                        //
                        // Set the number of decimal places from the current preferences
                        //
                        if (regunittype == eUnitType.PercentOfVout || regunittype == eUnitType.AlwaysPercentOfVout)
                        {
                            // Percent display applies when the user preference asks for it, or
                            // always for AlwaysPercentOfVout regardless of the preference.
                            bool showPrecentOutput = 
                                AppPreferences.Instance.RepresentOutputsAsPercentOfVout ||
                                regunittype == eUnitType.AlwaysPercentOfVout;

                            if (showPrecentOutput)
                            {
                                // Non-status float values get the percent precision and status
                                // values get the telemetry precision. A non-float, non-status
                                // value keeps whatever digits the culture already has.
                                if (e.PropertyEnum.Property.Value.UnderlyingType == typeof(float) && (!mdfvp.IsStatus))
                                {
                                    e.PropertyEnum.Property.Value.CultureInfo.NumberFormat.NumberDecimalDigits =
                                        AppPreferences.Instance.NumberOfOutputPercentDecimalPlaces;
                                }
                                else if (mdfvp.IsStatus)
                                {
                                    e.PropertyEnum.Property.Value.CultureInfo.NumberFormat.NumberDecimalDigits =
                                        AppPreferences.Instance.NumberOfTelemetryDecimalPlaces;
                                }
                            }
                            else
                            {
                                // When percent display is off, a percent-capable value falls back
                                // to the default precision.
                                e.PropertyEnum.Property.Value.CultureInfo.NumberFormat.NumberDecimalDigits =
                                    AppPreferences.Instance.DefaultNumberDecimalPlaces;
                            }
                        }
                    }
                }
            }

            // Runs only for rows that were not hidden or converted to headers above.
            base.OnPropertyCreated(e);

            // The F11/F12 keys named here match the shortcuts assigned in initializeContextMenu.
            e.PropertyEnum.Property.Comment +=
                "\n\nWrite current value to register with 'F12',\nRead current value from register with 'F11'.";

            // Created lazily so the Contains check below cannot meet a null list.
            if (mOnOffConfigNames == null)
                mOnOffConfigNames = new List<string>();

            if (e.PropertyEnum != null && editAllowed)
            {
                //
                // Make the ON_OFF_CONFIG be shown as checkboxes
                if (editAllowed &&
                    this.mOnOffConfigNames.Contains(e.PropertyEnum.Property.Value.PropertyDescriptor.DisplayName))
                {
                    e.PropertyEnum.Property.Look = new PropertyCheckboxLook();
                    e.PropertyEnum.Property.Feel = this.GetRegisteredFeel("CheckBoxes");
                }

                //
                // Get properties setup for each command.
                //
                // timin and units
                //
                bool isTimeValue = false;
                // Only assigned here, from PmbusCommand.Global; the colour rule below reads the
                // command directly.
                bool isGlobalCommand = false;
                eUnitType unitType = eUnitType.None;

                // Unlike the first block, this lookup uses the row's own name, so for a bit-field
                // child it finds the child's entry, if any, rather than the register's.
                string propertyName = this.mGetPropName(e.PropertyEnum.Property);

                Property regProp = this.mGetRegisterProperty(e.PropertyEnum);

                // Stays empty when there is no register property, so every StartsWith test below
                // is false for such rows.
                string regpropertyName = string.Empty;

                if (regProp != null)
                {
                    regpropertyName = mGetPropName(regProp);
                }


                string p = propertyName;

                if (_projectConfigState.AllUserCommands.ContainsKey(p))
                {
                    mdfvp = _projectConfigState.AllUserCommands[p];
                    isTimeValue = mdfvp.IsTimeValue;
                    unitType = mdfvp.UnitType;

                    isGlobalCommand = mdfvp.PmbusCommand.Global;

                    //
                    // if the target instance is a ChipModel, then that means there is the possibility that we have some
                    // conversion formula specified within the ChipModel. If so we will use that...
                    if (e.PropertyEnum.Property.Value.TargetInstance.GetType().IsSubclassOf(typeof(ChipModel)))
                    {
                        eUnitType newType = ((ChipModel)e.PropertyEnum.Property.Value.TargetInstance).GetUnitsForProperty(p);

                        if (newType != eUnitType.None)
                            unitType = newType;
                    }

                    //
                    // if this is a globally defined command, lets clearly mark it.
                    if (mdfvp.Category == null ||
                        !mdfvp.Category.StartsWith(CommandStuff.CommandDescriptor.CONVERSION_COEFFICIENTS_CATEGORY))
                    {
                        // Global commands are shown in blue only on chips with more than one
                        // channel, and never for conversion-coefficient commands.
                        if (mdfvp.PmbusCommand.Global && mdfvp.WorkingModes.GetChipInfo.NumChans > 1)
                        {
                            e.PropertyEnum.Property.ForeColor = Color.Blue;
                        }
                    }

                    //
                    // if this is a telemetry or status parameter, lets make it bold
                    if (mdfvp.IsStatus || mdfvp.IsTelemetry)
                    {
                        // Status and telemetry values get a bold copy of their current font.
                        if (e.PropertyEnum.Property.Value != null)
                            e.PropertyEnum.Property.Value.Font =
                                new Font(e.PropertyEnum.Property.Value.Font, FontStyle.Bold);
                    }

                }

                // Each display rule below runs only if no earlier one matched, so the first
                // matching rule wins.
                bool displayFixed = false;

                // fix up the display for MFR_FAULTBxx_RESPONSE_OBDEREN2977/8/74, MFR_FAULTBx_PROPOGATE_OBDEREN2977/8/74
                if (editAllowed && e.PropertyEnum.Parent != null)
                {
                    // Children of these fault-response registers get SHUTDOWN/IGNORE labels,
                    // passed in the same positions as trueStr and falseStr in the enum rule below.
                    if (regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978.Name) ||
                        regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978.Name) ||
                        regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978.Name) ||
                        regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978.Name) ||
                        regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2974.Name) ||
                        regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2974.Name) ||
                        regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2972.Name) ||
                        regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2972.Name))
                    {
                        e.PropertyEnum.Property.Value.ResetDisplayedValues(false, "SHUTDOWN", "IGNORE");
                        displayFixed = true;
                    }
                }

                // Handles child bits of a register whose type is an enum or that mPropIsBitFlags
                // reports as bit flags; each bit gets verbose true/false names from its enum.
                if (!displayFixed && editAllowed && e.PropertyEnum.Parent != null &&
                    e.PropertyEnum.Parent.Property.Value != null)
                {
                    Type regPropType = e.PropertyEnum.Parent.Property.Value.PropertyDescriptor.PropertyType;

                    if (regPropType.IsEnum || this.mPropIsBitFlags(regpropertyName))
                    {
                        Type enumType;

                        // Bit-flag registers obtain their enum from mGetEnumType; plain enum
                        // registers use the parent's declared property type directly.
                        if (this.mPropIsBitFlags(regpropertyName))
                        {
                            enumType = this.mGetEnumType(e.PropertyEnum.Parent);
                        }
                        else
                        {
                            enumType = e.PropertyEnum.Parent.Property.Value.PropertyDescriptor.PropertyType;
                        }

                        string trueStr;
                        string falseStr;

                        try
                        {
                            trueStr = CachedEnumHelper.GetEnumFlagVerboseTrueName(enumType, propertyName);
                            falseStr = CachedEnumHelper.GetEnumFlagVerboseFalseName(enumType, propertyName);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }

                        e.PropertyEnum.Property.Value.ResetDisplayedValues(false, trueStr, falseStr);

                        // A read-only enum makes the bit read-only, except under registers whose
                        // name begins with "MFR_", which stay editable.
                        if (isReadonlyEnum(enumType) && !regpropertyName.StartsWith("MFR_"))
                        {
                            e.PropertyEnum.Property.Value.ReadOnly = true;
                        }

                        displayFixed = true;
                    }
                }


                // fix up the display for MFR_FAULTBx_PROPAGATE_OBDEREN2977/8/74/72
                if (!displayFixed && editAllowed)
                {
                    // These propagate registers get ENABLED/DISABLED labels. Unlike the response
                    // rule above, this test does not require a parent row.
                    if (regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978.Name) ||
                        regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978.Name) ||
                        regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTB0_PROPAGATE_OBDEREN2974.Name) ||
                        regpropertyName.StartsWith(CltPmbusCommand.MFR_FAULTB1_PROPAGATE_OBDEREN2974.Name)
                        )
                    {
                        e.PropertyEnum.Property.Value.ResetDisplayedValues(false, "ENABLED", "DISABLED");
                        displayFixed = true;
                    }
                }


                // fix up the feel and look for specific data types that are not enums and bitflags.
                if (!displayFixed && editAllowed)
                {
                    // Specific register types are swapped for wrapper properties by
                    // ReplaceFaultResponseProperty, with the wrapper member named by nameof.
                    // Comparisons use exact types, so a derived type does not match its base's
                    // branch.
                    Type type = e.PropertyEnum.Property.Value.PropertyDescriptor.PropertyType;

                    if (type == typeof(Obderen2933WdGpio1ConfigValueWrapper))
                    {
                        this.ReplaceFaultResponseProperty<Obderen2933WdGpio1ConfigValueWrapper>(e, nameof(Obderen2933WdGpio1ConfigValueWrapper.RegValue));
                    }

                    else if (e.PropertyEnum.Property.Value.PropertyDescriptor.PropertyType ==
                             typeof(CltPwmModeFenvanixDataValue))
                    {
                        this.ReplaceFaultResponseProperty<MfrPwmModeFenvanixValueWrapper>(e, nameof(MfrPwmModeFenvanixValueWrapper.PwmModeFenvanixValue));
                    }


                    else if (e.PropertyEnum.Property.Value.PropertyDescriptor.PropertyType ==
                             typeof(CltObderen2978MfrConfigDataValue))
                    {
                        this.ReplaceFaultResponseProperty<MfrConfigObderen2978ValueWrapper>(e, nameof(MfrConfigObderen2978ValueWrapper.MfrConfigObderen2978Value));
                    }

                    else if (e.PropertyEnum.Property.Value.PropertyDescriptor.PropertyType ==
                             typeof(CltObderen2977MfrConfigDataValue))
                    {
                        this.ReplaceFaultResponseProperty<MfrConfigObderen2977ValueWrapper>(e, nameof(MfrConfigObderen2977ValueWrapper.MfrConfigObderen2977Value));
                    }

                    // this is more general for all parts
                    else if (
                        e.PropertyEnum.Property.Value.PropertyDescriptor.Converter != null &&
                        e.PropertyEnum.Property.Value.PropertyDescriptor.Converter is CltMfrGpsDataConverter)
                    {
                        this.ReplaceFaultResponseProperty<MfrGpsDataValueWrapper>(e, nameof(MfrGpsDataValueWrapper.MfrGpsDataValue));
                    }
                    else if (type == typeof(Obderen4282StatusAdcControlRegModel))
                    {
                        this.ReplaceFaultResponseProperty<RegModelWrapper<Obderen4282StatusAdcControlRegModel>>(e, nameof(RegModelWrapper<Obderen4282StatusAdcControlRegModel>.WrappedValue));
                    }
                    else if (type == typeof(Obderen4282StatusAlertControlRegModel))
                    {
                        this.ReplaceFaultResponseProperty<RegModelWrapper<Obderen4282StatusAlertControlRegModel>>(e, nameof(RegModelWrapper<Obderen4282StatusAlertControlRegModel>.WrappedValue));
                    }
                    else if (type == typeof(Obderen4282StatusControlRegModel))
                    {
                        this.ReplaceFaultResponseProperty<RegModelWrapper<Obderen4282StatusControlRegModel>>(e, nameof(RegModelWrapper<Obderen4282StatusControlRegModel>.WrappedValue));
                    }
                    else if (type == typeof(CltMfrFirstFaultValue))
                    {
                        this.ReplaceFaultResponseProperty<MfrFirstFaultWrapper>(e, nameof(MfrFirstFaultWrapper.WrappedValue));
                    }
                    else if (type == typeof(CltVOutModeValue))
                    {
                        this.ReplaceFaultResponseProperty<VOutModeWrapper>(e, nameof(VOutModeWrapper.WrappedValue));
                    }
                    else if (type == typeof(CltFaultResponseBase))
                    {
                        // Returns at once, so fault-response rows skip the unit look and
                        // mDecorateProperty.
                        PropertyEnumerator pretemp =
                            this.ReplaceFaultResponseProperty<FaultResponseWrapper>(e, nameof(FaultResponseWrapper.WrappedValue));

                        return;
                    }
                }


                // Only rows whose unit type resolved to something other than None get the unit
                // suffix and unit editor.
                if (unitType != eUnitType.None)
                {
                    string ustring = FieldValuePair.GetUnitTypeString(unitType);

                    // When a page bag is displayed, mdfvp is replaced by that page's own
                    // FieldValuePair for the same command, so the READ_VOUT check below sees
                    // per-page working modes.
                    if (SelectedObject is PagePropertyBag)
                    {
                        mdfvp = (SelectedObject as PagePropertyBag).GetFieldValue(mdfvp.PmbusCommand.Name);
                    }

                    // special case for READ_VOUT
                    if (mdfvp.PmbusCommand.Equals(CltPmbusCommand.READ_VOUT))
                        if (this.chipInfo(mdfvp).HasReadVoutCurrent)
                        {
                            // For READ_VOUT on chips with HasReadVoutCurrent, Linear5_11 format
                            // shows "V/" plus the display unit. An empty unit defaults to "A",
                            // giving "V/A"; other formats show the display unit alone.
                            if (mdfvp.WorkingModes.VoltageFormat == FieldValuePair.eVoutFormat.Linear5_11)
                            {
                                string tempstr = string.IsNullOrEmpty(mdfvp.WorkingModes.VoutDisplayUnit) ? "A" : mdfvp.WorkingModes.VoutDisplayUnit;

                                ustring = "V/" + tempstr;
                            }
                            else
                            {
                                ustring = mdfvp.WorkingModes.VoutDisplayUnit;
                            }
                        }

                    // The unit text is stored as a managed value named "Unit", shown by
                    // PropertyUnitLook and edited through the feel registered under
                    // CltSignedByteUnitFeel.Tag.
                    e.PropertyEnum.Property.AddManagedValue("Unit", typeof(string), ustring);
                    e.PropertyEnum.Property.Look = new PropertyUnitLook();
                    e.PropertyEnum.Property.Feel = this.GetRegisteredFeel(PropertyStuff.CltSignedByteUnitFeel.Tag);
                }

                // finalize
                this.mDecorateProperty(e.PropertyEnum);
            }
        }

        /// <summary>
        /// Sets _insideSetSelectedObject for the duration of the SelectedObject assignment so other
        /// handlers can tell they run inside it. An exception is only traced, and the finally
        /// clears the flag either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void setSelectedObject(object o)
        {
            try
            {
                this._insideSetSelectedObject = true;
                this.SelectedObject = o;
            }
            catch (Exception thex)
            {
                Trace.WriteLine(thex.Message);
            }
            finally
            {
                this._insideSetSelectedObject = false;
            }
        }
        #region Context Menu Events

        /// <summary>
        /// Does nothing unless the item is visible and has text, because the menu text itself tells
        /// promptAndEnableSampling which action and channel to use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _enableSampling_Click(object sender, EventArgs e)
        {
            if (_enableSampling.Visible && _enableSampling.Text.Length > 0)
            {
                promptAndEnableSampling(_enableSampling.Text);
            }
        }

        /// <summary>
        /// Parses the menu text: a leading "Disable" selects disabling, and "VIN", "VOUT" or "IOUT"
        /// selects the mask 0x0008, 0x0004 or 0x0002. VIN is tested first, so text naming several
        /// channels takes VIN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void promptAndEnableSampling(string action)
        {
            string title = "";
            ushort val = 0;
            bool disable = false;

            if (action.StartsWith("Disable"))
                disable = true;

            if (action.Contains("VIN"))
            {
                title = "VIN";
                val = 0x0008;
            }
            else if (action.Contains("VOUT"))
            {
                title = "VOUT";
                val = 0x0004;
            }
            else if (action.Contains("IOUT"))
            {
                title = "IOUT";
                val = 0x0002;
            }

            // Text naming none of the three channels leaves title empty, and no prompt or register
            // change follows.
            if (title.Length > 0)
            {
                string message;

                if (disable)
                {
                    message = "Disable sampling for channel " + title +
                                                   "?";
                }
                else
                {
                    message = "Enable sampling for channel " + title +
                                                   "?";

                    if (title == "VIN")
                        message +=
                        "\n\n" +
                        "\n For fast data conversion, you might want to disable the now enabled IOUT and VOUT channels by repeating this step for those channels." +
                        "\n And when data conversion is no longer occurring at a fast rate, re-enable those channels by repeating this step for those channels.";
                    else
                        message +=
                        "\n\n";
                }

                // Registers are touched only after the user confirms with OK.
                if (DialogResult.OK ==
                     MessageBox.Show(
                         message,
                         action,
                         MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    var bfvp = this.GetSelectedRegister();

                    var pmonControl = bfvp.WorkingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONTROL.Name);
                    var pmonConfig = bfvp.WorkingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONFIG_WORD.Name);

                    // Both PMON registers must exist in the selected register's working modes,
                    // otherwise nothing is written.
                    if (pmonControl != null && pmonConfig != null)
                    {
                        bool pmbenabled = false;

                        var x = pmonControl.CurrentValue.RawUShortVal;

                        // If bit 0x01 of PMON_CONTROL is set, it is cleared and written before
                        // PMON_CONFIG_WORD changes, and pmbenabled records that it was set.
                        if ((x & 0x01) == 0x01)
                        {
                            pmbenabled = true;

                            pmonControl.CurrentValue.RawUShortVal = (ushort)((x & 0xFE));

                            readWriteFVP(pmonControl, true);
                        }

                        var y = pmonConfig.CurrentValue.RawUShortVal;

                        // Disabling sets the channel bit, e.g. 0x0000 for VOUT gives 0x0004, then
                        // 0x0014 once 0x0010 is added below.
                        if (disable)
                        {
                            y |= val;
                            y |= 0x0010; // always make sure IOUT_OC
                            pmonConfig.CurrentValue.RawUShortVal = y;

                            readWriteFVP(pmonConfig, true);
                        }
                        else
                        {
                            // Enabling clears only the channel bit: VIN with 0x001C gives 0x0014.
                            y = (ushort)(y & ~val);

                            pmonConfig.CurrentValue.RawUShortVal = y;

                            readWriteFVP(pmonConfig, true);
                        }

                        // re-enable pmbus
                        if (disable || pmbenabled)
                        {
                            pmonControl.CurrentValue.RawUShortVal = (ushort)(x | 0x01);

                            readWriteFVP(pmonControl, true);
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _appendScriptComment_Click(object sender, EventArgs e)
        {
            promptAndAppendScriptComment();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void promptAndAppendScriptComment()
        {
            // The dialog is created on first use and the same instance is reused afterwards.
            if (_appendScriptCommentDialog == null)
            {
                _appendScriptCommentDialog = new AppendScriptCommandDialog();
            }

            // Owned by the top-level form; only an OK result appends the entered comment.
            if (DialogResult.OK == _appendScriptCommentDialog.ShowDialog(this.TopLevelControl))
            {
                this.appendScriptString(_appendScriptCommentDialog.Comment);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void promptAndAppendScriptSleepInstruction()
        {
            // Created once and reused, as with the comment dialog.
            if (_appendScriptSleepInstructionDialog == null)
            {
                _appendScriptSleepInstructionDialog = new AppendScriptSleepInstructionDialog();
            }

            if (DialogResult.OK == _appendScriptSleepInstructionDialog.ShowDialog(this.TopLevelControl))
            {
                // Unlike the comment path, a failure while appending is caught and reported in a
                // message box.
                try
                {
                    this.appendScriptString(_appendScriptSleepInstructionDialog.ScriptLine);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Could not add instruction, exception: {0}", ex.Message));
                }
            }
        }
        #endregion

        /// <summary>
        /// Guarded by _initializedContextMenu so repeat calls do not add the menu items or
        /// subscribe the click handlers a second time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initializeContextMenu()
        {
            if (_initializedContextMenu)
                return;

            // These shortcuts match the F12/F11 hint appended to each property comment.
            this._writeReg.Shortcut = Shortcut.F12;
            this._readReg.Shortcut = Shortcut.F11;

            // Clearing first fixes the menu order: write, read, clear, comment, sleep, sampling.
            this._contextMenu.MenuItems.Clear();
            this._contextMenu.MenuItems.Add(this._writeReg);
            this._contextMenu.MenuItems.Add(this._readReg);
            this._contextMenu.MenuItems.Add(this._clearReg);
            this._contextMenu.MenuItems.Add(this._appendScriptComment);
            this._contextMenu.MenuItems.Add(this._appendScriptSleepInstruction);
            this._contextMenu.MenuItems.Add(this._enableSampling);

            this._readReg.Text = "Read Register from PMBus";
            this._writeReg.Text = "Write Register to Output";
            this._writeReg.Text = "Write Register to Output";
            this._appendScriptComment.Text = "Append Banner or Comment to Script File";
            this._appendScriptSleepInstruction.Text = "Append Sleep Instruction To Script";

            this._readReg.Click += _readReg_Click;
            this._writeReg.Click += _writeReg_Click;
            this._clearReg.Click += _clearReg_Click;
            this._appendScriptComment.Click += _appendScriptComment_Click;
            this._appendScriptSleepInstruction.Click += _appendScriptSleepInstruction_Click;

            this._enableSampling.Click += _enableSampling_Click;

            this._contextMenu.Popup += _contextMenu_Popup;

            // The sampling item starts hidden; its click handler acts only once something makes it
            // visible.
            this._enableSampling.Visible = false;

            this.ContextMenu = this._contextMenu;

            _initializedContextMenu = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _appendScriptSleepInstruction_Click(object sender, EventArgs e)
        {
            promptAndAppendScriptSleepInstruction();
        }

        /// <summary>
        /// Make sure we only have the command in the script
        /// once per page
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writePage(byte sevenBitAddress, int pageValue)
        {
            // A missing script file, or one holding only whitespace, counts as empty, which forces
            // the page line to be written again.
            bool appendScriptHasNoLines = false;
            if (!File.Exists(AppPreferences.Instance.ScriptFile))
            {
                appendScriptHasNoLines = true;
            }
            else
            {
                // The whole script is read into memory just to test whether it has any non-blank
                // content.
                using (StreamReader sr = new StreamReader(AppPreferences.Instance.ScriptFile))
                {
                    string scriptContent = sr.ReadToEnd();

                    if (!string.IsNullOrEmpty(scriptContent))
                    {
                        scriptContent = scriptContent.Trim();
                    }

                    if (string.IsNullOrEmpty(scriptContent))
                    {
                        appendScriptHasNoLines = true;
                    }
                }
            }

            // Seeded with -1 so the first page for an address always differs and is written,
            // unless pageValue is itself -1.
            if (!_lastPageWrites.ContainsKey(sevenBitAddress))
            {
                _lastPageWrites.Add(sevenBitAddress, -1);
            }

            if (_lastPageWrites[sevenBitAddress] != pageValue || appendScriptHasNoLines)
            {
                // For example, address 0x40 and page 1 append "I2CWRITE  0x40 0x00 0x01   #Page".
                appendScriptString(string.Format("I2CWRITE  0x{0:X2} 0x{1:X2} 0x{2:X2}   #Page", sevenBitAddress, 0x00, pageValue));
            }

            // Recorded even when nothing was appended, so consecutive calls with the same page add
            // no duplicate line.
            _lastPageWrites[sevenBitAddress] = pageValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendScriptString(string str)
        {
            // Opens the script in append mode each call, creating it if needed. A newline is added
            // only when the text lacks one, so "A" and "A\n" both end as one line.
            using (StreamWriter sw = new StreamWriter(AppPreferences.Instance.ScriptFile, true))
            {
                if (!str.EndsWith("\n"))
                {
                    sw.WriteLine(str);
                }
                else
                {
                    sw.Write(str);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendClearFvpToScript(FieldValuePair fvp)
        {
        }
    }
}
