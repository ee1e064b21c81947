/*
 * Draws a circular gauge scale as tick marks along an arc, with a numeric text label every few
 * ticks. Each property setter stores its value and calls Update, which throws away the previous
 * tick path and labels and rebuilds them from the current fields. The tick path and label group
 * come from InitializeComponent, and must exist before any setter or Update runs. Bounds set the
 * center and the radius, and ConvertPage rescales the absolute sizes when the page units change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace GaugeComponents
{
    public partial class RadialScale : Picture
    {
        private FRectangle _bounds;
        /// <summary>
        /// Degrees in [0, 360), where the first tick is placed.
        /// </summary>
        private float _startAngle;
        private float _sweepAngle;
        /// <summary>
        /// A fraction of the radius rather than an absolute length, so it needs no rescaling in
        /// ConvertPage.
        /// </summary>
        private float _tickLength;
        private double _startValue;
        private double _endValue;
        /// <summary>
        /// Distance in value units between ticks; its sign together with the value range decides
        /// the direction of travel in Update.
        /// </summary>
        private double _tickSpacing;
        /// <summary>
        /// Counts ticks, not values: a label goes on every tick whose index is a multiple of this.
        /// </summary>
        private int _labelSpacing;
        private float _labelOffset;
        private bool _alignLabels;
        private bool _showTicks = true;
        private bool _counterClockwise;
        private int _numDigits;

        /// <summary>
        /// Defaults give ticks at 0, 30, … 240, spread over 240 degrees starting at 150 degrees.
        /// </summary>
        public RadialScale()
        {
            // Must run first, because Update below fills the path and group it creates.
            InitializeComponent();

            _startAngle = 150;
            _sweepAngle = 240;
            _tickLength = 0.1F;
            _startValue = 0;
            _endValue = 240;
            _tickSpacing = 30;
            _labelSpacing = 1;
            _labelOffset = 20;
            _bounds = new FRectangle(0, 0, 200, 200);

            this.Update();
        }

        /// <summary>
        /// Runs the default constructor first, so the elements exist, then copies the listed
        /// settings and rebuilds.
        /// </summary>
        protected RadialScale(RadialScale original) : this()
        {
            _startAngle = original.StartAngle;
            _sweepAngle = original.SweepAngle;
            _tickLength = original.TickLength;
            _startValue = original.StartValue;
            _endValue = original.EndValue;
            _tickSpacing = original.TickSpacing;
            _labelSpacing = original.LabelSpacing;
            _labelOffset = original.LabelOffset;
            _bounds = original.Bounds;

            this.Update();
        }

        public bool ShowTicks
        {
            get { return _showTicks; }
            set { _showTicks = value; this.Update(); }
        }

        [DefaultValue(150.0F)]
        [Category("Geometry")]
        [Description("The angle where the tick marks begin.")]
        public float StartAngle
        {
            get { return _startAngle; }
            set
            {
                // Wraps any angle into [0, 360): -30 becomes 330 and 370 becomes 10, before it is
                // compared with the stored value.
                while (value < 0)
                    value += 360;
                value %= 360;

                if (_startAngle == value)
                    return;
                _startAngle = value;
                this.Update();
            }
        }

        [DefaultValue(240.0F)]
        [Category("Geometry")]
        [Description("The angle length of the arc covered by the tick marks, in degrees.")]
        public float SweepAngle
        {
            get { return _sweepAngle; }
            set
            {
                // Must be above zero and at most one full turn.
                Check.Argument(value > 0 && value <= 360, "value", "Valid range: [1, 360]");
                if (_sweepAngle == value)
                    return;
                _sweepAngle = value;
                this.Update();
            }
        }

        [DefaultValue(0.1F)]
        [Category("Appearance")]
        [Description("The length of a single tick mark, expressed as a fraction of the radius.")]
        public float TickLength
        {
            get { return _tickLength; }
            set
            {
                Check.Argument(value > 0, "value", "Valid range: (0, +Inf)");
                if (_tickLength == value)
                    return;
                _tickLength = value;
                this.Update();
            }
        }

        [DefaultValue(0.0)]
        [Category("Behavior")]
        [Description("The starting value represented by this object.")]
        public double StartValue
        {
            get { return _startValue; }
            set
            {
                if (_startValue == value)
                    return;

                _startValue = value;
                this.Update();
            }
        }

        [DefaultValue(240.0)]
        [Category("Behavior")]
        [Description("The ending value represented by this object.")]
        public double EndValue
        {
            get { return _endValue; }
            set
            {
                if (_endValue == value)
                    return;

                _endValue = value;
                this.Update();
            }
        }

        [DefaultValue(30.0)]
        [Category("Behavior")]
        [Description("The spacing between each tick mark, in the same units as StartValue and EndValue.")]
        public double TickSpacing
        {
            get { return _tickSpacing; }
            set
            {
                // Zero would give a zero step, which makes Update return without drawing.
                Check.Argument(value != 0, "value", "Valid range: (None, +Inf)");
                if (_tickSpacing == value)
                    return;
                _tickSpacing = value;
                this.Update();
            }
        }

        [DefaultValue(1)]
        [Category("Behavior")]
        [Description("The spacing between each label, expressed as a multiple of TickSpacing.")]
        public int LabelSpacing
        {
            get { return _labelSpacing; }
            set
            {
                Check.Argument(value > 0, "value", "Valid range: (0, +Inf)");
                if (_labelSpacing == value)
                    return;

                _labelSpacing = value;
                this.Update();
            }
        }

        [DefaultValue(20.0F)]
        [Category("Appearance")]
        [Description("The distance between the center of a tick label and the end of a tick mark.")]
        public float LabelOffset
        {
            get { return _labelOffset; }
            set
            {
                Check.Argument(value >= 0, "value", "Valid range: [0, +Inf)");
                if (_labelOffset == value)
                    return;
                _labelOffset = value;
                this.Update();
            }
        }

        [Category("Appearance")]
        [DefaultValue(false)]
        [Description("Specifies whether the horizontal alignment of labels will be modified according to the label angle.")]
        public bool AlignLabels
        {
            get { return _alignLabels; }
            set
            {
                if (_alignLabels == value)
                    return;

                _alignLabels = value;
                this.Update();
            }
        }

        [DefaultValue(true)]
        [Category("Appearance")]
        [Description("Specifies whether the labels are visible.")]
        public bool LabelsVisible
        {
            // Only hides or shows the existing label group, so there is no rebuild here.
            get { return _labels.Visible; }
            set
            {
                _labels.Visible = value;
            }
        }

        public bool CounterClockwise
        {
            get { return _counterClockwise; }
            set { _counterClockwise = value; this.Update(); }
        }

        public int NumDigits
        {
            get { return _numDigits; }
            set { _numDigits = value; this.Update(); }
        }

        protected string formatString
        {
            get
            {
                // NumDigits 0 gives "0", so values print as whole numbers; NumDigits 2 gives
                // "0.00", so 12.5 prints as "12.50".
                if (_numDigits == 0)
                    return "0";
                string s = "0.";
                for (int i = 0; i < _numDigits; i++)
                    s += "0";
                return s;
            }
        }

        protected override Element CloneCore()
        {
            return new RadialScale(this);
        }

        protected override void ConvertPage(GraphicsUnit unit, float scale, Scaling conversion)
        {
            base.ConvertPage(unit, scale, conversion);

            // Only absolute sizes are converted; tick length is relative to the radius and angles
            // do not depend on units.
            _bounds *= conversion;
            _labelOffset *= conversion.X;
        }

        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes)
        {
            // Returning false reports that nothing changed, so the checks below apply only to new
            // bounds.
            if (newBounds == _bounds)
                return false;

            Check.Argument(newBounds.Width > 0, "newBounds", "Width > 0 required.");
            Check.Argument(newBounds.Height > 0, "newBounds", "Height > 0 required.");

            _bounds = newBounds;
            this.Update();

            return true;
        }

        protected override FRectangle GetBoundsCore()
        {
            return _bounds;
        }

        /// <summary>
        /// Rebuilds all ticks and labels from the fields; every setter depends on it being
        /// idempotent.
        /// </summary>
        private void Update()
        {
            double valueRange = _endValue - _startValue;
            // Step is the fraction of the range covered by one tick; with defaults it is 30 / 240
            // = 0.125.
            double step = _tickSpacing / valueRange;
            if (step == 0)
                return;

            // Angular distance between ticks: 240 * 0.125 = 30 degrees with defaults.
            float markSpan = Math.Abs(_sweepAngle * (float)step);
            if (markSpan == 0)
                markSpan = 10;

            // Thins very dense scales so ticks are at least one degree apart: spacing 1 over a
            // range of 1000 with a 240 degree sweep gives 0.24 degrees, which becomes 2.4 degrees
            // with step 0.01, so only every tenth value gets a tick.
            while (markSpan < 1)
            {
                markSpan *= 10;
                step *= 10;
            }

            // Old labels are disposed and the path cleared, so repeated updates do not pile up
            // elements.
            _labels.Elements.DisposeAll();
            PathPointCollection points = _ticksPath.PathPoints;
            points.Clear();

            Vector center = _bounds.Center;
            // Half the smaller side, which keeps the arc inside a non-square bounds.
            float radius = (_bounds.Width > _bounds.Height ? _bounds.Height / 2 : _bounds.Width / 2);
            float tickLength = _tickLength * radius;
            if (tickLength > radius)
                tickLength = radius;

            int index = 0;
            double value = _startValue;
            double offset = 0;
            // The index cap bounds the loop at 1000 ticks whatever the range and spacing.
            while (WithinRange(value) && index < 1000)
            {
                // With defaults, the tick at value 30 has offset 30, which gives 150 + (30 / 240)
                // * 240 = 180 degrees. Angles are not wrapped, so the last tick is at 390.
                float angle = _startAngle + (float)(Math.Abs(offset / valueRange) * _sweepAngle);
                if (_counterClockwise)
                {
                    angle = _startAngle - (float)(Math.Abs(offset / valueRange) * _sweepAngle);
                }
                PathPoint p1 = new PathPoint(center + new Vector(radius, 0).Rotate(angle));
                // The inner point carries MoveTo and is added before the outer point, so each tick
                // becomes its own separate segment in the single path.
                PathPoint p2 = new PathPoint(center + new Vector(radius - tickLength, 0).Rotate(angle), PointType.MoveTo);

                if (_showTicks)
                {
                    points.Add(p2);
                    points.Add(p1);
                }

                if (index % _labelSpacing == 0)
                {
                    PointText tickLabel = new PointText();
                    tickLabel.Text = value.ToString(formatString);

                    float labelOffsetMultiplier = 1;
                    if (_alignLabels)
                    {
                        TextAppearance appearance = new TextAppearance();

                        // Labels within one degree of straight up or down are centered, labels on
                        // the right half (positive cosine) start at their anchor, and labels on
                        // the left end at it.
                        if (Math.Abs(angle % 180 - 90) < 1)
                        {
                            appearance.HorizontalAlignment = StringAlignment.Center;
                        }
                        else if (Math.Cos(angle * (Math.PI / 180)) > 0)
                        {
                            appearance.HorizontalAlignment = StringAlignment.Near;
                        }
                        else
                        {
                            appearance.HorizontalAlignment = StringAlignment.Far;
                        }

                        tickLabel.TextAppearance = appearance;

                        // Pulls side labels inward: the multiplier is 0.5 at 0 or 180 degrees and
                        // 1 at 90 or 270, so wide text at the sides stays near its tick.
                        labelOffsetMultiplier = 0.5F + 0.5F * (float)Math.Abs(Math.Sin(angle * (Math.PI / 180)));
                    }

                    // The anchor is the inner tick end, moved along the tick direction by the
                    // scaled offset.
                    tickLabel.Location = p2.Point + new Vector(_labelOffset * labelOffsetMultiplier, 0).Rotate(angle);
                    _labels.Elements.Add(tickLabel);
                }

                index++;
                // Derived from the index rather than accumulated, so rounding errors do not add up
                // from tick to tick.
                offset = step * index * valueRange;
                value = _startValue + offset;
            }
        }

        /// <summary>
        /// Includes the end value in either direction, so a range 0 to 240 with spacing 30 draws
        /// the tick at 240.
        /// </summary>
        private bool WithinRange(double current)
        {
			if ( _endValue >= _startValue)
			{
				return current <= _endValue;
			}

			return current >= _endValue;
		}
	}
}
