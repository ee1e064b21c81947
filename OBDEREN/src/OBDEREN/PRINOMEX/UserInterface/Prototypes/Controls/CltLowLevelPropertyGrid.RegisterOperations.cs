/*
 * Reads, writes and clears the register selected in the property grid, and keeps its telemetry
 * rows redrawn. Context-menu clicks go to writeSelectedReg, readSelectedReg or clearSelectedReg,
 * which hand the selected entry to readWriteFVP or clearFVP. Those record the access to the code
 * clipboard and/or script first. They then take the hierarchy comms lock and force the chip
 * transport to fail on NACK and send every write. The transfer runs through the page property bag,
 * the transport flags are restored, and failures are gathered into one error notice before refresh
 * events go out. A telemetry timer drives DoTelemetryUpdate and DoDecorateAll while nothing is
 * animating.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using PRINOMEX;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using VisualHint.SmartPropertyGrid;
using System.Windows.Forms;
using System.ComponentModel;
using System.Timers;
using System.Media;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    public partial class CltLowLevelPropertyGrid : VisualHint.SmartPropertyGrid.PropertyGrid
    {
        #region operations

        /// <summary>
        /// Echoes one register access into up to two sinks chosen by preferences: the code
        /// clipboard and the recorded script. Both sinks look up the device page from the entry's
        /// page reference to get its 7-bit address. A null entry returns without doing anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void appendReadWriteFvpToScript(FieldValuePair fvp, bool write)
        {

            if (fvp == null) return;
            if (AppPreferences.Instance.AutoAppendIndividualRegToCodeClipboard)
            {
                IDevicePage dp0 = ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(fvp.WorkingModes.PageRef);
                String code = fvp.GetRegReadWriteClipboardCode(write, dp0.Address.SevenBitAddress);
                // A newline is prepended only when the clipboard already holds text, so entries
                // end up one per line with no leading blank line: empty then "A" gives "A"; adding
                // "B" gives "A", newline, "B".
                if (AppPreferences.Instance.CodeClipboard != String.Empty)
                {
                    code = Environment.NewLine + code;
                }
                AppPreferences.Instance.CodeClipboard += code;
                // The selection event carries a one-element list holding just this entry, and it
                // is published only when clipboard capture is on.
                ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new SelectedRegisterChanged(new List<FieldValuePair>(new FieldValuePair[] { fvp })));
            }
            if (AppPreferences.Instance.RecordScriptFile)
            {
                IDevicePage dp0 = ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(fvp.WorkingModes.PageRef);
                Byte addr = dp0.Address.SevenBitAddress;

                // Non-global commands get a writePage call with this page's number before the
                // register line; global commands skip it.
                if (!fvp.PmbusCommand.Global)
                {
                    writePage(addr, dp0.PageRef.PageNum);
                }

                // inputArg1 becomes the trailing quote-comment of write lines, while inputArg2 is
                // the last argument of read lines; both embed the command name and the value with
                // units.
                String inputArg1 = String.Format("Hex({0}).Value({1})", fvp.PmbusCommand.Name, fvp.DataValueWithUnits);
                String inputArg2 = String.Format("Direct({0}).Value({1})", fvp.PmbusCommand.Name, fvp.DataValueWithUnits);
                String str = String.Empty;

                // Stays empty here, so every generated line starts directly with the instruction.
                string comment = "";

                if (write)
                {
                    // Only 1- and 2-byte commands produce a line; any other NumDataBytes leaves
                    // str empty, so nothing is appended. For a 1-byte write the raw value is cast
                    // to Byte, keeping only the low 8 bits: 0x01A5 is emitted as 165 (0xA5).
                    if (fvp.PmbusCommand.NumDataBytes == 1)
                    {
                        str = String.Format("{0}SetReg({1},{2},{3})\t'{4}", comment, addr, fvp.PmbusCommand.Command, (Byte)fvp.CurrentValue.RawUShortVal, inputArg1);
                    }
                    else if (fvp.PmbusCommand.NumDataBytes == 2)
                    {
                        str = String.Format("{0}SetRegWord({1},{2},{3})\t'{4}", comment, addr, fvp.PmbusCommand.Command, fvp.CurrentValue.RawUShortVal, inputArg1);
                    }
                }
                else
                {
                    if (fvp.PmbusCommand.NumDataBytes == 1)
                    {
                        // Read lines wrap GetReg in PMBusReport and pass the current cached raw
                        // value, quoted, as the third argument.
                        str = String.Format("{0}DebugPrint PMBusReport(GetReg({1},{2}), \"{3}\", {4})", comment, addr, fvp.PmbusCommand.Command, (Byte)fvp.CurrentValue.RawUShortVal, inputArg2);
                    }
                    else if (fvp.PmbusCommand.NumDataBytes == 2)
                    {
                        str = String.Format("{0}DebugPrint PMBusReport(GetRegWord({1},{2}), \"{3}\", {4})", comment, addr, fvp.PmbusCommand.Command, fvp.CurrentValue.RawUShortVal, inputArg2);
                    }
                }

                if (!String.IsNullOrEmpty(str))
                {
                    appendScriptString(str);
                }
            }
        }

        /// <summary>
        /// Sends one read or write of a register to the device. The order is: optional mode-change
        /// confirmation, script recording, online and read-only checks, the locked transfer, then
        /// error reporting and refresh events.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void readWriteFVP(FieldValuePair fvp, bool write)
        {
            // Entries without a real command are dropped before anything else, including script
            // recording.
            if (fvp == null || !fvp.HasRealCommand)
                return;

            // Special case of the MFR_PWM_MODE register
            if (write && (
                fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882)
                || fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1)
                || fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884)
                || fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886)
                || fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880)
                || fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889)
                || fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888)
                || fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887)
                ))
            {
                // This confirmation runs only when the system is online. It opens its own lock and
                // connection just to ask the page bag whether all channels are off. Any answer but
                // Yes (No, Cancel or closing the box) returns before the script is recorded or the
                // write is sent.
                if (ObjectFactory.GetInstance<IApplicationController>().SystemOnline)
                {
                    using (ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLockWithComms)
                    {
                        IDevicePage dp = ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(fvp.WorkingModes.PageRef);
                        var pageBag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(fvp.WorkingModes.PageRef);
                        try
                        {
                            dp.Chip.Transport.Connect();
                            using (dp.Chip.UsingTemporaryMuxConnection)
                            {
                                // Legacy block reads are switched on only while this check runs,
                                // and only when the chip info says the chip cannot tolerate DC1613
                                // block reads.
                                using (TransportUtil.TemporarilyUseLegacyBlockReads(dp.Transport.SmBusTransport, dp.Chip.GetChipInfo.IsIntolerantToDC1613BlockRead))
                                {
                                    if (!pageBag.Get388XAllChansOff())
                                    {
                                        String msg = String.Format(SR.Some_or_all_of_the_target_devices_rails_are_enabled_or_not_sequenced_off_Writing_a_new_MODE_may_result_in_erratic_behavior___Do_you_wish_to_continue, dp.Chip.Name);
                                        if (DialogResult.Yes != MessageBox.Show(msg, SR.MODE_Close_Warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Stop))
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                        finally
                        {
                            // Runs even on the early return after the prompt, pairing with the
                            // Connect above. An exception thrown during the check is caught, and
                            // the write then goes ahead as if the user had confirmed.
                            dp.Chip.Transport.Disconnect();
                        }
                    }
                }
            }
            // Recording happens before the online and read-only checks, so the access is captured
            // even when the system is offline or the write is refused below.
            appendReadWriteFvpToScript(fvp, write);


            if (!ObjectFactory.GetInstance<IApplicationController>().SystemOnline)
                return;

            // Only writes are refused for read-only entries; reads of them still go to the device.
            if (write && fvp.IsReadOnly)
                return;

            List<String> exceptionList = new List<String>();

            var bag = fvp.WorkingModes as PagePropertyBag;


            IChip chip = null;
            bool locked = false;
            IProjectHierarchy ph = ObjectFactory.GetInstance<IProjectHierarchy>();



            // The lock covers the chip lookup and the whole transfer; error display and event
            // publishing happen after it is released.
            using (ph.DisposableLockWithComms)
            {

                DateTime start = DateTime.Now;

                chip = ph.GetChip(bag.PageRef.ChipId);

                // The current values are saved so the finally block can put them back whatever the
                // outcome, including the validation early return.
                bool failOnNack = chip.Transport.FailOnNack;
                bool sendDataOnChangeOnly = chip.Transport.SendDataOnChangeOnly;
                try
                {
                    if (chip.Online && chip.Found)
                    {
                        using (chip.UsingTemporaryConnection)
                        {
                            using (chip.UsingTemporaryMuxConnection)
                            {
                                // For this transfer a NACK raises an error that ends up in
                                // exceptionList, and the write is sent even if it matches the
                                // value last written.
                                chip.Transport.FailOnNack = true;
                                chip.Transport.SendDataOnChangeOnly = false;

                                // The device's PEC setting is read and the transport matched to it
                                // before any register traffic.
                                chip.ReadPecEnabledFromDevice();
                                chip.SyncTransportToDevicePecEnabled();
                                // The locked flag does not stop the write; it is only used to put
                                // the lock message first when errors are reported.
                                if (write && chip.AllWritesLocked)
                                {
                                    locked = true;
                                }
                                if (write)
                                {
                                    // A rejected change returns straight away. The using scopes
                                    // close and the finally restores the transport flags, but no
                                    // notice is shown and no refresh events go out.
                                    if (!fvp.WorkingModes.ValidateRegChange(chip, fvp))
                                        return;

                                    bag.WriteFvp(fvp, false);
                                }
                                else
                                {
                                    bag.ReadFvp(fvp);
                                }
                                // A write always clears the entry's changed flag; a read clears it
                                // only when the MarkGUIRegistersCleanOnRead preference is set.
                                if (write || AppPreferences.Instance.MarkGUIRegistersCleanOnRead)
                                {
                                    fvp.ResetChanged();
                                }
                            }
                        }
                    }
                    else
                    {
                        // An offline or missing chip is reported as an ordinary message rather
                        // than an exception, so it shares the same notice.
                        exceptionList.Add(String.Format("'{0}' is offline or not found.", chip.Name, write ? "write" : "read"));
                    }
                }
                catch (Exception ex)
                {
                    // Besides recording the message, any failure drops the chip's last-written
                    // cache and marks its update-cache writes as needed.
                    exceptionList.Add(ex.Message);
                    {
                        //work around a bug where the value of this register is cached incorrectly
                        chip.InvalidateLastWrittenCache();
                        chip.MarkUpdateCacheWritesAsNeeded();

                    }
                }
                finally
                {
                    // Restoring the flags has its own catch, so a failure here cannot replace the
                    // outcome already collected.
                    try
                    {
                        chip.Transport.FailOnNack = failOnNack;
                        chip.Transport.SendDataOnChangeOnly = sendDataOnChangeOnly;
                    }
                    catch { }
                }
                Double elapsed = (DateTime.Now - start).TotalMilliseconds;


            }
            // All messages are joined one per line into a single notice. When a write hit a chip
            // whose writes are all locked, the locked-address message comes first.
            if (exceptionList.Count > 0)
            {
                System.Text.StringBuilder messageContents = new System.Text.StringBuilder();
                if (locked && chip != null)
                {
                    exceptionList.Insert(0, String.Format(SR.WRITES_TO_DEVICE_ADDRESS_0_ARE_LOCKED, chip.Address.SevenBitAddress));
                }
                foreach (String s in exceptionList)
                {
                    messageContents.AppendLine(s);
                }
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError(String.Format(SR.An_exception_occurred_whilst_attempting_to_0_a_chip_register_, write ? string.Format("'{0}'", SR.write) : string.Format("'{0}'", SR.read)), messageContents.ToString()));
            }

            // The register refresh is requested even after errors; the telemetry notice is sent
            // only for telemetry entries.
            ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyRegisterRefresh();


            if (fvp.IsTelemetry)
            {
                ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyTelemetryStatusUpdated();
            }
        }

        /// <summary>
        /// Clears a register with the same lock, transport-flag and error-notice pattern as
        /// readWriteFVP. There is no SystemOnline check here, so an offline chip ends up in the
        /// error list. The transport is connected directly rather than through temporary connection
        /// scopes, and the changed flag is not reset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void clearFVP(FieldValuePair fvp)
        {
            if (fvp == null)
                return;

            // Recorded before any device work, so the clear is captured even if it later fails.
            appendClearFvpToScript(fvp);

            List<String> exceptionList = new List<String>();

            var bag = fvp.WorkingModes as PagePropertyBag;


            IChip chip = null;
            bool locked = false;


            IProjectHierarchy ph = ObjectFactory.GetInstance<IProjectHierarchy>();

            using (ph.DisposableLockWithComms)
            {

                DateTime start = DateTime.Now;

                chip = ph.GetChip(bag.PageRef.ChipId);

                bool failOnNack = chip.Transport.FailOnNack;
                bool sendDataOnChangeOnly = chip.Transport.SendDataOnChangeOnly;
                try
                {
                    if (chip.Online && chip.Found)
                    {
                        chip.Transport.FailOnNack = true;
                        chip.Transport.SendDataOnChangeOnly = false;
                        // Connect comes after the flags are set; the matching Disconnect is in the
                        // finally block together with the flag restore.
                        chip.Transport.Connect();

                        chip.ReadPecEnabledFromDevice();
                        chip.SyncTransportToDevicePecEnabled();

                        // A rejected clear returns here; the finally still restores the flags and
                        // disconnects, but no notice or refresh follows.
                        if (!fvp.WorkingModes.ValidateRegChange(chip, fvp))
                            return;


                        bag.ClearFvp(fvp);


                    }
                    else
                    {
                        exceptionList.Add(String.Format("'{0}' is offline or not found.", chip.Name));
                    }
                }
                catch (Exception ex)
                {
                    exceptionList.Add(ex.Message);
                    {
                        //work around a bug where the value of this register is cached incorrectly
                        chip.InvalidateLastWrittenCache();
                        chip.MarkUpdateCacheWritesAsNeeded();

                    }
                }
                finally
                {
                    try
                    {
                        chip.Transport.FailOnNack = failOnNack;
                        chip.Transport.SendDataOnChangeOnly = sendDataOnChangeOnly;
                        chip.Transport.Disconnect();
                    }
                    catch { }
                }
                Double elapsed = (DateTime.Now - start).TotalMilliseconds;


            }
            if (exceptionList.Count > 0)
            {
                System.Text.StringBuilder messageContents = new System.Text.StringBuilder();
                if (locked && chip != null)
                {
                    exceptionList.Insert(0, String.Format(SR.WRITES_TO_DEVICE_ADDRESS_0_ARE_LOCKED, chip.Address.SevenBitAddress));
                }
                foreach (String s in exceptionList)
                {
                    messageContents.AppendLine(s);
                }
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError(String.Format(SR.An_exception_occurred_while_attempting_to_clear_a_chip_register_)
                    , messageContents.ToString()));
            }
            ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyRegisterRefresh();


            if (fvp.IsTelemetry)
            {
                ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyTelemetryStatusUpdated();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void _writeReg_Click(System.Object sender, System.EventArgs e)
        {
            writeSelectedReg();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _clearReg_Click(object sender, EventArgs e)
        {
            clearSelectedReg();
        }

        /// <summary>
        /// If an in-place editor is showing, its text is committed first, and the clear is
        /// abandoned unless the commit returns Validated or PreviousValueRestored. Exceptions from
        /// the commit are ignored and the clear proceeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void clearSelectedReg()
        {
            var restoreTextboxFocus = false;
            if (InPlaceControl != null && InPlaceControl.Visible)
            {

                try
                {
                    // Set before the commit, so focus goes back to the editor even when the commit
                    // throws.
                    restoreTextboxFocus = true;
                    IInPlaceControl ipc = InPlaceControl as IInPlaceControl;

                    PropertyValue.ValueValidationResult result = ipc.CommitChanges(false);
                    if (result != PropertyValue.ValueValidationResult.PreviousValueRestored
                        && result != PropertyValue.ValueValidationResult.Validated)
                    {
                        return;
                    }
                }
                catch { }
            }

            this.clearFVP(GetSelectedRegister());


            // Returns focus to the editor's text box with all text selected, so the user can keep
            // typing over the value.
            if (restoreTextboxFocus && InPlaceControl != null)
            {
                IInPlaceControl ipc = InPlaceControl as IInPlaceControl;
                InPlaceControl.Focus();
                if (ipc.TextBox != null)
                {
                    ipc.TextBox.Focus();
                    ipc.TextBox.SelectAll();
                }
            }
        }

        /// <summary>
        /// Commits any open in-place edit before writing, so the value typed in the editor is the
        /// one the write sends. A commit result other than Validated or PreviousValueRestored
        /// cancels the write, and focus returns to the editor afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void writeSelectedReg()
        {
            var restoreTextboxFocus = false;
            if (InPlaceControl != null && InPlaceControl.Visible)
            {

                try
                {
                    restoreTextboxFocus = true;
                    IInPlaceControl ipc = InPlaceControl as IInPlaceControl;

                    PropertyValue.ValueValidationResult result = ipc.CommitChanges(false);
                    if (result != PropertyValue.ValueValidationResult.PreviousValueRestored
                        && result != PropertyValue.ValueValidationResult.Validated)
                    {
                        return;
                    }
                }
                catch { }
            }

            readWriteFVP(GetSelectedRegister(), true);


            if (restoreTextboxFocus && InPlaceControl != null)
            {
                IInPlaceControl ipc = InPlaceControl as IInPlaceControl;
                InPlaceControl.Focus();
                if (ipc.TextBox != null)
                {
                    ipc.TextBox.Focus();
                    ipc.TextBox.SelectAll();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void _readReg_Click(System.Object sender, System.EventArgs e)
        {
            readSelectedReg();
        }

        /// <summary>
        /// Reads skip the editor commit. Any exception escaping readWriteFVP is only traced, never
        /// shown to the user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void readSelectedReg()
        {
            try
            {
                readWriteFVP(GetSelectedRegister(), false);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("An exception occurred: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Rebuilds the menu state each time it opens. The Write, Read and Clear items are disabled
        /// with "not supported" texts when nothing is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _contextMenu_Popup(object sender, EventArgs e)
        {
            String displayEnableString = "";

            FieldValuePair fvp = GetSelectedRegister();

            bool enabled = fvp != null;

            _writeReg.Enabled = enabled && !fvp.IsReadOnly;
            _readReg.Enabled = enabled;
            _clearReg.Enabled = enabled;

            // The script comment and sleep items are available only while a script is being
            // recorded.
            _appendScriptComment.Enabled = AppPreferences.Instance.RecordScriptFile;
            _appendScriptSleepInstruction.Enabled = AppPreferences.Instance.RecordScriptFile;

            if (enabled)
            {
                bool clearable = false;

                // Clear is enabled only when the custom-command registry for this chip's
                // manufacturer and revision has clearable info for the command; otherwise it stays
                // disabled.
                var custom = global::PRINOMEX.Domain.Protocols.PmBus.CustomCommandRegistry.Instance[fvp.WorkingModes.GetChipInfo.MfrAndRev];
                if (custom != null)
                {
                    var ClearableInf = custom.GetClearableInfo(fvp.PmbusCommand);
                    if (ClearableInf != null)
                        clearable = true;
                }
                _writeReg.Text = String.Format(SR.Write_0_to_the_device, fvp.FieldInformation.Name);
                _readReg.Text = String.Format(SR.Read_0_from_the_device, fvp.FieldInformation.Name);
                _clearReg.Text = String.Format(SR.Clear_0, fvp.FieldInformation.Name);
                _clearReg.Enabled = clearable;
                _writeReg.Enabled = !fvp.IsReadOnly;

                // The sampling toggle appears only for ADM127x devices. Names starting with
                // TEMPERATURE, CPU or GPU are checked first, then names containing VOUT, then VIN.
                // The label reads Disable when sampling is currently on and Enable when it is off.
                if (ChipInfo.MfrIsADM127x(fvp.WorkingModes.MfrType))
                {
                    if (fvp.DisplayName.StartsWith(SR.TEMPERATURE) || fvp.DisplayName.StartsWith(SR.CPU) || fvp.DisplayName.StartsWith(SR.GPU))
                    {
                        displayEnableString = Adm127Xhelpers.TEMP_Enabled(fvp.WorkingModes)
                            ? SR.Disable : SR.Enable;

                        displayEnableString += " " + SR.Sampling_of_temperature_sensor;
                    }
                    else if (fvp.DisplayName.Contains(SR.VOUT))
                    {
                        displayEnableString = Adm127Xhelpers.VOUT_Enabled(fvp.WorkingModes)
                            ? SR.Disable : SR.Enable;

                        displayEnableString += " " + SR.VOUT_ADC_sampling;
                    }
                    else if (fvp.DisplayName.Contains(SR.VIN))
                    {
                        displayEnableString = Adm127Xhelpers.VIN_Enabled(fvp.WorkingModes)
                            ? SR.Disable : SR.Enable;

                        displayEnableString += " " + SR.VIN_ADC_sampling;
                    }
                }
            }
            else
            {
                _writeReg.Text = SR.Write_to_the_device_not_supported_for_this_item;
                _readReg.Text = SR.Read_from_the_device_not_supported_for_this_item;
                _clearReg.Text = SR.Clear_this_item_not_supported_for_this_item;
            }
            // Any entry that set no label hides the toggle and blanks its text.
            if (displayEnableString.Length > 0)
            {
                _enableSampling.Text = displayEnableString;
                _enableSampling.Visible = true;
            }
            else
            {
                _enableSampling.Text = "";
                _enableSampling.Visible = false;
            }
        }

        /// <summary>
        /// The font is assigned only when it differs, avoiding a redundant Font change and the
        /// relayout it triggers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void syncFont()
        {
            if (!this.Font.Equals(AppPreferences.Instance.RegisterFont))
                this.Font = AppPreferences.Instance.RegisterFont;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _helpViewer_Closed(object sender, EventArgs e)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        void DoDecorateAll()
        {
            decorateAll();
        }

        /// <summary>
        /// Redecorates visible status rows in one BeginUpdate/EndUpdate batch, so the grid repaints
        /// once. The pending flag is cleared before the work, so a request that arrives mid-pass
        /// schedules another pass. A re-entrant call or a project load returns early, and those
        /// runs are left out of the timing statistics.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DoTelemetryUpdate()
        {

            sw.Reset();
            sw.Start();
            if (_isInsideRefreshTelemetryStatusDisplay)
                return;
            _isInsideRefreshTelemetryStatusDisplay = true;

            _pendingTelemetryUpdate = false;

            try
            {
                var ApplicationActive = Form.ActiveForm != null;


                //prevents bad things during window closing time
                if (ObjectFactory.GetInstance<IApplicationController>().LoadingNewProject)
                    return;

                bool update = true;


                PropertyEnumerator pe = FirstDisplayedProperty;
                if (update)
                {
                    BeginUpdate();
                    try
                    {
                        // Walks every visible row, including nested ones, from the first displayed
                        // property up to the enumerator's right bound.
                        pe = FirstDisplayedProperty.GetVisibleDeepEnumerator();
                        while (pe != pe.RightBound)
                        {
                            _ = mRefreshTelemetryStatus(pe);
                            pe.MoveNext();
                        }
                    }
                    finally
                    {
                        EndUpdate();
                    }
                }
            }
            finally
            {
                _isInsideRefreshTelemetryStatusDisplay = false;
            }
            // Every 200 completed passes the running average is traced; for example 3000 ms over
            // 200 passes prints "Avg: 15 ms". The multiplication by 1.0 keeps the division
            // fractional.
            _numUpdates++;
            _timeInUpdate += sw.ElapsedMilliseconds;
            if (_numUpdates % 200 == 0)
            {
                Trace.WriteLine($"Avg: {(_timeInUpdate * 1.0 / _numUpdates)} ms");
            }
        }

        /// <summary>
        /// Returns the IsStatus flag of the register behind a displayed row; hidden rows and rows
        /// with no register return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool mIsTelemetry(PropertyEnumerator propEnum)
        {
            bool ret = false;
            if (!IsPropertyDisplayed(propEnum))
                return ret;

            var fvpPropEnum = mGetRegisterPropEnum(propEnum);
            FieldValuePair fvp = null;
            if (fvpPropEnum != null && fvpPropEnum.Property != null)
            {
                fvp = mGetPropFieldValuePair(fvpPropEnum.Property);
                if (fvp != null)
                    return fvp.IsStatus;
            }
            return false;
        }

        /// <summary>
        /// Redecorates a displayed row only when its register entry is a status entry, and returns
        /// true exactly in that case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool mRefreshTelemetryStatus(PropertyEnumerator propEnum)
        {
            bool ret = false;
            if (!IsPropertyDisplayed(propEnum))
                return ret;

            var fvpPropEnum = mGetRegisterPropEnum(propEnum);
            FieldValuePair fvp = null;
            if (fvpPropEnum != null && fvpPropEnum.Property != null)
            {
                fvp = mGetPropFieldValuePair(fvpPropEnum.Property);
                if (fvp != null)
                {
                    if (fvp.IsStatus)
                    {
                        mDecorateProperty(propEnum);
                        ret = true;
                    }
                }

            }
            else
            {
                var val = propEnum.Property.Value;
            }
            return ret;


        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InPlaceCtrl_Invalidated(object sender, InvalidateEventArgs e)
        {
            if (_inInvalidate)
                return;

            _inInvalidate = true;

            _inInvalidate = false;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InPlaceCtrl_GotFocus(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InPlaceCtrl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InPlaceControl_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// When a refresh is pending and nothing is animating, the flag is cleared and the timer is
        /// turned off and on again, which restarts its interval.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _refreshTimer_Tick(object sender, EventArgs e)
        {
            if (_needsRefresh && !ObjectFactory.GetInstance<IApplicationController>().Animating)
            {
                _needsRefresh = false;
                _refreshTimer.Enabled = false;
                _refreshTimer.Enabled = true;
            }

        }

        /// <summary>
        /// Skipped while the control has no handle or is hidden. Work runs only when nothing is
        /// animating and the locker counts no starving waiters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void _telemetryUpdateTimer_Tick(System.Object sender, EventArgs e)
        {
            //avoid windows messing with this control's timer
            if (!IsHandleCreated || !Visible)
                return;


            if (!ObjectFactory.GetInstance<IApplicationController>().Animating && (ProjectHierarchy.DisposableLocker.NumStarving == 0))
            {
                // A change in the first displayed row means the view scrolled, so a full
                // redecorate is scheduled.
                if (_lastFirstPropertyVisible != FirstDisplayedProperty.Property)
                {
                    _pendingDecorateAll = true;
                    _lastFirstPropertyVisible = FirstDisplayedProperty.Property;
                }
                // Telemetry redraw needs a pending request and a fully online system, while the
                // pending decorate-all runs whether or not the system is online.
                if (_pendingTelemetryUpdate && ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline)
                {
                    DoTelemetryUpdate();
                }
                if (_pendingDecorateAll)
                {
                    DoDecorateAll();
                }

            }
        }

        /// <summary>
        /// True only when the control has a parent and that parent or one of its children holds
        /// focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool isActive()
        {
            return this.Parent != null && this.Parent.ContainsFocus;
        }

        #endregion
    }
}
