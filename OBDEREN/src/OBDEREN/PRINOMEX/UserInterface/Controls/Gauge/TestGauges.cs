/*
 * Draws a dashboard for one power channel, with radial gauges for output voltage, output current
 * and input voltage, a temperature bulb, warning and fault lists, a power button and a logo whose
 * colour cycles. SetCapability hides the groups the channel lacks and must come before the first
 * UpdateData, because the shared label map built by updateTelemetry reads the stored capability.
 * UpdateData then pushes each reading through updateTelemetry into a gauge and its text label, and
 * sets scale ends, the power state and the fault overlay. Clicks are hit-tested against the last
 * mouse-move point and turned into telemetry-focus calls on the watcher. Moves of the Vout
 * reference indicator are queued, and a 200 ms timer sends only the newest as a setpoint.
 * Display_Updating fades the logo between random colours, using a stopwatch for timing.
 */
using GaugeComponents;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Gauge
{
    /// <summary>
    /// Every behaviour below needs the elements built by InitializeComponent, so nothing may touch
    /// them before the constructor has called it.
    /// </summary>
    public class TestGauges : Picture, IFastRender
    {
        ColorMap _colorMap = new ColorMap();
        /// <summary>
        /// Paces setpoint writes; its tick drains _referenceIndicatorChangedEvents.
        /// </summary>
        Timer _setpointUpdatTimer = new Timer();
        /// <summary>
        /// Start and end colours of the logo transition now running. Both move forward together
        /// when a transition ends.
        /// </summary>
        Color _startingColor = Color.Green;
        Color _destColor = Color.Blue;
        /// <summary>
        /// Progress through the current transition, clamped to 0..1 by Display_Updating.
        /// </summary>
        float _percentToTargetColor;

        float _colorTransitionTime = 2000f;
        /// <summary>
        /// Measures time since the current transition began and is reset at each end of a
        /// transition.
        /// </summary>
        System.Diagnostics.Stopwatch _colorTransitionWatch = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// When false, Display_Updating leaves the logo colour as it is.
        /// </summary>
        bool _animateLogo = true;
        /// <summary>
        /// Set while Display_Updating runs so that a nested Updating event returns at once.
        /// </summary>
        bool _updating;
        Color _linearColor = Color.FromArgb(0x84, 0, 0x16);
        Random _random = new Random();
        /// <summary>
        /// Index into the colour array in randomTargetColor, advanced by one on each call.
        /// </summary>
        int _colorSequenceNumber;
        /// <summary>
        /// Logo colour while the output is off.
        /// </summary>
        Color _offColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// Pairs a gauge with its text label. Setting Value rewrites the label from the name, the
        /// formatted number and the units.
        /// </summary>
        public class ValueLabel
        {
            private string _name;
            private string _valueFormat = "{0:";
            private string _format = "{0} = {1} {2}";
            private string _units = "";
            private PointText _label;
            private float _value;

            /// <summary>
            /// valueFormat is a bare numeric format specifier such as "f1" or "f3", not a composite
            /// string; the Value setter wraps it. The label is kept by reference and written on
            /// each set.
            /// </summary>
            public ValueLabel(string name, string valueFormat, string units, PointText label)
            {
                _name = name;
                _valueFormat = valueFormat;
                _label = label;
                _units = units;
            }

            public string Name1
            {
                get { return _name; }
            }

            public PointText Label
            {
                get { return _label; }
            }

            public float Value
            {
                get { return _value; }
                set
                {
                    _value = value;
                    // The value format is wrapped into a composite placeholder. Example: "f1"
                    // becomes "{0:f1}", so 12.34 shows as "Vin = 12.3 (V)".
                    string middle = "{0:" + _valueFormat + "}";
                    // Formatting uses the current culture, so the decimal separator follows the
                    // system settings.
                    string str = string.Format(middle, _value);
                    _label.Text = string.Format("{0} = {1} {2}", _name, str, _units);
                }
            }
        }

        /// <summary>
        /// Holds the reference values raised while dragging, in order. The event handler adds to it
        /// and the timer tick drains it, both under a lock on the queue itself.
        /// </summary>
        Queue<float> _referenceIndicatorChangedEvents = new Queue<float>();
        bool _inHandleReferenceIndicatorChanged = false;


        private IControlActionWatcher _controlActionWatcher;
        private IChannelTelemetryProvider _provider;
        /// <summary>
        /// Built on first use by updateTelemetry and keyed by gauge instance, so only the four
        /// gauges added there can be looked up.
        /// </summary>
        private Dictionary<GlowingRadialGauge, ValueLabel> _gaugeLabels;
        bool _useFastRendering = false;
        float _opacity = 1.0f;
        /// <summary>
        /// Set by OnMouseMove and read by OnClick's hit tests. It stays at the origin until the
        /// first mouse move.
        /// </summary>
        private Vector _lastMouseMovePoint = new Vector();
        /// <summary>
        /// Kept from SetCapability so updateTelemetry can pick the temperature-type text.
        /// </summary>
        private IChannelCapability _capability;

        private GlowingRadialGauge gaugeVOut;
        private GlowingRadialGauge gaugeTemp;
        private Ellipse ellipse1;
        private GlowingRadialGauge gaugeIOut;
        private GlowingRadialGauge gaugeVin;
        private PointText lblVin;
        private PointText lblIOut;
        private PointText lblTemp;
        private Prodige.Drawing.Rectangle rectTempLabel;
        private Prodige.Drawing.Rectangle rectangle2;
        private PointText lblVOut;
        private Prodige.Drawing.Rectangle rectangle3;
        private Prodige.Drawing.Rectangle rectangle4;
        private Group groupVout;
        private PointText lblTempType;
        private Linear_logo linear_logo1;
        private Ellipse ellipse2;
        private PointText pointText1;
        private Group group1;
        private Ellipse ellipse4;
        private PowerIndicator powerIndicator1;
        private Polyline tempClickArea;
        private Polyline vinClickArea;
        private Group groupIOut;
        private TemperatureBulb temperatureBulb1;
        private Group groupVIn;
        private Group groupTemp;
        private Ellipse faultOverlay;
        private Prodige.Drawing.Rectangle rectFaultList;
        private Prodige.Drawing.Rectangle rectangle6;
        private Prodige.Drawing.Rectangle rectWarnList;
        private Prodige.Drawing.Rectangle rectangle8;
        private Group groupWarningList;
        private Group groupFaultList;
        private Group groupFaultOverlay;
        private Ellipse ellipse3;
        private Prodige.Drawing.Rectangle rectangle1;
        private Polyline polyline1;
        private PointText pointText2;
        private Group groupPlotAll;
        private Linear_logo linear_logo2;
        private Group groupWholeDashboard;
        private Ellipse ellipse5;
        private Ellipse powerIndicatorClickArea;

        public TestGauges()
        {
            // Must run first: every field used below is created inside InitializeComponent.
            InitializeComponent();

            // Click areas get a fill opacity of 1/255, so they are practically invisible but still
            // filled, which keeps them hit-testable in OnClick.
            lblTempType.Visible = false;
            ((tempClickArea.Fill as SolidFill)).Opacity = 1.0f/255.0f;
            ((vinClickArea.Fill as SolidFill)).Opacity = 1.0f / 255.0f;
            ((powerIndicatorClickArea.Fill as SolidFill)).Opacity = 1.0f / 255.0f;

            // Each of these subscriptions, together with the timer's Tick below, is undone in
            // Dispose.
            gaugeVOut.ReferenceIndicatorChanged += gaugeVOut_ReferenceIndicatorChanged;
            Display.Updating += Display_Updating;
            Display.AnimationInterval = 50;
#pragma warning disable 0219
            bool d = DesignMode;
#pragma warning restore 0219
            // Started here, so the first logo transition is timed from construction.
            _colorTransitionWatch.Start();

            // A 200 ms tick limits setpoint writes to about five per second, however fast the
            // reference indicator is dragged.
            _setpointUpdatTimer.Interval = 200;
            // The timer runs for the whole life of the control; the tick does nothing until a
            // watcher is set and values are queued.
            _setpointUpdatTimer.Enabled = true;
            _setpointUpdatTimer.Tick += _setpointUpdatTimer_Tick;
        }

        public bool UseFastRendering
        {
            get { return _useFastRendering; }
            set
            {
                _useFastRendering = value;
                // Fast mode hides the full dashboard and shows only the flat ellipse5 backdrop.
                // The flag is pushed to every leaf element that supports it, including those
                // nested in groups.
                RenderAppearance = _useFastRendering ? new RenderAppearance(CompositingQuality.HighSpeed) : null;
                groupWholeDashboard.Visible = !_useFastRendering;
                ellipse5.Visible = _useFastRendering;
                foreach (Element e in nonGroupElements(Elements))
                {
                    if (e is IFastRender)
                    {
                        (e as IFastRender).UseFastRendering = value;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the bulb's current colour, which the bulb derives from the value and limits set in
        /// UpdateData.
        /// </summary>
        public Color TempColor
        {
            get { return temperatureBulb1.Color; }
        }
        public float Opacity
        {
            get { return _opacity; }
            set { _opacity = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public override void Dispose()
        {
            // Detaches every handler attached in the constructor so the timer and display no
            // longer call into this instance.
            _setpointUpdatTimer.Tick -= _setpointUpdatTimer_Tick;
            gaugeVOut.ReferenceIndicatorChanged -= gaugeVOut_ReferenceIndicatorChanged;
            Display.Updating -= Display_Updating;
           
            // Handlers are detached before the base disposes, so no tick or update can arrive
            // partway through disposal.
            base.Dispose();
        }


        /// <summary>
        /// h may be up to one unit outside 0..1; a single wrap brings it back. The result is
        /// piecewise: rising, flat at m2, falling, then flat at m1.
        /// </summary>
        public static double HueToRGB(double m1, double m2, double h)
        {
            if (h < 0) h = h + 1;
            if (h > 1) h = h - 1;

            // Example with m1=0, m2=1: h=0.1 gives 0.6; h=0.4 gives 1; h=0.6 gives (2/3-0.6)*6 =
            // 0.4; h=0.8 gives 0.
            if (6 * h < 1) return m1 + (m2 - m1) * h * 6;

            if (2 * h < 1) return m2;

            // At h=0.5 the factor (2/3-0.5)*6 is 1, so this branch starts at m2 and the curve has
            // no jump where the flat part ends.
            if (3 * h < 2) return m1 + (m2 - m1) * (2f / 3f - h) * 6;

            return m1;
        }

        /// <summary>
        /// H, S and L are all fractions in 0..1. With S == 0 the result is a grey of level L.
        /// Example: H=0, S=1, L=0.5 gives temp2=1 and temp1=0, so the colour is (255,0,0).
        /// </summary>
        public static Color HSLtoRGB(double H, double S, double L)
        {
            double r, g, b;
            if (S == 0)
            {
                r = g = b = L;
            }
            else
            {
                double temp2;
                // Upper and lower lightness bounds. temp1 and temp2 are always symmetric about L.
                if (L <= 0.5) temp2 = L * (1 + S);
                else temp2 = L + S - L * S;

                // Example: L=0.75, S=0.5 gives temp2 = 0.75+0.5-0.375 = 0.875, and temp1 =
                // 1.5-0.875 = 0.625.
                double temp1 = 2 * L - temp2;

                // Red and blue sample the hue curve a third of a turn on either side of green.
                // HueToRGB wraps the shifted hue back into 0..1.
                r = HueToRGB(temp1, temp2, H + 1.0 / 3.0);
                g = HueToRGB(temp1, temp2, H);
                b = HueToRGB(temp1, temp2, H - 1.0 / 3.0);

            }

            Color result = Color.FromArgb(
                (int)Math.Round(r * 255),
                (int)Math.Round(g * 255),
                (int)Math.Round(b * 255)
            );

            return result;
        }


        /// <summary>
        /// Shows only the gauge groups the channel supports; temperature appears if either sensor
        /// exists.
        /// </summary>
        public void SetCapability(IChannelCapability capability)
        {
            // Must be called before the first UpdateData that shows a reading, because
            // updateTelemetry reads this field when it builds its label map.
            _capability = capability;
            groupIOut.Visible = capability.HasIOut;
            groupTemp.Visible = capability.HasExternalTemp || capability.HasChipTemp;
            groupVIn.Visible = capability.HasVIn;
            groupIOut.Visible = capability.HasIOut;

        }


        public void SetControlActionWatcher(IControlActionWatcher watcher)
        {
            _controlActionWatcher = watcher;
        }

        /// <summary>
        /// A reading is written only when the capability reported by the provider includes it.
        /// Temperature also needs groupTemp to be enabled. The provider is stored so click handlers
        /// know data has arrived.
        /// </summary>
        public void UpdateData(IChannelTelemetryProvider provider)
        {
            // A null provider changes nothing and leaves the earlier provider in place.
            if (provider == null)
                return;
            _provider = provider;
            AllLimits all = provider.AllLimits;
            if (groupTemp.Enabled)
            {
                if (provider.Capability.HasChipTemp || provider.Capability.HasExternalTemp)
                {
                    float temp = 0f;
                    // Both branches below replace this starting value.
                    var tempLimits = all.ExternalTempLimits;
                    // The external sensor wins when both are present; the bulb and the gauge share
                    // the limits that were chosen.
                    if (provider.Capability.HasExternalTemp)
                    {
                        temp = provider.ExternalTemp;
                        tempLimits = all.ExternalTempLimits;
                    }
                    else
                    {
                        temp = provider.ChipTemp;
                        tempLimits = all.InternalTempLimits;
                    }
                    // Gauge, label and bulb get the same reading and the same limits, so all three
                    // stay in step.
                    updateTelemetry(temp, gaugeTemp, tempLimits);
                    temperatureBulb1.Limits = tempLimits;
                    temperatureBulb1.Value = temp;
                }
            }
            if (provider.Capability.HasIOut)
            {
                // Each channel's own limits go to its gauge. The label text comes from the shared
                // label map.
                updateTelemetry(provider.IOut, gaugeIOut, all.IoutLimits);
            }
            if (provider.Capability.HasVIn)
            {
                updateTelemetry(provider.VIn, gaugeVin, all.VinLimits);
            }
            if (provider.Capability.HasVOut)
            {
                updateTelemetry(provider.VOut, gaugeVOut, all.VoutLimits);
                // The reference indicator is placed at the nominal Vout limit on every update.
                gaugeVOut.ReferenceValue = all.VoutLimits.Nominal.Value;
            }

            // Scale end values depend on the chip type. Any other type keeps the previous ends,
            // which start at 8 for Vout and 26 for Vin as set in InitializeComponent.
            if (provider.GetChip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3886 ||
                provider.GetChip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3886)
            {
                gaugeVOut.Endvalue = 14;
                gaugeVin.Endvalue = 60;
            }
            else if (provider.GetChip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3889 ||
                provider.GetChip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Ltm4706)
            {
                gaugeVOut.Endvalue = 60;
                gaugeVin.Endvalue = 60;
            }
            else if (provider.GetChip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen7880)
            {
                gaugeVOut.Endvalue = 60;
                gaugeVin.Endvalue = 60;
            }


            // Mirrors the hardware output state on the power button. A click on the button goes
            // through powerIndicator1_PowerStateChanged.
            powerIndicator1.IsOn = provider.IsOutputOn;

            List<string> faults = provider.FaultList;
            // The same 200-unit width threshold gates click handling in OnClick and the group
            // click handlers.
            bool largeEnoughToDisplay = DeviceBounds.Width > 200f;
            // && binds tighter than ||, so faults always show the overlay, while warnings show it
            // only when the dashboard is wider than 200.
            groupFaultOverlay.Visible = provider.HasFaults || provider.HasWarnings && largeEnoughToDisplay;
            // One entry per line. An empty list gives empty text.
            rectWarnList.Text = string.Join("\n", provider.WarnList.ToArray());
            rectFaultList.Text = string.Join("\n", provider.FaultList.ToArray());
            // The overlay follows the provider's HasFaults and HasWarnings flags, while each list
            // box follows whether its list has entries.
            bool hasFaults = provider.FaultList.Count > 0;
            bool hasWarn = provider.WarnList.Count > 0;
            groupFaultList.Visible = hasFaults;
            groupWarningList.Visible = hasWarn;
        }

        /// <summary>
        /// Flattens nested groups depth first. Groups themselves are never yielded, only their
        /// non-group descendants.
        /// </summary>
        public IEnumerable<Element> nonGroupElements(ChildCollection elements)
        {
            // Lazy and depth first: elements are produced in collection order as the caller
            // enumerates.
            foreach (Element e in elements)
            {
                if (e is Group)
                {
                    // Recurses into each group so that leaves at any depth are returned in place
                    // of the group.
                    foreach (Element innerelem in nonGroupElements((e as Group).Elements))
                    {
                        yield return innerelem;
                    }
                }
                else
                {
                    yield return e;
                }
            }
        }


        /// <summary>
        /// Runs the base handling first, then records the point.
        /// </summary>
        public override void OnMouseMove(ElementMouseEventArgs args)
        {
            base.OnMouseMove(args);
            // Click hit tests use this last mouse-move point in device coordinates.
            _lastMouseMovePoint = args.DevicePoint;
        }

        /// <summary>
        /// Below 200 device units wide no area is handled, and the click goes to the base class.
        /// </summary>
        public override void OnClick(InputEventArgs args)
        {
            // Shares the threshold used in UpdateData and in the group click handlers.
            bool largeEnoughToDisplay = DeviceBounds.Width > 200f;
            if (largeEnoughToDisplay)
            {
                bool ctrlDown = ObjectFactory.GetInstance<IApplicationController>().KeyWatcher.ControlDown;
                // Scratch collection that the HitTest calls below require; its contents are not
                // read afterwards.
                ElementCollection pickedShapes = new ElementCollection();
                // Order matters: the first matching area takes the click, with plot-all checked
                // before temperature, power, Vin, Iout and Vout.
                if (args.AffectedElements.Contains(groupPlotAll))
                {
                    // The click is marked handled even when no provider has arrived yet, so it
                    // never falls through to the base.
                    args.Handled = true;
                    if (_provider != null)
                    {
                        // Focus changes are sent only after UpdateData has supplied a provider.
                        _controlActionWatcher.SetTelemetryFocus(TestBoardMap.eTelemtryFocus.All);
                    }
                }
                else if (tempClickArea.HitTest(_lastMouseMovePoint, pickedShapes))
                {
                    args.Handled = true;
                    if (_provider != null)
                    {
                        // Uses the same choice as UpdateData: external when present, otherwise the
                        // chip sensor.
                        if (_provider.Capability.HasExternalTemp)
                        {
                            _controlActionWatcher.SetTelemetryFocus(TestBoardMap.eTelemtryFocus.TempExternal);
                        }
                        else
                        {
                            _controlActionWatcher.SetTelemetryFocus(TestBoardMap.eTelemtryFocus.TempInternal);
                        }
                    }
                }
                else if (powerIndicatorClickArea.HitTest(_lastMouseMovePoint, pickedShapes))
                {
                    // The nearly transparent click area covers the button, so the click is caught
                    // here and forwarded.
                    args.Handled = true;
                    // Forwards the click so the indicator's own toggle and PowerStateChanged logic
                    // runs.
                    powerIndicator1.OnClick(new InputEventArgs());
                }
                else if (vinClickArea.HitTest(_lastMouseMovePoint, pickedShapes))
                {
                    args.Handled = true;
                    if (_provider != null)
                    {
                        _controlActionWatcher.SetTelemetryFocus(TestBoardMap.eTelemtryFocus.Vin);
                    }
                }
                else if (gaugeIOut.HitTest(_lastMouseMovePoint, pickedShapes))
                {
                    args.Handled = true;
                    if (_provider != null)
                    {
                        _controlActionWatcher.SetTelemetryFocus(TestBoardMap.eTelemtryFocus.Iout);
                    }
                }
                else if (gaugeVOut.HitTest(_lastMouseMovePoint, pickedShapes))
                {
                    args.Handled = true;
                    if (_provider != null)
                    {
                        _controlActionWatcher.SetTelemetryFocus(TestBoardMap.eTelemtryFocus.Vout);
                    }
                }
            }

            // Clicks on small dashboards, or clicks that hit no area, keep the base behaviour.
            if (!args.Handled)
            {
                base.OnClick(args);
            }
        }



        /// <summary>
        /// Passes bounds changes straight to the base and returns its result.
        /// </summary>
        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes)
        {
            return base.SetBoundsCore(newBounds, changes);
        }



        /// <summary>
        /// Does nothing until SetControlActionWatcher has been called. Values queued before then
        /// stay queued and are sent on the first tick after a watcher arrives.
        /// </summary>
        void _setpointUpdatTimer_Tick(object sender, System.EventArgs e)
        {
            if (_controlActionWatcher != null)
            {
                // The count check outside the lock is only a quick skip; the queue is drained
                // under the lock taken in gaugeVOut_ReferenceIndicatorChanged.
                if (_referenceIndicatorChangedEvents.Count > 0)
                {
                    // Replaced by the loop below, because the count was above zero when checked.
                    float val = 0.0f;
                    lock (_referenceIndicatorChangedEvents)
                    {
                        // Drains every queued setpoint but keeps only the last, so a drag that
                        // raised many events sends a single voltage per tick.
                        while (_referenceIndicatorChangedEvents.Count > 0)
                        {
                            val = _referenceIndicatorChangedEvents.Dequeue();
                        }
                    }
                    // Called after the lock is released, so new reference events can be queued
                    // while the voltage is being sent.
                    _controlActionWatcher.SetOutputVoltageAsync(val);
                }
            }
        }


        /// <summary>
        /// Plain lerp: percent 0 returns start, percent 1 returns dest.
        /// </summary>
        private float linearInterp(float start, float dest, float percent)
        {
            // Example: start 0, dest 255, percent 0.25 gives 63.75, which interpColor rounds to
            // 64.
            return (start * (1f - percent) + dest * percent);
        }

        /// <summary>
        /// Runs on each display update and drives only the logo. Gauges and labels change only
        /// through UpdateData.
        /// </summary>
        private void Display_Updating(object sender, System.EventArgs eventArgs)
        {
            // Re-entrancy guard. Every return taken after _updating is set must clear it first, or
            // the logo stops updating for good.
            if (_updating) return;
            // Skips hidden dashboards, and skips while the application is busy once startup is
            // complete.
            if (!Visible || 
                (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.StartupComplete &&
                !ObjectFactory.GetInstance<IApplicationController>().GUIIdle))
                return;
            _updating = true;
            // Each transition lasts 4000 ms from here on, not the 2000 ms set at construction.
            _colorTransitionTime = 4000f;
            // The animated logo is shown only when the dashboard is wider than 400.
            linear_logo2.Visible = DeviceBounds.Width > 400f;
           
            // With the output off the logo is drawn in _offColor and the colour cycle is not
            // advanced. The stopwatch keeps running, so the next frame after power-on may jump
            // straight to the end of the current transition.
            if (_provider != null && (!_provider.IsOutputOn && !_provider.IsOutputOn))
            {
                (linear_logo2.LogoFill as PathGradientFill).StartColor = _offColor;
                (linear_logo2.Stroke.Fill as PathGradientFill).StartColor = _offColor;
            
                // Must be cleared before this early return, or no later update runs.
                _updating = false;
                return;
            }
           

            // A hidden logo is not recoloured, but its stopwatch keeps running.
            if (_animateLogo && linear_logo2.Visible)
            {
                // Fraction of the current transition, clamped to 0..1. Example: 1000 ms elapsed /
                // 4000 ms = 0.25.
                _percentToTargetColor = _colorTransitionWatch.ElapsedMilliseconds * 1.0f / _colorTransitionTime;
                // The clamp keeps the blend inside 0..1; without it a late frame would run past
                // the target colour.
                _percentToTargetColor = Math.Min(1, _percentToTargetColor);
                _percentToTargetColor = Math.Max(0, _percentToTargetColor);


                // Example: 2000 ms into a 4000 ms transition from (0,128,0) to (0,0,255) gives
                // (0,64,128).
                Color newColor = interpColor(_startingColor, _destColor, _percentToTargetColor);
                // At the end of a transition the stopwatch restarts, the reached colour becomes
                // the new start, and a fresh random target is picked.
                if (_percentToTargetColor >= 1.0f)
                {
                    _colorTransitionWatch.Reset();
                    _colorTransitionWatch.Start();
                    newColor = _destColor;
                    _startingColor = _destColor;
                    _destColor = randomTargetColor(_startingColor);
                }
                (linear_logo2.LogoFill as PathGradientFill).StartColor = newColor;
                (linear_logo2.Stroke.Fill as PathGradientFill).StartColor = newColor;
            }

            _updating = false;
        }

        /// <summary>
        /// Returns the next logo target colour.
        /// </summary>
        private Color randomTargetColor(Color thisColor)
        {
            // Overwritten below before it is returned.
            Color nextColor = Color.FromArgb(60, 60, 60);
            Color[] colors = new Color[]
            {
                Color.Pink,
            };
            // With a single entry in the array, (n + 1) % 1 is always 0, so the Pink branch below
            // is always taken and each result is a random HSL colour.
            _colorSequenceNumber = (_colorSequenceNumber + 1) % (colors.Length);
            nextColor = colors[_colorSequenceNumber];
            if(nextColor == Color.Pink)
            {
                // Random hue over the full wheel, saturation 0.2 to 1.0 and lightness 0.4 to 0.9,
                // so the logo never goes grey, black or white.
                nextColor = HSLtoRGB(_random.NextDouble(), (_random.NextDouble()*.8)+.2, (_random.NextDouble()*.5)+.4);

            }
         
            return nextColor;
        }

        /// <summary>
        /// Blends each channel on its own, rounds it and drops alpha. Example: (0,128,0) to
        /// (0,0,255) at 0.5 gives (0,64,128).
        /// </summary>
        private Color interpColor(Color startingColor, Color destColor, float percentToTargetColor)
        {
            // Math.Round rounds halves to even, so 127.5 becomes 128 and 126.5 becomes 126. Each
            // channel is rounded separately.
            int r = (int)(Math.Round(this.linearInterp(startingColor.R, destColor.R, percentToTargetColor)));
            int g = (int)(Math.Round(this.linearInterp(startingColor.G, destColor.G, percentToTargetColor)));
            int b = (int)(Math.Round(this.linearInterp(startingColor.B, destColor.B, percentToTargetColor)));
            // The result is fully opaque whatever the alpha of either input.
            return Color.FromArgb(r, g, b);
        }
        
        /// <summary>
        /// Runs for every reference-indicator move on the Vout gauge; values are only queued here
        /// and sent by the 200 ms timer.
        /// </summary>
        void gaugeVOut_ReferenceIndicatorChanged(object sender, System.EventArgs e)
        {
            // Same lock object as in the timer tick, so a value is never added while the queue is
            // being drained.
            lock (_referenceIndicatorChangedEvents)
            {
                // Reads the gauge's reference value at the moment the event is raised.
                _referenceIndicatorChangedEvents.Enqueue(gaugeVOut.ReferenceValue);
            }
        }


        /// <summary>
        /// Sets the gauge's limits, then its value, then writes the same value to the matching
        /// label.
        /// </summary>
        private void updateTelemetry(float value, GlowingRadialGauge p1, Limits paramLimits)
        {
            // The label map is built lazily on the first call. _capability must already be set by
            // SetCapability, and p1 must be one of the four mapped gauges, or the lookup throws.
            if (_gaugeLabels == null)
            {
                _gaugeLabels = new Dictionary<GlowingRadialGauge, ValueLabel>();
                _gaugeLabels.Add(gaugeIOut, new ValueLabel("Iout", "f1", "(A)", lblIOut));
                // Temperature label name; whether the sensor is external or internal is written to
                // lblTempType instead.
                string tempName = string.Format("Temp");
                _gaugeLabels.Add(gaugeTemp, new ValueLabel(tempName, "f1", "(°C)", lblTemp));
                // Set only once, when the map is built. lblTempType is hidden in the constructor,
                // so the text does not show unless that is changed.
                lblTempType.Text = string.Format("{0}", (_capability.HasExternalTemp ? "External" : "Internal"));
                _gaugeLabels.Add(gaugeVin, new ValueLabel("Vin", "f1", "(V)", lblVin));
                // Vout shows three decimals, while the other labels show one.
                _gaugeLabels.Add(gaugeVOut, new ValueLabel("Vout", "f3", "(V)", lblVOut));
            }
            // Limits go in before the value, so the gauge sees the value against the new limits.
            p1.Limits = paramLimits;
            p1.Value = value;
            // Throws KeyNotFoundException for any gauge not added above.
            _gaugeLabels[p1].Value = value;
        }

        /// <summary>
        /// Raised by the power button. Sends the button's requested state to the hardware; the
        /// displayed state is corrected on the next UpdateData from IsOutputOn.
        /// </summary>
        private void powerIndicator1_PowerStateChanged(object sender, System.EventArgs e)
        {
            // Acts only while attached to a canvas. The wait cursor is cleared in finally even if
            // the hardware write throws.
            Canvas c = GetCanvas();
            // With no canvas the request is dropped and nothing is sent.
            if (c != null)
            {
                System.Windows.Forms.Application.UseWaitCursor = true;
                try
                {
                    if (_controlActionWatcher != null)
                    {
                        // The requested state is staged first and then committed with
                        // WriteToHardware.
                        _controlActionWatcher.SetOutputOn(powerIndicator1.RequestedOn);
                        // Blocks the UI thread until it returns, so the wait cursor stays up for
                        // the whole write.
                        _controlActionWatcher.WriteToHardware();
                    }
                }
                finally
                {
                    System.Windows.Forms.Application.UseWaitCursor = false;
                }
            }
        }

        /// <summary>
        /// Group-level click handler for the Vout group. It follows the same width rule as OnClick
        /// and sends a focus change only after a provider has arrived.
        /// </summary>
        private void groupVout_Click(object sender, InputEventArgs e)
        {
            bool largeEnoughToDisplay = DeviceBounds.Width > 200f;
            if (largeEnoughToDisplay)
            {
                e.Handled = true;
                if (_provider != null)
                {
                    _controlActionWatcher.SetTelemetryFocus(TestBoardMap.eTelemtryFocus.Vout);
                }
            }
        }

        /// <summary>
        /// Same as groupVout_Click but sets focus to output current.
        /// </summary>
        private void groupIOut_Click(object sender, InputEventArgs e)
        {
            bool largeEnoughToDisplay = DeviceBounds.Width > 200f;
            if (largeEnoughToDisplay)
            {
                e.Handled = true;
                if (_provider != null)
                {
                    _controlActionWatcher.SetTelemetryFocus(TestBoardMap.eTelemtryFocus.Iout);
                }
            }
        }

        private void tempClickArea_Click(object sender, InputEventArgs e)
        {
        }

        /// <summary>
        /// Builds the element tree: three top-level elements, the whole dashboard group, the power
        /// click area and the flat fast-render ellipse. All gauges, labels, lists and the logos sit
        /// inside the dashboard group. Scales start at 0..8 for Vout, 0..50 for Iout, 0..26 for Vin
        /// and 0..140 for the hidden temperature gauge. The fault overlay, both list groups, group1
        /// and ellipse5 start hidden. BeginInit and EndInit bracket all setup so each component
        /// gets its whole configuration before it initialises.
        /// </summary>
        private void InitializeComponent()
        {
            PathGradientFill pathGradientFill1 = new PathGradientFill(GradientType.Radial);
            Stroke stroke1 = new Stroke(pathGradientFill1);
            TextAppearance textAppearance1 = new TextAppearance(Color.FromArgb(128, 128, 255));
            TextAppearance textAppearance2 = new TextAppearance(Color.FromArgb(255, 192, 128));
            TextAppearance textAppearance3 = new TextAppearance(Color.FromArgb(128, 255, 128));
            PathGradientFill pathGradientFill2 = new PathGradientFill(GradientType.Shape);
            Stroke stroke2 = new Stroke(Color.FromArgb(128, 255, 128));
            PathGradientFill pathGradientFill3 = new PathGradientFill(GradientType.Shape);
            Stroke stroke3 = new Stroke(Color.White);
            TextAppearance textAppearance4 = new TextAppearance(Color.White);
            PathGradientFill pathGradientFill4 = new PathGradientFill(GradientType.Shape);
            Stroke stroke4 = new Stroke(Color.FromArgb(198, 99, 0));
            PathGradientFill pathGradientFill5 = new PathGradientFill(GradientType.Shape);
            Stroke stroke5 = new Stroke(Color.FromArgb(128, 128, 255));
            PathGradientFill pathGradientFill6 = new PathGradientFill(GradientType.Radial);
            Stroke stroke6 = new Stroke();
            Stroke stroke7 = new Stroke(Color.White);
            Stroke stroke8 = new Stroke(Color.FromArgb(220, 224, 224, 224));
            PathGradientFill pathGradientFill7 = new PathGradientFill(GradientType.Radial);
            LinearGradientFill linearGradientFill1 = new LinearGradientFill();
            Stroke stroke9 = new Stroke(linearGradientFill1);
            TextAppearance textAppearance5 = new TextAppearance(Color.White);
            TextAppearance textAppearance6 = new TextAppearance(Color.FromArgb(128, 255, 128));
            TextAppearance textAppearance7 = new TextAppearance(Color.White);
            PathGradientFill pathGradientFill8 = new PathGradientFill(GradientType.Shape);
            PathGradientFill pathGradientFill9 = new PathGradientFill(GradientType.Shape);
            Stroke stroke10 = new Stroke(Color.FromArgb(77, 255, 255, 255));
            PathGradientFill pathGradientFill10 = new PathGradientFill(GradientType.Radial);
            Stroke stroke11 = new Stroke(Color.FromArgb(156, 255, 255, 255));
            TextAppearance textAppearance8 = new TextAppearance(Color.FromArgb(255, 192, 128));
            Stroke stroke12 = new Stroke(Color.FromArgb(255, 192, 128));
            Stroke stroke13 = new Stroke(Color.FromArgb(220, 105, 105, 105));
            PathGradientFill pathGradientFill11 = new PathGradientFill(GradientType.Radial);
            Stroke stroke14 = new Stroke(Color.FromArgb(156, 255, 224, 192));
            Stroke stroke15 = new Stroke(Color.FromArgb(143, 255, 255, 255));
            TextAppearance textAppearance9 = new TextAppearance(Color.FromArgb(128, 128, 255));
            Stroke stroke16 = new Stroke(Color.FromArgb(128, 128, 255));
            Stroke stroke17 = new Stroke(Color.FromArgb(220, 224, 224, 224));
            TextAppearance textAppearance10 = new TextAppearance(Color.FromArgb(128, 255, 128));
            PathGradientFill pathGradientFill12 = new PathGradientFill(GradientType.Radial);
            TextAppearance textAppearance11 = new TextAppearance(Color.Black);
            PathGradientFill pathGradientFill13 = new PathGradientFill(GradientType.Radial);
            TextAppearance textAppearance12 = new TextAppearance(Color.Black);
            PathGradientFill pathGradientFill14 = new PathGradientFill(GradientType.Radial);
            Stroke stroke18 = new Stroke(Color.FromArgb(176, 255, 255, 255));
            TextAppearance textAppearance13 = new TextAppearance(Color.White);
            PathGradientFill pathGradientFill15 = new PathGradientFill(GradientType.Radial);
            Stroke stroke19 = new Stroke(Color.FromArgb(167, 255, 255, 255));
            TextAppearance textAppearance14 = new TextAppearance(Color.White);
            PathGradientFill pathGradientFill16 = new PathGradientFill(GradientType.Radial);
            Stroke stroke20 = new Stroke(Color.FromArgb(238, 255, 255, 255));
            PathGradientFill pathGradientFill17 = new PathGradientFill(GradientType.Radial);
            Stroke stroke21 = new Stroke(pathGradientFill17);
            PathGradientFill pathGradientFill18 = new PathGradientFill(GradientType.Radial);
            Stroke stroke22 = new Stroke(Color.White);
            Stroke stroke23 = new Stroke(Color.Lime);
            TextAppearance textAppearance15 = new TextAppearance(Color.Black);
            Stroke stroke24 = new Stroke(Color.FromArgb(104, 128, 255, 128));
            TextAppearance textAppearance16 = new TextAppearance(Color.FromArgb(128, 255, 128));
            Stroke stroke25 = new Stroke(Color.FromArgb(192, 255, 192));
            Stroke stroke26 = new Stroke(Color.FromArgb(220, 192, 255, 192));
            Stroke stroke27 = new Stroke(Color.FromArgb(220, 192, 255, 192));
            TextAppearance textAppearance17 = new TextAppearance(Color.FromArgb(128, 255, 128));
            PathGradientFill pathGradientFill19 = new PathGradientFill(GradientType.Radial);
            PathGradientFill pathGradientFill20 = new PathGradientFill(GradientType.Radial);
            PathGradientFill pathGradientFill21 = new PathGradientFill(GradientType.Radial);
            Stroke stroke28 = new Stroke(pathGradientFill21);
            Stroke stroke29 = new Stroke(Color.FromArgb(128, 194, 192, 226));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestGauges));
            ellipse1 = new Ellipse();
            lblVin = new PointText();
            lblIOut = new PointText();
            lblTemp = new PointText();
            rectTempLabel = new Prodige.Drawing.Rectangle();
            rectangle2 = new Prodige.Drawing.Rectangle();
            lblVOut = new PointText();
            rectangle3 = new Prodige.Drawing.Rectangle();
            rectangle4 = new Prodige.Drawing.Rectangle();
            groupVout = new Group();
            gaugeVOut = new GlowingRadialGauge();
            tempClickArea = new Polyline();
            lblTempType = new PointText();
            ellipse2 = new Ellipse();
            pointText1 = new PointText();
            group1 = new Group();
            linear_logo1 = new Linear_logo();
            ellipse4 = new Ellipse();
            vinClickArea = new Polyline();
            groupIOut = new Group();
            gaugeIOut = new GlowingRadialGauge();
            groupVIn = new Group();
            gaugeVin = new GlowingRadialGauge();
            groupTemp = new Group();
            temperatureBulb1 = new TemperatureBulb();
            rectangle8 = new Prodige.Drawing.Rectangle();
            rectWarnList = new Prodige.Drawing.Rectangle();
            rectangle6 = new Prodige.Drawing.Rectangle();
            rectFaultList = new Prodige.Drawing.Rectangle();
            faultOverlay = new Ellipse();
            groupWarningList = new Group();
            groupFaultList = new Group();
            groupFaultOverlay = new Group();
            ellipse3 = new Ellipse();
            rectangle1 = new Prodige.Drawing.Rectangle();
            polyline1 = new Polyline();
            pointText2 = new PointText();
            groupPlotAll = new Group();
            groupWholeDashboard = new Group();
            gaugeTemp = new GlowingRadialGauge();
            powerIndicator1 = new PowerIndicator();
            linear_logo2 = new Linear_logo();
            ellipse5 = new Ellipse();
            powerIndicatorClickArea = new Ellipse();
            ((System.ComponentModel.ISupportInitialize)(gaugeVOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(linear_logo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gaugeIOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gaugeVin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(temperatureBulb1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gaugeTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(powerIndicator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(linear_logo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ellipse1
            // 
            ellipse1.DrawAction = ShapeDrawAction.Fill;
            ellipse1.Location = new Vector(-19f, 21.74999f);
            ellipse1.Scaling = new Scaling(0.7327383f, 0.6860644f);
            ellipse1.Shearing = 0.009935178f;
            ellipse1.Size = new FSize(982f, 652.9999f);
            pathGradientFill1.BlendFocus = 0.74f;
            pathGradientFill1.BlendFocusScale = 0.9f;
            pathGradientFill1.EndColor = Color.Black;
            pathGradientFill1.StartColor = Color.LightGray;
            stroke1.Width = 4f;
            ellipse1.Stroke = stroke1;
            ellipse1.Style = "";
            // 
            // lblVin
            // 
            lblVin.Location = new Vector(221.5173f, 456.5703f);
            lblVin.Text = "";
            textAppearance1.Size = 11f;
            lblVin.TextAppearance = textAppearance1;
            // 
            // lblIOut
            // 
            lblIOut.Location = new Vector(603f, 452f);
            lblIOut.Text = "";
            textAppearance2.Size = 11f;
            lblIOut.TextAppearance = textAppearance2;
            // 
            // lblTemp
            // 
            lblTemp.Location = new Vector(787.3209f, 367.8689f);
            lblTemp.Text = "";
            textAppearance3.Size = 12f;
            lblTemp.TextAppearance = textAppearance3;
            // 
            // rectTempLabel
            // 
            rectTempLabel.CornerRadii = new Radii(10f);
            pathGradientFill2.GradientColors.AddRange(new GradientColor[] {
                new GradientColor(0f, Color.FromArgb(0, 0, 0, 0)),
                new GradientColor(0.153f, Color.FromArgb(198, 0, 32, 0)),
                new GradientColor(1f, Color.Black),
                new GradientColor(1f, Color.Black)});
            rectTempLabel.Fill = pathGradientFill2;
            rectTempLabel.Location = new Vector(755.0735f, 346.9801f);
            rectTempLabel.Size = new FSize(68.28855f, 39.96079f);
            stroke2.Width = 2f;
            rectTempLabel.Stroke = stroke2;
            // 
            // rectangle2
            // 
            rectangle2.CornerRadii = new Radii(10f);
            pathGradientFill3.GradientColors.AddRange(new GradientColor[] {
                new GradientColor(0f, Color.FromArgb(0, 0, 0, 0)),
                new GradientColor(0.153f, Color.FromArgb(198, 64, 64, 64)),
                new GradientColor(1f, Color.Black),
                new GradientColor(1f, Color.Black)});
            rectangle2.Fill = pathGradientFill3;
            rectangle2.Location = new Vector(432.0736f, 378.894f);
            rectangle2.Size = new FSize(96.60821f, 53.76154f);
            stroke3.Width = 2f;
            rectangle2.Stroke = stroke3;
            // 
            // lblVOut
            // 
            lblVOut.Location = new Vector(481.4863f, 406.4998f);
            lblVOut.Text = "";
            textAppearance4.Size = 14f;
            lblVOut.TextAppearance = textAppearance4;
            // 
            // rectangle3
            // 
            rectangle3.CornerRadii = new Radii(10f);
            pathGradientFill4.GradientColors.AddRange(new GradientColor[] {
                new GradientColor(0f, Color.FromArgb(0, 0, 0, 0)),
                new GradientColor(0.153f, Color.FromArgb(198, 72, 36, 0)),
                new GradientColor(1f, Color.Black),
                new GradientColor(1f, Color.Black)});
            rectangle3.Fill = pathGradientFill4;
            rectangle3.Location = new Vector(576f, 432f);
            rectangle3.Size = new FSize(60f, 40f);
            stroke4.Width = 2f;
            rectangle3.Stroke = stroke4;
            // 
            // rectangle4
            // 
            rectangle4.CornerRadii = new Radii(10f);
            pathGradientFill5.GradientColors.AddRange(new GradientColor[] {
                new GradientColor(0f, Color.FromArgb(0, 0, 0, 0)),
                new GradientColor(0.153f, Color.FromArgb(198, 0, 0, 79)),
                new GradientColor(1f, Color.Black),
                new GradientColor(1f, Color.Black)});
            rectangle4.Fill = pathGradientFill5;
            rectangle4.Location = new Vector(185.0468f, 431.2574f);
            rectangle4.Size = new FSize(75.68277f, 46.49236f);
            stroke5.Width = 2f;
            rectangle4.Stroke = stroke5;
            // 
            // groupVout
            // 
            groupVout.Elements.AddRange(new Element[] {
                gaugeVOut,
                rectangle2,
                lblVOut});
            groupVout.Click += new InputEventHandler(groupVout_Click);
            // 
            // gaugeVOut
            // 
            gaugeVOut.CounterClockwise = false;
            gaugeVOut.DisplayCenterDial = true;
            gaugeVOut.DragingReferenceIndicator = false;
            gaugeVOut.Endvalue = 8D;
            gaugeVOut.FaceShineOpacity = 0.1490196f;
            pathGradientFill6.BlendFocusScale = 1f;
            pathGradientFill6.EndColor = Color.Black;
            pathGradientFill6.FocusPoint = new Vector(0.5f, 0.8f);
            pathGradientFill6.GammaCorrection = true;
            pathGradientFill6.StartColor = Color.DimGray;
            gaugeVOut.Fill = pathGradientFill6;
            gaugeVOut.GaugeFaceStyle = "";
            gaugeVOut.HandSize = 10f;
            gaugeVOut.IndicatorEndRadius = 0.9f;
            gaugeVOut.IndicatorStartRadius = 0f;
            stroke6.Width = 10f;
            gaugeVOut.IndicatorStroke = stroke6;
            gaugeVOut.Labelspacing = 2;
            gaugeVOut.Location = new Vector(327.0001f, 188.9999f);
            gaugeVOut.MajorScaleTextAppearance = null;
            stroke7.Width = 4f;
            gaugeVOut.MajorStroke = stroke7;
            gaugeVOut.MajorTickLength = 0.11f;
            gaugeVOut.MajorTickSpacing = 0.5D;
            stroke8.Width = 0f;
            gaugeVOut.MinorStroke = stroke8;
            gaugeVOut.MinorTickLength = 0.04f;
            gaugeVOut.MinorTickSpacing = 0.1D;
            gaugeVOut.ReferenceLabel = "";
            gaugeVOut.ReferenceValue = 1f;
            gaugeVOut.RenderAppearance = null;
            pathGradientFill7.BlendFocus = 0.7f;
            pathGradientFill7.BlendFocusScale = 0.78f;
            pathGradientFill7.EndColor = Color.FromArgb(221, 0, 0, 0);
            pathGradientFill7.EndOpacity = 0.8666667f;
            pathGradientFill7.FocusScaling = new Scaling(0.9f, 0.9f);
            pathGradientFill7.StartColor = Color.FromArgb(74, 255, 255, 255);
            pathGradientFill7.StartOpacity = 0.2901961f;
            gaugeVOut.RimFill = pathGradientFill7;
            gaugeVOut.ShowLimits = false;
            gaugeVOut.ShowReferenceIndicator = false;
            gaugeVOut.ShowTicks = true;
            gaugeVOut.Size = new FSize(290f, 290f);
            gaugeVOut.StartAngle = 160f;
            gaugeVOut.StartValue = 0D;
            linearGradientFill1.EndColor = Color.FromArgb(187, 255, 255, 255);
            linearGradientFill1.EndOpacity = 0.7333333f;
            linearGradientFill1.StartOpacity = 0.3294118f;
            stroke9.EndCap = LineCap.Triangle;
            stroke9.StartCap = LineCap.Round;
            stroke9.Width = 20f;
            gaugeVOut.Stroke = stroke9;
            gaugeVOut.SweepAngle = 220f;
            textAppearance5.RenderingHint = TextRenderingHint.AntiAliasGridFit;
            textAppearance5.Size = 28f;
            textAppearance5.SizeUnit = GraphicsUnit.World;
            gaugeVOut.TextAppearance = textAppearance5;
            gaugeVOut.UseFastRendering = false;
            gaugeVOut.UseLimitsForCenterColor = true;
            gaugeVOut.Value = 0f;
            // 
            // tempClickArea
            // 
            tempClickArea.Closed = true;
            tempClickArea.DrawAction = ShapeDrawAction.Fill;
            tempClickArea.Fill = new SolidFill(0.2901961f);
            tempClickArea.Points.AddRange(new Vector[] {
                new Vector(805.3398f, 407.9383f),
                new Vector(756.0211f, 426.9073f),
                new Vector(725.6708f, 436.3918f),
                new Vector(699.1144f, 421.2167f),
                new Vector(672.5566f, 390.8662f),
                new Vector(661.176f, 356.7218f),
                new Vector(661.176f, 301.7115f),
                new Vector(646f, 263.7732f),
                new Vector(647.8974f, 241.0102f),
                new Vector(657.382f, 206.8659f),
                new Vector(682.0419f, 185.9999f),
                new Vector(708.5985f, 186.9483f),
                new Vector(738.9489f, 200.2267f),
                new Vector(769.2992f, 254.2888f),
                new Vector(793.9594f, 282.7425f),
                new Vector(812.9284f, 311.1957f),
                new Vector(830f, 334.9073f),
                new Vector(830f, 395.6083f)});
            tempClickArea.Click += new InputEventHandler(tempClickArea_Click);
            // 
            // lblTempType
            // 
            lblTempType.Location = new Vector(785.4246f, 401.0648f);
            lblTempType.Text = "";
            textAppearance6.Size = 12f;
            lblTempType.TextAppearance = textAppearance6;
            // 
            // ellipse2
            // 
            ellipse2.Fill = new SolidFill(Color.Black);
            ellipse2.Location = new Vector(363.5883f, 202.9439f);
            ellipse2.Size = new FSize(233.8525f, 202.2507f);
            // 
            // pointText1
            // 
            pointText1.Location = new Vector(490.7776f, 250.0557f);
            pointText1.Text = "";
            textAppearance7.FaceName = "";
            textAppearance7.Size = 24f;
            pointText1.TextAppearance = textAppearance7;
            // 
            // group1
            // 
            group1.Elements.AddRange(new Element[] {
                pointText1,
                ellipse2,
                linear_logo1});
            group1.Visible = false;
            // 
            // linear_logo1
            // 
            pathGradientFill8.FocusScaling = new Scaling(0.56f, 0.56f);
            pathGradientFill8.GradientColors.AddRange(new GradientColor[] {
                new GradientColor(0f, Color.FromArgb(30, 192, 255, 192)),
                new GradientColor(0.107f, Color.FromArgb(68, 128, 255, 128)),
                new GradientColor(0.458f, Color.FromArgb(64, 0, 0, 0)),
                new GradientColor(1f, Color.FromArgb(53, 224, 224, 224))});
            linear_logo1.Fill = pathGradientFill8;
            linear_logo1.Location = new Vector(408.6721f, 269.8149f);
            pathGradientFill9.FocusScaling = new Scaling(0.56f, 0.56f);
            pathGradientFill9.GradientColors.AddRange(new GradientColor[] {
                new GradientColor(0f, Color.FromArgb(30, 192, 255, 192)),
                new GradientColor(0.107f, Color.FromArgb(130, 128, 255, 128)),
                new GradientColor(0.458f, Color.FromArgb(130, 0, 0, 0)),
                new GradientColor(1f, Color.FromArgb(130, 224, 224, 224))});
            linear_logo1.LogoFill = pathGradientFill9;
            linear_logo1.Scaling = new Scaling(2.679669f, 2.780897f);
            linear_logo1.Shearing = -1.350093E-08f;
            linear_logo1.Size = new FSize(143.6853f, 68f);
            stroke10.Width = 1f;
            linear_logo1.Stroke = stroke10;
            // 
            // ellipse4
            // 
            ellipse4.DrawAction = ShapeDrawAction.Fill;
            pathGradientFill10.BlendFocus = 0.29f;
            pathGradientFill10.BlendFocusScale = 1f;
            pathGradientFill10.EndColor = Color.FromArgb(0, 0, 0, 0);
            pathGradientFill10.EndOpacity = 0f;
            pathGradientFill10.FocusPoint = new Vector(0.4872936f, 0.3566879f);
            pathGradientFill10.FocusScaling = new Scaling(0.63f, 0.63f);
            pathGradientFill10.StartColor = Color.FromArgb(217, 0, 0, 0);
            pathGradientFill10.StartOpacity = 0.8509804f;
            ellipse4.Fill = pathGradientFill10;
            ellipse4.Location = new Vector(-19f, 21.75001f);
            ellipse4.Scaling = new Scaling(0.7327383f, 0.6860644f);
            ellipse4.Shearing = 0.009935178f;
            ellipse4.Size = new FSize(982f, 652.9999f);
            // 
            // vinClickArea
            // 
            vinClickArea.Closed = true;
            vinClickArea.DrawAction = ShapeDrawAction.Fill;
            vinClickArea.Fill = new SolidFill(0.454902f);
            vinClickArea.Points.AddRange(new Vector[] {
                new Vector(258.6905f, 487.7899f),
                new Vector(186.8556f, 489.9998f),
                new Vector(157.385f, 450.2165f),
                new Vector(135.2819f, 392.7521f),
                new Vector(133.4402f, 333.0769f),
                new Vector(168.4369f, 251.3f),
                new Vector(199.7489f, 215.9375f),
                new Vector(245.7969f, 187.2046f),
                new Vector(258.6905f, 184.9946f),
                new Vector(269.7418f, 191.6251f),
                new Vector(274.5772f, 193.2826f),
                new Vector(290.0032f, 193.8355f),
                new Vector(293.6866f, 198.2555f),
                new Vector(302.8958f, 198.2555f),
                new Vector(325f, 226.9881f),
                new Vector(312.1062f, 262.3511f),
                new Vector(299.2126f, 282.2428f),
                new Vector(286.3196f, 319.8155f),
                new Vector(282.6353f, 355.1786f),
                new Vector(286.3196f, 397.1728f),
                new Vector(282.6353f, 434.7448f),
                new Vector(267.9002f, 465.6874f)});
            // 
            // groupIOut
            // 
            groupIOut.Elements.AddRange(new Element[] {
                gaugeIOut,
                rectangle3,
                lblIOut});
            groupIOut.Click += new InputEventHandler(groupIOut_Click);
            // 
            // gaugeIOut
            // 
            gaugeIOut.CounterClockwise = true;
            gaugeIOut.DisplayCenterDial = false;
            gaugeIOut.DragingReferenceIndicator = false;
            gaugeIOut.Endvalue = 50D;
            gaugeIOut.FaceShineOpacity = 0.1490196f;
            gaugeIOut.GaugeFaceStyle = "";
            gaugeIOut.HandSize = 50f;
            gaugeIOut.IndicatorEndRadius = 1.3f;
            gaugeIOut.IndicatorStartRadius = 1.4f;
            stroke11.EndCap = LineCap.Triangle;
            stroke11.StartCap = LineCap.Flat;
            stroke11.Width = 50f;
            gaugeIOut.IndicatorStroke = stroke11;
            gaugeIOut.Labelspacing = 2;
            gaugeIOut.Location = new Vector(498f, 337f);
            textAppearance8.Size = 18f;
            gaugeIOut.MajorScaleTextAppearance = textAppearance8;
            stroke12.Width = 4f;
            gaugeIOut.MajorStroke = stroke12;
            gaugeIOut.MajorTickLength = 0.15f;
            gaugeIOut.MajorTickSpacing = 5D;
            stroke13.Width = 1f;
            gaugeIOut.MinorStroke = stroke13;
            gaugeIOut.MinorTickLength = 0.05f;
            gaugeIOut.MinorTickSpacing = 1D;
            gaugeIOut.ReferenceLabel = "";
            gaugeIOut.ReferenceValue = 0f;
            gaugeIOut.RenderAppearance = null;
            pathGradientFill11.BlendFocus = 1f;
            pathGradientFill11.BlendFocusScale = 0.94f;
            pathGradientFill11.EndColor = Color.Black;
            pathGradientFill11.FocusScaling = new Scaling(0.9f, 0.9f);
            pathGradientFill11.StartColor = Color.FromArgb(255, 192, 128);
            gaugeIOut.RimFill = pathGradientFill11;
            gaugeIOut.ShowLimits = false;
            gaugeIOut.ShowReferenceIndicator = false;
            gaugeIOut.ShowTicks = true;
            gaugeIOut.Size = new FSize(200f, 200f);
            gaugeIOut.StartAngle = 130f;
            gaugeIOut.StartValue = 0D;
            stroke14.EndCap = LineCap.Triangle;
            stroke14.StartCap = LineCap.Flat;
            stroke14.Width = 50f;
            gaugeIOut.Stroke = stroke14;
            gaugeIOut.SweepAngle = 180f;
            gaugeIOut.TextAppearance = new TextAppearance(Color.FromArgb(255, 192, 128));
            gaugeIOut.UseFastRendering = false;
            gaugeIOut.UseLimitsForCenterColor = false;
            gaugeIOut.Value = 15f;
            // 
            // groupVIn
            // 
            groupVIn.Elements.AddRange(new Element[] {
                rectangle4,
                gaugeVin,
                lblVin,
                vinClickArea});
            // 
            // gaugeVin
            // 
            gaugeVin.CounterClockwise = false;
            gaugeVin.DisplayCenterDial = true;
            gaugeVin.DragingReferenceIndicator = false;
            gaugeVin.Endvalue = 26D;
            gaugeVin.FaceShineOpacity = 0f;
            gaugeVin.GaugeFaceStyle = "";
            gaugeVin.HandSize = 25f;
            gaugeVin.IndicatorEndRadius = 0.9f;
            gaugeVin.IndicatorStartRadius = 0f;
            stroke15.DashCap = DashCap.Round;
            stroke15.DashStyle = DashStyle.Solid;
            stroke15.EndCap = LineCap.Triangle;
            stroke15.StartCap = LineCap.Round;
            stroke15.Width = 25f;
            gaugeVin.IndicatorStroke = stroke15;
            gaugeVin.Labelspacing = 2;
            gaugeVin.Location = new Vector(107f, 171.9999f);
            textAppearance9.Size = 12f;
            gaugeVin.MajorScaleTextAppearance = textAppearance9;
            stroke16.StartCap = LineCap.Triangle;
            stroke16.Width = 4f;
            gaugeVin.MajorStroke = stroke16;
            gaugeVin.MajorTickLength = 0.08f;
            gaugeVin.MajorTickSpacing = 4D;
            stroke17.DashStyle = DashStyle.Solid;
            stroke17.Width = 2f;
            gaugeVin.MinorStroke = stroke17;
            gaugeVin.MinorTickLength = 0.03f;
            gaugeVin.MinorTickSpacing = 1D;
            gaugeVin.ReferenceLabel = "";
            gaugeVin.ReferenceValue = 0f;
            gaugeVin.RenderAppearance = null;
            gaugeVin.RimFill = new SolidFill(0f);
            gaugeVin.ShowLimits = false;
            gaugeVin.ShowReferenceIndicator = false;
            gaugeVin.ShowTicks = true;
            gaugeVin.Size = new FSize(356f, 372f);
            gaugeVin.StartAngle = 160f;
            gaugeVin.StartValue = 0D;
            gaugeVin.SweepAngle = 90f;
            textAppearance10.Size = 12f;
            gaugeVin.TextAppearance = textAppearance10;
            gaugeVin.UseFastRendering = false;
            gaugeVin.UseLimitsForCenterColor = false;
            gaugeVin.Value = 12f;
            // 
            // groupTemp
            // 
            groupTemp.Elements.AddRange(new Element[] {
                tempClickArea,
                rectTempLabel,
                lblTemp,
                lblTempType,
                temperatureBulb1});
            // 
            // temperatureBulb1
            // 
            temperatureBulb1.GoodRange = null;
            temperatureBulb1.Location = new Vector(682.4612f, 204.0206f);
            temperatureBulb1.OverFault = null;
            temperatureBulb1.OverWarn = null;
            temperatureBulb1.Size = new FSize(65.97201f, 199.0707f);
            temperatureBulb1.UnderFault = null;
            temperatureBulb1.UnderWarn = null;
            temperatureBulb1.Value = 0f;
            // 
            // rectangle8
            // 
            rectangle8.CornerRadii = new Radii(10f);
            pathGradientFill12.BlendFocus = 0.01f;
            pathGradientFill12.BlendFocusScale = 0.81f;
            pathGradientFill12.EndColor = Color.Black;
            pathGradientFill12.FocusScaling = new Scaling(0.88f, 0.88f);
            pathGradientFill12.StartColor = Color.FromArgb(204, 255, 215, 0);
            pathGradientFill12.StartOpacity = 0.8f;
            rectangle8.Fill = pathGradientFill12;
            rectangle8.Location = new Vector(260.873f, 175.63f);
            rectangle8.Scaling = new Scaling(1.800812f, 1.544515f);
            rectangle8.Size = new FSize(208f, 64f);
            rectangle8.Text = "";
            textAppearance11.BottomPadding = 10f;
            textAppearance11.FontStyle = FontStyle.Bold;
            textAppearance11.HorizontalAlignment = StringAlignment.Center;
            textAppearance11.LeftPadding = 10f;
            textAppearance11.RightPadding = 10f;
            textAppearance11.TopPadding = 10f;
            textAppearance11.VerticalAlignment = StringAlignment.Center;
            rectangle8.TextAppearance = textAppearance11;
            // 
            // rectWarnList
            // 
            rectWarnList.CornerRadii = new Radii(10f);
            pathGradientFill13.BlendFocus = 0.01f;
            pathGradientFill13.BlendFocusScale = 0.81f;
            pathGradientFill13.EndColor = Color.Black;
            pathGradientFill13.FocusScaling = new Scaling(0.88f, 0.88f);
            pathGradientFill13.StartColor = Color.FromArgb(204, 255, 215, 0);
            pathGradientFill13.StartOpacity = 0.8f;
            rectWarnList.Fill = pathGradientFill13;
            rectWarnList.Location = new Vector(260.8731f, 300.2699f);
            rectWarnList.Scaling = new Scaling(1.800812f, 1.544515f);
            rectWarnList.Size = new FSize(208f, 122f);
            rectWarnList.Text = "";
            textAppearance12.BottomPadding = 10f;
            textAppearance12.FontStyle = FontStyle.Bold;
            textAppearance12.HorizontalAlignment = StringAlignment.Near;
            textAppearance12.LeftPadding = 10f;
            textAppearance12.RightPadding = 10f;
            textAppearance12.Size = 8f;
            textAppearance12.TopPadding = 10f;
            textAppearance12.VerticalAlignment = StringAlignment.Center;
            rectWarnList.TextAppearance = textAppearance12;
            // 
            // rectangle6
            // 
            rectangle6.CornerRadii = new Radii(10f);
            pathGradientFill14.BlendFocus = 0.01f;
            pathGradientFill14.BlendFocusScale = 0.81f;
            pathGradientFill14.EndColor = Color.Black;
            pathGradientFill14.FocusScaling = new Scaling(0.88f, 0.88f);
            pathGradientFill14.StartColor = Color.FromArgb(204, 139, 0, 0);
            pathGradientFill14.StartOpacity = 0.8f;
            rectangle6.Fill = pathGradientFill14;
            rectangle6.Location = new Vector(307.1405f, 187.3954f);
            rectangle6.Scaling = new Scaling(1.766835f, 1.544515f);
            rectangle6.Size = new FSize(212f, 64f);
            stroke18.DashStyle = DashStyle.Dot;
            stroke18.Width = 3f;
            rectangle6.Stroke = stroke18;
            rectangle6.Text = "";
            textAppearance13.BottomPadding = 10f;
            textAppearance13.FontStyle = FontStyle.Bold;
            textAppearance13.HorizontalAlignment = StringAlignment.Center;
            textAppearance13.LeftPadding = 10f;
            textAppearance13.RightPadding = 10f;
            textAppearance13.TopPadding = 10f;
            textAppearance13.VerticalAlignment = StringAlignment.Center;
            rectangle6.TextAppearance = textAppearance13;
            // 
            // rectFaultList
            // 
            rectFaultList.CornerRadii = new Radii(10f);
            pathGradientFill15.BlendFocus = 0.01f;
            pathGradientFill15.BlendFocusScale = 0.81f;
            pathGradientFill15.EndColor = Color.Black;
            pathGradientFill15.FocusScaling = new Scaling(0.88f, 0.88f);
            pathGradientFill15.StartColor = Color.FromArgb(204, 139, 0, 0);
            pathGradientFill15.StartOpacity = 0.8f;
            rectFaultList.Fill = pathGradientFill15;
            rectFaultList.Location = new Vector(309.1405f, 312.0352f);
            rectFaultList.Scaling = new Scaling(1.800812f, 1.544515f);
            rectFaultList.Size = new FSize(208f, 122f);
            stroke19.DashStyle = DashStyle.Dot;
            stroke19.Width = 3f;
            rectFaultList.Stroke = stroke19;
            rectFaultList.Text = "";
            textAppearance14.BottomPadding = 10f;
            textAppearance14.FontStyle = FontStyle.Bold;
            textAppearance14.HorizontalAlignment = StringAlignment.Near;
            textAppearance14.LeftPadding = 10f;
            textAppearance14.RightPadding = 10f;
            textAppearance14.Size = 8f;
            textAppearance14.TopPadding = 10f;
            textAppearance14.VerticalAlignment = StringAlignment.Center;
            rectFaultList.TextAppearance = textAppearance14;
            // 
            // faultOverlay
            // 
            pathGradientFill16.BlendFocus = 0.02f;
            pathGradientFill16.BlendFocusScale = 0.82f;
            pathGradientFill16.EndColor = Color.FromArgb(192, 0, 0);
            pathGradientFill16.FocusScaling = new Scaling(0.92f, 0.92f);
            pathGradientFill16.StartColor = Color.FromArgb(147, 0, 0, 0);
            pathGradientFill16.StartOpacity = 0.5764706f;
            faultOverlay.Fill = pathGradientFill16;
            faultOverlay.Location = new Vector(-46.9998f, 8.500023f);
            faultOverlay.Scaling = new Scaling(0.7246418f, 0.6646249f);
            faultOverlay.Shearing = 0.01014235f;
            faultOverlay.Size = new FSize(982f, 652.9999f);
            stroke20.DashCap = DashCap.Round;
            stroke20.DashStyle = DashStyle.DashDotDot;
            stroke20.Width = 8f;
            faultOverlay.Stroke = stroke20;
            faultOverlay.Visible = false;
            // 
            // groupWarningList
            // 
            groupWarningList.Elements.AddRange(new Element[] {
                rectWarnList,
                rectangle8});
            groupWarningList.Rotation = 343.6864f;
            groupWarningList.Scaling = new Scaling(1f, 0.9999999f);
            groupWarningList.Shearing = -0.3559899f;
            // 
            // groupFaultList
            // 
            groupFaultList.Elements.AddRange(new Element[] {
                rectFaultList,
                rectangle6});
            groupFaultList.Rotation = 343.6864f;
            groupFaultList.Scaling = new Scaling(1f, 0.9999999f);
            groupFaultList.Shearing = -0.3559899f;
            // 
            // groupFaultOverlay
            // 
            groupFaultOverlay.Elements.AddRange(new Element[] {
                groupWarningList,
                groupFaultList});
            groupFaultOverlay.Visible = false;
            // 
            // ellipse3
            // 
            ellipse3.DrawAction = ShapeDrawAction.Edge;
            ellipse3.Fill = new ImageFill("", WrapMode.TileFlipX);
            ellipse3.Location = new Vector(-18.99989f, 21.75002f);
            ellipse3.Scaling = new Scaling(0.7499685f, 0.702197f);
            ellipse3.Shearing = 0.009935178f;
            ellipse3.Size = new FSize(982f, 652.9999f);
            pathGradientFill17.BlendFocus = 0.38f;
            pathGradientFill17.BlendFocusScale = 1f;
            pathGradientFill17.EndColor = Color.FromArgb(38, 9, 74);
            pathGradientFill17.FocusScaling = new Scaling(0.95f, 0.95f);
            pathGradientFill17.StartColor = Color.FromArgb(194, 192, 226);
            stroke21.Width = 22f;
            ellipse3.Stroke = stroke21;
            // 
            // rectangle1
            // 
            rectangle1.CornerRadii = new Radii(10f);
            rectangle1.DrawAction = ShapeDrawAction.Fill;
            pathGradientFill18.BlendFocus = 0f;
            pathGradientFill18.EndColor = Color.Black;
            pathGradientFill18.FocusScaling = new Scaling(0.8f, 0.8f);
            pathGradientFill18.StartColor = Color.White;
            rectangle1.Fill = pathGradientFill18;
            rectangle1.Location = new Vector(573.5f, 156.9999f);
            rectangle1.Size = new FSize(65f, 52.875f);
            stroke22.Width = 3f;
            rectangle1.Stroke = stroke22;
            // 
            // polyline1
            // 
            polyline1.DrawAction = ShapeDrawAction.Edge;
            polyline1.Points.AddRange(new Vector[] {
                new Vector(576.9469f, 181.1925f),
                new Vector(589.75f, 181.1925f),
                new Vector(591.2272f, 169.844f),
                new Vector(593.1969f, 181.6464f),
                new Vector(599.5984f, 181.6464f),
                new Vector(602.5528f, 170.7518f),
                new Vector(605.5074f, 181.6464f),
                new Vector(614.371f, 181.6464f),
                new Vector(615.3559f, 187.5477f),
                new Vector(619.2951f, 181.6464f),
                new Vector(628.6511f, 181.6464f),
                new Vector(632.0984f, 182.1004f)});
            stroke23.Width = 3f;
            polyline1.Stroke = stroke23;
            // 
            // pointText2
            // 
            pointText2.Location = new Vector(607.4772f, 195.0282f);
            pointText2.Text = "";
            textAppearance15.FontStyle = FontStyle.Bold;
            textAppearance15.Size = 18f;
            pointText2.TextAppearance = textAppearance15;
            // 
            // groupPlotAll
            // 
            groupPlotAll.Elements.AddRange(new Element[] {
                rectangle1,
                polyline1,
                pointText2});
            // 
            // groupWholeDashboard
            // 
            groupWholeDashboard.Elements.AddRange(new Element[] {
                ellipse1,
                ellipse4,
                ellipse3,
                gaugeTemp,
                group1,
                groupTemp,
                groupPlotAll,
                groupVIn,
                powerIndicator1,
                groupIOut,
                groupVout,
                linear_logo2,
                faultOverlay,
                groupFaultOverlay});
            // 
            // gaugeTemp
            // 
            gaugeTemp.CounterClockwise = true;
            gaugeTemp.DisplayCenterDial = false;
            gaugeTemp.DragingReferenceIndicator = false;
            gaugeTemp.Endvalue = 140D;
            gaugeTemp.FaceShineOpacity = 0f;
            gaugeTemp.Fill = new SolidFill(0f);
            gaugeTemp.GaugeFaceStyle = "";
            gaugeTemp.HandSize = 20f;
            gaugeTemp.IndicatorEndRadius = 0.86f;
            gaugeTemp.IndicatorStartRadius = 0f;
            stroke24.DashStyle = DashStyle.Solid;
            stroke24.EndCap = LineCap.Triangle;
            stroke24.StartCap = LineCap.Square;
            stroke24.Width = 20f;
            gaugeTemp.IndicatorStroke = stroke24;
            gaugeTemp.Labelspacing = 1;
            gaugeTemp.Location = new Vector(271.7042f, 175.5652f);
            textAppearance16.Size = 12f;
            gaugeTemp.MajorScaleTextAppearance = textAppearance16;
            stroke25.DashStyle = DashStyle.Solid;
            stroke25.Width = 3f;
            gaugeTemp.MajorStroke = stroke25;
            gaugeTemp.MajorTickLength = 0.12f;
            gaugeTemp.MajorTickSpacing = 40D;
            stroke26.DashStyle = DashStyle.Dot;
            stroke26.Width = 2f;
            gaugeTemp.MinorStroke = stroke26;
            gaugeTemp.MinorTickLength = 0.08f;
            gaugeTemp.MinorTickSpacing = 10D;
            gaugeTemp.ReferenceLabel = "";
            gaugeTemp.ReferenceValue = 0f;
            gaugeTemp.RenderAppearance = null;
            gaugeTemp.RimFill = null;
            gaugeTemp.Rotation = 2.560866f;
            gaugeTemp.Scaling = new Scaling(0.6623748f, 0.8878714f);
            gaugeTemp.Shearing = 0.03141306f;
            gaugeTemp.ShowLimits = false;
            gaugeTemp.ShowReferenceIndicator = false;
            gaugeTemp.ShowTicks = true;
            gaugeTemp.StartAngle = 20f;
            gaugeTemp.StartValue = 0D;
            stroke27.DashStyle = DashStyle.Dash;
            stroke27.Width = 2f;
            gaugeTemp.Stroke = stroke27;
            gaugeTemp.SweepAngle = 80f;
            textAppearance17.Size = 14f;
            gaugeTemp.TextAppearance = textAppearance17;
            gaugeTemp.UseFastRendering = false;
            gaugeTemp.UseLimitsForCenterColor = false;
            gaugeTemp.Value = 35f;
            gaugeTemp.Visible = false;
            // 
            // powerIndicator1
            // 
            powerIndicator1.IsInteractive = true;
            powerIndicator1.IsOn = true;
            powerIndicator1.Location = new Vector(337.0526f, 475f);
            powerIndicator1.OffColor = Color.DarkGray;
            powerIndicator1.OnColor = Color.White;
            powerIndicator1.PowerGlowColor = Color.LimeGreen;
            powerIndicator1.Size = new FSize(52.6842f, 58.88235f);
            powerIndicator1.PowerStateChanged += new System.EventHandler(powerIndicator1_PowerStateChanged);
            // 
            // linear_logo2
            // 
            pathGradientFill19.BlendFocus = 0.02f;
            pathGradientFill19.EndColor = Color.FromArgb(98, 0, 0, 0);
            pathGradientFill19.EndOpacity = 0.3843137f;
            pathGradientFill19.FocusScaling = new Scaling(0.45f, 0.45f);
            pathGradientFill19.StartColor = Color.FromArgb(59, 255, 255, 255);
            pathGradientFill19.StartOpacity = 0.2313726f;
            linear_logo2.Fill = pathGradientFill19;
            linear_logo2.Location = new Vector(393.892f, 494.0349f);
            pathGradientFill20.BlendFocus = 0.02f;
            pathGradientFill20.EndColor = Color.FromArgb(98, 0, 0, 0);
            pathGradientFill20.EndOpacity = 0.3843137f;
            pathGradientFill20.FocusScaling = new Scaling(0.45f, 0.45f);
            pathGradientFill20.StartColor = Color.FromArgb(59, 0, 255, 0);
            pathGradientFill20.StartOpacity = 0.2313726f;
            linear_logo2.LogoFill = pathGradientFill20;
            linear_logo2.Scaling = new Scaling(0.4617746f, 0.4328402f);
            linear_logo2.Shearing = 0.0358845f;
            linear_logo2.Size = new FSize(156.2161f, 73.93027f);
            pathGradientFill21.BlendFocus = 0.19f;
            pathGradientFill21.BlendFocusScale = 1f;
            pathGradientFill21.EndColor = Color.FromArgb(0, 0, 0, 0);
            pathGradientFill21.EndOpacity = 0f;
            pathGradientFill21.FocusPoint = new Vector(0.5185185f, 0.8789809f);
            pathGradientFill21.FocusScaling = new Scaling(0.71f, 0.71f);
            pathGradientFill21.StartColor = Color.FromArgb(128, 255, 128);
            stroke28.Width = 2f;
            linear_logo2.Stroke = stroke28;
            // 
            // ellipse5
            // 
            ellipse5.Fill = new SolidFill(Color.FromArgb(15, 15, 15));
            ellipse5.Location = new Vector(-17.99979f, 23.71947f);
            ellipse5.Scaling = new Scaling(0.7499685f, 0.702197f);
            ellipse5.Shearing = 0.009935178f;
            ellipse5.Size = new FSize(982f, 652.9999f);
            stroke29.Width = 22f;
            ellipse5.Stroke = stroke29;
            ellipse5.Visible = false;
            // 
            // powerIndicatorClickArea
            // 
            powerIndicatorClickArea.DrawAction = ShapeDrawAction.Fill;
            powerIndicatorClickArea.Fill = new SolidFill(0.5568628f);
            powerIndicatorClickArea.Location = new Vector(304f, 449.76f);
            powerIndicatorClickArea.Size = new FSize(122f, 112.24f);
            // 
            // TestGauges
            // 
            Elements.AddRange(new Element[] {
                groupWholeDashboard,
                powerIndicatorClickArea,
                ellipse5});
            ThemeReferences.AddRange(new ThemeReference[] {
                TextureTheme.Reference});
            ((System.ComponentModel.ISupportInitialize)(gaugeVOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(linear_logo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gaugeIOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gaugeVin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(temperatureBulb1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gaugeTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(powerIndicator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(linear_logo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
