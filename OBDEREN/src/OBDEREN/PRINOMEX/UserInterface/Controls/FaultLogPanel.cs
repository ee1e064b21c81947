/*
 * Docked tool panel that reads, shows, stores, restores, clears and exports the fault log of the
 * chip that has focus in the application. Choosing a chip goes through SetSelectedChip, which sets
 * the tab title, recomputes captions and enabled states for the chip's family in updateGUI, and
 * redraws the text box from a per-chip cache of the last read result. Each device operation takes
 * a project hierarchy lock, connects the chip, syncs PEC, issues a family-specific command and
 * disconnects in a finally block. Telemetry refresh requests only set a flag, which a 500 ms timer
 * applies once the application is idle and fully online. Imported hex files go through the same
 * read path as device reads, so the cache can hold results from either source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.common.mh.LabInterfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using Microsoft.ApplicationBlocks.Updater;
using WeifenLuo.WinFormsUI;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Keeps one cached read result per chip id, so switching back to a chip redisplays its last
    /// log without another bus read.
    /// </summary>
    public class FaultLogPanel : AdjustableToolPanel, IFaultLogPanel, IDialogControl
    {
        /// <summary>
        /// The timer is only wired here and started in OnLoad, so refresh requests made before load
        /// wait in _pendingUpdate.
        /// </summary>
        public FaultLogPanel()
        {
            InitializeComponent();
            // Starts in the offline state; while application startup is incomplete, updateGUI
            // changes nothing, and the controls keep their designer settings.
            updateGUI(false);
            // Polling every 500 ms bounds how long a queued telemetry refresh waits before it is
            // shown.
            _updateTimer.Interval = 500;
            _updateTimer.Tick += _updateTimer_Tick;
        }


        #region property overrides/implementations
        /// <summary>
        /// The rich text box holding the rendered log is the control handed out here.
        /// </summary>
        public Control BottomRightControl => richTextBox1;

        /// <summary>
        /// These family tests read _chipInfo, which updateGUI sets to null when the registry has no
        /// page bag for the chip, so they are only valid after updateGUI has found a chip
        /// available.
        /// </summary>
        protected bool Is388x => _chipInfo.Is388x;
        protected bool Is3883 => _chipInfo.MfrType == eMfrType.Obderen3883;
        bool Is297x => _chipInfo.Is297x;
        bool Is4284slash3 => _chipInfo.Is4284slash3;
        bool Is2974 => _chipInfo.MfrType == eMfrType.Obderen2974;
        /// <summary>
        /// Is2975 also matches Ltm4673, and Is2977 below matches five MfrType values.
        /// </summary>
        bool Is2975 => _chipInfo.MfrType == eMfrType.Obderen2975 || _chipInfo.MfrType == eMfrType.Ltm4673;
        bool Is2977 => (_chipInfo.MfrType == eMfrType.Obderen2977 || _chipInfo.MfrType == eMfrType.Ltm2987 || _chipInfo.MfrType == eMfrType.Obderen2980 || _chipInfo.MfrType == eMfrType.Obderen2980_24 || _chipInfo.MfrType == eMfrType.Obderen2979);
        bool Is2978 => _chipInfo.MfrType == eMfrType.Obderen2978;
        bool Is3880 => _chipInfo.MfrType == eMfrType.Fenvanix;
        bool IsLtp880x => _chipInfo.Is880x;


     
        /// <summary>
        /// Both flags are fetched from the chip bag on every access rather than cached, so they
        /// follow the latest property values; each needs a non-null _chip.
        /// </summary>
        bool faultLogEnabled => Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(_chip).FaultLogEnabled() ;
        bool hwFaultLogEnabled => Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(_chip).HardwareFaultLogEnabled();


        /// <summary>
        /// Accepts null, which leads to the 'Select a chip' state. The title, control state and log
        /// text are rebuilt in that order on every call.
        /// </summary>
        public void SetSelectedChip(IChip chip)
        {
            _chip = chip;
            setTabText();
            // Online state is read from the application controller on each call and is not stored
            // in the panel.
            var systemOnline = Linear.Common.ObjectFactory.GetInstance<IApplicationController>().SystemOnline;
            updateGUI(systemOnline);
            BuildRtfDisplay();
        }


        /// <summary>
        /// With null, restoreFaultLog runs first and then the log is read from the device. With
        /// bytes, the chip parses them without touching the bus. Returns the result's raw bytes, or
        /// the input unchanged if the read or parse throws.
        /// </summary>
        public byte[] ReadFaultLog(byte[] data)
        {
            if (data == null)
            {
                restoreFaultLog();
            }
            return readFaultLog(data);
        }

        /// <summary>
        /// Only queues the work and _updateTimer_Tick performs it later, so a burst of calls
        /// collapses into one refresh.
        /// </summary>
        public void RefreshTelemetryStatusInfo()
        {
            _pendingUpdate = true;
        }

        /// <summary>
        /// Nothing to set up here, because the display is built by OnLoad and SetSelectedChip.
        /// </summary>
        public void InitDisplay()
        {
            
        }

        #endregion

        #region fields
        IChip _chip;

        /// <summary>
        /// Set by updateGUI from the registry and reset to null there whenever no page bag exists
        /// for the selected chip.
        /// </summary>
        IChipInfo _chipInfo;
        /// <summary>
        /// Keyed by ChipId, this holds the latest result per chip from a device read or an imported
        /// hex file. BuildRtfDisplay and both export handlers read it. Entries are replaced, never
        /// removed.
        /// </summary>
        Dictionary<Guid, IMfrFaultLogReadResult> _lastReadFaultLogs = new Dictionary<Guid, IMfrFaultLogReadResult>();

        #endregion
        #region event features
        /// <summary>
        /// True while updateGUI writes control state, so chkEnableFaultLog_CheckedChanged can tell
        /// a programmatic Checked change from a user click and does not write the enable bit back.
        /// </summary>
        bool _updatingGUI;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may touch controls directly.
        /// </summary>
        Timer _updateTimer = new Timer();
        /// <summary>
        /// Set by RefreshTelemetryStatusInfo and cleared by the timer when the refresh actually
        /// runs.
        /// </summary>
        bool _pendingUpdate;


        public event VoidHandler OnChange;
        public event VoidHandler OnDone;
        #endregion

        #region event handling
        /// <summary>
        /// Picks up whatever the application currently has focused, draws its log, and only then
        /// starts polling for queued refreshes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            updateSelectedChip();
            BuildRtfDisplay();
            _updateTimer.Enabled = true;
        }

        /// <summary>
        /// After the panel closes, an asynchronous register refresh is requested from the event
        /// publisher.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Linear.Common.ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyRegisterRefresh();
        }

        void _updateTimer_Tick(object sender, EventArgs e)
        {
            // A queued refresh waits until the GUI is idle and the system is fully online.
            // Otherwise the flag stays set and the check repeats on the next tick.
            if (Linear.Common.ObjectFactory.GetInstance<IApplicationController>().GUIIdle && _pendingUpdate && Linear.Common.ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline)
            {
                // Cleared before refreshing, so a request raised during the refresh is kept for a
                // later tick.
                _pendingUpdate = false;
                DoRefreshTelemetryStatusDisplay();
            }
        }

        /// <summary>
        /// Recomputes control state only and leaves the log text as it is.
        /// </summary>
        void DoRefreshTelemetryStatusDisplay()
        {
            updateGUI(Linear.Common.ObjectFactory.GetInstance<IApplicationController>().SystemOnline);
        }

        /// <summary>
        /// Example: a chip named U12 gives the title 'Fault Log U12'; with no chip the title is
        /// just 'Fault Log'.
        /// </summary>
        private void setTabText()
        {
            string txt = "Fault Log";
            if (_chip != null)
                txt = string.Format("Fault Log {0}", _chip.Name);

            TabText = txt;
            Text = txt;
        }

        /// <summary>
        /// Takes the chip from the focused subject when it is a device page or a device chip, in
        /// both cases through DevicePage.Chip. Any other focus clears the selection.
        /// </summary>
        void updateSelectedChip()
        {
          

            IApplicationController appController = Linear.Common.ObjectFactory.GetInstance<IApplicationController>();
            if (appController.FocusedSubject != null && appController.FocusedSubject.IsDevicePage)
            {
                SetSelectedChip(appController.FocusedSubject.DevicePage.Chip);
                return;
            }

            if (appController.FocusedSubject != null && appController.FocusedSubject.IsDeviceChip)
            {
                SetSelectedChip(appController.FocusedSubject.DevicePage.Chip);
                return;
            }
            SetSelectedChip(null);
        }

        private void btnReadRamLog_Click(object sender, EventArgs e)
        {
            // Passing null makes readFaultLog talk to the device instead of parsing bytes. Unlike
            // the public ReadFaultLog(null), no restore command runs first.
            readFaultLog(null);
        }
        #endregion


        #region Other Functions
        /// <summary>
        /// Recomputes visibility, captions and enabled state. The per-family branches below run
        /// only when online with a chip available. A family matched by no branch throws
        /// NotImplementedException, which reaches the caller.
        /// </summary>
        private void updateGUI(bool isOnline)
        {
            _updatingGUI = true;

            // Before application startup is complete, no control is changed.
            if (!AppPreferences.Instance.StartupComplete)
            {
                return;
            }

            

            button1.Enabled = !string.IsNullOrEmpty(richTextBox1.Text);
            bool isChipAvailable = (_chip != null);
            // The short-circuit keeps _chip.DevicePages[0] from being read when _chip is null. A
            // chip counts as available only if the registry has a page bag for its first page.
            isChipAvailable = isChipAvailable && Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(_chip.DevicePages[0].PageRef);
            _chipInfo = null;

            if (isChipAvailable)
                _chipInfo = Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipInfo(_chip.DevicePages[0].PageRef);

            bool anyLogsInSystem = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().AnyFaultLogsPresent;
            // The RAM log status and the restore button are shown only for the 297x family, and
            // the captions below switch on the same test.
            lblRamLogStatus.Visible = lblRamLogStatusHeader.Visible = btnRestore.Visible = isChipAvailable && Is297x;

            btnClearRearmEEPROM.Visible = true;

            btnStore.Text = isChipAvailable && Is297x ? "Store RAM\nTo EE Log" : "Write Faults\nTo EEProm";
            btnRestore.Text = isChipAvailable && Is297x ? "Copy EE Log\nTo RAM Log" : "Unlock\nEEProm";
            btnReadLog.Text = isChipAvailable && Is297x ? "Read Momentary\nRAM Log" : "Read Current\nLog";

            // One label covers both the no-chip case and the offline case, and its text says which
            // one applies.
            lblSelectAChip.Visible = !isChipAvailable || !isOnline;
            groupBox2.Enabled = isOnline;
            groupBox1.Enabled = true;
            btnStore.Enabled = isOnline;
            btnReadLog.Enabled = isOnline;
            btnExportFaultLogHexFile.Enabled = isOnline;
            btnExportAll.Enabled = isOnline;
            button1.Enabled = isOnline;
            lblSelectAChip.Text = isOnline ? "Select a chip" : "Offline - Select a chip";

            // With no chip, the whole working area is hidden and only the label remains.
            panelMain.Visible = isChipAvailable;

            if (isOnline && isChipAvailable)
            {

                // eLogStatus is a flag set, and each lock is tested by masking its own bit.
                // Restore is enabled only while the EEPROM log is locked.
                if (Is297x)
                {
                    PagePropertyBag.eLogStatus logStatus = getlogStatus();
                    bool eelogLocked = ((logStatus & PagePropertyBag.eLogStatus.EELogLocked) == PagePropertyBag.eLogStatus.EELogLocked);
                    bool ramLocked = ((logStatus & PagePropertyBag.eLogStatus.RamLogLocked) == PagePropertyBag.eLogStatus.RamLogLocked);
                    btnClearRearmEEPROM.Enabled = true;
                    // Overrides the caption chosen above: when the RAM log is locked the read
                    // button offers the current log instead of the momentary RAM log.
                    btnReadLog.Text = ramLocked ? "Read Current\nLog" : "Read Momentary\nRAM Log";
                    btnRestore.Enabled = eelogLocked;
                    btnReadLog.Enabled = true;
                    mUpdateLockLabel(lblEepromLogStatus, eelogLocked);
                    mUpdateLockLabel(lblRamLogStatus, ramLocked);
                }
                else if (Is388x)
                {

                    // Read and clear need a locked EEPROM log. Store needs both an unlocked log
                    // and hardware logging on fault. Example: locked with logging on leaves store
                    // disabled and read/clear enabled.
                    bool hwLoggingOnFault = hwFaultLogEnabled;
                    PagePropertyBag.eLogStatus logStatus = getlogStatus();
                    bool eelogLocked = ((logStatus & PagePropertyBag.eLogStatus.EELogLocked) == PagePropertyBag.eLogStatus.EELogLocked);
                    btnReadLog.Enabled = btnClearRearmEEPROM.Enabled = eelogLocked;
                    btnStore.Enabled = !eelogLocked && hwLoggingOnFault;
                    mUpdateEepromLogStatusLabel(lblEepromLogStatus, eelogLocked, hwLoggingOnFault);
                   
                }
                else if (_chipInfo.IsLT718x)
                {

                    // Same as the 388x branch, except that store depends only on hardware logging
                    // and not on the lock state.
                    bool hwLoggingOnFault = hwFaultLogEnabled;
                    PagePropertyBag.eLogStatus logStatus = getlogStatus();
                    bool eelogLocked = ((logStatus & PagePropertyBag.eLogStatus.EELogLocked) == PagePropertyBag.eLogStatus.EELogLocked);
                    btnReadLog.Enabled = btnClearRearmEEPROM.Enabled = eelogLocked;
                    btnStore.Enabled = hwLoggingOnFault;
                    mUpdateEepromLogStatusLabel(lblEepromLogStatus, eelogLocked, hwLoggingOnFault);

                }
                else if (Is4284slash3)
                {
                    // Read and clear follow the EEPROM lock, and store is never offered for this
                    // family.
                    bool hwLoggingOnFault = hwFaultLogEnabled;
                    PagePropertyBag.eLogStatus logStatus = getlogStatus();
                    bool eelogLocked = ((logStatus & PagePropertyBag.eLogStatus.EELogLocked) == PagePropertyBag.eLogStatus.EELogLocked);
                    btnReadLog.Enabled = btnClearRearmEEPROM.Enabled =  eelogLocked;
                    btnStore.Enabled = false;
                    mUpdateEepromLogStatusLabel(lblEepromLogStatus, eelogLocked, hwLoggingOnFault);
                }
                else if (IsLtp880x)
                {
                    // The four-argument overload is called with visible false, so the EEPROM
                    // status label is hidden for this family.
                    btnReadLog.Enabled = true;
                    btnStore.Enabled = false;
                    btnClearRearmEEPROM.Enabled = false;
                    mUpdateEepromLogStatusLabel(lblEepromLogStatus, false, false, false);
                }
                else if (_chipInfo.MfrType == eMfrType.Obderen4286 || _chipInfo.MfrType == eMfrType.Obderen4287)
                {
                    // Read and store are always on. Clear is offered only when the chip's property
                    // model reports fault logs present.
                    bool hwLoggingOnFault = hwFaultLogEnabled;
                    var props = _chip.PropertyModel as Obderen4286ChipModel;
                    btnReadLog.Enabled = true;
                    btnStore.Enabled = true;
                    btnClearRearmEEPROM.Enabled = props.AnyFaultLogsPresent;
                    mUpdateEepromLogStatusLabel(lblEepromLogStatus,  false, false, false);
                }
                else if (_chipInfo.MfrType == eMfrType.LT4201)
                {
                    // Every action is enabled and the status label is hidden.
                    btnReadLog.Enabled = true;
                    btnStore.Enabled = true;
                    btnClearRearmEEPROM.Enabled = true;
                    mUpdateEepromLogStatusLabel(lblEepromLogStatus, false, false, false);
                }
                else
                {
                    throw new NotImplementedException();
                }
                // The warning shows when the configured enable setting differs from what the
                // hardware reports. It takes the place of the system-wide clear button, which sits
                // at almost the same position and size.
                lblMustWriteHW.Visible = !(hwFaultLogEnabled == faultLogEnabled);
                btnReadClearAllSystem.Visible = !lblMustWriteHW.Visible;
                // The system clear button is enabled only if any chip in the project hierarchy has
                // a fault log.
                btnReadClearAllSystem.Enabled = anyLogsInSystem;
                // Setting Checked fires CheckedChanged, and the handler ignores it because
                // _updatingGUI is still true.
                chkEnableFaultLog.Checked = faultLogEnabled;
            }
            _updatingGUI = false;
        }

        /// <summary>
        /// Shorthand that always makes the label visible.
        /// </summary>
        void mUpdateEepromLogStatusLabel(Label status, bool faultLogPresent, bool hwLoggingOnFault)
        {
            mUpdateEepromLogStatusLabel(status, true, faultLogPresent, hwLoggingOnFault);
        }
        /// <summary>
        /// Callers pass the EEPROM lock bit as faultLogPresent. A present log (yellow) takes
        /// priority over disabled hardware logging (gray), and green 'clear' shows only with no log
        /// and logging on. Example: false and false gives the gray N/A text.
        /// </summary>
        void mUpdateEepromLogStatusLabel(Label status, bool visible, bool faultLogPresent, bool hwLoggingOnFault)
        {

            status.Visible = visible;

            if (faultLogPresent)
            {
                status.Text = "Fault log exists in EEPROM";
                status.BackColor = Color.Yellow;
                status.ForeColor = Color.Black;
                return;
            }

            if (!hwLoggingOnFault)
            {
                status.Text = "N/A - Hardware Logging is disabled";
                status.BackColor = Color.Gray;
                status.ForeColor = Color.White;
                return;
            }

            status.Text = "Fault log EEPROM clear";
            status.BackColor = Color.Green;
            status.ForeColor = Color.White;
        }

        /// <summary>
        /// Locked shows gold 'SAVE PENDING'; unlocked restores the default button face color.
        /// </summary>
        void mUpdateLockLabel(Label lockLabel, bool locked)
        {
            lockLabel.Text = locked ? "SAVE PENDING" : "Unlocked";
            lockLabel.Text = locked ? "SAVE PENDING" : "Unlocked";
            lockLabel.BackColor = locked ? Color.Gold : SystemColors.ButtonFace;
        }

        /// <summary>
        /// Reads the lock flags from the selected chip's property bag, so _chip must be non-null.
        /// </summary>
        PagePropertyBag.eLogStatus getlogStatus()
        {
            return Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(_chip).LogStatus();

        }
        /// <summary>
        /// data null means a device read: the lock call gets true, the chip is connected here, and
        /// it is disconnected in finally. With data, the chip parses the bytes and no connect or
        /// disconnect happens.
        /// </summary>
        private byte[] readFaultLog(byte[] data)
        {
            byte[] rawBytes = data;

            using (Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().GetDisposableLockWithComms(data == null))
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // DoEvents lets the wait cursor paint before the blocking read starts.
                    Application.DoEvents();

                    if (data == null) // read from the device
                        ((IPmbusChip) _chip).Connect();



                    // The same chip call serves both paths, and a null argument is what makes it
                    // read from the device.
                    IMfrFaultLogReadResult result = _chip.ReadFaultLog(data);
                    rawBytes = result.RawBytes;

                    // A timed-out read still yields a result, which is cached and displayed after
                    // the warning is dismissed.
                    if (result.TimedOut)
                    {
                        string warning = result.WarningMessage;
                        MessageBox.Show(warning, "Fault Log Panel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    IPagePropertyRegistry pagePropertyRegistry = Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>();

                    // Replaces any older result for this chip, so each chip keeps only its most
                    // recent log.
                    if (_lastReadFaultLogs.ContainsKey(_chip.ChipId))
                    {
                        _lastReadFaultLogs[_chip.ChipId] = result;
                    }
                    else
                    {
                        _lastReadFaultLogs.Add(_chip.ChipId, result);
                    }

                    BuildRtfDisplay();
                }
                catch (Exception)
                {
                    // Any failure in connect, read or parse replaces the text with this notice.
                    // The chip's cached result stays as it was, and rawBytes keeps the input.
                    richTextBox1.Text = "No Valid Fault Log Provided.";
                }
                finally
                {
                    Cursor = Cursors.Default;
                    // Only device reads connected the chip, so only they disconnect it.
                    if (_chip != null && data==null)
                        _chip.Disconnect();
                }
            }
            return rawBytes;
        }


        /// <summary>
        /// Shows the selected chip's cached result as RTF, or a hint when none is cached. The hint
        /// names RAM for 297x chips and EEPROM otherwise. Example: with no chip and offline it
        /// reads 'No Fault Log Saved ().'
        /// </summary>
        private void BuildRtfDisplay()
        {
            IMfrFaultLogReadResult result = null;
            if (_chip!=null && _lastReadFaultLogs.ContainsKey(_chip.ChipId))
                result = _lastReadFaultLogs[_chip.ChipId];

            if (result == null)
            {
                string chip_type = string.Empty;
                if (_chip != null)
                {
                    chip_type = _chip.GetChipInfo.Is297x ? "RAM" : "EEPROM";
                }

                if (Linear.Common.ObjectFactory.GetInstance<IApplicationController>().SystemOnline)
                    richTextBox1.Text = string.Format("Read Fault Log To View ({0}).", chip_type);
                else
                    richTextBox1.Text = string.Format("No Fault Log Saved ({0}).", chip_type);
            }
            else
            {
                richTextBox1.Rtf = result.ToRtfString();
            }
            // The back color is taken from preferences on every rebuild, so preference changes
            // appear at the next redraw.
            richTextBox1.BackColor = AppPreferences.Instance.TelemetryBackColor;
        }

        private void ClearLogDisplay()
        {
            richTextBox1.Rtf = string.Empty;

        }
        #endregion Other Functions



        #region Store Logs
        private void btnStore_Click(object sender, EventArgs e)
        {
            storeFaultLog();
        }

        /// <summary>
        /// Connects, syncs the transport's PEC setting to what the device reports, and then sends
        /// the family's store command. The sync comes first so the command is framed with or
        /// without PEC to match the device.
        /// </summary>
        private void storeFaultLog()
        {
            using (Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLockWithComms)
            {
                try
                {

                    ((IPmbusChip) _chip).Connect();
                    _chip.ReadPecEnabledFromDevice();
                    _chip.SyncTransportToDevicePecEnabled();
                    //
                    // the sequence (in digital power studio) writes to the chip via the PmbusTransport.
                    // In this class we write directly the SMBusTransport.
                    // There is a reason that was true, not sure if it still is.
                    //
                    if (Is297x)
                    {
                        _chip.DevicePages[0].MFR_FAULT_LOG_STORE_OBDEREN2978();
                    }
                    else if (Is388x || _chipInfo.IsLT718x)
                    {
                        // The 388x and LT718x families share one send-byte store command on the
                        // first page's SMBus transport.
                        _chip.DevicePages[0].Transport.SmBusTransport.SendByte(_chip.Address, CltPmbusCommand.MFR_FAULT_LOG_STORE_FENVANIX.CommandByte);
                    }
                    else if (_chipInfo.MfrType == eMfrType.Obderen4286 || _chipInfo.MfrType == eMfrType.Obderen4287)
                    {
                        // Read-modify-write of MFR_LOG_CONTROL sets bit 7 and keeps the other
                        // bits. Example: 0x05 is written back as 0x85.
                        var cmd=_chip.DevicePages[0].Transport.SmBusTransport.ReadByte(_chip.Address, CltPmbusCommand.MFR_LOG_CONTROL);
                        cmd |= 0x80;
                        _chip.DevicePages[0].Transport.SmBusTransport.WriteByte(_chip.Address, CltPmbusCommand.MFR_LOG_CONTROL, cmd);
                    }

                    else if (_chipInfo.MfrType == eMfrType.LT4201)
                    {
                        _chip.DevicePages[0].Transport.SmBusTransport.SendByte(_chip.Address, CltPmbusCommand.MFR_FAULT_LOG_STORE_LT4201.CommandByte);
                    }
                    else
                    {
                        // An unmatched family throws, and the catch below reports it in a message
                        // box.
                        throw new NotImplementedException();
                    }

                }
                catch (Exception ex)
                {
                    // Errors are reported, not rethrown, and finally disconnects even after a
                    // failure.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    _chip.Disconnect();
                }
            }
        }
        #endregion

        #region Restore Logs
        /// <summary>
        /// Uses the same connect and PEC sync pattern as storeFaultLog. The restore command is sent
        /// for any selected family, but updateGUI shows the restore button only for 297x chips.
        /// </summary>
        private void restoreFaultLog()
        {
            using (Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLockWithComms)
            {
                try
                {
                    ((IPmbusChip) _chip).Connect();
                    _chip.ReadPecEnabledFromDevice();
                    _chip.SyncTransportToDevicePecEnabled();

                    _chip.DevicePages[0].MFR_FAULT_LOG_RESTORE_OBDEREN2978();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    _chip.Disconnect();
                }
            }
        }

        #endregion

        #region Clear Logs

        // Clear EEPROM command
        // {cmd  code  sent writting(left)  or read(right)    extra_notes/Comments}
        // {d6 {clear_eeprom} send_byte} // issues clear eeprom command
        private void clearFaultLog()
        {
            // The log clear command is issued only when clearFaultsIfNecessary returns true, which
            // means the user did not decline the alert warning.
            using (Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLockWithComms)
            {
                try
                {
                    ((IPmbusChip) _chip).Connect();
                    _chip.ReadPecEnabledFromDevice();
                    _chip.SyncTransportToDevicePecEnabled();

                    if (clearFaultsIfNecessary())
                        _chip.CLEAR_FAULT_LOG();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    _chip.Disconnect();
                }
            }
        }

        /// <summary>
        /// Only for 388x chips it reads MFR_COMMON, and when chip_not_driving_alert is false it
        /// asks before going on. Yes clears faults on every device page and returns true, and No
        /// returns false. Other families, or a true bit, return true without a prompt.
        /// </summary>
        bool clearFaultsIfNecessary()
        {
            bool notDriving = false;
            bool proceed = true;
            if (Is388x)
            {
                byte raw = _chip.Transport.SmBusTransport.ReadByte(_chip.Address, CltPmbusCommand.MFR_COMMON);
                MfrCommon requestedCmd = MfrCommon.Create(raw);
                notDriving = !requestedCmd.chip_not_driving_alert;
            }

            if (notDriving)
            {
                // {0} is filled with the application's GUI name from the common resources.
                string detail = string.Format("Other parts of your system may be trying to clear Alert over and over as long as this line is at a logic low.  If you have {0}, the line will not stay high permanently.  To prevent continual alert clearing, we recommend that you reset faults to CLEAR the alert or stop reading/clearing the faults.", Linear.Common.CommonResources.GuiName);

                UserMessage warning = UserMessage.CreateWarning("MFR_COMMON.chip_not_driving_alert is false, do you want to really clear faults?", detail);

                proceed = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUser(warning);
                if (proceed)
                {
                    foreach (IDevicePage page in _chip.DevicePages)
                    {
                        page.ClearFaults();
                    }
                }
            }
            return proceed;

        }

        #endregion

        #region Rearm Logs

        private void btnRestore_Click(object sender, EventArgs e)
        {
            restoreFaultLog();
        }

        private void btnClearRearmEEPROM_Click(object sender, EventArgs e)
        {
            clearFaultLog();
        }
        #endregion

        private void chkEnableFaultLog_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the enable bit only for user clicks, not for changes made by updateGUI.
            if (!_updatingGUI)
                setFaultLogEnabled(chkEnableFaultLog.Checked);
        }



        /// <summary>
        /// Changes only the in-memory property value under a hierarchy lock without comms; nothing
        /// is sent to the chip here. Bit 7 is set to enable and cleared to disable.
        /// </summary>
        private void setFaultLogEnabled(bool enable)
        {
            using (Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLock)
            {
                PagePropertyBag bag = Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(_chip);

                FieldValuePair cfg = null;

                byte mask = 0x80; // eee log store
                ushort raw;
                // Word-wide MFR_CONFIG_ALL path. The byte mask is widened, so ~mask becomes
                // 0xFF7F. Example: 0x0001 enabled becomes 0x0081, and 0x0081 disabled becomes
                // 0x0001.
                if (Is388x || Is297x || _chipInfo.IsLT718x)
                {
                    cfg = bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.Command);
                    raw = cfg.CurrentValue.RawUShortVal;
                    if (enable)
                        raw |= (ushort)mask;
                    else
                        raw &= (ushort)~mask;
                    cfg.CurrentValue.RawUShortVal = raw;
                    // Returns early because the byte-wide path below does not apply to these
                    // families.
                    return;
                }
                // The 4283/4284 family stores the same bit in a byte-wide FAULT_LOG_CONTROL field,
                // handled below. The 880x, 4286/4287 and LT4201 have no enable bit (their log is
                // always on), so nothing is set. Any other chip type throws.
                if (Is4284slash3)
                {
                    cfg = bag.GetFieldValue(CltPmbusCommand.FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4.Name);
                    
                }
                else if (IsLtp880x || _chipInfo.MfrType == eMfrType.Obderen4286 || _chipInfo.MfrType == eMfrType.Obderen4287 || _chipInfo.MfrType == eMfrType.LT4201)
                {
                    return;
                }
                else
                {
                    throw new NotImplementedException();
                }

                // Byte-wide path, where (byte)~mask is 0x7F. Example: 0x12 enabled becomes 0x92.
                byte value = cfg.CurrentValue.ByteValue;

                if (enable)
                    value |= mask;
                else
                    value &= (byte)~mask;

                cfg.CurrentValue.ByteValue = value;
            }
        }

        /// <summary>
        /// Saves the RTF markup of the display rather than plain text. Write errors are shown in a
        /// message box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var dialogResult = saveFileDialog1.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    using (StreamWriter wr = new StreamWriter(saveFileDialog1.FileName))
                    {
                        wr.Write(richTextBox1.Rtf);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        private void fireOnChange()
        {
            // Raises the event only when it has a subscriber.
            if (OnChange != null)
                OnChange();
        }

        private void fireOnDone()
        {
            if (OnDone != null)
                OnDone();
        }

        /// <summary>
        /// Lists every chip that has a fault log and asks for confirmation. With no such chip it
        /// returns without a dialog. Only Yes runs the system fault-clear command and then the
        /// application's clear-all-logs; No and Cancel do nothing.
        /// </summary>
        private void btnReadClearAllSystem_Click(object sender, EventArgs e)
        {
            var chips = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().GetChipsWithFaultLogs();

            if (chips.Count == 0) return;

            var sb = new StringBuilder();

            sb.Append("This command will clear all fault logs in the following system parts:");

            foreach (IChip c in chips)
            {
                sb.AppendFormat("\n{0}", c.Name);
            }

            var r = MessageBox.Show(this, sb.ToString(), "Clear fault logs", MessageBoxButtons.YesNoCancel);

            if (r == DialogResult.Yes)
            {
                MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>();
                Linear.Common.ObjectFactory.GetInstance<IApplicationController>().ClearAllFaultLogsInSystem();
            }
        }

        /// <summary>
        /// Opens the system snapshot panel, which handles exporting all logs.
        /// </summary>
        private void btnExportAll_Click(object sender, EventArgs e)
        {
            Linear.Common.ObjectFactory.GetInstance<IApplicationController>().ShowSystemSnapshotPanel();
        }

        /// <summary>
        /// Parses an Intel hex file into bytes and passes them to ReadFaultLog, so the log is
        /// cached for the selected chip like a device read. readFaultLog handles its own parse
        /// errors, so this catch sees file and hex-format errors.
        /// </summary>
        private void btnImportFaultlogHex_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Select a FautLog .hex file";
            openFileDialog.Filter = "Hex Files|*.hex";
            DialogResult rslt = openFileDialog.ShowDialog();
            byte[] data = null;
            if (rslt == DialogResult.OK)
            {
                try
                {
                    using (var fr = new StreamReader(openFileDialog.FileName))
                    {
                        var ihex = new IntelHex386Format(fr);
                        ihex.StartingAddress = 0;
                        ihex.OuputLineLength = 32;

                        data = ihex.Data;
                    }
                    InterpretFaultLogBytes(data);
                }
                catch (Exception ex)
                {
                    var mb = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
                    string detail = string.Format("Unable to recover Fault Log from {0}.  Check File.", openFileDialog.FileName);
                    mb.DisplayException(detail, ex);
                }
            }
        }

        /// <summary>
        /// Non-null bytes make ReadFaultLog skip the restore and the device read and only parse.
        /// </summary>
        void InterpretFaultLogBytes(byte[] data)
        {
            
            ReadFaultLog(data);

        }

        /// <summary>
        /// Writes the raw bytes of the selected chip's cached result as Intel hex, starting at
        /// address 0 with a line length of 32.
        /// </summary>
        private void btnExportFaultLogHexFile_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Select a Save File";
            saveFileDialog.Filter = "Hex Files|*.hex";

            // Checked before the dialog opens, so with nothing cached the user only gets the
            // message.
            if (_chip != null && _lastReadFaultLogs.ContainsKey(_chip.ChipId))
            {
                DialogResult rslt = saveFileDialog.ShowDialog();
                if (rslt == DialogResult.OK)
                {
                    using (StreamWriter stream = new StreamWriter(saveFileDialog.FileName))
                    {
                            byte[] raw = _lastReadFaultLogs[_chip.ChipId].RawBytes;

                        IntelHex386Format ihex = new IntelHex386Format(raw.Length);
                        ihex.Data = raw;
                        ihex.StartingAddress = 0;
                        ihex.OuputLineLength = 32;
                        ihex.WriteFile(stream);
                    }
                }
            }
            else
            {
                MessageBox.Show("Valid Fault Log not found to export.");
            }


        }

        /// <summary>
        /// Copies the combined history as CSV to the clipboard, only for 4286/4287 results. Other
        /// families get a not-supported note.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (_chip != null && _lastReadFaultLogs.ContainsKey(_chip.ChipId))
            {
                byte[] raw = _lastReadFaultLogs[_chip.ChipId].RawBytes;

                if (_chip.GetChipInfo.MfrType == eMfrType.Obderen4286 || _chipInfo.MfrType == eMfrType.Obderen4287)
                {
                    // The cached result is cast with as; a result of another type leaves the
                    // method without copying anything.
                    var l42x = _lastReadFaultLogs[_chip.ChipId] as FaultLogReadResultObderen4286;
                    if (l42x != null)
                    {
                        var csv = l42x.CombinedHistoryData.ToCsvTable();

                        Clipboard.SetText(csv);
                        MessageBox.Show("Copied data in CSV format to the clipboard.");
                        return;
                    }
                }
                else
                {
                    string err = "Copy to CSV not supported for :" + _chip.MfrAndRev.MfrType.ToString();
                    MessageBox.Show(err, "Note");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Valid Fault Log not found to export.");
            }
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private System.Windows.Forms.Button btnStore;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnClearRearmEEPROM;
        private CheckBox chkEnableFaultLog;
        private Label lblEEPROMLogStatusHeader;
        private Label lblEepromLogStatus;
        private Panel panel1;
        private GroupBox groupBox1;
        private System.Windows.Forms.Button btnReadLog;
        private Panel panel2;
        private GroupBox groupBox2;
        private Panel panel3;
        private RichTextBox richTextBox1;
        private Label lblSelectAChip;
        private Panel panelMain;
        private Label lblRamLogStatusHeader;
        private Label lblRamLogStatus;
        private Label lblMustWriteHW;
        private System.Windows.Forms.Button button1;
        private SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnReadClearAllSystem;
        private System.Windows.Forms.Button btnExportAll;
        private System.Windows.Forms.Button btnImportFaultlogHex;
        private System.Windows.Forms.Button btnExportFaultLogHexFile;
        private System.Windows.Forms.Button button2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panel1 is docked at the top and holds groupBox1 (read, import/export,
        /// CSV), panel3 (store, restore) and groupBox2 (enable, clear, status). panel2 fills the
        /// rest with the log text box. lblSelectAChip sits beside panelMain, which updateGUI hides
        /// when no chip is available. Most captions are left empty here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStore = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnClearRearmEEPROM = new System.Windows.Forms.Button();
            this.chkEnableFaultLog = new CheckBox();
            this.lblEEPROMLogStatusHeader = new Label();
            this.lblEepromLogStatus = new Label();
            this.panel1 = new Panel();
            this.groupBox2 = new GroupBox();
            this.btnReadClearAllSystem = new System.Windows.Forms.Button();
            this.lblMustWriteHW = new Label();
            this.panel3 = new Panel();
            this.groupBox1 = new GroupBox();
            this.btnExportFaultLogHexFile = new System.Windows.Forms.Button();
            this.btnImportFaultlogHex = new System.Windows.Forms.Button();
            this.btnExportAll = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lblRamLogStatusHeader = new Label();
            this.lblRamLogStatus = new Label();
            this.btnReadLog = new System.Windows.Forms.Button();
            this.panel2 = new Panel();
            this.richTextBox1 = new RichTextBox();
            this.lblSelectAChip = new Label();
            this.panelMain = new Panel();
            this.saveFileDialog1 = new SaveFileDialog();
            this.button2 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStore
            // 
            this.btnStore.Location = new Point(31, 23);
            this.btnStore.Margin = new Padding(4);
            this.btnStore.Name = "btnStore";
            this.btnStore.Size = new Size(120, 59);
            this.btnStore.TabIndex = 0;
            this.btnStore.Text = "";
            this.btnStore.UseVisualStyleBackColor = true;
            this.btnStore.Click += new EventHandler(this.btnStore_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Enabled = false;
            this.btnRestore.Location = new Point(31, 98);
            this.btnRestore.Margin = new Padding(4);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(120, 59);
            this.btnRestore.TabIndex = 1;
            this.btnRestore.Text = "";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            // 
            // btnClearRearmEEPROM
            // 
            this.btnClearRearmEEPROM.Enabled = false;
            this.btnClearRearmEEPROM.Location = new Point(163, 82);
            this.btnClearRearmEEPROM.Margin = new Padding(4);
            this.btnClearRearmEEPROM.Name = "btnClearRearmEEPROM";
            this.btnClearRearmEEPROM.Size = new Size(120, 59);
            this.btnClearRearmEEPROM.TabIndex = 2;
            this.btnClearRearmEEPROM.Text = "";
            this.btnClearRearmEEPROM.UseVisualStyleBackColor = true;
            this.btnClearRearmEEPROM.Click += new EventHandler(this.btnClearRearmEEPROM_Click);
            // 
            // chkEnableFaultLog
            // 
            this.chkEnableFaultLog.AutoSize = true;
            this.chkEnableFaultLog.Location = new Point(8, 23);
            this.chkEnableFaultLog.Margin = new Padding(4);
            this.chkEnableFaultLog.Name = "chkEnableFaultLog";
            this.chkEnableFaultLog.Size = new Size(188, 21);
            this.chkEnableFaultLog.TabIndex = 3;
            this.chkEnableFaultLog.Text = "";
            this.chkEnableFaultLog.UseVisualStyleBackColor = true;
            this.chkEnableFaultLog.CheckedChanged += new EventHandler(this.chkEnableFaultLog_CheckedChanged);
            // 
            // lblEEPROMLogStatusHeader
            // 
            this.lblEEPROMLogStatusHeader.AutoSize = true;
            this.lblEEPROMLogStatusHeader.Location = new Point(8, 105);
            this.lblEEPROMLogStatusHeader.Margin = new Padding(4, 0, 4, 0);
            this.lblEEPROMLogStatusHeader.Name = "lblEEPROMLogStatusHeader";
            this.lblEEPROMLogStatusHeader.Size = new Size(143, 17);
            this.lblEEPROMLogStatusHeader.TabIndex = 4;
            this.lblEEPROMLogStatusHeader.Text = "";
            // 
            // lblEepromLogStatus
            // 
            this.lblEepromLogStatus.BorderStyle = BorderStyle.Fixed3D;
            this.lblEepromLogStatus.Location = new Point(12, 121);
            this.lblEepromLogStatus.Margin = new Padding(4, 0, 4, 0);
            this.lblEepromLogStatus.Name = "lblEepromLogStatus";
            this.lblEepromLogStatus.Size = new Size(143, 18);
            this.lblEepromLogStatus.TabIndex = 5;
            this.lblEepromLogStatus.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(711, 165);
            this.panel1.TabIndex = 7;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnReadClearAllSystem);
            this.groupBox2.Controls.Add(this.lblMustWriteHW);
            this.groupBox2.Controls.Add(this.lblEepromLogStatus);
            this.groupBox2.Controls.Add(this.chkEnableFaultLog);
            this.groupBox2.Controls.Add(this.btnClearRearmEEPROM);
            this.groupBox2.Controls.Add(this.lblEEPROMLogStatusHeader);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(388, 0);
            this.groupBox2.Margin = new Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(4);
            this.groupBox2.Size = new Size(323, 165);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "";
            // 
            // btnReadClearAllSystem
            // 
            this.btnReadClearAllSystem.Location = new Point(33, 43);
            this.btnReadClearAllSystem.Margin = new Padding(4);
            this.btnReadClearAllSystem.Name = "btnReadClearAllSystem";
            this.btnReadClearAllSystem.Size = new Size(249, 39);
            this.btnReadClearAllSystem.TabIndex = 9;
            this.btnReadClearAllSystem.Text = "";
            this.btnReadClearAllSystem.UseVisualStyleBackColor = true;
            this.btnReadClearAllSystem.Click += new EventHandler(this.btnReadClearAllSystem_Click);
            // 
            // lblMustWriteHW
            // 
            this.lblMustWriteHW.BackColor = Color.FromArgb(255, 224, 192);
            this.lblMustWriteHW.BorderStyle = BorderStyle.Fixed3D;
            this.lblMustWriteHW.Location = new Point(33, 42);
            this.lblMustWriteHW.Margin = new Padding(4, 0, 4, 0);
            this.lblMustWriteHW.Name = "lblMustWriteHW";
            this.lblMustWriteHW.Size = new Size(249, 37);
            this.lblMustWriteHW.TabIndex = 6;
            this.lblMustWriteHW.Text = "";
            this.lblMustWriteHW.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnStore);
            this.panel3.Controls.Add(this.btnRestore);
            this.panel3.Dock = DockStyle.Left;
            this.panel3.Location = new Point(209, 0);
            this.panel3.Margin = new Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(179, 165);
            this.panel3.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.btnExportFaultLogHexFile);
            this.groupBox1.Controls.Add(this.btnImportFaultlogHex);
            this.groupBox1.Controls.Add(this.btnExportAll);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.lblRamLogStatusHeader);
            this.groupBox1.Controls.Add(this.lblRamLogStatus);
            this.groupBox1.Controls.Add(this.btnReadLog);
            this.groupBox1.Dock = DockStyle.Left;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Margin = new Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4);
            this.groupBox1.Size = new Size(209, 165);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            // 
            // btnExportFaultLogHexFile
            // 
            this.btnExportFaultLogHexFile.Location = new Point(136, 98);
            this.btnExportFaultLogHexFile.Margin = new Padding(4);
            this.btnExportFaultLogHexFile.Name = "btnExportFaultLogHexFile";
            this.btnExportFaultLogHexFile.Size = new Size(39, 30);
            this.btnExportFaultLogHexFile.TabIndex = 11;
            this.btnExportFaultLogHexFile.Text = "";
            this.btnExportFaultLogHexFile.UseVisualStyleBackColor = true;
            this.btnExportFaultLogHexFile.Click += new EventHandler(this.btnExportFaultLogHexFile_Click);
            // 
            // btnImportFaultlogHex
            // 
            this.btnImportFaultlogHex.Location = new Point(136, 69);
            this.btnImportFaultlogHex.Margin = new Padding(4);
            this.btnImportFaultlogHex.Name = "btnImportFaultlogHex";
            this.btnImportFaultlogHex.Size = new Size(39, 30);
            this.btnImportFaultlogHex.TabIndex = 10;
            this.btnImportFaultlogHex.Text = "";
            this.btnImportFaultlogHex.UseVisualStyleBackColor = true;
            this.btnImportFaultlogHex.Click += new EventHandler(this.btnImportFaultlogHex_Click);
            // 
            // btnExportAll
            // 
            this.btnExportAll.Location = new Point(104, 132);
            this.btnExportAll.Margin = new Padding(4);
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new Size(105, 30);
            this.btnExportAll.TabIndex = 9;
            this.btnExportAll.Text = "";
            this.btnExportAll.UseVisualStyleBackColor = true;
            this.btnExportAll.Click += new EventHandler(this.btnExportAll_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(12, 132);
            this.button1.Margin = new Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(84, 30);
            this.button1.TabIndex = 8;
            this.button1.Text = "";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // lblRamLogStatusHeader
            // 
            this.lblRamLogStatusHeader.AutoSize = true;
            this.lblRamLogStatusHeader.Location = new Point(8, 28);
            this.lblRamLogStatusHeader.Margin = new Padding(4, 0, 4, 0);
            this.lblRamLogStatusHeader.Name = "lblRamLogStatusHeader";
            this.lblRamLogStatusHeader.Size = new Size(114, 17);
            this.lblRamLogStatusHeader.TabIndex = 6;
            this.lblRamLogStatusHeader.Text = "";
            // 
            // lblRamLogStatus
            // 
            this.lblRamLogStatus.AutoSize = true;
            this.lblRamLogStatus.BorderStyle = BorderStyle.Fixed3D;
            this.lblRamLogStatus.Location = new Point(12, 47);
            this.lblRamLogStatus.Margin = new Padding(4, 0, 4, 0);
            this.lblRamLogStatus.Name = "lblRamLogStatus";
            this.lblRamLogStatus.Size = new Size(56, 19);
            this.lblRamLogStatus.TabIndex = 7;
            this.lblRamLogStatus.Text = "";
            // 
            // btnReadLog
            // 
            this.btnReadLog.Location = new Point(8, 69);
            this.btnReadLog.Margin = new Padding(4);
            this.btnReadLog.Name = "btnReadLog";
            this.btnReadLog.Size = new Size(120, 59);
            this.btnReadLog.TabIndex = 6;
            this.btnReadLog.Text = "Read Momentary\nRAM Log";
            this.btnReadLog.UseVisualStyleBackColor = true;
            this.btnReadLog.Click += new EventHandler(this.btnReadRamLog_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.richTextBox1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 165);
            this.panel2.Margin = new Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(711, 474);
            this.panel2.TabIndex = 8;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Location = new Point(0, 0);
            this.richTextBox1.Margin = new Padding(4);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(711, 474);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // lblSelectAChip
            // 
            this.lblSelectAChip.AutoSize = true;
            this.lblSelectAChip.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectAChip.Location = new Point(1, 1);
            this.lblSelectAChip.Margin = new Padding(4, 0, 4, 0);
            this.lblSelectAChip.Name = "lblSelectAChip";
            this.lblSelectAChip.Size = new Size(537, 25);
            this.lblSelectAChip.TabIndex = 6;
            this.lblSelectAChip.Text = "Select a chip";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panel2);
            this.panelMain.Controls.Add(this.panel1);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(5, 5);
            this.panelMain.Margin = new Padding(4);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(711, 639);
            this.panelMain.TabIndex = 1;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "";
            // 
            // button2
            // 
            this.button2.Location = new Point(170, 69);
            this.button2.Margin = new Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(39, 30);
            this.button2.TabIndex = 12;
            this.button2.Text = "";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // FaultLogPanel
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.ClientSize = new Size(721, 649);
            this.Controls.Add(this.lblSelectAChip);
            this.Controls.Add(this.panelMain);
            this.Margin = new Padding(5);
            this.Name = "FaultLogPanel";
            this.Padding = new Padding(5);
            this.TabText = "Fault Log";
            this.Text = "Fault Log";
            this.TitleText = "Fault Log";
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
