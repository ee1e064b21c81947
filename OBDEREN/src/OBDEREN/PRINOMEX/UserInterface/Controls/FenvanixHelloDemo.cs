/*
 * Runs a two-channel PMBus demo dialog over the first chip's pages 0 and 1. ShowModal calls
 * initScreen, which fetches both page property bags, seeds the spinners, stages a fixed set of
 * limits and fault responses, writes everything to the device and clears faults. After that, each
 * spinner or radio change updates a tracking model in which channel 1 leads channel 0.
 * updateTracking copies the model's limits and times into the spinners and bags, and writeValues
 * sends the bags under the hierarchy's comms lock. The setting handlers all use the bags and the
 * model, so initScreen must run before any of them fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using Linear;

using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class FenvanixHelloDemo : Form, ISystemObserver
    {
        /// <summary>
        /// The one model behind the timing spinners. Handlers write user input into it, and
        /// updateTracking reads the derived values back out.
        /// </summary>
        private readonly TrackingInfo _trackingInfo = new TrackingInfo();
        /// <summary>
        /// Target of WriteGlobalToDevice in writeValues. It stays null until initScreen assigns it.
        /// </summary>
        PagePropertyBag _chipBag;
        /// <summary>
        /// Filled by initScreen. _page0's transport carries the writes for both page bags.
        /// </summary>
        IDevicePage _page0, _page1;
        PagePropertyBag _page0Bag, _page1Bag;
        /// <summary>
        /// Supplies the comms lock held around each device write.
        /// </summary>
        IProjectHierarchy _hierarchy;

        Stopwatch sw = new Stopwatch();

        /// <summary>
        /// The hierarchy, pages and bags stay null until ShowModal runs initScreen. The setting
        /// handlers dereference them, so opening the form with ShowDialog alone leaves those
        /// handlers without their bags.
        /// </summary>
        public FenvanixHelloDemo()
        {
            InitializeComponent();
            // The form registers for system events at construction. Every observer callback below
            // is empty, so notifications have no effect on the dialog.
            Linear.Common.ObjectFactory.GetInstance<IEventPublisher>().RegisterForSystemEvents(this);
        }

        /// <summary>
        /// Configures the device before the dialog is shown. initScreen writes settings and clears
        /// faults even if the dialog is closed at once.
        /// </summary>
        public DialogResult ShowModal(IWin32Window parent)
        {
            initScreen();

            return this.ShowDialog(parent);
        }

        #region ISystemObserver Members

        public void ReadAllInSystem() { }

        public void OnlineChanged(bool online) { }

        public void StupidModeChanged(bool stupidMode) { }

        public void NotifyRegisterRefresh() { }

        public void NotifyTelemetryStatusUpdated() { }

        public void NotifySystemConnectionStatusChanged(global::PRINOMEX.Engine.eConnectionStatus newStatus, Linear.Common.Interfaces.eUsbDongleType dongleType) { }

        public void NotifySystemVoutRepresentationChanged() { }

        public void NotifyPrefsChanged() { }

        public void LoadProjectFromStream(System.IO.Stream s) { }

        /// <summary>
        /// Runs once per ShowModal. It renames the pages, wires the plots, sets spinner values and
        /// ranges, applies the tracking model and stages fixed device settings in the bags. Only
        /// then does it write and clear faults.
        /// </summary>
        private void initScreen()
        {
            var voutList = new List<FieldValuePair>();
            var ioutList = new List<FieldValuePair>();

            _hierarchy = Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>();
            _page0 = _hierarchy.FirstChip.DevicePages[0];
            _page0.Name = "HELLO CHAN 0";

            _page1 = _hierarchy.FirstChip.DevicePages[1];
            _page1.Name = "HELLO CHAN 1"; 


            // Each bag is fetched from the page property registry by its page's PageRef before any
            // spinner value is touched. The ValueChanged handlers write through these bags and
            // would otherwise meet null fields.
            _page0Bag = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(_page0.PageRef);
            // The chip-level bag is the same object as page 0's bag, so global values are written
            // through page 0.
            _chipBag = _page0Bag;
            _page1Bag = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(_page1.PageRef);
            // Each plot gets one field per channel, with page 0 first and then page 1.
            voutList.Add(_page0Bag.GetFieldValue(CltPmbusCommand.READ_VOUT.Name));
            voutList.Add(_page1Bag.GetFieldValue(CltPmbusCommand.READ_VOUT.Name));
            ioutList.Add(_page0Bag.GetFieldValue(CltPmbusCommand.READ_IOUT.Name));
            ioutList.Add(_page1Bag.GetFieldValue(CltPmbusCommand.READ_IOUT.Name));

            dataplotVouts.SetPlotCommands(voutList, "VOUT", true);
            dataplotIOut.SetPlotCommands(ioutList, "IOUT", true);

            // If these assignments raise the voltage handlers, the voltages also reach the
            // tracking model. updateTracking further down then works with 3.3 V and 1.05 V rather
            // than the model's starting 1 V.
            numVout0.Value = 3.3M;
            numVout1.Value = 1.05M;
            numTDelay0.Value = 0;
            numTDelay1.Value = 0;
            // Seeds channel 1's rise time in proportion to the output ratio. With 1.05 V and 3.3 V
            // this gives 1300 × 1.05 / 3.3 ≈ 413.6. Each Value assignment above can raise
            // ValueChanged, and so a device write, before syncValuesToHW runs.
            numTRise1.Value = (decimal)(1300f * (float)numVout1.Value / (float)numVout0.Value);

            // The ranges are applied after the starting values above. Each starting value already
            // lies inside its new range.
            numTDelay1.Minimum = 0; numTDelay1.Maximum = 16000; numTDelay1.Increment = 0.1M;
            numTRise1.Minimum = 0; numTRise1.Maximum = 1300; numTRise1.Increment = 0.1M;
            // With these maxima, the highest margin-high that setVOut can derive is 3.8 × 1.05 =
            // 3.99 V on page 0 and 4.6 × 1.05 = 4.83 V on page 1. Both stay below the 4 V and 5.4
            // V overvoltage limits it writes.
            numVout0.Minimum = 0.6M; numVout0.Maximum = 3.8M; numVout0.Increment = 0.01M;
            numVout1.Minimum = 0.6M; numVout1.Maximum = 4.6M; numVout1.Increment = 0.01M;

            // Brings the rise-time limits and values in line with the model before any setting is
            // written.
            updateTracking();

            // Both input thresholds go through the chip bag, so WriteGlobalToDevice sends them.
            // VIN_OFF sits 1 V below VIN_ON.
            _chipBag.GetFieldValue(CltPmbusCommand.VIN_ON.Name).FloatVal = 10f;
            _chipBag.GetFieldValue(CltPmbusCommand.VIN_OFF.Name).FloatVal = 9f;


            _page0Bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Name).CurrentValue.RawUShortVal = 0x42;
            _page1Bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Name).CurrentValue.RawUShortVal = 0x42;

            // OT limits
            _page0Bag.GetFieldValue(CltPmbusCommand.OT_FAULT_LIMIT_PAGED.Name).FloatVal = 60;
            _page1Bag.GetFieldValue(CltPmbusCommand.OT_FAULT_LIMIT_PAGED.Name).FloatVal = 60;

            // Each page's warning level is 5 below its fault level of 60.
            _page0Bag.GetFieldValue(CltPmbusCommand.OT_WARN_LIMIT_PAGED.Name).FloatVal = 55;
            _page1Bag.GetFieldValue(CltPmbusCommand.OT_WARN_LIMIT_PAGED.Name).FloatVal = 55;

            // These ceilings sit above the spinner maxima of 3.8 V and 4.6 V, so any voltage the
            // user can enter stays under its page's VOUT_MAX.
            _page0Bag.GetFieldValue(CltPmbusCommand.VOUT_MAX.Name).FloatVal = 4.095f;
            _page1Bag.GetFieldValue(CltPmbusCommand.VOUT_MAX.Name).FloatVal = 5.5f;


            // syncValuesToHW below replaces this with the checked fault-response radio's value.
            // The zero stays only when no radio is checked.
            _page0Bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x00;
            _page1Bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x00;

            // No handler in this form changes the overvoltage and overcurrent responses again, so
            // these zeros persist while the dialog is open.
            _page0Bag.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x00;
            _page1Bag.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x00;

            _page0Bag.GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x00;
            _page1Bag.GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x00;

            // Writes the full configuration first and then clears faults, so faults that were
            // latched under the earlier settings are removed.
            syncValuesToHW();
            clearFaults();
        }

        #endregion

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void button6_Click(object sender, EventArgs e)
        {
        }

        private void button7_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The tracking model is updated before VOUT_COMMAND so that the rise-time limits match the
        /// new voltage when the spinners are refreshed.
        /// </summary>
        private void numVout0_ValueChanged(object sender, EventArgs e)
        {
            // Channel 0 is the slave, so this assignment fires its VoutChange. The relationship
            // recomputes the timing before updateTracking copies it into the spinners.
            _trackingInfo.Vout0 = (float)numVout0.Value;
            updateTracking();


            // Only page 0's command and its derived limits are re-encoded here. writeValues still
            // sends the global bag and both page bags.
            setVOut(_page0Bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name), Convert.ToSingle(numVout0.Value));
            writeValues();
        }

        /// <summary>
        /// Every setting change funnels through here. Global values are written before the paged
        /// ones, all under the hierarchy's comms lock so that no other traffic interleaves. Any
        /// exception from the write is caught here and is shown to the user.
        /// </summary>
        private void writeValues()
        {
            using (_hierarchy.DisposableLockWithComms)
            {
                try
                {
                    // Page 0's transport is used for the global write and for both paged writes.
                    _page0.Transport.SmBusTransport.Connect();

                    _chipBag.WriteGlobalToDevice();

                    _page0Bag.WritePagedToDevice(false);
                    _page1Bag.WritePagedToDevice(false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                }
                finally
                {
                    // The transport is disconnected even when a write throws, so the next call
                    // starts from a fresh connection.
                    _page0.Transport.Disconnect();
                }
            }
        }


        private void setLin16Val(FieldValuePair fvp, float floatValue)
        {
            // Every limit that setVOut derives passes through here. The field carries its own
            // page's WorkingModes into the conversion.
            fvp.CurrentValue.SetLinearFloatValue16(fvp.WorkingModes, floatValue);
        }


        /// <summary>
        /// The voltage is encoded on a copy, and only its raw word is put back into the
        /// VOUT_COMMAND field. Every limit that depends on the output is then set on the same page
        /// bag.
        /// </summary>
        private void setVOut(FieldValuePair fvp, float voutValue)
        {
            var veryTempFVP = fvp.Copy();
            setLin16Val(veryTempFVP, voutValue);
            fvp.CurrentValue.RawUShortVal = veryTempFVP.CurrentValue.RawUShortVal;

            var pageBag = fvp.WorkingModes as PagePropertyBag;

            // The page number picks the overvoltage limits: 4 V on page 0 and 5.4 V on every other
            // page. Both stay under the VOUT_MAX values set in initScreen, which are 4.095 V and
            // 5.5 V.
            bool isPage0 = fvp.WorkingModes.PageRef.PageNum == 0;

            setLin16Val(pageBag.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Name), isPage0 ? 4f : 5.4f);
            setLin16Val(pageBag.GetFieldValue(CltPmbusCommand.VOUT_OV_WARN_LIMIT.Name), isPage0 ? 4f : 5.4f);

            // The undervoltage warn and fault levels are fixed rather than scaled. The warn level
            // sits just above the fault level.
            setLin16Val(pageBag.GetFieldValue(CltPmbusCommand.VOUT_UV_WARN_LIMIT.Name), 0.51f);
            setLin16Val(pageBag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Name), 0.5f);

            // The margins and power-good thresholds follow the set point. For 3.3 V, margin high
            // is 3.465 V, margin low is 3.135 V, power-good on is 2.97 V and power-good off is
            // 2.805 V. Power-good off stays below power-good on for any positive voltage.
            setLin16Val(pageBag.GetFieldValue(CltPmbusCommand.VOUT_MARGIN_HIGH.Name), voutValue * 1.05f);
            setLin16Val(pageBag.GetFieldValue(CltPmbusCommand.VOUT_MARGIN_LOW.Name), voutValue * 0.95f);
            setLin16Val(pageBag.GetFieldValue(CltPmbusCommand.POWER_GOOD_ON.Name), voutValue * 0.90f);
            setLin16Val(pageBag.GetFieldValue(CltPmbusCommand.POWER_GOOD_OFF.Name), voutValue * 0.85f);
        }

        /// <summary>
        /// Pushes every spinner and the fault-response choice into the bags, then writes the whole
        /// set.
        /// </summary>
        private void syncValuesToHW()
        {
            // don't update during startup
            if (numVout1 == null)
            {
                return;
            }



            // Each setVOut call changes only the field passed in and the bag its WorkingModes
            // refers to. Writing page 1 before page 0 therefore gives the same result as the
            // reverse order.
            setVOut(_page1Bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name), Convert.ToSingle(numVout1.Value));
            setVOut(_page0Bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name), Convert.ToSingle(numVout0.Value));

            // Rise and delay come straight from the spinners here. TON_MAX_FAULT_LIMIT is not
            // refreshed here, because only updateTracking keeps it one unit above the rise time.
            _page0Bag.GetFieldValue(CltPmbusCommand.TON_RISE.Name).FloatVal = Convert.ToSingle(numTRise0.Value);
            _page0Bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal = Convert.ToSingle(numTDelay0.Value);

            _page1Bag.GetFieldValue(CltPmbusCommand.TON_RISE.Name).FloatVal = Convert.ToSingle(numTRise1.Value);
            _page1Bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal = Convert.ToSingle(numTDelay1.Value);

            // Exactly one of the three radios is expected to be checked. If none is, the fault
            // responses keep whatever they held before.
            if (radioRetry.Checked)
            {
                // Each branch writes one raw word to the undervoltage and TON_MAX responses of
                // both pages, so the two channels share a single policy.
                _page0Bag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0xB8;
                _page1Bag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0xB8;

                _page0Bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0xB8;
                _page1Bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0xB8;
            }
            else if (radioIgnore.Checked)
            {
                _page0Bag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x00;
                _page1Bag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x00;

                _page0Bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x00;
                _page1Bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x00;
            }
            else if (radioLatchOff.Checked)
            {
                _page0Bag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x80;
                _page1Bag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x80;

                _page0Bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x80;
                _page1Bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name).CurrentValue.RawUShortVal = 0x80;

            }
            // The write happens whatever radio state was found, including none checked.
            writeValues();
        }

        /// <summary>
        /// This mirrors the channel 0 handler for page 1. Because channel 1 is the tracking master,
        /// its voltage change can alter channel 0's rise time.
        /// </summary>
        private void numVout1_ValueChanged(object sender, EventArgs e)
        {
            // Channel 1 is the master. For example, in ratiometric mode with channel 0 at 3.3 V
            // and channel 1's rise at 413.6, raising channel 1 from 1.05 V to 1.2 V sets channel
            // 0's rise to 413.6 × 3.3 / 1.2 ≈ 1137.4. It also sets channel 1's limit to 1300 × 1.2
            // / 3.3 ≈ 472.7.
            _trackingInfo.Vout1 = (float)numVout1.Value;
            updateTracking();

            setVOut(_page1Bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name), Convert.ToSingle(numVout1.Value));
            writeValues();
        }

        /// <summary>
        /// Channel 1's rise time drives channel 0's in both tracking modes.
        /// </summary>
        private void numTRise1_ValueChanged(object sender, EventArgs e)
        {
            // The setter clamps the value to channel 1's MaxtRise and then fires TonRiseChange.
            // That event copies or scales the value onto channel 0, depending on the mode.
            _trackingInfo.TonRise1 = (float)numTRise1.Value;
            updateTracking();
            writeValues();
        }

        /// <summary>
        /// Only the model and the bag change here. The write then sends the new delay with every
        /// other setting.
        /// </summary>
        private void numTDelay1_ValueChanged(object sender, EventArgs e)
        {
            // TonDelayChange has no subscriber, so unlike the other handlers nothing is recomputed
            // and channel 0's timing stays as it was.
            _trackingInfo.TonDelay1 = (float)numTDelay1.Value;
            updateTracking();
            writeValues();
        }

        private void btnImmediateOff_Click(object sender, EventArgs e)
        {
            CommandDialog dialog = new CommandDialog();
            // The command is obtained from the menu registry for the hierarchy. The Release call
            // below returns it to the container.
            IDialogCommand cmd = MenuRegistry.GetCommandForHierarchy<SystemOperationCommand>() as OBDEREN.PRINOMEX.UserInterface.Dialogs.IDialogCommand;

            // Opens the command dialog just below the button. If it would pass the right edge of
            // that screen's working area, it is centred in that area instead.
            Point p = new Point(btnImmediateOff.Bounds.Left, btnImmediateOff.Bounds.Bottom);
            p = PointToScreen(p);
            if ((p.X + dialog.Size.Width) > Screen.FromPoint(p).WorkingArea.Width)
            {
                var f = dialog as Form;
                var workArea = Screen.FromPoint(p).WorkingArea;
                p = new Point(workArea.Width / 2 - f.Width / 2, workArea.Height / 2 - f.Height / 2);
            }

            dialog.StartDialog(cmd, p);
            // The command taken from the registry is released once the dialog returns.
            Linear.Common.ObjectFactory.Container.Release(cmd);
        }

        private void btnClearFaults_Click(object sender, EventArgs e)
        {
            clearFaults();
        }

        private void clearFaults()
        {
            // Clearing faults is delegated to the hierarchy-wide command rather than written
            // through the page bags.
            MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>();
        }

        /// <summary>
        /// All three fault-response radios share this handler. Changing the selection fires it for
        /// the radio being cleared and again for the one being checked, so the device is written
        /// twice. Each pass reads the current radio state.
        /// </summary>
        private void radioRetry_CheckedChanged(object sender, EventArgs e)
        {
            syncValuesToHW();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void label10_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Both tracking radios use this handler, so one change of mode also arrives twice. Any
        /// state other than ratiometric is treated as coincident.
        /// </summary>
        private void tracking_Changed(object sender, EventArgs e)
        {
            if (radioRatiometric.Checked)
            {
                _trackingInfo.TrackingType = FenvanixHelloDemo.TrackingRelationship.eTrackingType.Ratiometric;
            }
            else
            {
                _trackingInfo.TrackingType = FenvanixHelloDemo.TrackingRelationship.eTrackingType.Coincident;
            }

            // The TrackingType setter has already recomputed the model, so updateTracking only
            // carries the new limits and times into the spinners and bags.
            updateTracking();
            writeValues();
        }

        /// <summary>
        /// Gives the lower-voltage channel's rise time a proportional limit. For example, with 3.3
        /// V and 1.05 V channel 1 is capped at 1300 × 1.05 / 3.3 ≈ 413.6. The higher channel keeps
        /// 1300.
        /// </summary>
        private void updateTrackingLimits()
        {
            float vout0 = (float)numVout0.Value;
            float vout1 = (float)numVout1.Value;

            // Equal voltages take the else branch, which leaves both limits at 1300.
            if (vout0 > vout1)
            {
                numTRise1.Maximum = (decimal)(1300f * vout1 / vout0);
                numTRise0.Maximum = 1300;
            }
            else
            {
                numTRise1.Maximum = 1300;
                numTRise0.Maximum = (decimal)(1300f * vout0 / vout1);
            }
        }

        /// <summary>
        /// Set only while updateTracking is running. It is the only guard against re-entry through
        /// the spinner handlers.
        /// </summary>
        bool _inUpdateTracking = false;
        /// <summary>
        /// Copies the tracking model into the spinners and the page bags. Setting a spinner's Value
        /// raises its ValueChanged handler, which calls back here. The flag makes those nested
        /// calls return at once, so the model is applied once per change.
        /// </summary>
        private void updateTracking()
        {
            if (_inUpdateTracking)
            {
                return;
            }
            _inUpdateTracking = true;

            // The maxima are set before the values so that each value assigned below lies inside
            // the range its spinner currently allows.
            numTRise0.Maximum = (decimal)_trackingInfo.MaxTRise0;
            numTRise1.Maximum = (decimal)_trackingInfo.MaxTRise1;

            // A spinner whose value changes here can run its ValueChanged handler. The guard stops
            // that handler's own updateTracking call, but the handler still goes on to call
            // writeValues.
            numTDelay0.Value = (decimal)_trackingInfo.TonDelay0;
            numTDelay1.Value = (decimal)_trackingInfo.TonDelay1;
            // Channel 0's rise is whatever the relationship derived from channel 1. Its spinner is
            // disabled in the designer and only displays the value.
            numTRise0.Value = (decimal)_trackingInfo.TonRise0;
            numTRise1.Value = (decimal)_trackingInfo.TonRise1;

            _page0Bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal = Convert.ToSingle(numTDelay0.Value);
            _page1Bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal = Convert.ToSingle(numTDelay1.Value);

            _page0Bag.GetFieldValue(CltPmbusCommand.TON_RISE.Name).FloatVal = Convert.ToSingle(numTRise0.Value);
            _page1Bag.GetFieldValue(CltPmbusCommand.TON_RISE.Name).FloatVal = Convert.ToSingle(numTRise1.Value);

            // The turn-on fault limit is kept one unit above the rise time. For example, a rise of
            // 413.6 gives a limit of 414.6, so a normal ramp cannot reach it.
            _page0Bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name).FloatVal = Convert.ToSingle(numTRise0.Value) + 1;
            _page1Bag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name).FloatVal = Convert.ToSingle(numTRise1.Value) + 1;

            // The turn-off delay and fall time come only from the model. No spinner holds them.
            _page0Bag.GetFieldValue(CltPmbusCommand.TOFF_DELAY.Name).FloatVal = Convert.ToSingle(_trackingInfo.ToffDelay0);
            _page1Bag.GetFieldValue(CltPmbusCommand.TOFF_DELAY.Name).FloatVal = Convert.ToSingle(_trackingInfo.ToffDelay1);

            _page0Bag.GetFieldValue(CltPmbusCommand.TOFF_FALL.Name).FloatVal = Convert.ToSingle(_trackingInfo.ToffFall0);
            _page1Bag.GetFieldValue(CltPmbusCommand.TOFF_FALL.Name).FloatVal = Convert.ToSingle(_trackingInfo.ToffFall1);

            _inUpdateTracking = false;
        }

        /// <summary>
        /// The spinners and the timer were created with components as their container, so disposing
        /// it releases them. base.Dispose handles the rest of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the control tree. Where a radio's Checked or a spinner's Value is set, it comes
        /// before the handler is attached, so these designer values run no handler. Only the
        /// clear-faults and immediate-off buttons are left visible, and the other five are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelHelloDemo = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numTDelay0 = new LTNumSpinner(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.radioRatiometric = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.radioCoincidentPlusDelay = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.numTRise0 = new LTNumSpinner(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numTDelay1 = new LTNumSpinner(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.numTRise1 = new LTNumSpinner(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numVout1 = new LTNumSpinner(this.components);
            this.numVout0 = new LTNumSpinner(this.components);
            this.radioRetry = new System.Windows.Forms.RadioButton();
            this.radioLatchOff = new System.Windows.Forms.RadioButton();
            this.radioIgnore = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataPlotterScope = new DataPlotterControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cltReferenceWaveformPlot1 = new GraphLib.CltReferenceWaveformPlot();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCycleOffOn = new System.Windows.Forms.Button();
            this.btnClearFaults = new System.Windows.Forms.Button();
            this.btnMarginLow = new System.Windows.Forms.Button();
            this.btnImmediateOff = new System.Windows.Forms.Button();
            this.btnMarginHigh = new System.Windows.Forms.Button();
            this.btnSequenceOff = new System.Windows.Forms.Button();
            this.btnOn = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tabControl1 = new SafeTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataplotIOut = new DataPlotterControl();
            this.dataplotVouts = new DataPlotterControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cltTelemetryDataPlot1 = new GraphLib.CltTelemetryDataPlot();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelHelloDemo.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTDelay0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTRise0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTDelay1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTRise1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVout1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVout0)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHelloDemo
            // 
            this.panelHelloDemo.Controls.Add(this.splitContainer1);
            this.panelHelloDemo.Controls.Add(this.panel1);
            this.panelHelloDemo.Controls.Add(this.splitter1);
            this.panelHelloDemo.Controls.Add(this.tabControl1);
            this.panelHelloDemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHelloDemo.Location = new System.Drawing.Point(0, 0);
            this.panelHelloDemo.Name = "panelHelloDemo";
            this.panelHelloDemo.Size = new System.Drawing.Size(655, 632);
            this.panelHelloDemo.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.numVout1);
            this.splitContainer1.Panel1.Controls.Add(this.numVout0);
            this.splitContainer1.Panel1.Controls.Add(this.radioRetry);
            this.splitContainer1.Panel1.Controls.Add(this.radioLatchOff);
            this.splitContainer1.Panel1.Controls.Add(this.radioIgnore);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(655, 301);
            this.splitContainer1.SplitterDistance = 322;
            this.splitContainer1.TabIndex = 34;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.numTDelay0);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.radioRatiometric);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.radioCoincidentPlusDelay);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.numTRise0);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.numTDelay1);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.numTRise1);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(7, 51);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(313, 169);
            this.groupBox2.TabIndex = 47;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(177, 120);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(20, 13);
            this.label14.TabIndex = 54;
            this.label14.Text = "";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numTDelay0
            // 
            this.numTDelay0.BackColor = System.Drawing.SystemColors.Control;
            this.numTDelay0.DecimalPlaces = 1;
            this.numTDelay0.Enabled = false;
            this.numTDelay0.Location = new System.Drawing.Point(101, 117);
            this.numTDelay0.Name = "numTDelay0";
            this.numTDelay0.Size = new System.Drawing.Size(77, 20);
            this.numTDelay0.TabIndex = 53;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(5, 21);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(93, 13);
            this.label15.TabIndex = 52;
            this.label15.Text = "";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // radioRatiometric
            // 
            this.radioRatiometric.AutoSize = true;
            this.radioRatiometric.Location = new System.Drawing.Point(104, 44);
            this.radioRatiometric.Name = "radioRatiometric";
            this.radioRatiometric.Size = new System.Drawing.Size(78, 17);
            this.radioRatiometric.TabIndex = 43;
            this.radioRatiometric.Text = "";
            this.radioRatiometric.UseVisualStyleBackColor = true;
            this.radioRatiometric.CheckedChanged += new System.EventHandler(this.tracking_Changed);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(177, 150);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 13);
            this.label13.TabIndex = 50;
            this.label13.Text = "";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // radioCoincidentPlusDelay
            // 
            this.radioCoincidentPlusDelay.AutoSize = true;
            this.radioCoincidentPlusDelay.Checked = true;
            this.radioCoincidentPlusDelay.Location = new System.Drawing.Point(104, 21);
            this.radioCoincidentPlusDelay.Name = "radioCoincidentPlusDelay";
            this.radioCoincidentPlusDelay.Size = new System.Drawing.Size(121, 17);
            this.radioCoincidentPlusDelay.TabIndex = 42;
            this.radioCoincidentPlusDelay.TabStop = true;
            this.radioCoincidentPlusDelay.Text = "";
            this.radioCoincidentPlusDelay.UseVisualStyleBackColor = true;
            this.radioCoincidentPlusDelay.CheckedChanged += new System.EventHandler(this.tracking_Changed);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(98, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(31, 13);
            this.label12.TabIndex = 49;
            this.label12.Text = "";
            // 
            // numTRise0
            // 
            this.numTRise0.BackColor = System.Drawing.SystemColors.Control;
            this.numTRise0.DecimalPlaces = 1;
            this.numTRise0.Enabled = false;
            this.numTRise0.Location = new System.Drawing.Point(101, 144);
            this.numTRise0.Name = "numTRise0";
            this.numTRise0.Size = new System.Drawing.Size(77, 20);
            this.numTRise0.TabIndex = 47;
            this.numTRise0.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(208, 95);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(31, 13);
            this.label11.TabIndex = 46;
            this.label11.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(19, 148);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numTDelay1
            // 
            this.numTDelay1.DecimalPlaces = 1;
            this.numTDelay1.Location = new System.Drawing.Point(208, 117);
            this.numTDelay1.Name = "numTDelay1";
            this.numTDelay1.Size = new System.Drawing.Size(77, 20);
            this.numTDelay1.TabIndex = 44;
            this.numTDelay1.ValueChanged += new System.EventHandler(this.numTDelay1_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(14, 123);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // numTRise1
            // 
            this.numTRise1.DecimalPlaces = 1;
            this.numTRise1.Location = new System.Drawing.Point(208, 143);
            this.numTRise1.Maximum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.numTRise1.Name = "numTRise1";
            this.numTRise1.Size = new System.Drawing.Size(77, 20);
            this.numTRise1.TabIndex = 43;
            this.numTRise1.Value = new decimal(new int[] { 1300, 0, 0, 0 });
            this.numTRise1.ValueChanged += new System.EventHandler(this.numTRise1_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(286, 123);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(286, 148);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(20, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = "";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label10.Click += new System.EventHandler(this.label10_Click);
            // 
            // numVout1
            // 
            this.numVout1.DecimalPlaces = 3;
            this.numVout1.Location = new System.Drawing.Point(218, 26);
            this.numVout1.Name = "numVout1";
            this.numVout1.Size = new System.Drawing.Size(77, 20);
            this.numVout1.TabIndex = 42;
            this.numVout1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numVout1.ValueChanged += new System.EventHandler(this.numVout1_ValueChanged);
            // 
            // numVout0
            // 
            this.numVout0.DecimalPlaces = 3;
            this.numVout0.Location = new System.Drawing.Point(108, 25);
            this.numVout0.Name = "numVout0";
            this.numVout0.Size = new System.Drawing.Size(77, 20);
            this.numVout0.TabIndex = 41;
            this.numVout0.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numVout0.ValueChanged += new System.EventHandler(this.numVout0_ValueChanged);
            // 
            // radioRetry
            // 
            this.radioRetry.AutoSize = true;
            this.radioRetry.Checked = true;
            this.radioRetry.Location = new System.Drawing.Point(108, 273);
            this.radioRetry.Name = "radioRetry";
            this.radioRetry.Size = new System.Drawing.Size(50, 17);
            this.radioRetry.TabIndex = 40;
            this.radioRetry.TabStop = true;
            this.radioRetry.Text = "";
            this.radioRetry.UseVisualStyleBackColor = true;
            this.radioRetry.CheckedChanged += new System.EventHandler(this.radioRetry_CheckedChanged);
            // 
            // radioLatchOff
            // 
            this.radioLatchOff.AutoSize = true;
            this.radioLatchOff.Location = new System.Drawing.Point(108, 250);
            this.radioLatchOff.Name = "radioLatchOff";
            this.radioLatchOff.Size = new System.Drawing.Size(69, 17);
            this.radioLatchOff.TabIndex = 39;
            this.radioLatchOff.TabStop = true;
            this.radioLatchOff.Text = "";
            this.radioLatchOff.UseVisualStyleBackColor = true;
            this.radioLatchOff.CheckedChanged += new System.EventHandler(this.radioRetry_CheckedChanged);
            // 
            // radioIgnore
            // 
            this.radioIgnore.AutoSize = true;
            this.radioIgnore.Location = new System.Drawing.Point(108, 227);
            this.radioIgnore.Name = "radioIgnore";
            this.radioIgnore.Size = new System.Drawing.Size(55, 17);
            this.radioIgnore.TabIndex = 38;
            this.radioIgnore.TabStop = true;
            this.radioIgnore.Text = "";
            this.radioIgnore.UseVisualStyleBackColor = true;
            this.radioIgnore.CheckedChanged += new System.EventHandler(this.radioRetry_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(295, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 13);
            this.label9.TabIndex = 36;
            this.label9.Text = "";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(187, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(69, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(4, 231);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 26);
            this.label5.TabIndex = 33;
            this.label5.Text = "";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(105, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(215, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataPlotterScope);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.cltReferenceWaveformPlot1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 301);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            // 
            // dataPlotterScope
            // 
            this.dataPlotterScope.Location = new System.Drawing.Point(6, 12);
            this.dataPlotterScope.Name = "dataPlotterScope";
            this.dataPlotterScope.Size = new System.Drawing.Size(319, 208);
            this.dataPlotterScope.TabIndex = 14;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::OBDEREN.PRINOMEX.UserInterface.Properties.Resources.reference_waveform;
            this.pictureBox2.Location = new System.Drawing.Point(6, 16);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(320, 204);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // cltReferenceWaveformPlot1
            // 
            this.cltReferenceWaveformPlot1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cltReferenceWaveformPlot1.ExtendGroupMethod = GraphLib.CltReferenceWaveformPlot.eExtendGroupMethod.ExtendRight;
            this.cltReferenceWaveformPlot1.Location = new System.Drawing.Point(3, 16);
            this.cltReferenceWaveformPlot1.Name = "cltReferenceWaveformPlot1";
            this.cltReferenceWaveformPlot1.Size = new System.Drawing.Size(323, 282);
            this.cltReferenceWaveformPlot1.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCycleOffOn);
            this.panel1.Controls.Add(this.btnClearFaults);
            this.panel1.Controls.Add(this.btnMarginLow);
            this.panel1.Controls.Add(this.btnImmediateOff);
            this.panel1.Controls.Add(this.btnMarginHigh);
            this.panel1.Controls.Add(this.btnSequenceOff);
            this.panel1.Controls.Add(this.btnOn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 301);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(655, 51);
            this.panel1.TabIndex = 31;
            // 
            // btnCycleOffOn
            // 
            this.btnCycleOffOn.Location = new System.Drawing.Point(481, 4);
            this.btnCycleOffOn.Name = "btnCycleOffOn";
            this.btnCycleOffOn.Size = new System.Drawing.Size(73, 43);
            this.btnCycleOffOn.TabIndex = 31;
            this.btnCycleOffOn.Text = "";
            this.btnCycleOffOn.UseVisualStyleBackColor = true;
            this.btnCycleOffOn.Visible = false;
            this.btnCycleOffOn.Click += new System.EventHandler(this.button7_Click);
            // 
            // btnClearFaults
            // 
            this.btnClearFaults.Location = new System.Drawing.Point(7, 3);
            this.btnClearFaults.Name = "btnClearFaults";
            this.btnClearFaults.Size = new System.Drawing.Size(62, 43);
            this.btnClearFaults.TabIndex = 24;
            this.btnClearFaults.Text = "";
            this.btnClearFaults.UseVisualStyleBackColor = true;
            this.btnClearFaults.Click += new System.EventHandler(this.btnClearFaults_Click);
            // 
            // btnMarginLow
            // 
            this.btnMarginLow.Location = new System.Drawing.Point(403, 3);
            this.btnMarginLow.Name = "btnMarginLow";
            this.btnMarginLow.Size = new System.Drawing.Size(73, 43);
            this.btnMarginLow.TabIndex = 30;
            this.btnMarginLow.Text = "";
            this.btnMarginLow.UseVisualStyleBackColor = true;
            this.btnMarginLow.Visible = false;
            this.btnMarginLow.Click += new System.EventHandler(this.button6_Click);
            // 
            // btnImmediateOff
            // 
            this.btnImmediateOff.Location = new System.Drawing.Point(88, 3);
            this.btnImmediateOff.Name = "btnImmediateOff";
            this.btnImmediateOff.Size = new System.Drawing.Size(73, 43);
            this.btnImmediateOff.TabIndex = 23;
            this.btnImmediateOff.Text = "";
            this.btnImmediateOff.UseVisualStyleBackColor = true;
            this.btnImmediateOff.Click += new System.EventHandler(this.btnImmediateOff_Click);
            // 
            // btnMarginHigh
            // 
            this.btnMarginHigh.Location = new System.Drawing.Point(324, 3);
            this.btnMarginHigh.Name = "btnMarginHigh";
            this.btnMarginHigh.Size = new System.Drawing.Size(73, 43);
            this.btnMarginHigh.TabIndex = 29;
            this.btnMarginHigh.Text = "";
            this.btnMarginHigh.UseVisualStyleBackColor = true;
            this.btnMarginHigh.Visible = false;
            // 
            // btnSequenceOff
            // 
            this.btnSequenceOff.Location = new System.Drawing.Point(167, 3);
            this.btnSequenceOff.Name = "btnSequenceOff";
            this.btnSequenceOff.Size = new System.Drawing.Size(73, 43);
            this.btnSequenceOff.TabIndex = 27;
            this.btnSequenceOff.Text = "";
            this.btnSequenceOff.UseVisualStyleBackColor = true;
            this.btnSequenceOff.Visible = false;
            this.btnSequenceOff.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnOn
            // 
            this.btnOn.Location = new System.Drawing.Point(246, 3);
            this.btnOn.Name = "btnOn";
            this.btnOn.Size = new System.Drawing.Size(73, 43);
            this.btnOn.TabIndex = 28;
            this.btnOn.Text = "";
            this.btnOn.UseVisualStyleBackColor = true;
            this.btnOn.Visible = false;
            this.btnOn.Click += new System.EventHandler(this.button4_Click);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 352);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(655, 3);
            this.splitter1.TabIndex = 22;
            this.splitter1.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Location = new System.Drawing.Point(0, 355);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(655, 277);
            this.tabControl1.TabIndex = 17;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataplotIOut);
            this.tabPage1.Controls.Add(this.dataplotVouts);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(647, 251);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataplotIOut
            // 
            this.dataplotIOut.Location = new System.Drawing.Point(387, 1);
            this.dataplotIOut.Name = "dataplotIOut";
            this.dataplotIOut.Size = new System.Drawing.Size(261, 251);
            this.dataplotIOut.TabIndex = 13;
            // 
            // dataplotVouts
            // 
            this.dataplotVouts.Location = new System.Drawing.Point(-1, 0);
            this.dataplotVouts.Name = "dataplotVouts";
            this.dataplotVouts.Size = new System.Drawing.Size(261, 251);
            this.dataplotVouts.TabIndex = 12;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.cltTelemetryDataPlot1);
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(647, 251);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cltTelemetryDataPlot1
            // 
            this.cltTelemetryDataPlot1.AutoRangePadPercentage = 0D;
            this.cltTelemetryDataPlot1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cltTelemetryDataPlot1.Location = new System.Drawing.Point(3, 3);
            this.cltTelemetryDataPlot1.MinPlotRange = 0.08D;
            this.cltTelemetryDataPlot1.Name = "cltTelemetryDataPlot1";
            this.cltTelemetryDataPlot1.ShowToolbar = false;
            this.cltTelemetryDataPlot1.Size = new System.Drawing.Size(641, 245);
            this.cltTelemetryDataPlot1.TabIndex = 0;
            this.cltTelemetryDataPlot1.Title = null;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FenvanixHelloDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 632);
            this.Controls.Add(this.panelHelloDemo);
            this.Name = "FenvanixHelloDemo";
            this.Text = "";
            this.panelHelloDemo.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTDelay0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTRise0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTDelay1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTRise1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVout1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVout0)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Container for the spinners and timer created with it. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelHelloDemo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private GraphLib.CltReferenceWaveformPlot cltReferenceWaveformPlot1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label6;
        private SafeTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnClearFaults;
        private System.Windows.Forms.Button btnImmediateOff;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCycleOffOn;
        private System.Windows.Forms.Button btnMarginLow;
        private System.Windows.Forms.Button btnMarginHigh;
        private System.Windows.Forms.Button btnSequenceOff;
        private System.Windows.Forms.Button btnOn;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioRetry;
        private System.Windows.Forms.RadioButton radioLatchOff;
        private System.Windows.Forms.RadioButton radioIgnore;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DataPlotterControl dataplotIOut;
        private DataPlotterControl dataplotVouts;
        private DataPlotterControl dataPlotterScope;
        private System.Windows.Forms.Timer timer1;
        private GraphLib.CltTelemetryDataPlot cltTelemetryDataPlot1;
        private LTNumSpinner numVout0;
        private LTNumSpinner numTRise1;
        private LTNumSpinner numVout1;
        private LTNumSpinner numTDelay1;
        private System.Windows.Forms.RadioButton radioRatiometric;
        private System.Windows.Forms.RadioButton radioCoincidentPlusDelay;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private LTNumSpinner numTRise0;
        private System.Windows.Forms.Label label14;
        private LTNumSpinner numTDelay0;

        /// <summary>
        /// Ties a slave channel's ramp timing to a master channel's. Its handler rewrites the
        /// slave's rise, fall and delays, and the master's fall, turn-off delay and limit. It
        /// derives them from the master's rise time and the two voltages.
        /// </summary>
        public class TrackingRelationship
        {
            public enum eTrackingType
            {
                Coincident,
                Ratiometric,
            }

            /// <summary>
            /// Master and slave are fixed at construction, so swapping roles needs a new
            /// relationship.
            /// </summary>
            private readonly ChannelRampInfo _master, _slave;
            private eTrackingType _trackingType;

            /// <summary>
            /// The master's rise time and voltage and the slave's voltage are watched. A change to
            /// the slave's rise time alone does not trigger recomputation.
            /// </summary>
            public TrackingRelationship(ChannelRampInfo master, ChannelRampInfo slave, eTrackingType trackingType)
            {
                // No recompute runs here. Both channels keep their constructor defaults until the
                // first subscribed event or a TrackingType assignment.
                _master = master;
                _master.TonRiseChange += new EventHandler(_master_ParamsChanged);
                _master.VoutChange += new EventHandler(_master_ParamsChanged);

                _slave = slave;
                _slave.VoutChange += new EventHandler(_master_ParamsChanged);

                _trackingType = trackingType;
            }

            public eTrackingType TrackingType
            {
                get { return _trackingType; }
                // Setting the mode immediately recomputes the timing, so a mode switch takes
                // effect without any change to voltage or rise time.
                set { _trackingType = value; _master_ParamsChanged(null, new EventArgs()); }
            }

            /// <summary>
            /// Recomputes the slave's timing from the master's. The master's TonRise and Vout
            /// changes and the slave's Vout change all land here, and so does a change of tracking
            /// type.
            /// </summary>
            void _master_ParamsChanged(object sender, EventArgs e)
            {
                // A mode other than the two members skips both branches, and only the slave's
                // turn-on delay below is changed.
                if (_trackingType == eTrackingType.Ratiometric)
                {
                    // calculate tons to remain ratiometric
                    _slave.MaxtRise = 1300;
                    // The slave limit was raised to 1300 just above, so a limit left from an
                    // earlier pass does not clip this scaled value. For example, a master at 1.05
                    // V with a rise of 413.6 and a slave at 3.3 V gives 413.6 × 3.3 / 1.05 ≈ 1300.
                    _slave.TonRise = _master.TonRise * (_slave.Vout / _master.Vout);

                    // Each fall time copies its own rise time, so turning off mirrors turning on.
                    _master.ToffFall = _master.TonRise;
                    _slave.ToffFall = _slave.TonRise;
                    // The higher rail keeps the full 1300 limit and the lower rail's limit shrinks
                    // in proportion, so neither ramp outruns the other. Lowering MaxtRise also
                    // clamps any TonRise already above it.
                    if (_master.Vout > _slave.Vout)
                    {
                        _master.MaxtRise = 1300;
                        _slave.MaxtRise = 1300 * _slave.Vout / _master.Vout;

                        _master.TOffDelay = 0;
                        // The slave's delay is the difference of the two fall times, so delay plus
                        // fall comes to the same total on both channels. For example, falls of
                        // 1300 and 413.6 give the slave a delay of 886.4.
                        _slave.TOffDelay = _master.ToffFall - _slave.ToffFall;
                    }
                    else
                    {
                        _slave.MaxtRise = 1300;
                        // Lowering the master limit can clamp its rise and re-enter this handler.
                        // For example, switch from coincident with both rises at 1300, the master
                        // at 1.05 V and the slave at 3.3 V. The limit drops to about 413.6, the
                        // nested pass scales the slave back to about 1300, and the master's
                        // turn-off delay ends near 886.4.
                        _master.MaxtRise = 1300 * _master.Vout / _slave.Vout;

                        _slave.TOffDelay = 0;
                        _master.TOffDelay = _slave.ToffFall - _master.ToffFall;
                    }
                }
                else if (_trackingType == eTrackingType.Coincident)
                {
                    // Coincident mode copies the master's rise time to the slave, so both channels
                    // ramp over the same time whatever their voltages.
                    _master.MaxtRise = 1300;
                    _slave.MaxtRise = 1300;

                    _slave.TonRise = _master.TonRise;

                    _master.ToffFall = _master.TonRise;
                    _slave.ToffFall = _slave.TonRise;

                    // Both falls equal the master's rise and neither channel is delayed, so the
                    // two start and finish turning off together.
                    _master.TOffDelay = 0;
                    _slave.TOffDelay = 0;
                }

                // The slave's turn-on delay is forced to zero after either mode.
                _slave.TonDelay = 0;
            }
        }

        /// <summary>
        /// Holds one channel's voltage and ramp times. Every setter except MaxtRise raises its own
        /// change event on each assignment, even when the value is unchanged, so subscribers re-run
        /// when the same number is written again.
        /// </summary>
        public class ChannelRampInfo
        {
            /// <summary>
            /// Every time starts at 1 and the limit at 1300, the same cap the tracking rules use.
            /// Vout starts at 1, so the ratio divisions in the tracking handler never divide by
            /// zero before a real voltage arrives.
            /// </summary>
            public ChannelRampInfo()
            {
                _vout = 1;
                _maxtRise = 1300;

                _toffDelay = 1;
                _tonDelay = 1;
                _tonRise = 1;
                _toffFall = 1;
            }
            private float _vout;
            public float MaxtRise
            {
                get { return _maxtRise; }
                // Lowering the limit pulls TonRise down through its setter. That raises
                // TonRiseChange again, so the tracking handler can re-run from inside itself.
                set
                {
                    // The new limit is stored first, so the TonRise assignment below clamps
                    // against it.
                    _maxtRise = value;
                    if (_tonRise > _maxtRise)
                    {
                        TonRise = MaxtRise;
                    }
                }
            }

            private float _maxtRise;
            public float Vout
            {
                get { return _vout; }
                // No range check is applied. Any float is stored and the event is raised.
                set { _vout = value; if (VoutChange != null) { VoutChange(this, new EventArgs()); } }
            }
            public event EventHandler VoutChange;

            public float TonDelay
            {
                get { return _tonDelay; }
                // Not clamped, and the relationship does not listen to this event.
                set { _tonDelay = value; if (TonDelayChange != null) { TonDelayChange(this, new EventArgs()); } }
            }
            public event EventHandler TonDelayChange;


            private float _tonDelay;

            public float TonRise
            {
                get { return _tonRise; }
                set
                {
                    // TonRise and ToffFall never exceed the current MaxtRise. A larger value is
                    // stored as the limit and is not rejected.
                    float limitedTonRise = Math.Min(_maxtRise, value);
                    _tonRise = limitedTonRise;
                    if (TonRiseChange != null) { TonRiseChange(this, new EventArgs()); }
                }
            }
            public event EventHandler TonRiseChange;
            private float _tonRise;

            public float ToffFall
            {
                get { return _toffFall; }
                set
                {
                    // Same rule as TonRise: a value above MaxtRise is stored as MaxtRise.
                    float limitedTonFall = Math.Min(_maxtRise, value);
                    _toffFall = limitedTonFall;
                    if (ToffFallChange != null) { ToffFallChange(this, new EventArgs()); }
                }
            }
            public event EventHandler ToffFallChange;
            private float _toffFall;

            public float TOffDelay
            {
                get { return _toffDelay; }
                set
                {
                    // Unclamped, unlike the two ramp times.
                    _toffDelay = value;
                    if (ToffDelayChange != null) { ToffDelayChange(this, new EventArgs()); }
                }
            }
            public event EventHandler ToffDelayChange;

            private float _toffDelay;
        }

        /// <summary>
        /// Gives the form a flat per-channel view of two ramp models that are linked by one
        /// tracking relationship. The maximum rise times are read-only here because only the
        /// relationship sets them.
        /// </summary>
        private class TrackingInfo
        {
            private readonly ChannelRampInfo _chan0;
            private readonly ChannelRampInfo _chan1;
            private readonly TrackingRelationship _trackingRelationship;

            public TrackingInfo()
            {
                _chan0 = new ChannelRampInfo();
                _chan1 = new ChannelRampInfo();
                // Channel 1 is passed as master and channel 0 as slave. Channel 1's rise time and
                // voltage therefore drive channel 0's rise time. Swapping the arguments reverses
                // which spinner leads.
                _trackingRelationship = new TrackingRelationship(_chan1, _chan0, TrackingRelationship.eTrackingType.Coincident);
            }

            /// <summary>
            /// Assigning the mode recomputes both channels at once through the relationship's
            /// setter.
            /// </summary>
            public TrackingRelationship.eTrackingType TrackingType
            {
                get { return _trackingRelationship.TrackingType; }
                set { _trackingRelationship.TrackingType = value; }
            }

            /// <summary>
            /// Channel 0 is the slave, so any recompute resets this to zero.
            /// </summary>
            public float TonDelay0
            {
                get { return _chan0.TonDelay; }
                set { _chan0.TonDelay = value; }
            }
            public float ToffDelay0
            {
                get { return _chan0.TOffDelay; }
                set { _chan0.TOffDelay = value; }
            }
            public float ToffDelay1
            {
                get { return _chan1.TOffDelay; }
                set { _chan1.TOffDelay = value; }
            }
            /// <summary>
            /// Changes here trigger no recompute, because the relationship does not subscribe to
            /// TonDelayChange.
            /// </summary>
            public float TonDelay1
            {
                get { return _chan1.TonDelay; }
                set { _chan1.TonDelay = value; }
            }
            /// <summary>
            /// Channel 0's rise raises no recompute, and the next master change overwrites it.
            /// </summary>
            public float TonRise0
            {
                get { return _chan0.TonRise; }
                set { _chan0.TonRise = value; }
            }
            public float ToffFall0
            {
                get { return _chan0.ToffFall; }
                set { _chan0.ToffFall = value; }
            }
            public float ToffFall1
            {
                get { return _chan1.ToffFall; }
                set { _chan1.ToffFall = value; }
            }

            /// <summary>
            /// Setting channel 1's rise fires the master event that rewrites channel 0's timing.
            /// </summary>
            public float TonRise1
            {
                get { return _chan1.TonRise; }
                set { _chan1.TonRise = value; }
            }
            public float MaxTRise0
            {
                get { return _chan0.MaxtRise; }
            }
            public float MaxTRise1
            {
                get { return _chan1.MaxtRise; }
            }
            /// <summary>
            /// The relationship watches channel 0's voltage, so setting it recomputes both
            /// channels.
            /// </summary>
            public float Vout0
            {
                get { return _chan0.Vout; }
                set { _chan0.Vout = value; }
            }

            /// <summary>
            /// Channel 1's voltage is the master's, so setting it also recomputes both channels.
            /// </summary>
            public float Vout1
            {
                get { return _chan1.Vout; }
                set { _chan1.Vout = value; }
            }
        }
    }
}
