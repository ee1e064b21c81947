/*
 * Draws a power switch from a glow ring, a dark arc and a switch bar, and lets a click ask for the
 * opposite power state. A click records that request, turns the bar, redraws and raises
 * PowerStateChanged. The glow and colours follow IsOn, which changes only when a caller sets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class PowerIndicator : Picture
	{
		private bool _isInteractive = true;
		public bool IsInteractive { get { return _isInteractive; } set { _isInteractive = value; } }

		private Arc arcPowerGlow;
		private Arc arcBlack;
		private Polyline lineSwitch;
		private Group group1;

		/// <summary>
		/// Stays false until the first click, so until then setting IsOn also sets the requested
		/// state.
		/// </summary>
		private bool _everRequested = false;
		private bool _requestedOn = true;
		[ Browsable(false)]
		public bool RequestedOn { get { return _requestedOn; } }

		private Color _powerGlowColor = Color.LimeGreen;
		public Color PowerGlowColor { get { return _powerGlowColor; } set { _powerGlowColor = value; } }

		bool _complete = true;
		bool _isOn = true;
		Color _onColor = Color.White;
		Color _offColor = Color.DarkGray;

		public Color OffColor
		{
			get { return _offColor; }
			set { _offColor = value; updateGui(); }
		}

		public bool IsOn
		{
			get { return _isOn; }
			set
			{
				_isOn = value;
				if (!_everRequested) _requestedOn = _isOn;
				updateGui();
			}
		}
		public Color OnColor
		{
			get { return _onColor; }
			set { _onColor = value; updateGui(); }
		}

		public override void OnClick(InputEventArgs args)
		{
			if (DesignMode) return;
			if (!_isInteractive) return;
			// At 10 device units wide or less, a click goes to the base handler and toggles
			// nothing.
			if (this.DeviceBounds.Width <= 10)
			{
				base.OnClick(args);
			}
			else
			{
				_everRequested = true;
				_requestedOn = !_isOn;
				updateGui();

				if (PowerStateChanged != null)
					PowerStateChanged(this, new EventArgs());

				args.Handled = true;
			}
		}
		public event EventHandler PowerStateChanged;


		private void updateGui()
		{
			// Power glow
			arcPowerGlow.Visible = _isOn;

			// Switch mechanics
			(arcBlack.Stroke.Fill as SolidFill).Color = _isOn ? _onColor : _offColor;
			(lineSwitch.Stroke.Fill as SolidFill).Color = _isOn ? _onColor : _offColor;
			// The bar stays upright when on is requested and turns 180 degrees when off is
			// requested, even while IsOn still differs.
			lineSwitch.Rotation = _requestedOn ? 0 : 180;

		}

		public PowerIndicator()
		{
			InitializeComponent();
		}
		private void InitializeComponent()
		{
			this.arcPowerGlow = new Prodige.Drawing.Arc();
			this.arcBlack = new Prodige.Drawing.Arc();
			this.lineSwitch = new Prodige.Drawing.Polyline();
			this.group1 = new Prodige.Drawing.Group();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// arcPowerGlow
			// 
			this.arcPowerGlow.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.arcPowerGlow.Location = new Prodige.Drawing.Vector(142F, 337F);
			this.arcPowerGlow.Size = new Prodige.Drawing.FSize(34F, 34F);
			this.arcPowerGlow.StartAngle = 290F;
			{
				PathGradientFill _fill = new PathGradientFill(GradientType.FocusedCenterPointCenterColor);
				_fill.FocusScaling = new Scaling(0.5f, 0.5f);
				_fill.GradientColors.AddRange(new GradientColor[] {
							new GradientColor(0f, Color.FromArgb(0,0,0xff,0)),
							new GradientColor(0.145f, Color.FromArgb(183,0,255,0)),
							new GradientColor(0.336f, Color.FromArgb(0,255,255,255)),
							new GradientColor(0.519f, Color.Transparent),
							new GradientColor(0.885f, Color.FromArgb(191,0,255,0)),
							new GradientColor(1f, Color.FromArgb(0,0,0xff,0)) }
				);
				Stroke _stroke = new Stroke(_fill);
				_stroke.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
				_stroke.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
				_stroke.Width = 30F;
				this.arcPowerGlow.Stroke = _stroke;
			}
			this.arcPowerGlow.SweepAngle = 360F;
			// 
			// arcBlack
			// 
			this.arcBlack.Fill = new SolidFill(0f);
			this.arcBlack.Location = new Prodige.Drawing.Vector(142F, 337F);
			this.arcBlack.Size = new Prodige.Drawing.FSize(34F, 34F);
			this.arcBlack.StartAngle = 300F;
			{
				Stroke _stroke = new Stroke(Color.Black);
				_stroke.Width = 6F;
				this.arcBlack.Stroke = _stroke;
			}
			this.arcBlack.SweepAngle = 310F;
			// 
			// lineSwitch
			// 
			this.lineSwitch.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.lineSwitch.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(160F, 333F),
			new Prodige.Drawing.Vector(160F, 357F)});
			{
				Stroke _stroke = new Stroke(Color.Black);
				_stroke.Width = 6F;
				this.lineSwitch.Stroke = _stroke;
			}
			this.lineSwitch.TransformationReference = new TransformationReference(TransformationReferenceType.OriginalOriginalRotated);
			// 
			// group1
			// 
			this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
			this.arcPowerGlow,
			this.arcBlack,
			this.lineSwitch});
			// 
			// PowerIndicator
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
			this.group1});
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
