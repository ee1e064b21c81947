/*
 * Draws a round dial from layered shapes: a rim, a rim shine, a face, two radial scales, a needle,
 * a face shine and a centre dial. Setting Value turns the number into an angle inside the major
 * scale's start and sweep range, clamps it, and rotates the needle about the face centre. The same
 * mapping places a draggable reference marker and up to five limit markers. The scale-shaping
 * properties write to both scales and then call updateIndicators, which rebuilds the reference
 * marker and the needle points. A drag runs from OnMouseDown through OnMouseMove to OnMouseUp and
 * raises ReferenceIndicatorChanged as the reference value moves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using GaugeComponents;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace GaugeComponents {
    public class GlowingRadialGauge : Picture, OBDEREN.PRINOMEX.UserInterface.Controls.IFastRender {
        /// <summary>
        /// The needle is a two-point line that UpdateIndicator rebuilds in unrotated form along y =
        /// 200. The Value setter sets its Rotation about the (200,200) reference given in
        /// InitializeComponent.
        /// </summary>
        private Polyline indicator;
        private Ellipse faceBack;
        private Ellipse rim;
        private Pie faceShine;
        private Path rimShine;
        public RadialScale majorScale;
        public RadialScale minorScale;
        /// <summary>
        /// Holds the raw number last given to Value. Only the needle's angle is clamped; this field
        /// is not.
        /// </summary>
        private Single current;
        private String _referenceLabel;
        private Group _referenceIndicatorInteractiveGroup;
        private RadialScale _zoomedRadialScale;
        /// <summary>
        /// This five-point marker is added to Elements the first time it is shown. OnMouseDown
        /// hit-tests it to start a drag.
        /// </summary>
        private Polyline _referenceIndicatorPoly;
        private Boolean _showReferenceIndicator;
        /// <summary>
        /// While a drag is active, only OnMouseMove and OnDoubleClick write this field, because the
        /// public setter drops writes during a drag.
        /// </summary>
        private Single _referenceValue;
        private Single _handSize;
        /// <summary>
        /// The inner end of the needle as a fraction of 130 units out from x = 200. The default of
        /// 0 starts the needle at the centre.
        /// </summary>
        private Single _indicatorStartRadius;
        private Ellipse ellipse1;
        private Boolean _useLimitsForCenterColor;
        private Boolean _displayCenterDial;
        /// <summary>
        /// Stays null until UpdateLimits first runs with limits set. After that it always holds
        /// five markers in the order OverFault, OverWarn, Nominal, UnderWarn, UnderFault, and
        /// UpdateLimits reads them by index 0 to 4.
        /// </summary>
        private List<LimitIndicator> _limitsIndicators;

        /// <summary>
        /// Pairs one limit marker shape with its label and colour. The polyline starts hidden, and
        /// updateLimitIndicator shows it only when the limit has a value.
        /// </summary>
        public class LimitIndicator {
            private Polyline _polyLine;
            /// <summary>
            /// The limit value as it was at construction. updateLimitIndicator draws from the value
            /// passed to it, not from this field.
            /// </summary>
            private Nullable<Single> value;
            private Color _indicatorColor;
            private String _name;

            public LimitIndicator(Nullable<Single> value, String name, Color indicatorColor) {
                this.value = value;
                _name = name;
				_indicatorColor = indicatorColor;
	            _polyLine = new Polyline();
	            _polyLine.Visible = false;
			}

	        public Polyline PolyLine {
		        get { return _polyLine; }
	        }

	        public Nullable<Single> Value1 {
				get { return value; }
			}

	        public Nullable<Single> Value2 {
				get { return value; }
			}

	        public Color IndicatorColor {
		        get { return _indicatorColor; }
	        }

	        public String Name1 {
	            get { return _name; }
	        }
        }

		/// <summary>
		/// The outer end of the needle as a fraction of 130 units. The constructor's 0.9 puts the
		/// tip at x = 200 + 117 = 317.
		/// </summary>
		private Single _indicatorEndRadius;
        private Boolean _counterClockwise;
        /// <summary>
        /// True from a mouse-down on the marker until mouse-up. It gates OnMouseMove and
        /// OnDoubleClick, blocks the ReferenceValue setter, and switches the marker fill to blue.
        /// </summary>
        private Boolean _dragingReferenceIndicator = false;
        /// <summary>
        /// The pointer position and reference value at mouse-down. OnMouseMove measures each move
        /// from these start values rather than adding step by step.
        /// </summary>
        private Vector _downMousePoint;
        private Single _downValue;
        /// <summary>
        /// Turns Value and the current limits into the centre dial colour when
        /// UseLimitsForCenterColor is on.
        /// </summary>
        private ColorMap _colorMap = new ColorMap();
        private OBDEREN.PRINOMEX.UserInterface.Controls.Gauge.Limits _limits;
		private Boolean _showLimits;
		private Boolean _useFastRendering;

		/// <summary>
		/// InitializeComponent must run before Value and UpdateIndicator, because both use
		/// majorScale and indicator, which it creates. Value starts at the scale's start value, so
		/// the needle points at StartAngle. UpdateIndicator then replaces the designer's 5-wide
		/// line from 200 to 310 with a 10-wide line from 200 to 317.
		/// </summary>
		public GlowingRadialGauge() {
            _referenceLabel = "REF";
            _referenceIndicatorInteractiveGroup = new Group();
            _zoomedRadialScale = new RadialScale();
            _referenceIndicatorPoly = new Polyline();
            _handSize = 10;
            _indicatorEndRadius = 0.9f;
            InitializeComponent();
            Value = (Single)majorScale.StartValue;
            UpdateIndicator();
        }

        public String ReferenceLabel {
            get {
                return _referenceLabel;
            }
            set {
                _referenceLabel = value;
                // Redraws the marker at once. When the marker is hidden, updateReferenceIndicator
                // only keeps it hidden and stores nothing else.
                updateReferenceIndicator();
            }
        }

        public Boolean ShowReferenceIndicator {
            get {
                return _showReferenceIndicator;
            }
            set {
                _showReferenceIndicator = value;
                updateReferenceIndicator();
            }
        }

        public Single ReferenceValue {
            get {
                return _referenceValue;
            }
            set {
                // During a drag, outside writes are dropped, so only the drag handlers move the
                // marker until mouse-up.
                if (_dragingReferenceIndicator) {
                    return;
                }
                _referenceValue = value;
                updateReferenceIndicator();
            }
        }

        /// <summary>
        /// Forwards to majorScale only. Unlike the angle and range properties, it does not refresh
        /// the needle or the markers.
        /// </summary>
        public Double MajorTickSpacing {
            get {
                return majorScale.TickSpacing;
            }
            set {
				majorScale.TickSpacing = value;
			}
        }

        public Double MinorTickSpacing {
            get {
                return minorScale.TickSpacing;
            }
            set {
				minorScale.TickSpacing = value;
			}
        }

        /// <summary>
        /// Applies the width at once if a stroke exists. UpdateIndicator also sets _handSize again
        /// on every rebuild, so a stroke created later gets the same width.
        /// </summary>
        public Single HandSize {
            get {
                return _handSize;
            }
            set {
                _handSize = value;
                if (indicator.Stroke != null) {
                    indicator.Stroke.Width = value;
                }
            }
        }

        /// <summary>
        /// Rebuilds the needle points. For example, 0.2 moves the inner end to x = 200 + 26 = 226.
        /// </summary>
        public Single IndicatorStartRadius {
            get {
                return _indicatorStartRadius;
            }
            set {
                _indicatorStartRadius = value;
                UpdateIndicator();
            }
        }

        public Single IndicatorEndRadius {
            get {
                return _indicatorEndRadius;
            }
            set {
                _indicatorEndRadius = value;
                UpdateIndicator();
            }
        }

        /// <summary>
        /// Only the Value setter reads this flag, so the centre colour changes on the next Value
        /// assignment.
        /// </summary>
        public Boolean UseLimitsForCenterColor {
            get {
                return _useLimitsForCenterColor;
            }
            set {
                _useLimitsForCenterColor = value;
            }
        }

        public Boolean DisplayCenterDial {
            get {
                return _displayCenterDial;
            }
            set {
                _displayCenterDial = value;
                ellipse1.Visible = value;
            }
        }

        /// <summary>
        /// The setter changes both scales, but the getter reads only the major scale.
        /// </summary>
        public Boolean ShowTicks {
            get {
                return majorScale.ShowTicks;
            }
            set {
                majorScale.ShowTicks = value;
                minorScale.ShowTicks = value;
            }
        }

        public Single MajorTickLength {
            get {
                return majorScale.TickLength;
            }
            set {
				majorScale.TickLength = value;
			}
        }

        public Single MinorTickLength {
            get {
                return minorScale.TickLength;
            }
            set {
				minorScale.TickLength = value;
			}
        }

        /// <summary>
        /// Keeps both scales and the field in step, then rebuilds the markers and needle points.
        /// The needle's rotation keeps its old angle until Value is set again.
        /// </summary>
        public Boolean CounterClockwise {
            get {
                return _counterClockwise;
            }
            set {
                _counterClockwise = value;
                minorScale.CounterClockwise = majorScale.CounterClockwise = value;
                updateIndicators();
                Invalidate();
            }
        }

        public String GaugeFaceStyle {
            get {
                return faceBack.Style;
            }
            set {
				faceBack.Style = value;
			}
        }

        /// <summary>
        /// The getter reads the face shine only, while the setter writes the same end opacity to
        /// both the face shine and the rim shine gradients.
        /// </summary>
        public Single FaceShineOpacity {
            get {
                return ((PathGradientFill)faceShine.Fill).EndOpacity;
            }
            set {
                ((PathGradientFill)faceShine.Fill).EndOpacity = value;
                ((PathGradientFill)rimShine.Fill).EndOpacity = value;
            }
        }

        public Fill RimFill {
            get {
                return rim.Fill;
            }
            set {
				rim.Fill = value;
			}
        }

        public Stroke IndicatorStroke {
            get {
                return indicator.Stroke;
            }
            set {
				indicator.Stroke = value;
			}
        }

        public TextAppearance MajorScaleTextAppearance {
            get {
                return majorScale.TextAppearance;
            }
            set {
				majorScale.TextAppearance = value;
			}
        }

        public Stroke MajorStroke {
            get {
                return majorScale.Stroke;
            }
            set {
				majorScale.Stroke = value;
			}
        }

        public Stroke MinorStroke {
            get {
                return minorScale.Stroke;
            }
            set {
				minorScale.Stroke = value;
			}
        }

        /// <summary>
        /// Applies to the major scale only. The minor scale's labels are turned off in
        /// InitializeComponent.
        /// </summary>
        public Int32 Labelspacing {
            get {
                return majorScale.LabelSpacing;
            }
            set {
				majorScale.LabelSpacing = value;
			}
        }

        /// <summary>
        /// Both scales are set together because every angle mapping here reads majorScale alone. As
        /// with CounterClockwise, the needle's rotation waits for the next Value assignment.
        /// </summary>
        public Single StartAngle {
            get {
                return majorScale.StartAngle;
            }
            set {
				majorScale.StartAngle = value;
                minorScale.StartAngle = value;
                updateIndicators();
            }
        }

        public Single SweepAngle {
            get {
                return majorScale.SweepAngle;
            }
            set {
				majorScale.SweepAngle = value;
                minorScale.SweepAngle = value;
                updateIndicators();
            }
        }

        /// <summary>
        /// Changes the value range on both scales. Marker positions are recomputed, but the needle
        /// keeps its old rotation until Value is set again.
        /// </summary>
        public Double StartValue {
            get {
                return majorScale.StartValue;
            }
            set {
				majorScale.StartValue = value;
                minorScale.StartValue = value;
                updateIndicators();
            }
        }

        public Double Endvalue {
            get {
                return majorScale.EndValue;
            }
            set {
				majorScale.EndValue = value;
                minorScale.EndValue = value;
                updateIndicators();
            }
        }
        
        /// <summary>
        /// Sets the drag state without capturing the mouse. The refresh redraws the marker, which
        /// has a blue 0.3 fill during a drag and a white 0.6 fill otherwise.
        /// </summary>
        public Boolean DragingReferenceIndicator {
            get {
                return _dragingReferenceIndicator;
            }
            set {
                _dragingReferenceIndicator = value;
                updateIndicators();
            }
        }

        /// <summary>
        /// Maps value to angle as StartAngle plus fraction times SweepAngle, then clamps. With
        /// defaults 0–300, start 120 and sweep 300, the value 150 gives 120 + 0.5 × 300 = 270. The
        /// value 400 gives 520, which is clamped to 420. In counter-clockwise mode 150 gives 120 −
        /// 150 = −30, with bounds from −180 to 120.
        /// </summary>
        public Single Value {
            get {
                return current;
            }
            set {
                current = value;
				Double range = majorScale.EndValue - majorScale.StartValue;
                Double currRange = current - majorScale.StartValue;
                Single angle = (Single)(majorScale.StartAngle + (currRange / range) * majorScale.SweepAngle);
                if (_counterClockwise) {
                    angle = (Single)(majorScale.StartAngle - (currRange / range) * majorScale.SweepAngle);
                    if (angle < (majorScale.StartAngle - majorScale.SweepAngle)) {
                        angle = majorScale.StartAngle - majorScale.SweepAngle;
                    } else if (angle > majorScale.StartAngle) {
                        angle = majorScale.StartAngle;
                    }
                } else {
                    if (angle < majorScale.StartAngle) {
                        angle = majorScale.StartAngle;
                    } else if (angle > (majorScale.StartAngle + majorScale.SweepAngle)) {
                        angle = majorScale.StartAngle + majorScale.SweepAngle;
                    }
                }
                // The cast assumes ellipse1 keeps the PathGradientFill it gets in
                // InitializeComponent.
                if (_limits != null && _useLimitsForCenterColor) {
                    Color col = _colorMap.GetColor(value, _limits);
                    ((PathGradientFill)ellipse1.Fill).EndColor = col;
                }
                indicator.Rotation = angle;
            }
        }

        /// <summary>
        /// Only stores the flag. Markers are created or moved on the next UpdateIndicator call.
        /// Turning the flag off skips UpdateLimits but leaves markers already shown as they are.
        /// </summary>
        public Boolean ShowLimits {
            get {
                return _showLimits;
            }
            set {
                _showLimits = value;
            }
        }

        /// <summary>
        /// Setting limits rebuilds the needle and, with ShowLimits on, creates or moves the limit
        /// markers. The five markers are built once, from the first non-null limits, and later
        /// Limits objects only move them.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public OBDEREN.PRINOMEX.UserInterface.Controls.Gauge.Limits Limits {
            get {
                return _limits;
            }
            set {
                _limits = value;
				UpdateIndicator();
			}
        }

        /// <summary>
        /// On, this selects HighSpeed compositing. Off, it sets RenderAppearance to null instead of
        /// restoring the gamma-corrected appearance from InitializeComponent. In both cases it
        /// passes the flag to each child element that implements IFastRender.
        /// </summary>
        public Boolean UseFastRendering {
			get {
			    return _useFastRendering;
			}
			set {
			    _useFastRendering = value;
				RenderAppearance = _useFastRendering ? new RenderAppearance(CompositingQuality.HighSpeed) : null;
			    foreach (Element theElement in Elements) {
			        if(theElement is IFastRender)
						((IFastRender)theElement).UseFastRendering = value;
			    }
			}
        }

        protected Single minSetpointValue {
            get {
                if (_limits == null || !_limits.UnderWarn.HasValue || !_limits.OverWarn.HasValue) {
                    return 0;
                }
                // The drag range is the middle half of the warning band. For example, UnderWarn
                // 100 and OverWarn 200 give a minimum of 125 and a maximum of 175. With no limits
                // or a missing warn limit, both bounds are 0, so a drag pins the reference at 0.
                return (_limits.UnderWarn.Value) * 0.75f + (_limits.OverWarn.Value) * 0.25f;
            }
        }

        /// <summary>
        /// The mirror of minSetpointValue, weighted towards OverWarn, so warn limits of 100 and 200
        /// give 175.
        /// </summary>
        protected Single maxSetpointValue {
            get {
                if (_limits == null || !_limits.UnderWarn.HasValue || !_limits.OverWarn.HasValue) {
                    return 0;
                }
                return (_limits.OverWarn.Value) * 0.75f + (_limits.UnderWarn.Value) * 0.25f;
            }
        }

        /// <summary>
        /// Both setpoint angles use the same clamped mapping that places the limit markers.
        /// </summary>
        protected Single minSetpointAngle {
            get {
                return ConvertValueToAngle(minSetpointValue);
            }
        }

        protected Double maxSetpointAngle {
            get {
                return ConvertValueToAngle(maxSetpointValue);
            }
        }
        /// <summary>
        /// Runs on every mouse-up, even when no drag was active. It clears the drag, redraws the
        /// marker in its idle fill and releases the capture, but does not raise
        /// ReferenceIndicatorChanged.
        /// </summary>
        public override void OnMouseUp(ElementMouseEventArgs args) {
            base.OnMouseUp(args);
            _dragingReferenceIndicator = false;
            updateReferenceIndicator();
            ReleaseMouseCapture();
        }

        

        /// <summary>
        /// During a drag, this resets the reference to the limits' DefaultValue and raises the
        /// change event. When there is no drag, no limits or no default, the event is left
        /// unhandled.
        /// </summary>
        public override void OnDoubleClick(InputEventArgs args) {
            base.OnDoubleClick(args);
            if (_dragingReferenceIndicator) {
                if (_limits != null) {
                    if (_limits.DefaultValue.HasValue) {
                        _referenceValue = _limits.DefaultValue.Value;
                        updateReferenceIndicator();
                        OnReferenceIndicatorChanged();
                        args.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Turns pointer rotation about the face centre into a value change at one tenth scale.
        /// With sweep 300 and range 300, turning the pointer 30° gives 3° ÷ 300 × 300 = 3 units
        /// added to _downValue. The result is clamped to the setpoint band before the event is
        /// raised.
        /// </summary>
        public override void OnMouseMove(ElementMouseEventArgs args) {
            base.OnMouseMove(args);
            if (_dragingReferenceIndicator) {
                Vector currMousePoint = args.ElementPoint - faceBack.Center;
                Vector downMousePoint = _downMousePoint - faceBack.Center;
                Double range = majorScale.EndValue - majorScale.StartValue;
                Double deltaAngle = ((currMousePoint.DegreeAngle) - downMousePoint.DegreeAngle) / 10.0f;
                Double deltaRange = deltaAngle / SweepAngle;
                Double deltaValue = deltaRange * range;
                Single value = (Single)(_downValue + deltaValue);
                // Math.Min is applied inside Math.Max, so if the lower bound ever exceeds the
                // upper one, the lower bound wins.
                value = (Single)Math.Max(minSetpointValue, Math.Min(maxSetpointValue, value));
                _referenceValue = value;
                updateReferenceIndicator();
                OnReferenceIndicatorChanged();
                args.Handled = true;
            }
        }

        public event EventHandler ReferenceIndicatorChanged;

        /// <summary>
        /// Starts a drag only when the hit elements include the marker. Capturing the mouse keeps
        /// the move and up events coming when the pointer leaves the shape.
        /// </summary>
        public override void OnMouseDown(ElementMouseEventArgs args) {
            base.OnMouseDown(args);
            if (args.AffectedElements.Contains(_referenceIndicatorPoly)) {
                _dragingReferenceIndicator = true;
                CaptureMouse();
                args.Handled = true;
                _downMousePoint = args.ElementPoint;
                _downValue = ReferenceValue;
            }
        }

        public override void OnClick(InputEventArgs args) {
            base.OnClick(args);
        }

		protected override FRectangle GetBoundsCore() {
		    return base.GetBoundsCore();
		}

	    /// <summary>
	    /// Rebuilds the marker from scratch on each call. It clears the points, resets the
	    /// transform, and computes the same clamped angle as Value. It then draws the marker at the
	    /// zero-degree position and rotates it about the face centre. Design mode draws nothing.
	    /// </summary>
	    private void updateReferenceIndicator() {
            if (DesignMode) {
                return;
            }
            // The marker is added once and never removed. Hiding it later makes it invisible.
            if (!Elements.Contains(_referenceIndicatorPoly) && _showReferenceIndicator) {
                Elements.Add(_referenceIndicatorPoly);
            }
            _referenceIndicatorPoly.Visible = _showReferenceIndicator;
            if (_showReferenceIndicator) {
                _referenceIndicatorPoly.Points.Clear();
                _referenceIndicatorPoly.ResetTransformation();
                Double range = majorScale.EndValue - majorScale.StartValue;
				Double currRange = _referenceValue - majorScale.StartValue;
				Single angle = (Single)(majorScale.StartAngle + (currRange / range) * majorScale.SweepAngle);
				if (_counterClockwise) {
					angle = (Single)(majorScale.StartAngle - (currRange / range) * majorScale.SweepAngle);
					if (angle < (majorScale.StartAngle - majorScale.SweepAngle)) {
						angle = majorScale.StartAngle - majorScale.SweepAngle;
					} else if (angle > majorScale.StartAngle) {
						angle = majorScale.StartAngle;
					}
				} else {
					if (angle < majorScale.StartAngle) {
						angle = majorScale.StartAngle;
					} else if (angle > (majorScale.StartAngle + majorScale.SweepAngle)) {
						angle = majorScale.StartAngle + majorScale.SweepAngle;
					}
				}
				// For angles between 90 and 270, the marker is built on the left edge, pointing
				// outward, and rotated by angle − 180. For example, 200 becomes 20, so the applied
				// turn stays between −90 and 90 and the text is not turned upside down. The test
				// uses the raw angle, so the negative angles of counter-clockwise mode always take
				// the right-hand form.
				if (angle > 90 && angle < 270) {
                    angle = angle - 180;
                    // The tip sits 5 units inside the face edge, and the body reaches 60 units
                    // outward, 40 units tall.
                    Vector startPoint = new Vector(faceBack.Left + 5, faceBack.CenterY);
                    _referenceIndicatorPoly.Points.Add(startPoint);
                    _referenceIndicatorPoly.Points.Add(startPoint + new Vector(-20, -20));
                    _referenceIndicatorPoly.Points.Add(startPoint + new Vector(-60, -20));
                    _referenceIndicatorPoly.Points.Add(startPoint + new Vector(-60, 20));
                    _referenceIndicatorPoly.Points.Add(startPoint + new Vector(-20, 20));
                } else {
                    Vector startPoint = new Vector(faceBack.Right - 5, faceBack.CenterY);
                    _referenceIndicatorPoly.Points.Add(startPoint);
                    _referenceIndicatorPoly.Points.Add(startPoint + new Vector(20, -20));
                    _referenceIndicatorPoly.Points.Add(startPoint + new Vector(60, -20));
                    _referenceIndicatorPoly.Points.Add(startPoint + new Vector(60, 20));
                    _referenceIndicatorPoly.Points.Add(startPoint + new Vector(20, 20));
                }
                _referenceIndicatorPoly.Text = _referenceLabel;
                _referenceIndicatorPoly.TextAppearance = new TextAppearance(Color.Black, 24);
                _referenceIndicatorPoly.TextAppearance.HorizontalAlignment = StringAlignment.Center;
                // The old stroke and fill are disposed before each replacement, so each redraw
                // gives the marker new style objects.
                _referenceIndicatorPoly.Stroke.Dispose();
                _referenceIndicatorPoly.Stroke = new Stroke(Color.Black, 1);
                _referenceIndicatorPoly.Fill.Dispose();
                _referenceIndicatorPoly.Fill = new SolidFill(_dragingReferenceIndicator ? Color.Blue : Color.White, _dragingReferenceIndicator ? 0.3f : 0.6f);
                _referenceIndicatorPoly.Rotate(angle, faceBack.Center);
            }
        }

	    /// <summary>
	    /// Rebuilds the needle as a horizontal segment from x = 200 + 130 × start to x = 200 + 130
	    /// × end on y = 200, the face centre. Value's rotation then turns it into place.
	    /// </summary>
	    private void UpdateIndicator() {
            indicator.Points.Clear();
            if (indicator.Stroke == null) {
                indicator.Stroke = new Stroke();
            }
            indicator.Stroke.Width = _handSize;
            Single insideR = 200 + 130 * _indicatorStartRadius;
            Single outsideR = 200 + 130 * _indicatorEndRadius;
            indicator.Points.Add(new Vector(insideR, 200));
            indicator.Points.Add(new Vector(outsideR, 200));
            // The limit markers are refreshed here only when ShowLimits is on, so every needle
            // rebuild also moves them.
            if (_showLimits) {
                UpdateLimits();
            }
        }

        /// <summary>
        /// Creates the five markers and adds them to Elements once, when limits first exist. After
        /// that, each call moves them from the current _limits fields, and the list order must
        /// match the indexes used below.
        /// </summary>
        private void UpdateLimits() {

            if (_limits != null && _limitsIndicators == null) {
                _limitsIndicators = new List<LimitIndicator>();
                _limitsIndicators.Add(new LimitIndicator(_limits.OverFault, "Over Fault", Color.Red));
                _limitsIndicators.Add(new LimitIndicator(_limits.OverWarn, "Over Warning", Color.Gold));
                _limitsIndicators.Add(new LimitIndicator(_limits.Nominal, "Nominal", Color.Green));
                _limitsIndicators.Add(new LimitIndicator(_limits.UnderWarn, "Under Warning", Color.Gold));
                _limitsIndicators.Add(new LimitIndicator(_limits.UnderFault, "Under Fault", Color.Red));
                for (int i = 0; i < _limitsIndicators.Count; i++) {
                    Elements.Add(_limitsIndicators[i].PolyLine);
                }
            }
            if (_limitsIndicators != null && _limits != null) {
                updateLimitIndicator(_limitsIndicators[0], _limits.OverFault);
                updateLimitIndicator(_limitsIndicators[1], _limits.OverWarn);
                updateLimitIndicator(_limitsIndicators[2], _limits.Nominal);
                updateLimitIndicator(_limitsIndicators[3], _limits.UnderWarn);
                updateLimitIndicator(_limitsIndicators[4], _limits.UnderFault);
            }
        }

        /// <summary>
        /// A null limit hides its marker. Otherwise the marker is rebuilt 15 units inside the right
        /// face edge and rotated to the value's clamped angle. There is no left-side flip, unlike
        /// the reference marker.
        /// </summary>
        private void updateLimitIndicator(LimitIndicator limitsIndicator, Nullable<Single> limitValue) {
            limitsIndicator.PolyLine.Visible = limitValue != null;
            if (limitValue != null) {
				Polyline polyline = limitsIndicator.PolyLine;
				polyline.Points.Clear();
                polyline.ResetTransformation();
                Single angle = ConvertValueToAngle((Single)limitValue);
                Vector startPoint = new Vector(faceBack.Right - 15, faceBack.CenterY);
                polyline.Points.Add(startPoint);
                polyline.Points.Add(startPoint + new Vector(5, -5));
                polyline.Points.Add(startPoint + new Vector(15, -5));
                polyline.Points.Add(startPoint + new Vector(15, 5));
                polyline.Points.Add(startPoint + new Vector(5, 5));
                polyline.Text = limitsIndicator.Name1;
                polyline.TextAppearance = new TextAppearance(Color.Black, 24);
                polyline.TextAppearance.HorizontalAlignment = StringAlignment.Center;
                polyline.Stroke = new Stroke(Color.Black, 1);
                polyline.Fill = new SolidFill(limitsIndicator.IndicatorColor, 0.5f);
                polyline.Rotate(angle, faceBack.Center);
            }
        }

        /// <summary>
        /// Holds the same mapping and clamping as the Value setter and updateReferenceIndicator.
        /// The limit markers and setpoint angles use it.
        /// </summary>
        private Single ConvertValueToAngle(Single val) {
			Double range = majorScale.EndValue - majorScale.StartValue;
            Double currRange = val - majorScale.StartValue;
            Single angle = (Single)(majorScale.StartAngle + (currRange / range) * majorScale.SweepAngle);
            if (_counterClockwise) {
                angle = (Single)(majorScale.StartAngle - (currRange / range) * majorScale.SweepAngle);
                if (angle < (majorScale.StartAngle - majorScale.SweepAngle)) {
                    angle = majorScale.StartAngle - majorScale.SweepAngle;
                } else if (angle > majorScale.StartAngle) {
                    angle = majorScale.StartAngle;
                }
            } else {
                if (angle < majorScale.StartAngle) {
                    angle = majorScale.StartAngle;
                } else if (angle > (majorScale.StartAngle + majorScale.SweepAngle)) {
                    angle = majorScale.StartAngle + majorScale.SweepAngle;
                }
            }
            return angle;
        }

        /// <summary>
        /// Refreshes the reference marker first, then the needle points and, with ShowLimits on,
        /// the limit markers. The needle's rotation is left unchanged.
        /// </summary>
        private void updateIndicators() {
            updateReferenceIndicator();
            UpdateIndicator();
        }

        /// <summary>
        /// The null check skips raising the event when no handler is attached.
        /// </summary>
        private void OnReferenceIndicatorChanged() {
            if (ReferenceIndicatorChanged != null) {
                ReferenceIndicatorChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Builds every shape, fill and stroke and sets up the two scales between BeginInit and
        /// EndInit. The scales start at 0–300, start angle 120 and sweep 300. The eight shapes go
        /// into Elements in one list, and markers added later are placed after them.
        /// </summary>
        private void InitializeComponent() {
			Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 = new Prodige.Drawing.Styles.LinearGradientFill();
			Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(linearGradientFill1);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill3 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill4 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill5 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular);
			Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(pathGradientFill5);
			Prodige.Drawing.Styles.RenderAppearance renderAppearance1 = new Prodige.Drawing.Styles.RenderAppearance();
			Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
			Prodige.Drawing.Styles.TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
			this.indicator = new Prodige.Drawing.Polyline();
			this.faceBack = new Prodige.Drawing.Ellipse();
			this.rim = new Prodige.Drawing.Ellipse();
			this.faceShine = new Prodige.Drawing.Pie();
			this.rimShine = new Prodige.Drawing.Path();
			this.minorScale = new GaugeComponents.RadialScale();
			this.majorScale = new GaugeComponents.RadialScale();
			this.ellipse1 = new Prodige.Drawing.Ellipse();
			((System.ComponentModel.ISupportInitialize)(this.minorScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.majorScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// indicator
			// 
			this.indicator.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.indicator.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(200F, 200F),
            new Prodige.Drawing.Vector(310F, 200F)});
			linearGradientFill1.EndColor = System.Drawing.Color.White;
			linearGradientFill1.StartOpacity = 0.427451F;
			stroke1.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
			stroke1.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			stroke1.Width = 5F;
			this.indicator.Stroke = stroke1;
			this.indicator.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Custom, 200F, 200F);
			// 
			// faceBack
			// 
			this.faceBack.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.faceBack.Location = new Prodige.Drawing.Vector(20F, 20F);
			this.faceBack.Size = new Prodige.Drawing.FSize(360F, 360F);
			// 
			// rim
			// 
			this.rim.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill1.BlendFocusScale = 0.09F;
			pathGradientFill1.Bounds = new Prodige.Drawing.FRectangle(-0.05F, -0.05F, 1.1F, 1.05F);
			pathGradientFill1.EndColor = System.Drawing.Color.Gray;
			pathGradientFill1.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.4F);
			pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.74F, 0.74F);
			pathGradientFill1.GammaCorrection = true;
			pathGradientFill1.StartColor = System.Drawing.Color.Black;
			this.rim.Fill = pathGradientFill1;
			this.rim.Location = new Prodige.Drawing.Vector(0F, 0F);
			this.rim.Size = new Prodige.Drawing.FSize(400F, 400F);
			// 
			// faceShine
			// 
			this.faceShine.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill2.Bounds = new Prodige.Drawing.FRectangle(0F, -0.4F, 1F, 0.8F);
			pathGradientFill2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			pathGradientFill2.EndOpacity = 0.7529412F;
			pathGradientFill2.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0F);
			pathGradientFill2.PathType = Prodige.Drawing.Styles.PathType.Shape;
			pathGradientFill2.StartOpacity = 0F;
			pathGradientFill2.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
			this.faceShine.Fill = pathGradientFill2;
			this.faceShine.Location = new Prodige.Drawing.Vector(30F, 30F);
			this.faceShine.Size = new Prodige.Drawing.FSize(340F, 340F);
			this.faceShine.SweepAngle = 180F;
			// 
			// rimShine
			// 
			this.rimShine.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill3.EndColor = System.Drawing.Color.White;
			pathGradientFill3.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.2F);
			pathGradientFill3.FocusScaling = new Prodige.Drawing.Scaling(0.2F, 0F);
			pathGradientFill3.StartOpacity = 0F;
			this.rimShine.Fill = pathGradientFill3;
			this.rimShine.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
            new Prodige.Drawing.PathPoint(110.9068F, 26.92309F, Prodige.Drawing.PointType.Start),
            new Prodige.Drawing.PathPoint(116.9709F, 35F, Prodige.Drawing.PointType.Control1),
            new Prodige.Drawing.PathPoint(147.2907F, 16.15385F, Prodige.Drawing.PointType.Control2),
            new Prodige.Drawing.PathPoint(195.8025F, 16.15385F),
            new Prodige.Drawing.PathPoint(244.3142F, 16.15385F, Prodige.Drawing.PointType.Control1),
            new Prodige.Drawing.PathPoint(283.7303F, 35F, Prodige.Drawing.PointType.Control2),
            new Prodige.Drawing.PathPoint(289.7942F, 24.23076F),
            new Prodige.Drawing.PathPoint(295F, 14.98555F, Prodige.Drawing.PointType.Control1),
            new Prodige.Drawing.PathPoint(253.4101F, 0F, Prodige.Drawing.PointType.Control2),
            new Prodige.Drawing.PathPoint(195.8025F, 0F),
            new Prodige.Drawing.PathPoint(138.1948F, 0F, Prodige.Drawing.PointType.Control1),
            new Prodige.Drawing.PathPoint(105F, 19.0554F, Prodige.Drawing.PointType.Control2),
            new Prodige.Drawing.PathPoint(110.9068F, 26.92309F, Prodige.Drawing.PointType.Close, true)});
			// 
			// minorScale
			// 
			this.minorScale.CounterClockwise = false;
			this.minorScale.EndValue = 300D;
			this.minorScale.LabelsVisible = false;
			this.minorScale.Location = new Prodige.Drawing.Vector(65F, 65F);
			this.minorScale.NumDigits = 0;
			this.minorScale.ShowTicks = true;
			this.minorScale.Size = new Prodige.Drawing.FSize(270F, 270F);
			this.minorScale.StartAngle = 120F;
			this.minorScale.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.8627451F));
			this.minorScale.SweepAngle = 300F;
			this.minorScale.TickLength = 0.03F;
			this.minorScale.TickSpacing = 5D;
			// 
			// majorScale
			// 
			this.majorScale.CounterClockwise = false;
			this.majorScale.EndValue = 300D;
			this.majorScale.LabelOffset = 22F;
			this.majorScale.LabelSpacing = 2;
			this.majorScale.Location = new Prodige.Drawing.Vector(65F, 65F);
			this.majorScale.NumDigits = 0;
			this.majorScale.ShowTicks = true;
			this.majorScale.Size = new Prodige.Drawing.FSize(270F, 270F);
			this.majorScale.StartAngle = 120F;
			this.majorScale.SweepAngle = 300F;
			this.majorScale.TickSpacing = 20D;
			// 
			// ellipse1
			// 
			pathGradientFill4.BlendFocus = 1F;
			pathGradientFill4.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
			pathGradientFill4.EndOpacity = 0.7098039F;
			pathGradientFill4.FocusScaling = new Prodige.Drawing.Scaling(0.22F, 0.22F);
			pathGradientFill4.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			pathGradientFill4.StartOpacity = 0.372549F;
			this.ellipse1.Fill = pathGradientFill4;
			this.ellipse1.Location = new Prodige.Drawing.Vector(175F, 175F);
			this.ellipse1.Size = new Prodige.Drawing.FSize(50F, 50F);
			pathGradientFill5.BlendFocus = 0.53F;
			pathGradientFill5.EndColor = System.Drawing.Color.LightGray;
			pathGradientFill5.FocusScaling = new Prodige.Drawing.Scaling(0.59F, 0.59F);
			pathGradientFill5.PathType = Prodige.Drawing.Styles.PathType.Rectangle;
			pathGradientFill5.StartColor = System.Drawing.Color.Black;
			stroke2.Width = 4F;
			this.ellipse1.Stroke = stroke2;
			// 
			// GlowingRadialGauge
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rim,
            this.rimShine,
            this.faceBack,
            this.minorScale,
            this.majorScale,
            this.indicator,
            this.faceShine,
            this.ellipse1});
			renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.RenderAppearance = renderAppearance1;
			stroke3.EndCap = System.Drawing.Drawing2D.LineCap.Round;
			stroke3.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			stroke3.Width = 2F;
			this.Stroke = stroke3;
			textAppearance1.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			textAppearance1.Size = 16F;
			textAppearance1.SizeUnit = System.Drawing.GraphicsUnit.World;
			this.TextAppearance = textAppearance1;
			this.ThemeReferences.AddRange(new Prodige.Drawing.ThemeReference[] {
            OBDEREN.PRINOMEX.UserInterface.Controls.TextureTheme.Reference});
			((System.ComponentModel.ISupportInitialize)(this.minorScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.majorScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
