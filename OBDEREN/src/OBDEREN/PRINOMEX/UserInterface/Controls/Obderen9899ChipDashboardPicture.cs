/*
 * Shows one chip's run state, ripple reading and three fault flags as a vector-drawn dashboard
 * picture. The constructor builds every shape once. After that, callers call UpdateChipStatus each
 * time the display should refresh. That call stores the chip and has updateGUI copy values from
 * the chip's model onto the shapes. The stored chip is the only state the two methods share, and
 * the model is read only after the chip's property bag is connected.
 */
using System.ComponentModel;
using System.Drawing;
using Linear.Common;
using PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.PropertyStuff;
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Color = System.Drawing.Color;
using Rectangle = Prodige.Drawing.Rectangle;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class Obderen9899ChipDashboardPicture : Picture, IChipDashboardPicture
	{
		/// <summary>
		/// Gradient display is always on; assignments are ignored.
		/// </summary>
		public bool EnableGradientDisplay { get { return true; } set { } }
		private Rectangle rectangle1;
		private Rectangle rectangle2;
		private Rectangle rectangle7;

		private PointText pointText10;
		private Rectangle rectangle8;

		/// <summary>
		/// These twelve lights all sit in group1, and updateGUI writes none of them, so they keep
		/// the values set in InitializeComponent.
		/// </summary>
		private LEDAndLabel ledGpio1In;
		private LEDAndLabel ledGpio2In;
		private LEDAndLabel ledGPI1;
		private LEDAndLabel ledGPI2;
		private LEDAndLabel ledCmp1;
		private LEDAndLabel ledCmp2;
		private LEDAndLabel ledCmp3;
		private LEDAndLabel ledCmp4;
		private LEDAndLabel ledCmp5;
		private LEDAndLabel ledCmp6;
		private LEDAndLabel ledWP;
		private LEDAndLabel ledGpio3In;
		private Group group1;
		private PointText pointText13;
		private VirtualLED ledRunning;
		private PointText pointText1;
		private FaultIndicatorRectangle faultIndicatorOVR;
		private FaultIndicatorRectangle faultIndicatorUDR;
		private PointText pointText2;
		private Symbols.Linear_logo linear_logo2;
		private Group group3;
		private Rectangle rectangle3;
		private PointText lblSource;
		private Rectangle rectRipple;
		private FaultIndicatorRectangle faultIndicatorRipple;
		private Rectangle rectangle4;

		/// <summary>
		/// Stays null until the first UpdateChipStatus call. updateGUI dereferences it without a
		/// check, so it must run only after that call.
		/// </summary>
		private CltPmbusSystemFactory.ChipModelDefinedChip _chip;

		public Obderen9899ChipDashboardPicture()
		{
			InitializeComponent();
		}

		#region ChipDashboard.IChipDashboardPicture

		public void UpdateChipStatus(ChipDashboard.ColorMap c, Domain.Protocols.PmBus.IChip chip)
		{
			// The cast throws InvalidCastException for any chip that is not a
			// ChipModelDefinedChip, so this picture must only be registered for that chip type.
			_chip = (CltPmbusSystemFactory.ChipModelDefinedChip)chip;
			updateGUI();
		}

		private void updateGUI()
		{
			// The bag is looked up and connected on every update, before the model is read, so the
			// model values below come from the chip's current property bag.
			PagePropertyBag thebag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(_chip);
			_chip.ConnectBag(thebag);

			// For any other ChipModelDefinedChip the bag is still connected but no indicator
			// changes, leaving the previous values on screen.
			if (_chip is CltPmbusSystemFactory.CObderen9899Chip chip)
			{
				var m = chip.Model;

				// Sets the same text InitializeComponent already gives this label, so each update
				// restores it.
				pointText2.Text = "EEPROM #";
				ledRunning.IsLedActive = m.CONTROL.RUN;
				faultIndicatorRipple.IsActive = m.STATUS.RIPPLE_ALERT;
				faultIndicatorOVR.IsActive = m.STATUS.OVR_ALERT;
				faultIndicatorUDR.IsActive = m.STATUS.UDR_ALERT;
				// The ripple value string becomes the text inside the black box, drawn in lime.
				rectRipple.Text = m.RIPPLE.ValueString;
			}
		}

		#endregion

		/// <summary>
		/// group1 and its status lights are hidden, so only the running light, ripple reading and
		/// three fault indicators change at run time.
		/// </summary>
		private void InitializeComponent()
		{
			rectangle1 = new Rectangle();
			PathGradientFill pathGradientFill = new PathGradientFill();
			rectangle2 = new Rectangle();
			rectangle7 = new Rectangle();
			TextAppearance styleOptionTextAppearance = new TextAppearance();
			pointText10 = new PointText();
			TextAppearance styleOptionTextAppearance2 = new TextAppearance();
			rectangle8 = new Rectangle();
			group1 = new Group();
			pointText13 = new PointText();
			TextAppearance styleOptionTextAppearance3 = new TextAppearance(Color.White);
			pointText1 = new PointText();
			TextAppearance styleOptionTextAppearance5 = new TextAppearance();
			pointText2 = new PointText();
			TextAppearance styleOptionTextAppearance7 = new TextAppearance(Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
			group3 = new Group();
			rectangle3 = new Rectangle();
			SolidFill solidFill = new SolidFill();
			lblSource = new PointText();
			TextAppearance styleOptionTextAppearance8 = new TextAppearance(Color.White);
			rectRipple = new Rectangle();
			SolidFill solidFill2 = new SolidFill();
			Stroke stroke = new Stroke();
			TextAppearance styleOptionTextAppearance9 = new TextAppearance();
			rectangle4 = new Rectangle();
			PathGradientFill pathGradientFill2 = new PathGradientFill();
			ledGpio1In = new LEDAndLabel();
			ledGpio2In = new LEDAndLabel();
			ledGPI1 = new LEDAndLabel();
			ledGPI2 = new LEDAndLabel();
			ledCmp1 = new LEDAndLabel();
			ledCmp2 = new LEDAndLabel();
			ledCmp3 = new LEDAndLabel();
			ledCmp4 = new LEDAndLabel();
			ledCmp5 = new LEDAndLabel();
			ledCmp6 = new LEDAndLabel();
			ledWP = new LEDAndLabel();
			ledGpio3In = new LEDAndLabel();
			faultIndicatorOVR = new FaultIndicatorRectangle();
			TextAppearance styleOptionTextAppearance10 = new TextAppearance();
			faultIndicatorUDR = new FaultIndicatorRectangle();
			TextAppearance styleOptionTextAppearance12 = new TextAppearance();
			linear_logo2 = new Symbols.Linear_logo();
			PathGradientFill pathGradientFill3 = new PathGradientFill();
			PathGradientFill pathGradientFill4 = new PathGradientFill();
			Stroke stroke2 = new Stroke(Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220))))));
			faultIndicatorRipple = new FaultIndicatorRectangle();
			TextAppearance styleOptionTextAppearance13 = new TextAppearance();
			ledRunning = new VirtualLED();
			((System.ComponentModel.ISupportInitialize)(ledGpio1In)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledGpio2In)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledGPI1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledGPI2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledWP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledGpio3In)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(linear_logo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ledRunning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// rectangle1
			// 
			rectangle1.CornerRadii = new Radii(10F);

			pathGradientFill.BlendFocus = 0F;
			pathGradientFill.BlendFocusScale = 1F;
			pathGradientFill.EndColor = Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			pathGradientFill.EndOpacity = 0.5450981F;
			pathGradientFill.FocusPoint = new Vector(0.100706F, 0.2929936F);
			pathGradientFill.PathType = PathType.RectanguleFromCenter;
			pathGradientFill.StartColor = Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
			pathGradientFill.StartOpacity = 0.9764706F;
			rectangle1.Fill = pathGradientFill;
			rectangle1.Location = new Vector(40F, -11F);
			rectangle1.Size = new FSize(442.5F, 277F);
			// 
			// rectangle2
			// 
			rectangle2.CornerRadii = new Radii(10F);
			rectangle2.Location = new Vector(268F, 185.2887F);
			rectangle2.Size = new FSize(82.95041F, 31.7113F);
			rectangle2.Text = "LCL";
			rectangle2.Visible = false;
			// 
			// rectangle7
			// 
			rectangle7.DrawAction = ShapeDrawAction.Edge;
			rectangle7.Location = new Vector(276F, 218.7835F);
			rectangle7.Size = new FSize(106F, 14.2165F);
			rectangle7.Text = "Limiting";
			styleOptionTextAppearance.Size = 8F;
			rectangle7.TextAppearance = styleOptionTextAppearance;
			rectangle7.Visible = false;
			// 
			// pointText10
			// 
			pointText10.Location = new Vector(330.7679F, 1F);
			pointText10.Text = "Current";
			styleOptionTextAppearance2.FontStyle = FontStyle.Bold;
			pointText10.TextAppearance = styleOptionTextAppearance2;
			// 
			// rectangle8
			// 
			rectangle8.CornerRadii = new Radii(10F);
			rectangle8.DrawAction = ShapeDrawAction.Edge;
			rectangle8.Location = new Vector(257F, 13F);
			rectangle8.Size = new FSize(145F, 238F);
			// 
			// group1
			// 
			group1.Elements.AddRange(new Element[]
			{
				rectangle2,
				rectangle7,
				pointText10,
				rectangle8,
				ledGpio1In,
				ledGpio2In,
				ledGPI1,
				ledGPI2,
				ledCmp1,
				ledCmp2,
				ledCmp3,
				ledCmp4,
				ledCmp5,
				ledCmp6,
				ledWP,
				ledGpio3In
			});
			group1.Visible = false;
			// 
			// pointText13
			// 
			pointText13.Location = new Vector(78.688F, 95.22F);
			pointText13.Text = "Running";
			styleOptionTextAppearance3.FontStyle = FontStyle.Bold;
			styleOptionTextAppearance3.HorizontalAlignment = StringAlignment.Near;
			pointText13.TextAppearance = styleOptionTextAppearance3;
			// 
			// pointText1
			// 
			pointText1.Location = new Vector(73.88794F, 140.88F);
			pointText1.Text = "Faults:";
			styleOptionTextAppearance5.FontStyle = FontStyle.Bold;
			styleOptionTextAppearance5.HorizontalAlignment = StringAlignment.Near;
			pointText1.TextAppearance = styleOptionTextAppearance5;
			// 
			// pointText2
			// 
			pointText2.Location = new Vector(404.5002F, 230.9483F);
			pointText2.Scaling = new Scaling(1.431038F, 1.431038F);
			pointText2.Text = "EEPROM #";
			styleOptionTextAppearance7.FillVisible = true;
			styleOptionTextAppearance7.FontStyle = FontStyle.Bold;
			styleOptionTextAppearance7.Stroke = new Stroke(new SolidFill(0.2431373F));
			styleOptionTextAppearance7.StrokeVisible = true;
			pointText2.TextAppearance = styleOptionTextAppearance7;
			// 
			// group3
			// 
			group3.Elements.AddRange(new Element[]
			{
				pointText2,
				linear_logo2
			});
			// 
			// rectangle3
			// 
			solidFill.Color = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			rectangle3.Fill = solidFill;
			rectangle3.Location = new Vector(60F, 30F);
			rectangle3.Size = new FSize(312F, 88F);
			// 
			// lblSource
			// 
			lblSource.Location = new Vector(74.59492F, 45.0748F);
			lblSource.Text = "Source: Vin";
			styleOptionTextAppearance8.FontStyle = FontStyle.Bold;
			styleOptionTextAppearance8.HorizontalAlignment = StringAlignment.Near;
			styleOptionTextAppearance8.Size = 22F;
			styleOptionTextAppearance8.VerticalAlignment = StringAlignment.Near;
			lblSource.TextAppearance = styleOptionTextAppearance8;
			// 
			// rectRipple
			// 
			solidFill2.Color = Color.Black;
			rectRipple.Fill = solidFill2;
			rectRipple.Location = new Vector(206.1474F, 35.73914F);
			rectRipple.Size = new FSize(160.9263F, 76.52174F);
			stroke.Color = Color.LightGray;
			rectRipple.Stroke = stroke;
			styleOptionTextAppearance9.Color = Color.Lime;
			rectRipple.TextAppearance = styleOptionTextAppearance9;
			// 
			// rectangle4
			// 
			rectangle4.CornerRadii = new Radii(10F);

			pathGradientFill2.BlendFocus = 0F;
			pathGradientFill2.BlendFocusScale = 1F;
			pathGradientFill2.EndColor = Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			pathGradientFill2.EndOpacity = 0.5450981F;
			pathGradientFill2.FocusPoint = new Vector(0.100706F, 0.2929936F);
			pathGradientFill2.PathType = PathType.RectanguleFromCenter;
			pathGradientFill2.StartColor = Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
			pathGradientFill2.StartOpacity = 0.9764706F;
			rectangle4.Fill = pathGradientFill2;
			rectangle4.Location = new Vector(58F, 124F);
			rectangle4.Size = new FSize(158F, 73F);
			// 
			// ledGpio1In
			// 
			ledGpio1In.ActiveColor = Color.Red;
			ledGpio1In.ActiveText = "Yes";
			ledGpio1In.BackgroundRectColor = Color.Gray;
			ledGpio1In.ChangeBackgroundColors = false;
			ledGpio1In.ExpandWhenAround = false;
			ledGpio1In.InactiveText = "No";
			ledGpio1In.IsLedActive = false;
			ledGpio1In.Label = "VIN UVLO";
			ledGpio1In.Location = new Vector(384F, 59.6488F);
			ledGpio1In.ShowLed = true;
			ledGpio1In.Size = new FSize(158F, 18.88293F);
			ledGpio1In.UseBackgroundRect = false;
			// 
			// ledGpio2In
			// 
			ledGpio2In.ActiveColor = Color.Red;
			ledGpio2In.ActiveText = "Yes";
			ledGpio2In.BackgroundRectColor = Color.Gray;
			ledGpio2In.ChangeBackgroundColors = false;
			ledGpio2In.ExpandWhenAround = false;
			ledGpio2In.InactiveText = "No";
			ledGpio2In.IsLedActive = false;
			ledGpio2In.Label = "GPIO1";
			ledGpio2In.Location = new Vector(384F, 40.76587F);
			ledGpio2In.ShowLed = true;
			ledGpio2In.Size = new FSize(158F, 18.88293F);
			ledGpio2In.UseBackgroundRect = false;
			// 
			// ledGPI1
			// 
			ledGPI1.ActiveColor = Color.Lime;
			ledGPI1.ActiveText = "Yes";
			ledGPI1.BackgroundRectColor = Color.Gray;
			ledGPI1.ChangeBackgroundColors = false;
			ledGPI1.ExpandWhenAround = false;
			ledGPI1.InactiveText = "No";
			ledGPI1.IsLedActive = false;
			ledGPI1.Label = "GPI1";
			ledGPI1.Location = new Vector(259F, 45.88293F);
			ledGPI1.ShowLed = true;
			ledGPI1.Size = new FSize(158F, 18.88293F);
			ledGPI1.UseBackgroundRect = false;
			// 
			// ledGPI2
			// 
			ledGPI2.ActiveColor = Color.Lime;
			ledGPI2.ActiveText = "Yes";
			ledGPI2.BackgroundRectColor = Color.Gray;
			ledGPI2.ChangeBackgroundColors = false;
			ledGPI2.ExpandWhenAround = false;
			ledGPI2.InactiveText = "No";
			ledGPI2.IsLedActive = false;
			ledGPI2.Label = "GPI2";
			ledGPI2.Location = new Vector(259F, 27F);
			ledGPI2.ShowLed = true;
			ledGPI2.Size = new FSize(158F, 18.88293F);
			ledGPI2.UseBackgroundRect = false;
			// 
			// ledCmp1
			// 
			ledCmp1.ActiveColor = Color.Lime;
			ledCmp1.ActiveText = "Yes";
			ledCmp1.BackgroundRectColor = Color.Gray;
			ledCmp1.ChangeBackgroundColors = false;
			ledCmp1.ExpandWhenAround = false;
			ledCmp1.InactiveText = "No";
			ledCmp1.IsLedActive = false;
			ledCmp1.Label = "Channel 1";
			ledCmp1.Location = new Vector(384F, 204.8293F);
			ledCmp1.ShowLed = true;
			ledCmp1.Size = new FSize(158F, 18.88293F);
			ledCmp1.UseBackgroundRect = false;
			// 
			// ledCmp2
			// 
			ledCmp2.ActiveColor = Color.Lime;
			ledCmp2.ActiveText = "Yes";
			ledCmp2.BackgroundRectColor = Color.Gray;
			ledCmp2.ChangeBackgroundColors = false;
			ledCmp2.ExpandWhenAround = false;
			ledCmp2.InactiveText = "No";
			ledCmp2.IsLedActive = false;
			ledCmp2.Label = "Channel 2";
			ledCmp2.Location = new Vector(384F, 185.9463F);
			ledCmp2.ShowLed = true;
			ledCmp2.Size = new FSize(158F, 18.88293F);
			ledCmp2.UseBackgroundRect = false;
			// 
			// ledCmp3
			// 
			ledCmp3.ActiveColor = Color.Lime;
			ledCmp3.ActiveText = "Yes";
			ledCmp3.BackgroundRectColor = Color.Gray;
			ledCmp3.ChangeBackgroundColors = false;
			ledCmp3.ExpandWhenAround = false;
			ledCmp3.InactiveText = "No";
			ledCmp3.IsLedActive = false;
			ledCmp3.Label = "Channel 3";
			ledCmp3.Location = new Vector(384F, 167.0634F);
			ledCmp3.ShowLed = true;
			ledCmp3.Size = new FSize(158F, 18.88293F);
			ledCmp3.UseBackgroundRect = false;
			// 
			// ledCmp4
			// 
			ledCmp4.ActiveColor = Color.Lime;
			ledCmp4.ActiveText = "Yes";
			ledCmp4.BackgroundRectColor = Color.Gray;
			ledCmp4.ChangeBackgroundColors = false;
			ledCmp4.ExpandWhenAround = false;
			ledCmp4.InactiveText = "No";
			ledCmp4.IsLedActive = false;
			ledCmp4.Label = "Channel 4";
			ledCmp4.Location = new Vector(384F, 148.1805F);
			ledCmp4.ShowLed = true;
			ledCmp4.Size = new FSize(158F, 18.88293F);
			ledCmp4.UseBackgroundRect = false;
			// 
			// ledCmp5
			// 
			ledCmp5.ActiveColor = Color.Lime;
			ledCmp5.ActiveText = "Yes";
			ledCmp5.BackgroundRectColor = Color.Gray;
			ledCmp5.ChangeBackgroundColors = false;
			ledCmp5.ExpandWhenAround = false;
			ledCmp5.InactiveText = "No";
			ledCmp5.IsLedActive = false;
			ledCmp5.Label = "Channel 5";
			ledCmp5.Location = new Vector(384F, 129.2975F);
			ledCmp5.ShowLed = true;
			ledCmp5.Size = new FSize(158F, 18.88293F);
			ledCmp5.UseBackgroundRect = false;
			// 
			// ledCmp6
			// 
			ledCmp6.ActiveColor = Color.Lime;
			ledCmp6.ActiveText = "Yes";
			ledCmp6.BackgroundRectColor = Color.Gray;
			ledCmp6.ChangeBackgroundColors = false;
			ledCmp6.ExpandWhenAround = false;
			ledCmp6.InactiveText = "No";
			ledCmp6.IsLedActive = false;
			ledCmp6.Label = "Channel 6";
			ledCmp6.Location = new Vector(384F, 110.4146F);
			ledCmp6.ShowLed = true;
			ledCmp6.Size = new FSize(158F, 18.88293F);
			ledCmp6.UseBackgroundRect = false;
			// 
			// ledWP
			// 
			ledWP.ActiveColor = Color.Red;
			ledWP.ActiveText = null;
			ledWP.BackgroundRectColor = Color.Gray;
			ledWP.ChangeBackgroundColors = false;
			ledWP.ExpandWhenAround = false;
			ledWP.InactiveText = null;
			ledWP.IsLedActive = false;
			ledWP.Label = "WP";
			ledWP.Location = new Vector(259F, 27F);
			ledWP.ShowLed = true;
			ledWP.Size = new FSize(158F, 18.88293F);
			ledWP.UseBackgroundRect = false;
			ledWP.Visible = false;
			// 
			// ledGpio3In
			// 
			ledGpio3In.ActiveColor = Color.Red;
			ledGpio3In.ActiveText = "Yes";
			ledGpio3In.BackgroundRectColor = Color.Gray;
			ledGpio3In.ChangeBackgroundColors = false;
			ledGpio3In.ExpandWhenAround = false;
			ledGpio3In.InactiveText = "No";
			ledGpio3In.IsLedActive = false;
			ledGpio3In.Label = "GPIO2";
			ledGpio3In.Location = new Vector(384F, 21.88293F);
			ledGpio3In.ShowLed = true;
			ledGpio3In.Size = new FSize(158F, 18.88293F);
			ledGpio3In.UseBackgroundRect = false;
			// 
			// faultIndicatorOVR
			// 
			faultIndicatorOVR.ActiveBackColor = Color.Red;
			faultIndicatorOVR.Fill = new SolidFill(Color.White);
			faultIndicatorOVR.IsActive = false;
			faultIndicatorOVR.Location = new Vector(161F, 149.88F);
			faultIndicatorOVR.Size = new FSize(35.25974F, 38.12F);
			faultIndicatorOVR.Text = "OVR Fault";
			styleOptionTextAppearance10.FontStyle = FontStyle.Bold;
			styleOptionTextAppearance10.HorizontalAlignment = StringAlignment.Center;
			styleOptionTextAppearance10.Size = 8F;
			faultIndicatorOVR.TextAppearance = styleOptionTextAppearance10;
			// 
			// faultIndicatorUDR
			// 
			faultIndicatorUDR.ActiveBackColor = Color.Red;
			faultIndicatorUDR.Fill = new SolidFill(Color.White);
			faultIndicatorUDR.IsActive = false;
			faultIndicatorUDR.Location = new Vector(126F, 149.88F);
			faultIndicatorUDR.Size = new FSize(35.25974F, 38.12F);
			faultIndicatorUDR.Text = "UDR Fault";
			styleOptionTextAppearance12.FontStyle = FontStyle.Bold;
			styleOptionTextAppearance12.HorizontalAlignment = StringAlignment.Center;
			styleOptionTextAppearance12.Size = 8F;
			faultIndicatorUDR.TextAppearance = styleOptionTextAppearance12;
			// 
			// linear_logo2
			// 
			pathGradientFill3.EndColor = Color.White;
			pathGradientFill3.FocusPoint = new Vector(0.4153439F, 0.178344F);
			pathGradientFill3.PathType = PathType.RectanguleFromCenter;
			pathGradientFill3.StartColor = Color.Black;
			linear_logo2.Fill = pathGradientFill3;
			linear_logo2.Location = new Vector(341F, 200.8964F);
			pathGradientFill4.EndColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			pathGradientFill4.EndOpacity = 0.2666667F;
			pathGradientFill4.FocusPoint = new Vector(0.4153439F, 0.178344F);
			pathGradientFill4.PathType = PathType.RectanguleFromCenter;
			pathGradientFill4.StartColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			pathGradientFill4.StartOpacity = 0.2666667F;
			linear_logo2.LogoFill = pathGradientFill4;
			linear_logo2.Size = new FSize(127F, 60.10357F);
			stroke2.Width = 1F;
			linear_logo2.Stroke = stroke2;
			// 
			// faultIndicatorRipple
			// 
			faultIndicatorRipple.ActiveBackColor = Color.Red;
			faultIndicatorRipple.Fill = new SolidFill(Color.White);
			faultIndicatorRipple.IsActive = false;
			faultIndicatorRipple.Location = new Vector(73F, 149.88F);
			faultIndicatorRipple.Size = new FSize(53.25973F, 38.12F);
			faultIndicatorRipple.Text = "RIPPLE Fault";
			styleOptionTextAppearance13.FontStyle = FontStyle.Bold;
			styleOptionTextAppearance13.HorizontalAlignment = StringAlignment.Center;
			styleOptionTextAppearance13.Size = 8F;
			faultIndicatorRipple.TextAppearance = styleOptionTextAppearance13;
			// 
			// ledRunning
			// 
			ledRunning.ActiveColor = Color.Lime;
			ledRunning.IsLedActive = false;
			ledRunning.Location = new Vector(160.1201F, 82.12F);

			// 
			// Obderen9899ChipDashboardPicture
			// 
			Elements.AddRange(new Element[]
			{
				rectangle1,
				rectangle4,
				group1,
				pointText1,
				faultIndicatorOVR,
				faultIndicatorUDR,
				group3,
				rectangle3,
				lblSource,
				rectRipple,
				faultIndicatorRipple,
				pointText13,
				ledRunning
			});
			((System.ComponentModel.ISupportInitialize)(ledGpio1In)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledGpio2In)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledGPI1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledGPI2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledCmp6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledWP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledGpio3In)).EndInit();
			((System.ComponentModel.ISupportInitialize)(linear_logo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ledRunning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
