/*
 * Draws one chip as a stack of vector elements: a chip body, a selectable outline rectangle, a
 * fault-log icon with crosshair, name labels, LEDs and a not-found symbol. The provider can also
 * supply a dashboard picture, which is laid over the outline rectangle. updateData refreshes that
 * picture's status, the fault-log visibility and the lost symbol on each call. The picture is
 * rebuilt only while _firstUpdate is set; the constructor and every watcher change set it, and
 * each updateDashboard call clears it. Clicking the fault-log icon asks the watcher to show the
 * fault log.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Prodige.Drawing;
    using Prodige.Drawing.Styles;
    using static ChipDashboard;

    /**
    <summary>
    Indicates a chip is not psm with dashboard.
    </summary>
    */
    public class ChipIndicatorNonPsm : ChipIndicatorBase
    {
        /// <summary>
        /// Stays null until a built picture implements IChipDashboardPicture; updateData skips the
        /// status refresh while it is null.
        /// </summary>
        private IChipDashboardPicture _dashboardPicture;
        /// <summary>
        /// When true, the next updateDashboard call removes the old picture and builds a new one.
        /// </summary>
        private bool _firstUpdate;
        /// <summary>
        /// Handed to the dashboard picture on every status refresh.
        /// </summary>
        private ChipDashboard.ColorMap _colorMap;
        /// <summary>
        /// Starts at 0.6 while chip1 starts at 1, and they only match once the setter has run.
        /// </summary>
        private float _opacity;
        private Color _overlayColor;

        private SelectableRectangle rectangle2;
        private FaultCrosshair faultCrosshair1;
        private Ellipse ellipse1;
        private Path path2;
        private Prodige.Drawing.Rectangle rectangle1;
        private PointText pointText1;
        private Group groupFaultLog;
        private Symbols.ShadowedText lblUNum;
        private Symbols.ShadowedText lblChipType;
        private Chip chip1;
        private LEDAndLabel ledAlertB;
        private LEDAndLabel ledControl0;
        private LEDAndLabel ledControl1;
        private Symbols.NotFound notFound1;

        /**
        <summary>
        constructor
        </summary>
        */
        public ChipIndicatorNonPsm()
        {
            this._firstUpdate = true;
            this._colorMap = new ChipDashboard.ColorMap();
            this._opacity = 0.6f;
            this._overlayColor = Color.Green;
            this.InitializeComponent();
            (rectangle2.Fill as Prodige.Drawing.Styles.SolidFill).Opacity = 0.0F;
            groupFaultLog.Visible = false;
            faultCrosshair1.Visible = false;

            ledAlertB.Visible = false;
            ledControl0.Visible = false;
            ledControl1.Visible = false;
        }
        /// <summary>
        /// Gets/sets the opacity of the chip.
        /// </summary>
        public float Opacity
        {
            get 
            { 
                return this._opacity; 
            }
            set 
            {
                this._opacity = value; 
                // Forwarded so the chip body drawing follows the stored value.
                this.chip1.Opacity = value;
            }
        }
        /**
        <summary>
        Sets whether the LostIndicator should be visible.
        Was introduced to let DashboardView to call a ChipIndicator to
        show its erased status.
        </summary>
        <value>
        It's false by default.
        Depending on the <see cref="WatcherBase.WatcherState"/> it can be updated at any time.
        </value>
        */
        public override bool LostIndicatorVisible
        {
            set
            {
                // Write-only; the not-found symbol itself holds the state.
                this.notFound1.Visible = value;
            }
        }
        /// <summary>
        /// Updates the provider members.
        /// </summary>
        public override void updateData()
        {
            base.updateData();

            updateDashboard();
            if (this._dashboardPicture != null)
            {
                // Refreshed on every update, even when the picture was built in the same call.
                this._dashboardPicture.UpdateChipStatus(this._colorMap, this._provider.GetChip);
            }

            this.ledAlertB.Visible = false;
            this.ledControl0.Visible = false;
            this.ledControl1.Visible = false;
            // The fault-log icon and its crosshair appear together only when the provider reports
            // a fault log.
            this.groupFaultLog.Visible = _provider.HasFaultLog;
            this.faultCrosshair1.Visible = _provider.HasFaultLog;
            this.faultCrosshair1.CrosshairColor = Color.Black;

            this.LostIndicatorVisible = !_provider.Found;
        }
        /**
        <summary>
        Performs the drawing functionality to implement the effect of a user clicking
        the chip indictor, like selection/unselection; update gui.
        </summary>
        <param name="args">Arguments from the event</param>
        */
        public override void OnClick(InputEventArgs args)
        {
            base.OnClick(args);

            // Only a click that hits the fault-log group, with a watcher present, opens the fault
            // log; the event is then marked handled.
            if (args.AffectedElements.Contains(this.groupFaultLog)
                && this._watcher != null )
            {
                this._watcher.ShowReadFaultLog();
                args.Handled = true;
            }
        }
        /// <summary>
        /// Updates the names.
        /// </summary>
        protected override void updateChipName()
        {
            base.updateChipName();

            this.lblUNum.LabelText = this._chipUNumName;
            // Refits the label to rectangle2 after each name change.
            this.lblUNum.AutoFitWidth(this.rectangle2, 0.6F);
        }
        /// <summary>
        /// Updates the provider watcher.
        /// </summary>
        protected override void updateControlActionWatcher()
        {
            base.updateControlActionWatcher();
            // Setting the flag before updateDashboard lets this call build or rebuild the picture.
            _firstUpdate = true;
            updateDashboard();
        }
        /// <summary>
        /// Updates all pictures.
        /// </summary>
        protected override void updateGui()
        {
            this.lblUNum.LabelText = this._chipUNumName;
            this.lblChipType.LabelText = this._partNumber;

            // Both LED labels read the same _hasRunPins flag.
            this.ledControl0.Label = string.Format("Control 0: {0}", this._hasRunPins ? "PRESENT" : "missing");
            this.ledControl1.Label = string.Format("Control 1: {0}", this._hasRunPins ? "PRESENT" : "missing");

            if (this._overlayColor != Color.Green)
            {
                (rectangle2.Fill as Prodige.Drawing.Styles.SolidFill).Color = this._overlayColor;
            }

            (rectangle2.Stroke.Fill as Prodige.Drawing.Styles.SolidFill).Color = this._selected ? Color.Blue : Color.Gray;
            // Selection is shown by a blue 4-wide stroke; otherwise the stroke is gray and 2 wide.
            rectangle2.Stroke.Width = this._selected ? 4 : 2;
        }
        private void updateDashboard()
        {
            // A call with no provider still clears the flag, so no picture is built until the next
            // watcher update.
            if (_firstUpdate
                && _provider != null)
            {
                // Collected first so Elements is not changed while it is being enumerated.
                List<Element> toRemove = new List<Element>();
                foreach (Element element in this.Elements)
                {
                    if (element is IChipDashboardPicture)
                    {
                        toRemove.Add(element);
                    }
                }
                foreach (Element element in toRemove)
                {
                    this.Elements.Remove(element);
                }

                Picture picture = _provider.CreateDashboardPicture();
                if (picture != null)
                {
                    _dashboardPicture = picture as IChipDashboardPicture;
                    FRectangle r = this.rectangle2.Bounds;
                    picture.Location = r.Location;

                    float pp = 0.45f;
                    float height = picture.Size.Height;
                    float width = picture.Size.Width;
                    // The longer side is scaled to 55% of the rectangle, keeping the aspect ratio.
                    // Example: a 200×100 picture in a 306.25-wide rectangle becomes 168.4375 ×
                    // 84.21875. A square picture takes the else branch and is scaled by height.
                    if (picture.Size.Width > picture.Size.Height)
                    {
                        width = r.Width * (1 - pp);
                        height = width * picture.Size.Height / picture.Size.Width;
                    }
                    else
                    {
                        height = r.Height * (1 - pp);
                        width = height * picture.Size.Width / picture.Size.Height;
                    }
                    picture.Size = new FSize(width, height);
                    // Centred vertically and shifted left of centre by 8% of the rectangle width,
                    // which is 24.5 for a width of 306.25.
                    picture.Location = new Vector(
                        r.Center.X - 0.08f * r.Width - width / 2,
                        r.Center.Y - height / 2);

                    FRectangle pr = new FRectangle(picture.Bounds);
                    // Grows the backing frame by 5% of the picture's width and height.
                    pr.Inflate(pr.Width * 0.05f, pr.Height * 0.05f);
                    Prodige.Drawing.Rectangle frame = new Prodige.Drawing.Rectangle(pr, null, new SolidFill(SystemColors.Control, 1));
                    frame.CornerRadius = 10;
                    // The frame is added before the picture, so the picture is drawn over it.
                    this.Elements.Add(frame);
                    this.Elements.Add(picture);
                }
            }
            _firstUpdate = false;
        }

        /// <summary>
        /// Builds and places every fixed element, with each one wrapped in BeginInit/EndInit, then
        /// adds them to Elements in drawing order from chip1 to notFound1.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(191,255,255,255));
            Prodige.Drawing.Styles.LinearGradientFill gfill2 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.Stroke stroke5 = new Prodige.Drawing.Styles.Stroke(Color.Black);
            Prodige.Drawing.Styles.LinearGradientFill gfill5 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.Stroke stroke7 = new Prodige.Drawing.Styles.Stroke(Color.Black);
            Prodige.Drawing.Styles.LinearGradientFill gfill6 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.Stroke stroke11 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(110,0,0,0));
            Prodige.Drawing.Styles.TextAppearance appearance1 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Red);
            Prodige.Drawing.Styles.TextAppearance appearance2 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance appearance3 = new Prodige.Drawing.Styles.TextAppearance();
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
            ((System.ComponentModel.ISupportInitialize)(this.faultCrosshair1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChipType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notFound1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle2.Fill = new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(98,0,128,0));
            this.rectangle2.Location = new Prodige.Drawing.Vector(496.375F, 130.125F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(306.25F, 309.5F);
            stroke3.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            stroke3.Width = 2F;
            this.rectangle2.Stroke = stroke3;
            // 
            // faultCrosshair1
            // 
            this.faultCrosshair1.CrosshairColor = Color.Red;
            this.faultCrosshair1.Enabled = false;
            this.faultCrosshair1.Location = new Prodige.Drawing.Vector(537F, 146F);
            this.faultCrosshair1.ShowCrossHairs = true;
            this.faultCrosshair1.Size = new Prodige.Drawing.FSize(246F, 246F);
            // 
            // ellipse1
            // 
            gfill2.EndColor = Color.Black;
            gfill2.StartColor = Color.Goldenrod;
            this.ellipse1.Fill = gfill2;
            this.ellipse1.Location = new Prodige.Drawing.Vector(604.483F, 221.75F);
            this.ellipse1.Size = new Prodige.Drawing.FSize(94.78955F, 22.74953F);
            stroke5.Width = 2F;
            this.ellipse1.Stroke = stroke5;
            // 
            // path2
            // 
            gfill5.EndColor = Color.Black;
            gfill5.StartColor = Color.Goldenrod;
            this.path2.Fill = gfill5;
            this.path2.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
            new Prodige.Drawing.PathPoint(699.2722F, 328.3652F, Prodige.Drawing.PointType.Start),
            new Prodige.Drawing.PathPoint(699.2722F, 331.8356F, Prodige.Drawing.PointType.BezierControl),
            new Prodige.Drawing.PathPoint(678.527F, 340F, Prodige.Drawing.PointType.BezierInflection),
            new Prodige.Drawing.PathPoint(652.3518F, 340F),
            new Prodige.Drawing.PathPoint(626.1763F, 340F, Prodige.Drawing.PointType.BezierControl),
            new Prodige.Drawing.PathPoint(604.483F, 331.8356F, Prodige.Drawing.PointType.BezierInflection),
            new Prodige.Drawing.PathPoint(604.483F, 328.3652F),
            new Prodige.Drawing.PathPoint(604.483F, 234.1073F),
            new Prodige.Drawing.PathPoint(632.9197F, 234.1073F),
            new Prodige.Drawing.PathPoint(661.3566F, 239.3439F),
            new Prodige.Drawing.PathPoint(659.9349F, 230.3109F),
            new Prodige.Drawing.PathPoint(668.4661F, 237.642F, Prodige.Drawing.PointType.BezierControl),
            new Prodige.Drawing.PathPoint(699.2722F, 226.2526F, Prodige.Drawing.PointType.BezierInflection),
            new Prodige.Drawing.PathPoint(699.2722F, 234.1073F),
            new Prodige.Drawing.PathPoint(699.2722F, 241.9622F, Prodige.Drawing.PointType.BezierControl),
            new Prodige.Drawing.PathPoint(699.2722F, 324.8951F, Prodige.Drawing.PointType.BezierInflection),
            new Prodige.Drawing.PathPoint(699.2722F, 328.3652F, Prodige.Drawing.PointType.End, true)});
            stroke7.Width = 2F;
            this.path2.Stroke = stroke7;
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            gfill6.Angle = 0F;
            gfill6.EndColor = Color.FromArgb(104,64,64,64);
            gfill6.EndOpacity = 0.4078431F;
            gfill6.StartColor = Color.FromArgb(135,255,255,255);
            gfill6.StartOpacity = 0.5294118F;
            this.rectangle1.Fill = gfill6;
            this.rectangle1.Location = new Prodige.Drawing.Vector(621.5449F, 257.5333F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(61.61331F, 57.82177F);
            stroke11.Width = 2F;
            this.rectangle1.Stroke = stroke11;
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(653.7734F, 286.918F);
            this.pointText1.Text = "!";
            appearance1.FontStyle = System.Drawing.FontStyle.Bold;
            appearance1.Size = 14F;
            this.pointText1.TextAppearance = appearance1;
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
            this.lblUNum.FrontTextColor = Color.White;
            this.lblUNum.LabelText = "UNum";
            this.lblUNum.Location = new Prodige.Drawing.Vector(591F, 177F);
            this.lblUNum.Scaling = new Prodige.Drawing.Scaling(6F, 6F);
            this.lblUNum.ShadowTextColor = Color.Black;
            appearance2.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            appearance2.VerticalAlignment = System.Drawing.StringAlignment.Near;
            this.lblUNum.TextAppearance = appearance2;
            this.lblUNum.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.User);
            // 
            // lblChipType
            // 
            this.lblChipType.FrontTextColor = Color.White;
            this.lblChipType.LabelText = "OBDEREN3815";
            this.lblChipType.Location = new Prodige.Drawing.Vector(764.5F, 265F);
            this.lblChipType.Rotation = 270F;
            this.lblChipType.Scaling = new Prodige.Drawing.Scaling(3F, 3F);
            this.lblChipType.ShadowTextColor = Color.Black;
            appearance3.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            appearance3.VerticalAlignment = System.Drawing.StringAlignment.Center;
            this.lblChipType.TextAppearance = appearance3;
            // 
            // chip1
            // 
            this.chip1.Location = new Prodige.Drawing.Vector(502F, 134F);
            this.chip1.Opacity = 1F;
            this.chip1.Size = new Prodige.Drawing.FSize(292F, 302.1385F);
            // 
            // ledAlertB
            // 
            this.ledAlertB.ActiveColor = Color.Red;
            this.ledAlertB.ActiveText = null;
            this.ledAlertB.BackgroundRectColor = Color.Gray;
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
            this.ledControl0.ActiveColor = Color.Lime;
            this.ledControl0.ActiveText = null;
            this.ledControl0.BackgroundRectColor = Color.Gray;
            this.ledControl0.ChangeBackgroundColors = false;
            this.ledControl0.ExpandWhenAround = false;
            this.ledControl0.InactiveText = null;
            this.ledControl0.IsLedActive = false;
            this.ledControl0.Label = "Control 0: None";
            this.ledControl0.Location = new Prodige.Drawing.Vector(535.9879F, 336.4901F);
            this.ledControl0.ShowLed = true;
            this.ledControl0.Size = new Prodige.Drawing.FSize(261.0121F, 27.32974F);
            this.ledControl0.UseBackgroundRect = false;
            // 
            // ledControl1
            // 
            this.ledControl1.ActiveColor = Color.Lime;
            this.ledControl1.ActiveText = null;
            this.ledControl1.BackgroundRectColor = Color.Gray;
            this.ledControl1.ChangeBackgroundColors = false;
            this.ledControl1.ExpandWhenAround = false;
            this.ledControl1.InactiveText = null;
            this.ledControl1.IsLedActive = false;
            this.ledControl1.Label = "Control 1: None";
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
            // ChipIndicatorNonPsm
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
                this.chip1,
                this.rectangle2,
                this.groupFaultLog,
                this.faultCrosshair1,
                this.lblUNum,
                this.lblChipType,
                this.ledAlertB,
                this.ledControl0,
                this.ledControl1,
            this.notFound1});
            ((System.ComponentModel.ISupportInitialize)(this.faultCrosshair1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChipType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notFound1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }


    }
}
