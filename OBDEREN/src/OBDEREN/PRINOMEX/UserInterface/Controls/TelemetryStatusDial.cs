/*
 * Displays an input reading as a needle on a half-circle gauge, with under-limit and over-limit
 * bands that light up for live and latched faults and an optional box showing a text value. Most
 * setters store their value and then call updateBands, which restyles the limit arcs, shows or
 * hides the detent gauges and recomputes the needle position. The needle is placed on a fixed 0 to
 * 18 layout with the thresholds drawn at 6 and 12, so Uv and Ov only rescale the reading into that
 * layout. InitializeComponent must run before updateBands, because updateBands writes to the
 * elements it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class TelemetryStatusDial : ScaleOnHoverPicture
    {
        /// <summary>
        /// The arcs switch between these style names, and InitializeComponent registers a style
        /// under each one in Styles.
        /// </summary>
        private const string RADIAL_LIMITS_STYLE = "radialLimits";
        private const string RADIAL_LIMITS_STYLE_HIGHLIGHTED = "radialLimitsHighlighted";
        private const string RADIAL_LIMITS_STYLE_LOWLIGHTED = "radialLimitsLowlighted";
        private const string RADIAL_LIMITS_STYLE_DIMMED = "radialLimitsDimmed";
        private const string RADIAL_GAUGE_STYLE = "radialGauge";

        // load overall dial
        private string _title;
        /// <summary>
        /// These defaults match the drawn threshold positions of 6 and 12, so with them a reading
        /// maps onto the layout unchanged.
        /// </summary>
        private float _uv = 6;
        private float _ov = 12;
        private float _min = 0;
        private float _max = 18; 
        private bool _showDiscreteDetents = false;

        /// <summary>
        /// Live flags take priority when positioning the needle, while latched flags only colour
        /// the outer ring.
        /// </summary>
        private bool _ovLatched = false;
        private bool _ovLive = false;
        private bool _uvLatched = false;
        private bool _uvLive = false;
        private string _floatValue;
        private double? _dialValue;

        #region Constructor and Initializers

        public TelemetryStatusDial()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // With the defaults (no flags and no DialValue), this parks the needle at the centre
            // value 9.
            updateBands();
        }

        #endregion


        #region Public properties for updating the dial section
        public bool ShowDiscreteDetents
        {
            get { return _showDiscreteDetents; }
            set
            {
                _showDiscreteDetents = value;
                updateBands();
            }
        }

        public float Uv
        {
            get { return _uv; }
            set
            {
                _uv = value;
                updateBands();
            }
        }

        public float Ov
        {
            get { return _ov; }
            set
            {
                _ov = value;
                updateBands();
            }
        }

        public float Min
        {
            get { return _min; }
            set
            {
                _min = value;
                updateBands();
            }
        }

        public float Max
        {
            get { return _max; }
            set 
            {
                _max = value;
                updateBands();
            }
        }

        public bool OvLatched
        {
            get { return _ovLatched; }
            set
            {
                _ovLatched = value;
                updateBands();
            }
        }

        /// <summary>
        /// This is forwarded straight to gaugeVin and does not call updateBands.
        /// </summary>
        public float HandSize
        {
            get { return gaugeVin.HandSize; }
            set
            {
                gaugeVin.HandSize = value;
            }
        }

        public bool OvLive
        {
            get { return _ovLive; }
            set
            {
                _ovLive = value;
                updateBands();
            }
        }

        public bool UvLatched
        {
            get { return _uvLatched; }
            set
            {
                _uvLatched = value;
                updateBands();
            }
        }

        public bool UvLive
        {
            get { return _uvLive; }
            set 
            { 
                _uvLive = value;
                updateBands();
            }
        }

        /// <summary>
        /// The setter does not call updateBands, so the new text is shown only at the next call
        /// made by another setter.
        /// </summary>
        public string FloatValue
        {
            get { return _floatValue; }
            set { _floatValue = value; }
        }

        /// <summary>
        /// A null value parks the needle at mid-scale, unless a live flag overrides it.
        /// </summary>
        public double? DialValue
        {
            get { return _dialValue; }
            set 
            { 
                _dialValue = value;
                updateBands();
            }
        }

        /// <summary>
        /// The text is kept only in the pointText1 element.
        /// </summary>
        public string Title
        {
            get { return pointText1.Text; }
            set { pointText1.Text = value; }
        }
        #endregion

        /// <summary>
        /// The closed outline polygon polyline3 is used as the hover area.
        /// </summary>
        protected override Prodige.Drawing.Element hoverBoundsElement
        {
            get { return polyline3; }
        }

        /// <summary>
        /// Rebuilds the whole visual state from the fields on each call, so the order of setter
        /// calls does not matter.
        /// </summary>
        private void updateBands()
        {
            gaugeVin.StartValue = _min; 
            gaugeVin.Endvalue = _max;

            // reset band styles
            bool _noLatch = !_ovLive && !_uvLive;
            // Inner ring: an under-limit arc and an over-limit arc that turn red while live, with
            // a middle arc that is green only while neither flag is live.
            arc1.Style = _uvLive ? RADIAL_LIMITS_STYLE_HIGHLIGHTED : RADIAL_LIMITS_STYLE;
            arc2.Style = _noLatch ? RADIAL_LIMITS_STYLE_LOWLIGHTED : RADIAL_LIMITS_STYLE_DIMMED;
            arc3.Style = _ovLive ? RADIAL_LIMITS_STYLE_HIGHLIGHTED : RADIAL_LIMITS_STYLE;
            // Outer ring arcs show latched state; arc5 is never restyled and stays hidden.
            arc4.Style = _uvLatched ? RADIAL_LIMITS_STYLE_HIGHLIGHTED : RADIAL_LIMITS_STYLE;
            arc6.Style = _ovLatched ? RADIAL_LIMITS_STYLE_HIGHLIGHTED : RADIAL_LIMITS_STYLE;
            gaugeVin.ShowTicks = false;
            // The main indicator is shortened while detents are shown, and the three overlay
            // gauges appear only in that mode.
            gaugeVin.IndicatorEndRadius = _showDiscreteDetents ? .6f : .9f;
            glowingRadialGauge1.Visible = gaugeMax.Visible = glowingRadialGauge2.Visible = _showDiscreteDetents;

            // update value position
            double dialPosition = 0;
            double maxValue = 18;
            double minValue = 0;
            double ovLocation = 12;
            double uvLocation = 6;

            // If both live flags are set, over-limit wins. Over-limit live gives (12+18)/2 = 15;
            // under-limit live gives (6+0)/2 = 3.
            if (_ovLive)
            {
                dialPosition = (ovLocation + maxValue) / 2;
            }
            else if (_uvLive)
            {
                dialPosition = (uvLocation + minValue) / 2;
            }
            else if(_dialValue != null)
            {
                // This maps Uv to 6 and Ov to 12. For example, with Uv=10, Ov=14 and value 12:
                // (12-10)/(14-10)*6+6 = 9. Values outside Uv..Ov land outside 6..12. If Ov equals
                // Uv, the double division yields infinity or NaN rather than throwing.
                double push = ovLocation - uvLocation;
                dialPosition = (_dialValue.Value - Uv) / (Ov - Uv) * push + uvLocation;
            }
            else
            {
                // With no reading, this yields (18+0)/2 = 9.
                dialPosition = (maxValue + minValue) / 2;
            }
            gaugeVin.Value = (float)dialPosition;

            // update float value
            textFloatValue.Text = _floatValue;
            // The float value box is hidden for both null and empty text.
            group1.Visible = !String.IsNullOrEmpty(_floatValue);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.Stroke stroke57 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.Stroke stroke58 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.Stroke stroke59 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.TextAppearance textAppearance46 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.Stroke stroke60 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.Stroke stroke61 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            Prodige.Drawing.Styles.Stroke stroke62 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.TextAppearance textAppearance47 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance48 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill5 = new Prodige.Drawing.Styles.PathGradientFill();
            Prodige.Drawing.Styles.Stroke stroke63 = new Prodige.Drawing.Styles.Stroke(pathGradientFill5);
            Prodige.Drawing.Styles.TextAppearance textAppearance49 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.Stroke stroke64 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.Stroke stroke65 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))));
            Prodige.Drawing.Styles.Stroke stroke66 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.TextAppearance textAppearance50 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.TextAppearance textAppearance51 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance52 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance53 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.Stroke stroke67 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.Stroke stroke68 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.Stroke stroke69 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance54 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.Stroke stroke70 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            Prodige.Drawing.Styles.TextAppearance textAppearance55 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.Stroke stroke71 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.Stroke stroke72 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))));
            Prodige.Drawing.Styles.Stroke stroke73 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.TextAppearance textAppearance56 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.Stroke stroke74 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            Prodige.Drawing.Styles.TextAppearance textAppearance57 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.Stroke stroke75 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.Stroke stroke76 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))));
            Prodige.Drawing.Styles.Stroke stroke77 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.TextAppearance textAppearance58 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.Stroke stroke78 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            Prodige.Drawing.Styles.TextAppearance textAppearance59 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.Stroke stroke79 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.Stroke stroke80 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))));
            Prodige.Drawing.Styles.Stroke stroke81 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.TextAppearance textAppearance60 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))));
            arc1 = new Prodige.Drawing.Arc();
            arc2 = new Prodige.Drawing.Arc();
            arc3 = new Prodige.Drawing.Arc();
            pointText1 = new Prodige.Drawing.PointText();
            arc4 = new Prodige.Drawing.Arc();
            arc5 = new Prodige.Drawing.Arc();
            arc6 = new Prodige.Drawing.Arc();
            pointText3 = new Prodige.Drawing.PointText();
            polyline2 = new Prodige.Drawing.Polyline();
            polyline1 = new Prodige.Drawing.Polyline();
            pointText4 = new Prodige.Drawing.PointText();
            gaugeVin = new GaugeComponents.GlowingRadialGauge();
            pointText2 = new Prodige.Drawing.PointText();
            pointText5 = new Prodige.Drawing.PointText();
            pointText6 = new Prodige.Drawing.PointText();
            pie1 = new Prodige.Drawing.Pie();
            rectangle1 = new Prodige.Drawing.Rectangle();
            rectangle2 = new Prodige.Drawing.Rectangle();
            textFloatValue = new Prodige.Drawing.PointText();
            group1 = new Prodige.Drawing.Group();
            gaugeMax = new GaugeComponents.GlowingRadialGauge();
            polyline3 = new Prodige.Drawing.Polyline();
            glowingRadialGauge1 = new GaugeComponents.GlowingRadialGauge();
            glowingRadialGauge2 = new GaugeComponents.GlowingRadialGauge();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeVin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            // 
            // arc1
            // 
            this.arc1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.arc1.Location = new Prodige.Drawing.Vector(361F, 230F);
            this.arc1.Size = new Prodige.Drawing.FSize(220F, 220F);
            stroke57.Width = 20F;
            this.arc1.Stroke = stroke57;
            this.arc1.Style = RADIAL_LIMITS_STYLE;
            this.arc1.SweepAngle = 60F;
            // 
            // arc2
            // 
            this.arc2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.arc2.Location = new Prodige.Drawing.Vector(361F, 230F);
            this.arc2.Size = new Prodige.Drawing.FSize(220F, 220F);
            this.arc2.StartAngle = 240F;
            stroke58.Width = 20F;
            this.arc2.Stroke = stroke58;
            this.arc2.Style = RADIAL_LIMITS_STYLE_LOWLIGHTED;
            this.arc2.SweepAngle = 60F;
            // 
            // arc3
            // 
            this.arc3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.arc3.Location = new Prodige.Drawing.Vector(361F, 230F);
            this.arc3.Size = new Prodige.Drawing.FSize(220F, 220F);
            this.arc3.StartAngle = 300F;
            stroke59.Width = 20F;
            this.arc3.Stroke = stroke59;
            this.arc3.Style = RADIAL_LIMITS_STYLE;
            this.arc3.SweepAngle = 60F;
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(471F, 152F);
            this.pointText1.Scaling = new Prodige.Drawing.Scaling(2.8F, 2.8F);
            this.pointText1.Style = RADIAL_GAUGE_STYLE;
            this.pointText1.Text = "Vin";
            textAppearance46.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance46.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            this.pointText1.TextAppearance = textAppearance46;
            // 
            // arc4
            // 
            this.arc4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.arc4.Location = new Prodige.Drawing.Vector(331F, 200F);
            this.arc4.Size = new Prodige.Drawing.FSize(280F, 280F);
            stroke60.Width = 20F;
            this.arc4.Stroke = stroke60;
            this.arc4.Style = RADIAL_LIMITS_STYLE;
            this.arc4.SweepAngle = 60F;
            // 
            // arc5
            // 
            this.arc5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.arc5.Location = new Prodige.Drawing.Vector(331F, 200F);
            this.arc5.Size = new Prodige.Drawing.FSize(280F, 280F);
            stroke61.Width = 20F;
            this.arc5.Stroke = stroke61;
            this.arc5.SweepAngle = 60F;
            this.arc5.Visible = false;
            // 
            // arc6
            // 
            this.arc6.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.arc6.Location = new Prodige.Drawing.Vector(331F, 200F);
            this.arc6.Size = new Prodige.Drawing.FSize(280F, 280F);
            this.arc6.StartAngle = 300F;
            stroke62.Width = 20F;
            this.arc6.Stroke = stroke62;
            this.arc6.Style = RADIAL_LIMITS_STYLE;
            this.arc6.SweepAngle = 60F;
            // 
            // pointText3
            // 
            this.pointText3.Location = new Prodige.Drawing.Vector(405.5F, 348.5F);
            this.pointText3.Style = RADIAL_GAUGE_STYLE;
            this.pointText3.Text = "FAULT";
            textAppearance47.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance47.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            this.pointText3.TextAppearance = textAppearance47;
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(331.625F, 340F),
            new Prodige.Drawing.Vector(331.875F, 371.5F),
            new Prodige.Drawing.Vector(369.375F, 372.25F)});
            this.polyline2.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(360.875F, 340.25F),
            new Prodige.Drawing.Vector(360.875F, 348.75F),
            new Prodige.Drawing.Vector(384.875F, 348.75F)});
            this.polyline1.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            // 
            // pointText4
            // 
            this.pointText4.Location = new Prodige.Drawing.Vector(406F, 370.25F);
            this.pointText4.Style = RADIAL_GAUGE_STYLE;
            this.pointText4.Text = "ALERT";
            textAppearance48.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance48.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            this.pointText4.TextAppearance = textAppearance48;
            // 
            // gaugeVin
            // 
            this.gaugeVin.CounterClockwise = false;
            this.gaugeVin.DisplayCenterDial = true;
            this.gaugeVin.DragingReferenceIndicator = false;
            this.gaugeVin.Endvalue = 18D;
            this.gaugeVin.FaceShineOpacity = 0F;
            this.gaugeVin.Fill = new Prodige.Drawing.Styles.SolidFill(0F);
            this.gaugeVin.HandSize = 35F;
            this.gaugeVin.IndicatorEndRadius = 0.9F;
            this.gaugeVin.IndicatorStartRadius = 0F;
            pathGradientFill5.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill5.FocusScaling = new Prodige.Drawing.Scaling(0.26F, 0.26F);
            pathGradientFill5.PathType = ((Prodige.Drawing.Styles.PathType)(((byte)4)));
            pathGradientFill5.StartColor = System.Drawing.Color.Black;
            stroke63.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
            stroke63.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke63.Width = 35;
            this.gaugeVin.IndicatorStroke = stroke63;
            this.gaugeVin.Labelspacing = 2;
            this.gaugeVin.Location = new Prodige.Drawing.Vector(293F, 155F);
            textAppearance49.Size = 12F;
            this.gaugeVin.MajorScaleTextAppearance = textAppearance49;
            stroke64.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
            stroke64.Width = 4;
            this.gaugeVin.MajorStroke = stroke64;
            this.gaugeVin.MajorTickLength = 0.08F;
            this.gaugeVin.MajorTickSpacing = 4D;
            stroke65.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            stroke65.Width = 2F;
            this.gaugeVin.MinorStroke = stroke65;
            this.gaugeVin.MinorTickLength = 0.03F;
            this.gaugeVin.MinorTickSpacing = 1D;
            this.gaugeVin.ReferenceLabel = "reference";
            this.gaugeVin.ReferenceValue = 0F;
            this.gaugeVin.RenderAppearance = null;
            this.gaugeVin.RimFill = new Prodige.Drawing.Styles.SolidFill();
            this.gaugeVin.ShowLimits = false;
            this.gaugeVin.ShowReferenceIndicator = false;
            this.gaugeVin.ShowTicks = false;
            this.gaugeVin.Size = new Prodige.Drawing.FSize(356F, 371F);
            this.gaugeVin.StartAngle = 180F;
            this.gaugeVin.StartValue = 0D;
            stroke66.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
            stroke66.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke66.Width = 20;
            this.gaugeVin.Stroke = stroke66;
            this.gaugeVin.SweepAngle = 181F;
            textAppearance50.Size = 12F;
            this.gaugeVin.TextAppearance = textAppearance50;
            this.gaugeVin.UseFastRendering = false;
            this.gaugeVin.UseLimitsForCenterColor = false;
            this.gaugeVin.Value = 9F;
            // 
            // pointText2
            // 
            this.pointText2.Location = new Prodige.Drawing.Vector(469F, 322.25F);
            this.pointText2.Rotation = 275.6617F;
            this.pointText2.Scaling = new Prodige.Drawing.Scaling(2F, 2F);
            this.pointText2.Style = RADIAL_GAUGE_STYLE;
            this.pointText2.Text = "0";
            textAppearance51.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance51.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            this.pointText2.TextAppearance = textAppearance51;
            this.pointText2.Translation = new Prodige.Drawing.Vector(-122F, 0F);
            // 
            // pointText5
            // 
            this.pointText5.Location = new Prodige.Drawing.Vector(717F, 318.25F);
            this.pointText5.Rotation = 83.23861F;
            this.pointText5.Scaling = new Prodige.Drawing.Scaling(2F, 2F);
            this.pointText5.Style = RADIAL_GAUGE_STYLE;
            this.pointText5.Text = "18";
            textAppearance52.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance52.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            this.pointText5.TextAppearance = textAppearance52;
            this.pointText5.Translation = new Prodige.Drawing.Vector(-122F, 0F);
            // 
            // pointText6
            // 
            this.pointText6.Location = new Prodige.Drawing.Vector(591.75F, 212.25F);
            this.pointText6.Style = RADIAL_GAUGE_STYLE;
            this.pointText6.Text = "12";
            textAppearance53.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance53.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            this.pointText6.TextAppearance = textAppearance53;
            this.pointText6.Translation = new Prodige.Drawing.Vector(-122F, 0F);
            // 
            // pie1
            // 
            this.pie1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))));
            this.pie1.Location = new Prodige.Drawing.Vector(246.25F, 181F);
            this.pie1.Size = new Prodige.Drawing.FSize(449.5F, 401F);
            stroke67.Width = 4;
            this.pie1.Stroke = stroke67;
            this.pie1.SweepAngle = 180F;
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))));
            this.rectangle1.Location = new Prodige.Drawing.Vector(331F, 111F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(280F, 78F);
            stroke68.Width = 4F;
            this.rectangle1.Stroke = stroke68;
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle2.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            this.rectangle2.Location = new Prodige.Drawing.Vector(494F, 171F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(154, 47);
            stroke69.Width = 4;
            this.rectangle2.Stroke = stroke69;
            // 
            // textFloatValue
            // 
            this.textFloatValue.Location = new Prodige.Drawing.Vector(570.5f, 193.333328f);
            this.textFloatValue.Scaling = new Prodige.Drawing.Scaling(1.4f, 1.4f);
            this.textFloatValue.Style = RADIAL_GAUGE_STYLE;
            this.textFloatValue.Text = "1.234";
            textAppearance54.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance54.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            this.textFloatValue.TextAppearance = textAppearance54;
            // 
            // group1
            // 
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle2,
            this.textFloatValue});
            this.group1.Visible = false;
            // 
            // gaugeMax
            // 
            this.gaugeMax.CounterClockwise = false;
            this.gaugeMax.DisplayCenterDial = true;
            this.gaugeMax.DragingReferenceIndicator = false;
            this.gaugeMax.Endvalue = 18D;
            this.gaugeMax.FaceShineOpacity = 0F;
            this.gaugeMax.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22))))));
            this.gaugeMax.HandSize = 5F;
            this.gaugeMax.IndicatorEndRadius = 0.8F;
            this.gaugeMax.IndicatorStartRadius = 0F;
            stroke70.Width = 5;
            this.gaugeMax.IndicatorStroke = stroke70;
            this.gaugeMax.Labelspacing = 2;
            this.gaugeMax.Location = new Prodige.Drawing.Vector(293F, 155F);
            textAppearance55.Size = 12F;
            this.gaugeMax.MajorScaleTextAppearance = textAppearance55;
            stroke71.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
            stroke71.Width = 4F;
            this.gaugeMax.MajorStroke = stroke71;
            this.gaugeMax.MajorTickLength = 0.08F;
            this.gaugeMax.MajorTickSpacing = 4D;
            stroke72.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            stroke72.Width = 2F;
            this.gaugeMax.MinorStroke = stroke72;
            this.gaugeMax.MinorTickLength = 0.03F;
            this.gaugeMax.MinorTickSpacing = 1D;
            this.gaugeMax.ReferenceLabel = "reference";
            this.gaugeMax.ReferenceValue = 0F;
            this.gaugeMax.RenderAppearance = null;
            this.gaugeMax.RimFill = null;
            this.gaugeMax.ShowLimits = false;
            this.gaugeMax.ShowReferenceIndicator = false;
            this.gaugeMax.ShowTicks = false;
            this.gaugeMax.Size = new Prodige.Drawing.FSize(356F, 371F);
            this.gaugeMax.StartAngle = 180F;
            this.gaugeMax.StartValue = 0D;
            stroke73.Width = 5;
            this.gaugeMax.Stroke = stroke73;
            this.gaugeMax.SweepAngle = 181F;
            textAppearance56.Size = 12F;
            this.gaugeMax.TextAppearance = textAppearance56;
            this.gaugeMax.UseFastRendering = false;
            this.gaugeMax.UseLimitsForCenterColor = false;
            this.gaugeMax.Value = 15F;
            // 
            // polyline3
            // 
            this.polyline3.Closed = true;
            this.polyline3.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.polyline3.Fill = new Prodige.Drawing.Styles.SolidFill(0F);
            this.polyline3.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(248F, 380F),
            new Prodige.Drawing.Vector(278F, 278F),
            new Prodige.Drawing.Vector(343F, 221F),
            new Prodige.Drawing.Vector(408F, 191F),
            new Prodige.Drawing.Vector(336F, 183F),
            new Prodige.Drawing.Vector(337F, 113F),
            new Prodige.Drawing.Vector(609F, 118F),
            new Prodige.Drawing.Vector(609F, 183F),
            new Prodige.Drawing.Vector(538F, 194F),
            new Prodige.Drawing.Vector(598F, 220F),
            new Prodige.Drawing.Vector(666F, 284F),
            new Prodige.Drawing.Vector(689F, 378F)});
            // 
            // glowingRadialGauge1
            // 
            this.glowingRadialGauge1.CounterClockwise = false;
            this.glowingRadialGauge1.DisplayCenterDial = true;
            this.glowingRadialGauge1.DragingReferenceIndicator = false;
            this.glowingRadialGauge1.Endvalue = 18D;
            this.glowingRadialGauge1.FaceShineOpacity = 0F;
            this.glowingRadialGauge1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22))))));
            this.glowingRadialGauge1.HandSize = 5F;
            this.glowingRadialGauge1.IndicatorEndRadius = 0.8F;
            this.glowingRadialGauge1.IndicatorStartRadius = 0F;
            stroke74.Width = 5;
            this.glowingRadialGauge1.IndicatorStroke = stroke74;
            this.glowingRadialGauge1.Labelspacing = 2;
            this.glowingRadialGauge1.Location = new Prodige.Drawing.Vector(293F, 155F);
            textAppearance57.Size = 12F;
            this.glowingRadialGauge1.MajorScaleTextAppearance = textAppearance57 ;
            stroke75.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
            stroke75.Width = 4;
            this.glowingRadialGauge1.MajorStroke = stroke75;
            this.glowingRadialGauge1.MajorTickLength = 0.08F;
            this.glowingRadialGauge1.MajorTickSpacing = 4D;
            stroke76.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            stroke76.Width = 2F;
            this.glowingRadialGauge1.MinorStroke = stroke76;
            this.glowingRadialGauge1.MinorTickLength = 0.03F;
            this.glowingRadialGauge1.MinorTickSpacing = 1D;
            this.glowingRadialGauge1.ReferenceLabel = "reference";
            this.glowingRadialGauge1.ReferenceValue = 0F;
            this.glowingRadialGauge1.RenderAppearance = null;
            this.glowingRadialGauge1.RimFill = null;
            this.glowingRadialGauge1.ShowLimits = false;
            this.glowingRadialGauge1.ShowReferenceIndicator = false;
            this.glowingRadialGauge1.ShowTicks = false;
            this.glowingRadialGauge1.Size = new Prodige.Drawing.FSize(356F, 371F);
            this.glowingRadialGauge1.StartAngle = 180F;
            this.glowingRadialGauge1.StartValue = 0D;
            stroke77.Width = 5;
            this.glowingRadialGauge1.Stroke = stroke77;
            this.glowingRadialGauge1.SweepAngle = 181F;
            textAppearance58.Size = 12F;
            this.glowingRadialGauge1.TextAppearance = textAppearance58;
            this.glowingRadialGauge1.UseFastRendering = false;
            this.glowingRadialGauge1.UseLimitsForCenterColor = false;
            this.glowingRadialGauge1.Value = 9F;
            // 
            // glowingRadialGauge2
            // 
            this.glowingRadialGauge2.CounterClockwise = false;
            this.glowingRadialGauge2.DisplayCenterDial = true;
            this.glowingRadialGauge2.DragingReferenceIndicator = false;
            this.glowingRadialGauge2.Endvalue = 18D;
            this.glowingRadialGauge2.FaceShineOpacity = 0F;
            this.glowingRadialGauge2.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22))))));
            this.glowingRadialGauge2.HandSize = 5F;
            this.glowingRadialGauge2.IndicatorEndRadius = 0.8F;
            this.glowingRadialGauge2.IndicatorStartRadius = 0F;
            stroke78.Width = 5;
            this.glowingRadialGauge2.IndicatorStroke = stroke78;
            this.glowingRadialGauge2.Labelspacing = 2;
            this.glowingRadialGauge2.Location = new Prodige.Drawing.Vector(293F, 155F);
            textAppearance59.Size = 12F;
            this.glowingRadialGauge2.MajorScaleTextAppearance = textAppearance59;
            stroke79.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
            stroke79.Width = 4;
            this.glowingRadialGauge2.MajorStroke = stroke79;
            this.glowingRadialGauge2.MajorTickLength = 0.08F;
            this.glowingRadialGauge2.MajorTickSpacing = 4D;
            stroke80.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            stroke80.Width = 2F;
            this.glowingRadialGauge2.MinorStroke = stroke80;
            this.glowingRadialGauge2.MinorTickLength = 0.03F;
            this.glowingRadialGauge2.MinorTickSpacing = 1D;
            this.glowingRadialGauge2.ReferenceLabel = "reference";
            this.glowingRadialGauge2.ReferenceValue = 0F;
            this.glowingRadialGauge2.RenderAppearance = null;
            this.glowingRadialGauge2.RimFill = null;
            this.glowingRadialGauge2.ShowLimits = false;
            this.glowingRadialGauge2.ShowReferenceIndicator = false;
            this.glowingRadialGauge2.ShowTicks = false;
            this.glowingRadialGauge2.Size = new Prodige.Drawing.FSize(356F, 371F);
            this.glowingRadialGauge2.StartAngle = 180F;
            this.glowingRadialGauge2.StartValue = 0D;
            stroke81.Width = 5;
            this.glowingRadialGauge2.Stroke = stroke81;
            this.glowingRadialGauge2.SweepAngle = 181F;
            textAppearance60.Size = 12F;
            this.glowingRadialGauge2.TextAppearance = textAppearance60;
            this.glowingRadialGauge2.UseFastRendering = false;
            this.glowingRadialGauge2.UseLimitsForCenterColor = false;
            this.glowingRadialGauge2.Value = 3F;
            // 
            // TelemetryStatusDial
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pie1,
            this.glowingRadialGauge2,
            this.rectangle1,
            this.arc3,
            this.arc1,
            this.arc2,
            this.pointText1,
            this.arc4,
            this.arc5,
            this.arc6,
            this.pointText3,
            this.polyline2,
            this.polyline1,
            this.pointText4,
            this.pointText2,
            this.pointText5,
            this.pointText6,
            this.glowingRadialGauge1,
            this.group1,
            this.gaugeVin,
            this.gaugeMax,
            this.polyline3});
            this.Styles.Add(new Prodige.Drawing.Styles.Style(RADIAL_LIMITS_STYLE, new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(96, 255, 255, 255)), null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(RADIAL_LIMITS_STYLE_HIGHLIGHTED, new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Red), null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(RADIAL_LIMITS_STYLE_LOWLIGHTED, new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Lime), null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(RADIAL_LIMITS_STYLE_DIMMED, new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))), null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(RADIAL_GAUGE_STYLE, null, null, new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White), null));
            ((System.ComponentModel.ISupportInitialize)(this.gaugeVin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        #region Control Declaration Code
        // Control Declaration Section       
        //Nodes of Normal Scene
        private GaugeComponents.GlowingRadialGauge gaugeVin;
        private Prodige.Drawing.Arc arc1;
        private Prodige.Drawing.Arc arc2;
        private Prodige.Drawing.Arc arc3;
        private Prodige.Drawing.PointText pointText1;
        private Prodige.Drawing.Arc arc4;
        private Prodige.Drawing.Arc arc5;
        private Prodige.Drawing.Arc arc6;
        private Prodige.Drawing.PointText pointText3;
        private Prodige.Drawing.Polyline polyline2;
        private Prodige.Drawing.Polyline polyline1;
        private Prodige.Drawing.PointText pointText4;
        private Prodige.Drawing.PointText pointText2;
        private Prodige.Drawing.PointText pointText5;
        private Prodige.Drawing.PointText pointText6;
        private Prodige.Drawing.Pie pie1;
        private Prodige.Drawing.Rectangle rectangle1;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.PointText textFloatValue;
        private Prodige.Drawing.Group group1;
        private GaugeComponents.GlowingRadialGauge gaugeMax;
        private Prodige.Drawing.Polyline polyline3;
        private GaugeComponents.GlowingRadialGauge glowingRadialGauge1;
        private GaugeComponents.GlowingRadialGauge glowingRadialGauge2;
        //End of Nodes of Normal Scene
        #endregion
    }
}
