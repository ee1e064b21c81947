/*
 * Draws a horizontal scale from Minimum to Maximum with a colored triangle and line marking the
 * value, integer labels with tick marks between the ends, optional dots halfway between labels,
 * and a boxed numeric readout at the bottom. Each property setter stores its field and calls
 * Invalidate, so all drawing happens in OnPaint from the current fields. The Minimum, Maximum and
 * Value setters keep Minimum below Maximum and Value between them. CalcXFromValue maps values
 * linearly onto the inner rectangle and is used for the marker, labels and dots.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace DialIndicator
{
	public class InnerDial : UserControl
	{
		private System.ComponentModel.IContainer components;

		public InnerDial()
		{
			InitializeComponent();
			this.DoubleBuffered = true;
			MakeDisplayFont();
		}

		private void MakeDisplayFont()
		{
			// The readout font is bold and two points larger than Font; for example, 8.25 pt
			// becomes 10.25 pt. It is rebuilt whenever Font changes.
			_displayFont = new Font(Font.FontFamily, Font.SizeInPoints + 2, FontStyle.Bold);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			Invalidate();
			base.OnSizeChanged(e);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			MakeDisplayFont();
			base.OnFontChanged(e);
		}

		public double Minimum
		{
			get { return _min; }
			set
			{
				_min = value;
				if (_min > _value)
					_value = _min;
				// A minimum at or above the maximum pushes the maximum one above it; for example,
				// with range 0..100 and Value 50, setting Minimum to 150 gives Value 150 and
				// Maximum 151.
				if (_min >= _max)
					_max = _min + 1;

				Invalidate();
			}
		}

		public double Maximum
		{
			get { return _max; }
			set
			{
				_max = value;
				if (_max < _value)
					_value = _max;
				// The mirror case: with Minimum 0, setting Maximum to -10 moves Value to -10 and
				// Minimum to -11.
				if (_max <= _min)
					_min = _max - 1;

				Invalidate();
			}
		}

		public double Value
		{
			get { return _value; }
			set
			{
				// Out-of-range values are clamped; with range 0..100, 120 becomes 100.
				_value = Math.Min(Math.Max(value, _min), _max);
				Invalidate();
			}
		}

		public int NumLabels
		{
			get { return _numLabels; }
			set
			{
				_numLabels = value;
				Invalidate();
			}
		}

		public bool ShowMidLabelDots
		{
			get { return _midLabelDots; }
			set
			{
				_midLabelDots = value;
				Invalidate();
			}
		}

		public Color ValueColor
		{
			get { return _valuePen.Color; }
			set
			{
				if (value != _valuePen.Color)
				{
					_valuePen.Dispose();
					_valueBrush.Dispose();
				}
				_valueBrush = new SolidBrush(value);
				_valuePen = new Pen(value);
				Invalidate();
			}
		}

		public Color ValueTextColor
		{
			get { return _valueTextPen.Color; }
			set
			{
				if (value != _valueTextPen.Color)
				{
					_valueTextPen.Dispose();
					_valueTextBrush.Dispose();
				}
				_valueTextBrush = new SolidBrush(value);
				_valueTextPen = new Pen(value);
				Invalidate();
			}
		}

		public int FractionalDigits
		{
			get { return _fractionalDigits; }
			set
			{
				_fractionalDigits = value;
				Invalidate();
			}
		}

		public int TriangleWidth
		{
			get { return _triangleWidth; }
			set
			{
				_triangleWidth = value;
				Invalidate();
			}
		}

		public string Suffix
		{
			get { return _suffix; }
			set
			{
				_suffix = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
      try
      {
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.HighQuality;
        int width = ClientSize.Width;
        int height = ClientSize.Height;
 
        // Labels may be wider than the triangle, but we want to indicate triangle width
        string minLabel = _min.ToString();
        string maxLabel = _max.ToString();

        float halfTriWidth = _triangleWidth / 2.0f;
        // Each end is inset by half the wider of its label or the triangle, so an end label
        // centred on the scale's edge and the triangle at that end both fit.
        float leftEdge = Math.Max(g.MeasureString(minLabel, this.Font).Width / 2.0f, halfTriWidth);
        float maxLabelWidth = g.MeasureString(maxLabel, this.Font).Width;
        float rightEdge = width - Math.Max(maxLabelWidth, _triangleWidth) / 2.0f;

        // With the defaults and a suffix of "rpm", this gives "50.000 rpm". A null suffix adds
        // nothing after the space.
        string valueLabel = _value.ToString("F" + _fractionalDigits.ToString()) + " " + _suffix;
        SizeF size = g.MeasureString(valueLabel, _displayFont);
        // The box starts half a triangle down and stops above the readout, leaving a 6-pixel gap.
        RectangleF innerRect = new RectangleF(
          leftEdge, halfTriWidth,
          rightEdge - leftEdge, height - halfTriWidth - size.Height - 6);

        float x = CalcXFromValue(_value, innerRect);

        // Draw border box around inner dial
        g.DrawRectangle(Pens.Black, innerRect.X, innerRect.Y, innerRect.Width, innerRect.Height);

        // Draw indicator triangle
        g.FillPolygon(_valueBrush, new PointF[] { new PointF(x - halfTriWidth, 0), new PointF(x + halfTriWidth, 0), new PointF(x, _triangleWidth) });

        // Draw line representing value
        g.DrawLine(_valuePen, new PointF(x, _triangleWidth - 1), new PointF(x, innerRect.Bottom));

        // The value span between adjacent labels; with the defaults it is 100 / 10 = 10.
        double track  = (_max - _min) / _numLabels;
        // Labels and dots are centred halfway between the top of the box and its bottom.
        float textItemYCenter  = (innerRect.Bottom - halfTriWidth) / 2.0f + halfTriWidth;

        // Draw labels (other than mins and max) and cross tics on both sides
        for (int i = 1; (i < _numLabels); ++i)
        {
          // Only interior labels are drawn here, rounded to integers; the defaults give 10, 20,
          // ... 90.
          int value = (int) Math.Round(i * track + _min, MidpointRounding.AwayFromZero);
          string label  = value.ToString();

          float cur = CalcXFromValue(value, innerRect);
          SizeF labelSize = g.MeasureString(label, this.Font);
          PointF labelPos = new PointF(cur - labelSize.Width / 2.0f, textItemYCenter  - labelSize.Height / 2.0f);
          g.DrawString(label, Font, Brushes.Black, labelPos);
            
          // Tics
          g.DrawLine(Pens.Black, new PointF(cur, halfTriWidth), new PointF(cur, halfTriWidth + 6));
          // Short tick marks extend 6 pixels in from both the top edge and the bottom edge of the
          // box.
          g.DrawLine(Pens.Black, new PointF(cur, innerRect.Bottom - 6), new PointF(cur, innerRect.Bottom));
        }

        // Draw dots indicating where the mid values would line up
        if (_midLabelDots)
          for (int i = 0; i < _numLabels; ++i)
          {
            // Dots sit at half steps, one per interval, so the defaults give 10 dots at 5, 15, ...
            // 95.
            double value = (i + 0.5f) * track + _min;
            float val = CalcXFromValue(value, innerRect);
            PointF dotPos = new PointF(val - _halfDotSize.Width, textItemYCenter  - _halfDotSize.Height);
            g.FillEllipse(Brushes.Black, new RectangleF(dotPos, _dotSize));
          }

        // Draw labels on left and right ends of dial
        g.DrawString(minLabel, Font, Brushes.Black, new PointF(0, innerRect.Bottom + 3));
        // The max label is right-aligned to the control edge and sits 3 pixels below the box.
        g.DrawString(maxLabel, Font, Brushes.Black, new PointF(width - maxLabelWidth, innerRect.Bottom + 3));

        // Draw bottom value-indicating label
        float valueX = (width - size.Width) / 2.0f;
        float yValue = height - size.Height;

        // A black backing rectangle is drawn first, padded 3 pixels left and 4 right, so the
        // colored text stands out.
        g.FillRectangle(Brushes.Black, valueX - 3, yValue, size.Width + 7, size.Height);
        g.DrawString(valueLabel, _displayFont, _valueTextBrush, valueX, yValue);
      }
      catch (Exception)
      {
      }      
			// Any exception during drawing is caught and ignored, so base.OnPaint is still
			// reached.
			base.OnPaint(e);
		}

		private float CalcXFromValue(double value, RectangleF rect)
		{
			// For example, with range 0..100 and a box at X 10 that is 200 wide, value 25 maps to
			// 0.25 * 200 + 10 = 60.
			return (float)(value - _min) / (float)(_max - _min) * rect.Width + rect.X;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
				{
					components.Dispose();
					_displayFont.Dispose();
					_valuePen.Dispose();
					_valueBrush.Dispose();
				}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// InnerDial
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "InnerDial";
			this.Size = new System.Drawing.Size(201, 43);
			this.ResumeLayout(false);

		}
		#endregion

		// Instance variables
		static readonly SizeF _dotSize = new SizeF(4, 4);
		/// <summary>
		/// Half the dot size is used to centre each dot on its position.
		/// </summary>
		static readonly SizeF _halfDotSize = new SizeF(_dotSize.Width / 2.0f, _dotSize.Height / 2.0f);
		double _min = 0;
		double _max = 100;
		double _value = 50;
		int _numLabels = 10;
		bool _midLabelDots = true;
		Brush _valueBrush = new SolidBrush(Color.Blue);
		Pen _valuePen = new Pen(Color.Blue);
		Brush _valueTextBrush = new SolidBrush(Color.Yellow);
		Pen _valueTextPen = new Pen(Color.Yellow);
		int _fractionalDigits = 3;
		int _triangleWidth = 10;
		/// <summary>
		/// Created in MakeDisplayFont; OnPaint measures and draws the readout with it.
		/// </summary>
		Font _displayFont;
		string _suffix;
	}
}
