/*
 * Shows the focused device page's name, its fault and warning lists, and buttons for operation,
 * margining, fault clearing and diagnostic views. UpdateTelemetryData decides visibility and
 * refreshes the texts, and ShouldShow hands that decision to the caller. Simulated points go
 * through SimClick, which finds the element with hitTestElement and calls the first watcher from
 * the application controller. Real Click events on three rectangles go to handlers that use the
 * default watcher query instead. InitializeComponent runs in the constructor and must come first,
 * since every other member reads the fields it assigns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
using Rectangle = Prodige.Drawing.Rectangle;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Overlay drawn over the device view. Clicks reach it through
    /// SimClick/SimMouseDown/SimMouseUp, which hit-test against the interactive elements, as well
    /// as through the Click handlers wired in InitializeComponent.
    /// </summary>
    public class ChannelStatusOverlay : Picture
    {
        /// <summary>
        /// Set to true by the constructor and recomputed on each UpdateTelemetryData call. It is
        /// read only through ShouldShow.
        /// </summary>
        private bool _shouldShow;
        private bool _visible;
        private Rectangle rectangle1;
        private PointText pointTextChannelName;
        private PointText pointText2;
        private Rectangle rectChanName;
        private Rectangle rectWhyAmIOff;
        private PointText pointText1;
        private Rectangle rectFaults;
        private PointText pointText3;
        private Rectangle rectWarns;
        private Rectangle rectOnOffConfig;
        /// <summary>
        /// Although it carries a btn prefix, this is a Rectangle. Its Enabled flag is set from
        /// HasFaultLog on each telemetry update.
        /// </summary>
        private Rectangle btnReadFaultLog;
        private SmallButton btnOff;
        private SmallButton btnOn;
        private PointText pointText6;
        private SmallButton btnMarginLo;
        private SmallButton btnMarginHi;
        private SmallButton btnMarginNom;
        /// <summary>
        /// No Click handler is wired to this element in InitializeComponent, so only SimClick can
        /// trigger its action.
        /// </summary>
        private Rectangle btnClearFaults;
        private Rectangle rectangle3;
        private Rectangle rectangle2;
        private Rectangle rectIdealizedSequencingWfms;
        private Rectangle rectFaultSharingDiagram;

        /// <summary>
        /// The overlay counts as showable from construction until the first telemetry update says
        /// otherwise.
        /// </summary>
        public ChannelStatusOverlay()
        {
            _shouldShow = true;
            InitializeComponent();
        }

        /// <summary>
        /// Returns the value stored by the last UpdateTelemetryData call and does not query the
        /// focused subject again.
        /// </summary>
        public bool ShouldShow => _shouldShow;

        /// <summary>
        /// The focused subject is fetched again on each call. For example, on a device page with
        /// FaultList ["A","B"] and an empty WarnList, the faults box shows "A\r\nB" in red and the
        /// warnings box shows "No Warnings" in lime green.
        /// </summary>
        public void UpdateTelemetryData(IChannelTelemetryProvider focusedProvider)
        {
            IScreenSubject focusedSubject = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject;

            // Visibility follows the focused subject even when focusedProvider is null. In that
            // case the texts and colours below keep whatever the previous call left.
            _shouldShow = focusedSubject != null && focusedSubject.IsDevicePage;

            // This repeats the visibility test and adds the provider check, so nothing is written
            // while the overlay is hidden.
            if (focusedSubject != null && focusedSubject.IsDevicePage && focusedProvider != null)
            {
                // The channel name comes from the focused page, not from the provider.
                rectChanName.Text = focusedSubject.DevicePage.Name;

                // Only SimClick checks this flag. rectReadFaultLog_Click runs the fault-log action
                // whatever its value.
                btnReadFaultLog.Enabled = focusedProvider.HasFaultLog;

                // The Count reads below need FaultList and WarnList to be non-null.
                List<string> badBits = focusedProvider.FaultList;
                // Any single fault turns the text red. An empty list shows lime green.
                rectFaults.TextAppearance.Color = (badBits.Count > 0) ? Color.Red : Color.LimeGreen;
                List<string> warnBits = focusedProvider.WarnList;
                rectWarns.TextAppearance.Color = (warnBits.Count > 0) ? Color.Yellow : Color.LimeGreen;

                // Each entry goes on its own line, joined with CRLF. An empty list shows a fixed
                // placeholder instead of a blank box.
                rectFaults.Text = (badBits.Count > 0) ? string.Join("\r\n", badBits.ToArray()) : "No Faults";
                rectWarns.Text = (warnBits.Count > 0) ? string.Join("\r\n", warnBits.ToArray()) : "No Warnings";
            }

        }

        /// <summary>
        /// Picks the branch by comparing the hit element's reference with each field. Each branch
        /// fetches the watcher list fresh rather than caching it.
        /// </summary>
        public bool SimClick(Vector mouseDownPoint)
        {
            Element element = hitTestElement(mouseDownPoint);
            // The return value says only whether an element was hit, not whether an action ran.
            bool result = element != null;

            if (element == null)
            {
                // A miss returns before any service lookup, so empty space costs no controller
                // call.
                return false;
            }

            if (btnReadFaultLog == element)
            {
                // A hit on a disabled fault-log button still makes SimClick return true, so the
                // click is consumed with no action.
                if (btnReadFaultLog.Enabled)
                {
                    // This path reads watchers[0] with no Count check, unlike the Click handlers
                    // below, so it needs a non-empty list from
                    // GetAltitudeAppropriateControlActionWatchers(true).
                    List<IControlActionWatcher> watchers = ObjectFactory.GetInstance<IApplicationController>().GetAltitudeAppropriateControlActionWatchers(true);
                    watchers[0].ShowReadFaultLog();
                }
            }
            else if (rectWhyAmIOff == element)
            {
                List<IControlActionWatcher> watchers = ObjectFactory.GetInstance<IApplicationController>().GetAltitudeAppropriateControlActionWatchers(true);
                watchers[0].ShowWhyAmIOff();
            }
            else if (rectOnOffConfig == element)
            {
                List<IControlActionWatcher> watchers = ObjectFactory.GetInstance<IApplicationController>().GetAltitudeAppropriateControlActionWatchers(true);
                watchers[0].ShowOnOffConfig();
            }
            else if (btnOn == element || btnMarginNom == element)
            {
                // The NOM button takes the same path as ON and sends eOperation.On, not a separate
                // margin value.
                List<IControlActionWatcher> watchers = ObjectFactory.GetInstance<IApplicationController>().GetAltitudeAppropriateControlActionWatchers(true);
                // The operation is set first and then written, so WriteToHardware goes out with
                // the value just chosen.
                watchers[0].SetOperation(eOperation.On);
                watchers[0].WriteToHardware();
            }
            else if (btnOff == element)
            {
                List<IControlActionWatcher> watchers = ObjectFactory.GetInstance<IApplicationController>().GetAltitudeAppropriateControlActionWatchers(true);
                // OFF sends eOperation.SoftOff. Like ON, it sets the operation and then calls
                // WriteToHardware.
                watchers[0].SetOperation(eOperation.SoftOff);
                watchers[0].WriteToHardware();

            }
            else if (btnMarginHi == element)
            {
                List<IControlActionWatcher> watchers = ObjectFactory.GetInstance<IApplicationController>().GetAltitudeAppropriateControlActionWatchers(true);
                // HI and LO follow the same set-then-write order with MarginHigh and MarginLow.
                watchers[0].SetOperation(eOperation.MarginHigh);
                watchers[0].WriteToHardware();
            }
            else if (btnMarginLo == element)
            {
                List<IControlActionWatcher> watchers = ObjectFactory.GetInstance<IApplicationController>().GetAltitudeAppropriateControlActionWatchers(true);
                watchers[0].SetOperation(eOperation.MarginLow);
                watchers[0].WriteToHardware();
            }
            else if (btnClearFaults == element)
            {
                // Unlike the other watcher branches, this one sends nothing through SetOperation
                // or WriteToHardware.
                List<IControlActionWatcher> watchers = ObjectFactory.GetInstance<IApplicationController>().GetAltitudeAppropriateControlActionWatchers(true);
                // Passes false to ClearSystemFaults.
                watchers[0].ClearSystemFaults(false);
            }
            else if (rectFaultSharingDiagram == element)
            {
                // These two branches do not ask for watchers, so they work whatever the watcher
                // list holds.
                ObjectFactory.GetInstance<IApplicationController>().ShowFaultSharingPanel();
            }
            else if (rectIdealizedSequencingWfms == element)
            {
                ObjectFactory.GetInstance<IApplicationShell>().ShowIdealizedSequencingWaveforms();
            }


            // result was fixed by the hit test before dispatch, so an action that ran or was
            // skipped does not change it.
            return result;
        }

        /// <summary>
        /// This only reports whether the point lands on a clickable element. It runs no action and
        /// changes no state.
        /// </summary>
        public bool SimMouseDown(Vector mouseDownPoint)
        {
            Element element = hitTestElement(mouseDownPoint);
            bool result = element != null;
            return result;
        }

        /// <summary>
        /// This reports the hit test at the release point only. elementMouseEventArgs is not read.
        /// </summary>
        public bool SimMouseUp(ElementMouseEventArgs elementMouseEventArgs, Vector mouseUpPoint)
        {
            Element element = hitTestElement(mouseUpPoint);
            bool result = element != null;

            return result;
        }

        /// <summary>
        /// The mouse Click handlers use the default watcher query and do nothing when it returns an
        /// empty list.
        /// </summary>
        private void rectOnOffConfig_Click(object sender, InputEventArgs e)
        {
            // This calls the overload without the true argument that SimClick passes, so the two
            // paths can get different watcher lists.
            List<IControlActionWatcher> watchers = ObjectFactory.GetInstance<IApplicationController>().GetAltitudeAppropriateControlActionWatchers();
            if (watchers.Count > 0)
            {
                watchers[0].ShowOnOffConfig();
            }
        }


        private void rectWhyAmIOff_Click(object sender, InputEventArgs e)
        {
            List<IControlActionWatcher> watchers = ObjectFactory.GetInstance<IApplicationController>().GetAltitudeAppropriateControlActionWatchers();
            if (watchers.Count > 0)
            {
                watchers[0].ShowWhyAmIOff();
            }
        }

        private void rectReadFaultLog_Click(object sender, InputEventArgs e)
        {
            List<IControlActionWatcher> watchers = ObjectFactory.GetInstance<IApplicationController>().GetAltitudeAppropriateControlActionWatchers();
            if (watchers.Count > 0)
            {
                watchers[0].ShowReadFaultLog();
            }
        }


        /// <summary>
        /// Returns null when the point lies outside every listed element. Text labels and
        /// background panels are not in the list, so they never count as hits.
        /// </summary>
        private Element hitTestElement(Vector mouseDownPoint)
        {
            Element returnValue = null;

            // The array is rebuilt on each call from the current field references, so its order
            // alone sets the priority of overlapping elements.
            Element[] elements = new Element[]
            {
                btnReadFaultLog,
                rectWhyAmIOff,
                rectOnOffConfig,
                btnOn,
                btnOff,
                btnMarginHi,
                btnMarginNom,
                btnMarginLo,
                btnClearFaults,
                btnReadFaultLog,
                rectIdealizedSequencingWfms,
                rectFaultSharingDiagram,
            };

            // The first element whose bounds contain the point wins, so the order of this array
            // decides which element gets a point where bounds overlap.
            foreach (Element el in elements)
            {
                // The point is compared with DeviceBounds, so callers must pass it in the same
                // coordinate space as those bounds.
                if (el.DeviceBounds.Contains(mouseDownPoint))
                {
                    returnValue = el;
                    break;
                }
            }

            return returnValue;
        }


        /// <summary>
        /// Creates every element, sets its position, size, text and style, wires Click handlers on
        /// rectWhyAmIOff, rectOnOffConfig and btnReadFaultLog, and adds all of them to Elements.
        /// The BeginInit/EndInit pairs bracket the setup of the five SmallButtons and of the
        /// overlay itself. rectangle1 at (4,21), 222 by 512, is the rounded translucent backdrop
        /// behind the other elements.
        /// </summary>
        private void InitializeComponent()
        {
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.pointTextChannelName = new Prodige.Drawing.PointText();
            this.pointText2 = new Prodige.Drawing.PointText();
            this.rectChanName = new Prodige.Drawing.Rectangle();
            this.rectWhyAmIOff = new Prodige.Drawing.Rectangle();
            this.pointText1 = new Prodige.Drawing.PointText();
            this.rectFaults = new Prodige.Drawing.Rectangle();
            this.pointText3 = new Prodige.Drawing.PointText();
            this.rectWarns = new Prodige.Drawing.Rectangle();
            this.rectOnOffConfig = new Prodige.Drawing.Rectangle();
            this.btnReadFaultLog = new Prodige.Drawing.Rectangle();
            this.pointText6 = new Prodige.Drawing.PointText();
            this.btnClearFaults = new Prodige.Drawing.Rectangle();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.rectIdealizedSequencingWfms = new Prodige.Drawing.Rectangle();
            this.rectFaultSharingDiagram = new Prodige.Drawing.Rectangle();
            this.btnOff = new SmallButton();
            this.btnOn = new SmallButton();
            this.btnMarginLo = new SmallButton();
            this.btnMarginHi = new SmallButton();
            this.btnMarginNom = new SmallButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMarginLo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMarginHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMarginNom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(198, 64, 64, 64));
            this.rectangle1.Location = new Prodige.Drawing.Vector(4F, 21F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(222F, 512F);
            this.rectangle1.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(188, 255, 255, 255)) { Width = 3F };
            // 
            // pointTextChannelName
            // 
            this.pointTextChannelName.Location = new Prodige.Drawing.Vector(115F, 36F);
            this.pointTextChannelName.Text = "GROUP";
            this.pointTextChannelName.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            // 
            // pointText2
            // 
            this.pointText2.Location = new Prodige.Drawing.Vector(24F, 83F);
            this.pointText2.Text = "Operation";
            this.pointText2.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White) { HorizontalAlignment = System.Drawing.StringAlignment.Near };
            // 
            // rectChanName
            // 
            this.rectChanName.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            this.rectChanName.Location = new Prodige.Drawing.Vector(6F, 48F);
            this.rectChanName.Size = new Prodige.Drawing.FSize(217F, 18F);
            this.rectChanName.Text = "Channel_Name";
            this.rectChanName.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            // 
            // rectWhyAmIOff
            // 
            this.rectWhyAmIOff.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectWhyAmIOff.Location = new Prodige.Drawing.Vector(25F, 347F);
            this.rectWhyAmIOff.Size = new Prodige.Drawing.FSize(192F, 30F);
            this.rectWhyAmIOff.Text = "Why am I OFF";
            this.rectWhyAmIOff.Click += rectWhyAmIOff_Click;
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(12F, 187F);
            this.pointText1.Text = "Faults";
            this.pointText1.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White) { HorizontalAlignment = System.Drawing.StringAlignment.Near };
            // 
            // rectFaults
            // 
            this.rectFaults.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectFaults.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            this.rectFaults.Location = new Prodige.Drawing.Vector(14F, 204F);
            this.rectFaults.Size = new Prodige.Drawing.FSize(98F, 58F);
            this.rectFaults.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Lime) { Size = 8F };
            // 
            // pointText3
            // 
            this.pointText3.Location = new Prodige.Drawing.Vector(126F, 185F);
            this.pointText3.Text = "Warning";
            this.pointText3.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White) { HorizontalAlignment = System.Drawing.StringAlignment.Near };
            // 
            // rectWarns
            // 
            this.rectWarns.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectWarns.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            this.rectWarns.Location = new Prodige.Drawing.Vector(124F, 204F);
            this.rectWarns.Size = new Prodige.Drawing.FSize(98F, 58F);
            this.rectWarns.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Lime) { Size = 8F };
            // 
            // rectOnOffConfig
            // 
            this.rectOnOffConfig.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectOnOffConfig.Location = new Prodige.Drawing.Vector(25F, 395F);
            this.rectOnOffConfig.Size = new Prodige.Drawing.FSize(192F, 30F);
            this.rectOnOffConfig.Text = "On/Off Config";
            this.rectOnOffConfig.Click += rectOnOffConfig_Click;
            // 
            // btnReadFaultLog
            // 
            this.btnReadFaultLog.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.btnReadFaultLog.Location = new Prodige.Drawing.Vector(132F, 271F);
            this.btnReadFaultLog.Size = new Prodige.Drawing.FSize(89F, 47F);
            this.btnReadFaultLog.Text = "Read Fault Log";
            this.btnReadFaultLog.Click += rectReadFaultLog_Click;
            // 
            // pointText6
            // 
            this.pointText6.Location = new Prodige.Drawing.Vector(130F, 84F);
            this.pointText6.Text = "Margining";
            this.pointText6.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White) { HorizontalAlignment = System.Drawing.StringAlignment.Near };
            // 
            // btnClearFaults
            // 
            this.btnClearFaults.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.btnClearFaults.Location = new Prodige.Drawing.Vector(37F, 271F);
            this.btnClearFaults.Size = new Prodige.Drawing.FSize(68F, 47F);
            this.btnClearFaults.Text = "Clear Faults";
            // 
            // rectangle3
            // 
            this.rectangle3.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            this.rectangle3.Location = new Prodige.Drawing.Vector(6F, 149F);
            this.rectangle3.Size = new Prodige.Drawing.FSize(217F, 18F);
            this.rectangle3.Text = "Status";
            this.rectangle3.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            // 
            // rectangle2
            // 
            this.rectangle2.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            this.rectangle2.Location = new Prodige.Drawing.Vector(6F, 323F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(217F, 18F);
            this.rectangle2.Text = "PMBus Commands";
            this.rectangle2.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            // 
            // rectIdealizedSequencingWfms
            // 
            this.rectIdealizedSequencingWfms.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectIdealizedSequencingWfms.Location = new Prodige.Drawing.Vector(25F, 429F);
            this.rectIdealizedSequencingWfms.Size = new Prodige.Drawing.FSize(192F, 45F);
            this.rectIdealizedSequencingWfms.Text = "Show Idealized\r\nSequencing Wfms";
            // 
            // rectFaultSharingDiagram
            // 
            this.rectFaultSharingDiagram.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectFaultSharingDiagram.Location = new Prodige.Drawing.Vector(25F, 479F);
            this.rectFaultSharingDiagram.Size = new Prodige.Drawing.FSize(192F, 45F);
            this.rectFaultSharingDiagram.Text = "Fault Sharing\r\nDiagram";
            // 
            // btnOff
            // 
            this.btnOff.ButtonText = "OFF";
            this.btnOff.Location = new Prodige.Drawing.Vector(12F, 98F);
            this.btnOff.Size = new Prodige.Drawing.FSize(35F, 30F);
            // 
            // btnOn
            // 
            this.btnOn.ButtonText = "ON";
            this.btnOn.Location = new Prodige.Drawing.Vector(52F, 98F);
            this.btnOn.Size = new Prodige.Drawing.FSize(35F, 30F);
            // 
            // btnMarginLo
            // 
            this.btnMarginLo.ButtonText = "LO";
            this.btnMarginLo.Location = new Prodige.Drawing.Vector(107F, 98F);
            this.btnMarginLo.Size = new Prodige.Drawing.FSize(35F, 30F);
            // 
            // btnMarginHi
            // 
            this.btnMarginHi.ButtonText = "HI";
            this.btnMarginHi.Location = new Prodige.Drawing.Vector(183F, 98F);
            this.btnMarginHi.Size = new Prodige.Drawing.FSize(35F, 30F);
            // 
            // btnMarginNom
            // 
            this.btnMarginNom.ButtonText = "NOM";
            this.btnMarginNom.Location = new Prodige.Drawing.Vector(145F, 98F);
            this.btnMarginNom.Size = new Prodige.Drawing.FSize(35F, 30F);
            // 
            // ChannelStatusOverlay
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle1,
            this.pointTextChannelName,
            this.pointText2,
            this.rectChanName,
            this.rectWhyAmIOff,
            this.pointText1,
            this.rectFaults,
            this.pointText3,
            this.rectWarns,
            this.rectOnOffConfig,
            this.btnReadFaultLog,
            this.btnOff,
            this.btnOn,
            this.pointText6,
            this.btnMarginLo,
            this.btnMarginHi,
            this.btnMarginNom,
            this.btnClearFaults,
            this.rectangle3,
            this.rectangle2,
            this.rectIdealizedSequencingWfms,
            this.rectFaultSharingDiagram});
            ((System.ComponentModel.ISupportInitialize)(this.btnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMarginLo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMarginHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMarginNom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
