/*
 * Shows a please-wait screen whose gauge and label fill from 0 to 100 % over an expected 2000 ms
 * while the background gradient turns. Start resets the stopwatch and hooks Display_Updating to
 * the display's Updating event. Each frame turns the gradient and updates the progress until it
 * reaches 100. Stop unhooks the handler.
 */
using System;
using System.Diagnostics;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class DoNotPowerOffPicture : Picture
	{
		/// <summary>
		/// Measures time since Start. Only its elapsed milliseconds are read, to derive progress.
		/// </summary>
		private Stopwatch sw = new Stopwatch();
		/// <summary>
		/// Set when progress reaches 100. Start clears it so the screen can run again.
		/// </summary>
		private bool _done;
		private bool _updating;
		/// <summary>
		/// The fixed duration behind the progress figure. Nothing in this class changes it.
		/// </summary>
		private double _expectedMs = 2000;

		public DoNotPowerOffPicture()
		{
			InitializeComponent();
			Display.AnimationInterval = 50;
		}

		public void Stop() => Display.Updating -= Display_Updating;

		public void Start()
		{
			_done = false;
			sw.Reset();
			sw.Start();
			// Calling Start twice without Stop adds the handler twice, so one frame runs it twice
			// and the gradient turns twice as fast.
			Display.Updating += Display_Updating;
		}

		private void Display_Updating(object sender, EventArgs eventArgs)
		{
			// This guard drops a frame that arrives while the previous one is still running.
			if (_updating)
			{
				return;
			}
			_updating = true;
			if (!_done)
			{
				var fill = rectangle1.Fill as LinearGradientFill;
				// The fill angle steps back 15 degrees per frame and wraps into 0 to 360. From 10
				// it goes to -5, which becomes 355.
				var col = fill.Angle - 15f;
				if (col < 0)
				{
					col += 360;
				}
				fill.Angle = col;

				// Progress is elapsed time over the expected 2000 ms, capped at 100. At 500 ms it
				// shows 25 %.
				double progress = (float)Math.Min(100D, 100.0 * (sw.ElapsedMilliseconds * 1f / _expectedMs));
				gaugeVOut.Value = (float)progress;
				// The double holds a float-rounded value and is printed unformatted, so the label
				// may show many decimals.
				lblVOut.Text = $"Batch Write:\r\n{progress} %";
				// Once progress reaches 100, frames stop changing anything until the handler is
				// removed with Stop.
				_done = progress >= 100;
			}
			_updating = false;
		}

		private void groupVout_Click(object sender, InputEventArgs e)
		{
		}

		#region Component Designer generated code

		/// <summary>
		/// Initializes the component. Required for presentation-component separation.
		/// </summary>
		private void InitializeComponent()
		{
			Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke();
			Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
			Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(220, 224, 224, 224));
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.SigmaBell);
			Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 = new Prodige.Drawing.Styles.LinearGradientFill();
			Prodige.Drawing.Styles.Stroke stroke4 = new Prodige.Drawing.Styles.Stroke(linearGradientFill1);
			Prodige.Drawing.Styles.TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.MultiColor);
			Prodige.Drawing.Styles.Stroke stroke5 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
			Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
			Prodige.Drawing.Styles.LinearGradientFill linearGradientFill2 = new Prodige.Drawing.Styles.LinearGradientFill();
			Prodige.Drawing.Styles.LinearGradientFill linearGradientFill3 = new Prodige.Drawing.Styles.LinearGradientFill();
			Prodige.Drawing.Styles.TextAppearance textAppearance3 = new Prodige.Drawing.Styles.TextAppearance(linearGradientFill3);
			Prodige.Drawing.Styles.TextAppearance textAppearance4 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(153, 255, 255, 255));
			this.gaugeVOut = new GaugeComponents.GlowingRadialGauge();
			this.rectangle2 = new Prodige.Drawing.Rectangle();
			this.lblVOut = new Prodige.Drawing.PointText();
			this.groupVout = new Prodige.Drawing.Group();
			this.rectangle1 = new Prodige.Drawing.Rectangle();
			this.pointText1 = new Prodige.Drawing.PointText();
			this.pointText2 = new Prodige.Drawing.PointText();
			((System.ComponentModel.ISupportInitialize)(this.gaugeVOut)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// gaugeVOut
			// 
			this.gaugeVOut.CounterClockwise = false;
			this.gaugeVOut.DisplayCenterDial = true;
			this.gaugeVOut.DragingReferenceIndicator = false;
			this.gaugeVOut.Endvalue = 100D;
			this.gaugeVOut.FaceShineOpacity = 0.1490196F;
			this.gaugeVOut.GaugeFaceStyle = "GaugeFace";
			this.gaugeVOut.HandSize = 10F;
			this.gaugeVOut.IndicatorEndRadius = 0.9F;
			this.gaugeVOut.IndicatorStartRadius = 0F;
			stroke1.Width = 10F;
			this.gaugeVOut.IndicatorStroke = stroke1;
			this.gaugeVOut.Labelspacing = 2;
			this.gaugeVOut.Location = new Prodige.Drawing.Vector(217.5F, 72F);
			this.gaugeVOut.MajorScaleTextAppearance = null;
			stroke2.Width = 4F;
			this.gaugeVOut.MajorStroke = stroke2;
			this.gaugeVOut.MajorTickLength = 0.11F;
			this.gaugeVOut.MajorTickSpacing = 10D;
			stroke3.Width = 0F;
			this.gaugeVOut.MinorStroke = stroke3;
			this.gaugeVOut.MinorTickLength = 0.03F;
			this.gaugeVOut.MinorTickSpacing = 5D;
			this.gaugeVOut.ReferenceLabel = "Ref";
			this.gaugeVOut.ReferenceValue = 1F;
			pathGradientFill1.BlendFocus = 0.7F;
			pathGradientFill1.BlendFocusScale = 0.78F;
			pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(221, 0, 0, 0);
			pathGradientFill1.EndOpacity = 0.8666667F;
			pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.9F, 0.9F);
			pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(74, 255, 255, 255);
			pathGradientFill1.StartOpacity = 0.2901961F;
			this.gaugeVOut.RimFill = pathGradientFill1;
			this.gaugeVOut.ShowLimits = false;
			this.gaugeVOut.ShowReferenceIndicator = false;
			this.gaugeVOut.ShowTicks = true;
			this.gaugeVOut.Size = new Prodige.Drawing.FSize(290F, 290F);
			this.gaugeVOut.StartAngle = 160F;
			this.gaugeVOut.StartValue = 0D;
			linearGradientFill1.EndColor = System.Drawing.Color.FromArgb(187, 255, 255, 255);
			linearGradientFill1.EndOpacity = 0.7333333F;
			linearGradientFill1.StartOpacity = 0.3294118F;
			stroke4.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
			stroke4.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			stroke4.Width = 20F;
			this.gaugeVOut.Stroke = stroke4;
			this.gaugeVOut.SweepAngle = 220F;
			textAppearance1.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			textAppearance1.Size = 28F;
			textAppearance1.SizeUnit = System.Drawing.GraphicsUnit.World;
			this.gaugeVOut.TextAppearance = textAppearance1;
			this.gaugeVOut.UseFastRendering = false;
			this.gaugeVOut.UseLimitsForCenterColor = true;
			this.gaugeVOut.Value = 0F;
			// 
			// rectangle2
			// 
			this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
			pathGradientFill2.GradientColors.AddRange(new Prodige.Drawing.Styles.GradientColor[] {
            new Prodige.Drawing.Styles.GradientColor(0F, System.Drawing.Color.FromArgb(0, 0, 0, 0)),
            new Prodige.Drawing.Styles.GradientColor(0.153F, System.Drawing.Color.FromArgb(198, 64, 64, 64)),
            new Prodige.Drawing.Styles.GradientColor(1F, System.Drawing.Color.Black),
            new Prodige.Drawing.Styles.GradientColor(1F, System.Drawing.Color.Black)});
			this.rectangle2.Fill = pathGradientFill2;
			this.rectangle2.Location = new Prodige.Drawing.Vector(275.5F, 258.8942F);
			this.rectangle2.Size = new Prodige.Drawing.FSize(174F, 53.76154F);
			stroke5.Width = 2F;
			this.rectangle2.Stroke = stroke5;
			// 
			// lblVOut
			// 
			this.lblVOut.Location = new Prodige.Drawing.Vector(362.9862F, 289.5F);
			this.lblVOut.Scaling = new Prodige.Drawing.Scaling(0.95F, 0.95F);
			this.lblVOut.Text = "Batch Write:\r\n0 %";
			textAppearance2.Size = 14F;
			this.lblVOut.TextAppearance = textAppearance2;
			// 
			// groupVout
			// 
			this.groupVout.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.gaugeVOut,
            this.rectangle2,
            this.lblVOut});
			// 
			// rectangle1
			// 
			this.rectangle1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			linearGradientFill2.Angle = 51F;
			linearGradientFill2.BlendFactors.AddRange(new Prodige.Drawing.Styles.BlendFactor[] {
            new Prodige.Drawing.Styles.BlendFactor(0F, 0F),
            new Prodige.Drawing.Styles.BlendFactor(0.534F, 0F),
            new Prodige.Drawing.Styles.BlendFactor(1F, 1F)});
			linearGradientFill2.EndColor = System.Drawing.Color.Maroon;
			linearGradientFill2.StartColor = System.Drawing.Color.Black;
			this.rectangle1.Fill = linearGradientFill2;
			this.rectangle1.Location = new Prodige.Drawing.Vector(5F, 8F);
			this.rectangle1.Size = new Prodige.Drawing.FSize(715F, 418F);
			// 
			// pointText1
			// 
			this.pointText1.Location = new Prodige.Drawing.Vector(362.5F, 383F);
			this.pointText1.Text = "Do not power off";
			linearGradientFill3.Angle = 133F;
			linearGradientFill3.EndColor = System.Drawing.Color.FromArgb(153, 255, 128, 0);
			linearGradientFill3.EndOpacity = 0.6F;
			linearGradientFill3.StartColor = System.Drawing.Color.FromArgb(255, 255, 128);
			textAppearance3.FaceName = "Arial";
			textAppearance3.FontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline;
			textAppearance3.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance3.Size = 28F;
			this.pointText1.TextAppearance = textAppearance3;
			// 
			// pointText2
			// 
			this.pointText2.Location = new Prodige.Drawing.Vector(362.5F, 45F);
			this.pointText2.Text = "Please wait";
			textAppearance4.FaceName = "Arial";
			textAppearance4.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance4.Size = 28F;
			this.pointText2.TextAppearance = textAppearance4;
			// 
			// DoNotPowerOffPicture
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle1,
            this.groupVout,
            this.pointText1,
            this.pointText2});
			((System.ComponentModel.ISupportInitialize)(this.gaugeVOut)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion

		#region Element Declarations

		private GaugeComponents.GlowingRadialGauge gaugeVOut;
		private Prodige.Drawing.Rectangle rectangle2;
		private Prodige.Drawing.PointText lblVOut;
		private Prodige.Drawing.Group groupVout;
		private Prodige.Drawing.Rectangle rectangle1;
		private Prodige.Drawing.PointText pointText1;
		private Prodige.Drawing.PointText pointText2;
		#endregion
	}
}
