/*
 * Draws one chip as a vector picture with U-number and part-number labels, control and alert LEDs,
 * a fault-log icon and offline and not-found overlays. The base class's setters for name, part
 * number, run pins and selection call updateChipName and updateGui here to restyle the labels and
 * the selection outline. updateData pulls live state from _provider into LED visibility and state,
 * fault-log visibility and the overlays. A click on the fault-log group asks _watcher to open the
 * fault log.
 */
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
using Prodige.Drawing.Styles;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class ChipIndicator : ChipIndicatorBase
	{
		/// <summary>
		/// The value given to Opacity, which is passed on to chip1; the 0.6 default set in the
		/// constructor is not passed on to chip1.
		/// </summary>
		private float _opacity;
		private Color _overlayColor;

		/// <summary>
		/// Outline around the whole chip; updateGui sets its stroke colour and width from the
		/// selection state.
		/// </summary>
		private SelectableRectangle rectangle2;

		private FaultCrosshair faultCrosshair1;

		private Prodige.Drawing.Ellipse ellipse1;
		private Prodige.Drawing.Path path2;
		private Prodige.Drawing.Rectangle rectangle1;
		private Prodige.Drawing.PointText pointText1;
		/// <summary>
		/// Holds path2, ellipse1, rectangle1 and pointText1; OnClick looks for it among the clicked
		/// elements.
		/// </summary>
		private Prodige.Drawing.Group groupFaultLog;

		private ShadowedText lblUNum;
		private ShadowedText lblChipType;

		private Chip chip1;
		private LEDAndLabel ledAlertB;

		private LEDAndLabel ledControl0;
		private LEDAndLabel ledControl1;

		private NotFound notFound1;
		private Offline offline1;

		public ChipIndicator()
		{
			this._opacity = 0.6f;
			this._overlayColor = Color.Green;

			// Must run first, because every element field is null until it is created here.
			this.InitializeComponent();

			((SolidFill)rectangle2.Fill).Opacity = 0f;

			// Optional parts start hidden until updateData reports what the provider supports.
			groupFaultLog.Visible = false;
			faultCrosshair1.Visible = false;
			ledAlertB.Visible = false;
			ledControl0.Visible = false;
			ledControl1.Visible = false;
		}

		public float Opacity
		{
			get
			{
				return this._opacity;
			}
			set
			{
				this._opacity = value;
				this.chip1.Opacity = value;
			}
		}

		public override bool LostIndicatorVisible
		{
			set
			{
				this.notFound1.Visible = value;
			}
		}

		public override bool OfflineIndicatorVisible
		{
			set
			{
				this.offline1.Visible = value;
			}
		}

		public override void updateData()
		{
			// The LEDs are hidden when the provider reports no telemetry capability and shown
			// otherwise.
			if (!_provider.Capability.HasAnyTelemetry)
			{
				this.ledAlertB.Visible = false;
				this.ledControl0.Visible = false;
				this.ledControl1.Visible = false;
			}
			else
			{
				this.ledAlertB.Visible = true;
				this.ledControl0.Visible = true;
				this.ledControl1.Visible = true;
			}

			this.groupFaultLog.Visible = this._provider.HasFaultLog;
			this.faultCrosshair1.Visible = this._provider.HasFaultLog;

			this.ledControl0.IsLedActive = this._provider.Control0Enabled;
			this.ledControl1.IsLedActive = this._provider.Control1Enabled;
			this.ledAlertB.IsLedActive = this._provider.IsDrivingAlert;

			// Overrides the red crosshair colour set in InitializeComponent.
			faultCrosshair1.CrosshairColor = Color.Black;

			bool currentOfflineStatus = this._provider.Offline;
			this.OfflineIndicatorVisible = this._provider.Offline;
			// Offline takes precedence: the not-found overlay is shown only when the chip is
			// online and not found, so the two overlays never appear together.
			this.LostIndicatorVisible = !currentOfflineStatus && !this._provider.Found;
		}

		public override void OnClick(Prodige.Drawing.InputEventArgs args)
		{
			// The base handler runs before the fault-log check.
			base.OnClick(args);
			if (args.AffectedElements.Contains(this.groupFaultLog))
			{
				// The click is marked handled only when a watcher exists; otherwise it passes on
				// unhandled.
				if (this._watcher != null)
				{
					_watcher.ShowReadFaultLog();
					args.Handled = true;
				}
			}
		}

		protected override void updateControlActionWatcher()
		{
		}

		protected override void updateChipName()
		{
			base.updateChipName();

			this.lblUNum.LabelText = _chipUNumName;
			// Fits the U-number label to the selection rectangle, using the same 0.6 factor as the
			// default opacity.
			this.lblUNum.AutoFitWidth(this.rectangle2, 0.6f);
		}

		protected override void updateGui()
		{
			this.lblUNum.LabelText = _chipUNumName;
			this.lblChipType.LabelText = this._partNumber;

			// Without run pins, both labels read "N/A", for example "Control 0: N/A".
			this.ledControl0.Label = "Control 0: " + (HasRunPins ? "RUN0" : "N/A");
			this.ledControl1.Label = "Control 1: " + (HasRunPins ? "RUN1" : "N/A");

			// Green is the constructor default, so the fill colour set in InitializeComponent is
			// kept unless another overlay colour was chosen. The fill stays invisible anyway,
			// because the constructor sets its opacity to 0.
			if (this._overlayColor != Color.Green)
			{
				((SolidFill)rectangle2.Fill).Color = this._overlayColor;
			}
			((SolidFill)rectangle2.Stroke.Fill).Color = _selected ? Color.Blue : Color.Gray;
			// A selected chip gets a blue stroke 4 wide; an unselected one gets a gray stroke 2
			// wide.
			rectangle2.Stroke.Width = _selected ? 4 : 2;
		}

		/// <summary>
		/// Creates each element, gives it fixed coordinates and styling, puts four shapes into
		/// groupFaultLog, and adds the rest to Elements between the BeginInit and EndInit calls.
		/// </summary>
		private void InitializeComponent()
		{
            Prodige.Drawing.Styles.Stroke stroke8 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill11 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.Stroke stroke10 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill12 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.Stroke stroke11 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill13 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.Stroke stroke12 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            Prodige.Drawing.Styles.TextAppearance textAppearance7 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Red);
            Prodige.Drawing.Styles.TextAppearance textAppearance8 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance9 = new Prodige.Drawing.Styles.TextAppearance();
            this.rectangle2 = new OBDEREN.PRINOMEX.UserInterface.Controls.SelectableRectangle();
            this.faultCrosshair1 = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultCrosshair();
            this.ellipse1 = new Prodige.Drawing.Ellipse();
            this.path2 = new Prodige.Drawing.Path();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.pointText1 = new Prodige.Drawing.PointText();
            this.groupFaultLog = new Prodige.Drawing.Group();
            this.lblUNum = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.ShadowedText();
            this.lblChipType = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.ShadowedText();
            this.chip1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Chip();
            this.ledAlertB = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledControl0 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledControl1 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.notFound1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.NotFound();
            this.offline1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Offline();
            ((System.ComponentModel.ISupportInitialize)(this.faultCrosshair1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChipType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notFound1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offline1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle2.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0))))));
            this.rectangle2.Location = new Prodige.Drawing.Vector(496.375F, 130.125F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(306.25F, 309.5F);
            stroke8.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            stroke8.Width = 2F;
            this.rectangle2.Stroke = stroke8;
            // 
            // faultCrosshair1
            // 
            this.faultCrosshair1.CrosshairColor = System.Drawing.Color.Red;
            this.faultCrosshair1.Enabled = false;
            this.faultCrosshair1.Location = new Prodige.Drawing.Vector(537F, 146F);
            this.faultCrosshair1.ShowCrossHairs = true;
            this.faultCrosshair1.Size = new Prodige.Drawing.FSize(246F, 246F);
            // 
            // ellipse1
            // 
            linearGradientFill11.EndColor = System.Drawing.Color.Black;
            linearGradientFill11.StartColor = System.Drawing.Color.Goldenrod;
            this.ellipse1.Fill = linearGradientFill11;
            this.ellipse1.Location = new Prodige.Drawing.Vector(604.483F, 221.75F);
            this.ellipse1.Size = new Prodige.Drawing.FSize(94.78955F, 22.74953F);
            stroke10.Width = 2F;
            this.ellipse1.Stroke = stroke10;
            // 
            // path2
            // 
            linearGradientFill12.EndColor = System.Drawing.Color.Black;
            linearGradientFill12.StartColor = System.Drawing.Color.Goldenrod;
            this.path2.Fill = linearGradientFill12;
            this.path2.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
            new Prodige.Drawing.PathPoint(699.2722F, 328.3652F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(699.2722F, 331.8356F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(678.527F, 340F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(652.3518F, 340F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(626.1763F, 340F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(604.483F, 331.8356F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(604.483F, 328.3652F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(604.483F, 234.1073F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(632.9197F, 234.1073F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(661.3566F, 239.3439F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(659.9349F, 230.3109F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(668.4661F, 237.642F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(699.2722F, 226.2526F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(699.2722F, 234.1073F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(699.2722F, 241.9622F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(699.2722F, 324.8951F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(699.2722F, 328.3652F, ((Prodige.Drawing.PointType)(4)), true)});
            stroke11.Width = 2F;
            this.path2.Stroke = stroke11;
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            linearGradientFill13.Angle = 0F;
            linearGradientFill13.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            linearGradientFill13.EndOpacity = 0.4078431F;
            linearGradientFill13.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            linearGradientFill13.StartOpacity = 0.5294118F;
            this.rectangle1.Fill = linearGradientFill13;
            this.rectangle1.Location = new Prodige.Drawing.Vector(621.5449F, 257.5333F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(61.61331F, 57.82177F);
            stroke12.Width = 2F;
            this.rectangle1.Stroke = stroke12;
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(653.7734F, 286.918F);
            this.pointText1.Text = "TEXT";
            textAppearance7.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance7.Size = 14F;
            this.pointText1.TextAppearance = textAppearance7;
            // 
            // groupFaultLog
            // 
            this.groupFaultLog.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.path2,
            this.ellipse1,
            this.rectangle1,
            this.pointText1});
            // 
            // lblUNum
            // 
            this.lblUNum.FrontTextColor = System.Drawing.Color.White;
            this.lblUNum.LabelText = "Not Found";
            this.lblUNum.Location = new Prodige.Drawing.Vector(588F, 175F);
            this.lblUNum.Scaling = new Prodige.Drawing.Scaling(6F, 6F);
            this.lblUNum.ShadowTextColor = System.Drawing.Color.Black;
            textAppearance8.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance8.VerticalAlignment = System.Drawing.StringAlignment.Near;
            this.lblUNum.TextAppearance = textAppearance8;
            this.lblUNum.TransformationReference = new Prodige.Drawing.TransformationReference(((Prodige.Drawing.TransformationReferenceType)(1)));
            // 
            // lblChipType
            // 
            this.lblChipType.FrontTextColor = System.Drawing.Color.White;
            this.lblChipType.LabelText = "Chip Type";
            this.lblChipType.Location = new Prodige.Drawing.Vector(764.5F, 265F);
            this.lblChipType.Rotation = 270F;
            this.lblChipType.Scaling = new Prodige.Drawing.Scaling(3F, 3F);
            this.lblChipType.ShadowTextColor = System.Drawing.Color.Black;
            textAppearance9.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance9.VerticalAlignment = System.Drawing.StringAlignment.Center;
            this.lblChipType.TextAppearance = textAppearance9;
            // 
            // chip1
            // 
            this.chip1.Location = new Prodige.Drawing.Vector(502F, 134F);
            this.chip1.Opacity = 1F;
            this.chip1.Size = new Prodige.Drawing.FSize(292F, 302.1385F);
            // 
            // ledAlertB
            // 
            this.ledAlertB.ActiveColor = System.Drawing.Color.Red;
            this.ledAlertB.ActiveText = null;
            this.ledAlertB.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledAlertB.ChangeBackgroundColors = false;
            this.ledAlertB.ExpandWhenAround = false;
            this.ledAlertB.InactiveText = null;
            this.ledAlertB.IsLedActive = true;
            this.ledAlertB.Label = "Alert";
            this.ledAlertB.Location = new Prodige.Drawing.Vector(714.9197F, 280.1296F);
            this.ledAlertB.Rotation = 90F;
            this.ledAlertB.Scaling = new Prodige.Drawing.Scaling(17.97906F, 2.726055F);
            this.ledAlertB.ShowLed = true;
            this.ledAlertB.Size = new Prodige.Drawing.FSize(16.12987F, 13.74026F);
            this.ledAlertB.UseBackgroundRect = false;
            // 
            // ledControl0
            // 
            this.ledControl0.ActiveColor = System.Drawing.Color.Lime;
            this.ledControl0.ActiveText = null;
            this.ledControl0.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledControl0.ChangeBackgroundColors = false;
            this.ledControl0.ExpandWhenAround = false;
            this.ledControl0.InactiveText = null;
            this.ledControl0.IsLedActive = false;
            this.ledControl0.Label = "Control 0";
            this.ledControl0.Location = new Prodige.Drawing.Vector(535.9879F, 336.4901F);
            this.ledControl0.ShowLed = true;
            this.ledControl0.Size = new Prodige.Drawing.FSize(261.0121F, 27.32974F);
            this.ledControl0.UseBackgroundRect = false;
            // 
            // ledControl1
            // 
            this.ledControl1.ActiveColor = System.Drawing.Color.Lime;
            this.ledControl1.ActiveText = null;
            this.ledControl1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledControl1.ChangeBackgroundColors = false;
            this.ledControl1.ExpandWhenAround = false;
            this.ledControl1.InactiveText = null;
            this.ledControl1.IsLedActive = false;
            this.ledControl1.Label = "Control 1";
            this.ledControl1.Location = new Prodige.Drawing.Vector(535.9879F, 366.4901F);
            this.ledControl1.ShowLed = true;
            this.ledControl1.Size = new Prodige.Drawing.FSize(262.7324F, 27.50989F);
            this.ledControl1.UseBackgroundRect = false;
            // 
            // notFound1
            // 
            this.notFound1.Location = new Prodige.Drawing.Vector(534F, 140F);
            this.notFound1.Size = new Prodige.Drawing.FSize(252F, 252F);
            this.notFound1.Visible = false;
            // 
            // offline1
            // 
            this.offline1.Location = new Prodige.Drawing.Vector(501F, 134F);
            this.offline1.Size = new Prodige.Drawing.FSize(296F, 302F);
            this.offline1.Visible = false;
            // 
            // ChipIndicator
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.chip1,
            this.rectangle2,
            this.groupFaultLog,
            this.faultCrosshair1,
            this.ledAlertB,
            this.ledControl0,
            this.ledControl1,
            this.notFound1,
            this.lblChipType,
            this.offline1,
            this.lblUNum});
            ((System.ComponentModel.ISupportInitialize)(this.faultCrosshair1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChipType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notFound1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offline1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
