/*
 * Draws an on/off configuration diagram as a Prodige.Drawing picture, with four switches and two
 * editable value boxes holding the settings. The public properties read and write those controls
 * directly. SetValues loads a whole page at once: it sets the title and switches, then calls
 * updateSwitches. Each switch raises a change event into any_SwitchPosChanged, which recomputes
 * which element groups are dimmed with the "GroupAtLowOpacity" style. InitializeComponent builds
 * every element, group and style between BeginInit and EndInit calls.
 */
using System;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class Obderen388xOnOffConfig : Prodige.Drawing.Picture
	{
		private Prodige.Drawing.Path path4271;
		private Prodige.Drawing.Rectangle rect4273;
		private Prodige.Drawing.PointText text4275;
		private Prodige.Drawing.Path path4279;
		private Prodige.Drawing.Path path4306;
		private Prodige.Drawing.Group g4304;
		private Prodige.Drawing.Rectangle rect4308;
		private Prodige.Drawing.PointText text4310;
		private Prodige.Drawing.Path path4314;
		private Prodige.Drawing.Rectangle rect4318;
		private Prodige.Drawing.PointText text4320;
		/// <summary>
		/// Editable box whose Value backs VinOnLevel; it and rectVinOff both start at 0.
		/// </summary>
		private PopupEditRectangle rectVinOn;
		private Prodige.Drawing.PointText text4326;
		private PopupEditRectangle rectVinOff;
		private Prodige.Drawing.PointText text4332;
		private Prodige.Drawing.Path path4336;
		private Prodige.Drawing.Path path4338;
		private Prodige.Drawing.Path path4346;
		private Prodige.Drawing.Path path4348;
		private Prodige.Drawing.Path path2164;
		private Prodige.Drawing.PointText text2605;
		private Prodige.Drawing.PointText text2609;
		private Prodige.Drawing.Polyline polyline1;
		private Prodige.Drawing.Group group4;
		private Prodige.Drawing.PointText txtTitle;
		private Prodige.Drawing.Path path4197;
		private Prodige.Drawing.PointText text4211;
		private Prodige.Drawing.Path path4233;
		private Prodige.Drawing.Path path4344;
		private InteractiveSPDTSwitch swRequireOperationCommand;
		private Prodige.Drawing.Path path4265;
		private Prodige.Drawing.Rectangle rect4199;
		private Prodige.Drawing.PointText text4201;
		private Prodige.Drawing.Group grpRequireOperationCommand;
		private Prodige.Drawing.PointText pointText2;
		private InteractiveSwitch swControlPinIsFastOff;
		private Prodige.Drawing.Path path4155;
		private Prodige.Drawing.PointText txtControlPinFastOff;
		private Prodige.Drawing.Path path4157;
		private Prodige.Drawing.Path path4161;
		private Prodige.Drawing.Rectangle rectTOffDelay;
		private Prodige.Drawing.Group grpControlPinIsSlowOff;
		private Prodige.Drawing.Path path4159;
		private Prodige.Drawing.Group grpRequireControlPin;
		private Prodige.Drawing.Group group1;
		private Prodige.Drawing.Rectangle rectangle2;
		private Prodige.Drawing.PointText pointText1;
		private Prodige.Drawing.PointText pointText3;
		private Prodige.Drawing.Path path1;
		private InteractiveSPDTSwitch swGpioInhibit;
		private Prodige.Drawing.Rectangle rectangle1;
		private Prodige.Drawing.Path path2;
		private Prodige.Drawing.PointText pointText4;
		private Prodige.Drawing.PointText pointText5;
		private Prodige.Drawing.Path path4;
		private InteractiveSPDTSwitch swShareClkInhibit;
		private Prodige.Drawing.Polyline polyline2;
		private Prodige.Drawing.Rectangle rectangle3;
		private Prodige.Drawing.Polyline polyline3;
		private Prodige.Drawing.Group grpShareClk;
		private Prodige.Drawing.Group grpGpio;
		private Prodige.Drawing.Polyline polyline4;
		private Prodige.Drawing.Polyline polyline5;

		/// <summary>
		/// Maps straight to the SPDT switch's Position1, and the setter does not call
		/// updateSwitches itself.
		/// </summary>
		public bool RequireOperationCommand
		{
			get { return this.swRequireOperationCommand.Position1; }
			set { swRequireOperationCommand.Position1 = value; }
		}

		/// <summary>
		/// Backed by a two-state InteractiveSwitch's Closed flag rather than an SPDT position, so
		/// updateSwitches uses inverted logic for this switch's group.
		/// </summary>
		public bool ControlPinIsImmediateOff
		{
			get { return this.swControlPinIsFastOff.Closed; }
			set { this.swControlPinIsFastOff.Closed = value; }
		}

		public bool ShareClkInhibit
		{
			get { return this.swShareClkInhibit.Position1; }
			set { this.swShareClkInhibit.Position1 = value; }
		}
		
		public bool GpioInhibit
		{
			get { return this.swGpioInhibit.Position1; }
			set { this.swGpioInhibit.Position1 = value; }
		}

		public float VinOnLevel
		{
			get { return this.rectVinOn.Value; }
			set { rectVinOn.Value = value; }
		}

		public float VinOffLevel
		{
			get { return this.rectVinOff.Value; }
			set { rectVinOff.Value = value; }
		}

		public Obderen388xOnOffConfig()
		{
			InitializeComponent();
		}

		/// <summary>
		/// With pageName "2", the title becomes "CONFIG PAGE 2". Switches are assigned first and
		/// updateSwitches runs last, so the group styles match the new positions. VIN levels are
		/// left untouched.
		/// </summary>
		public void SetValues(string pageName, bool gpioInhibit, bool shareClkInhibit, bool requireCommand, bool controlIsFastOff)
		{
			this.txtTitle.Text = string.Format("CONFIG PAGE {0}", pageName);
			this.swRequireOperationCommand.Position1 = requireCommand;
			this.swControlPinIsFastOff.Closed = controlIsFastOff;
			this.swGpioInhibit.Position1 = gpioInhibit;
			this.swShareClkInhibit.Position1 = shareClkInhibit;
			updateSwitches();
		}

		private void EnableSubPicture(Element e, bool enable)
		{
			e.Style = enable ? null : "GroupAtLowOpacity";
		}

		/// <summary>
		/// A null style shows a group normally, and "GroupAtLowOpacity" dims it. Three groups are
		/// shown when their SPDT switch is at Position1. grpControlPinIsSlowOff is shown only while
		/// swControlPinIsFastOff is open, so Closed true dims it.
		/// </summary>
		private void updateSwitches()
		{
			this.grpRequireOperationCommand.Style = this.swRequireOperationCommand.Position1 ? null : "GroupAtLowOpacity";
			this.grpControlPinIsSlowOff.Style = !this.swControlPinIsFastOff.Closed ? null : "GroupAtLowOpacity";
			this.grpGpio.Style = this.swGpioInhibit.Position1 ? null : "GroupAtLowOpacity";
			this.grpShareClk.Style = this.swShareClkInhibit.Position1 ? null : "GroupAtLowOpacity";
		}

		/// <summary>
		/// Shared handler: swControlPinIsFastOff is wired through SwitchChanged, and the three SPDT
		/// switches through SwitchPosChanged.
		/// </summary>
		private void any_SwitchPosChanged(object sender, System.EventArgs e)
		{
			this.updateSwitches();
		}

		/// <summary>
		/// Style strings name entries added to this.Styles at the end, including the
		/// "GroupAtLowOpacity" style that updateSwitches relies on. The initial state is Position1
		/// true on all three SPDT switches and Closed false on the fast-off switch. Traced through
		/// updateSwitches, that leaves every group undimmed, which matches the groups getting no
		/// style here.
		/// </summary>
		private void InitializeComponent() { path4271 = new Prodige.Drawing.Path();
			rect4273 = new Prodige.Drawing.Rectangle();
			text4275 = new Prodige.Drawing.PointText();
			path4279 = new Prodige.Drawing.Path();
			path4306 = new Prodige.Drawing.Path();
			g4304 = new Prodige.Drawing.Group();
			rect4308 = new Prodige.Drawing.Rectangle();
			text4310 = new Prodige.Drawing.PointText();
			path4314 = new Prodige.Drawing.Path();
			rect4318 = new Prodige.Drawing.Rectangle();
			text4320 = new Prodige.Drawing.PointText();
			rectVinOn = new PopupEditRectangle();
			text4326 = new Prodige.Drawing.PointText();
			rectVinOff = new PopupEditRectangle();
			text4332 = new Prodige.Drawing.PointText();
			path4336 = new Prodige.Drawing.Path();
			path4338 = new Prodige.Drawing.Path();
			path4346 = new Prodige.Drawing.Path();
			path4348 = new Prodige.Drawing.Path();
			path2164 = new Prodige.Drawing.Path();
			text2605 = new Prodige.Drawing.PointText();
			text2609 = new Prodige.Drawing.PointText();
			polyline1 = new Prodige.Drawing.Polyline();
			group4 = new Prodige.Drawing.Group();
			txtTitle = new Prodige.Drawing.PointText();
			path4197 = new Prodige.Drawing.Path();
			text4211 = new Prodige.Drawing.PointText();
			path4233 = new Prodige.Drawing.Path();
			path4344 = new Prodige.Drawing.Path();
			path4265 = new Prodige.Drawing.Path();
			rect4199 = new Prodige.Drawing.Rectangle();
			text4201 = new Prodige.Drawing.PointText();
			grpRequireOperationCommand = new Prodige.Drawing.Group();
			pointText2 = new Prodige.Drawing.PointText();
			path4155 = new Prodige.Drawing.Path();
			txtControlPinFastOff = new Prodige.Drawing.PointText();
			path4157 = new Prodige.Drawing.Path();
			path4161 = new Prodige.Drawing.Path();
			rectTOffDelay = new Prodige.Drawing.Rectangle();
			grpControlPinIsSlowOff = new Prodige.Drawing.Group();
			path4159 = new Prodige.Drawing.Path();
			grpRequireControlPin = new Prodige.Drawing.Group();
			swControlPinIsFastOff = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch();
			swRequireOperationCommand = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSPDTSwitch();
			group1 = new Prodige.Drawing.Group();
			rectangle2 = new Prodige.Drawing.Rectangle();
			pointText1 = new Prodige.Drawing.PointText();
			pointText3 = new Prodige.Drawing.PointText();
			path1 = new Prodige.Drawing.Path();
			swGpioInhibit = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSPDTSwitch();
			rectangle1 = new Prodige.Drawing.Rectangle();
			path2 = new Prodige.Drawing.Path();
			pointText4 = new Prodige.Drawing.PointText();
			pointText5 = new Prodige.Drawing.PointText();
			path4 = new Prodige.Drawing.Path();
			swShareClkInhibit = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSPDTSwitch();
			polyline2 = new Prodige.Drawing.Polyline();
			rectangle3 = new Prodige.Drawing.Rectangle();
			polyline3 = new Prodige.Drawing.Polyline();
			grpShareClk = new Prodige.Drawing.Group();
			grpGpio = new Prodige.Drawing.Group();
			polyline4 = new Prodige.Drawing.Polyline();
			polyline5 = new Prodige.Drawing.Polyline();
			((System.ComponentModel.ISupportInitialize)(this.swControlPinIsFastOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.swRequireOperationCommand)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.swGpioInhibit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.swShareClkInhibit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// path4271
			// 
			this.path4271.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(741.2308F, 95F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(741.2308F, 100.1102F),
																																					new Prodige.Drawing.PathPoint(741.2308F, 232.9733F),
																																					new Prodige.Drawing.PathPoint(741.2308F, 238.0833F),
																																					new Prodige.Drawing.PathPoint(743.3188F, 238.0833F),
																																					new Prodige.Drawing.PathPoint(771.1634F, 238.0833F),
																																					new Prodige.Drawing.PathPoint(787.6351F, 238.0833F, Prodige.Drawing.PointType.ControlPoint1),
																																					new Prodige.Drawing.PathPoint(800.4002F, 205.8877F, Prodige.Drawing.PointType.ControlPoint2),
																																					new Prodige.Drawing.PathPoint(800.4002F, 166.5407F),
																																					new Prodige.Drawing.PathPoint(800.4002F, 127.1936F, Prodige.Drawing.PointType.ControlPoint1),
																																					new Prodige.Drawing.PathPoint(787.6351F, 95F, Prodige.Drawing.PointType.ControlPoint2),
																																					new Prodige.Drawing.PathPoint(771.1634F, 95F),
																																					new Prodige.Drawing.PathPoint(771.1634F, 95F, Prodige.Drawing.PointType.ControlPoint1),
																																					new Prodige.Drawing.PathPoint(771.1634F, 95F, Prodige.Drawing.PointType.ControlPoint2),
																																					new Prodige.Drawing.PathPoint(743.3188F, 95F),
																																					new Prodige.Drawing.PathPoint(741.2308F, 95F)});
			this.path4271.Style = "StrokeableTool";
			// 
			// rect4273
			// 
			this.rect4273.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.rect4273.Location = new Prodige.Drawing.Vector(809.5649F, 187.3702F);
			this.rect4273.Size = new Prodige.Drawing.FSize(73.06044F, 20.36332F);
			this.rect4273.Style = "FillableDevice";
			// 
			// text4275
			// 
			this.text4275.Location = new Prodige.Drawing.Vector(803.7504F, 223.7969F);
			this.text4275.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
			this.text4275.Style = "FillableDevice";
			this.text4275.Text = "Command";
			this.text4275.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, Size = 7.742512F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			this.text4275.Translation = new Prodige.Drawing.Vector(42.1012F, -24.77335F);
			// 
			// path4279
			// 
			this.path4279.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4279.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(801.485F, 167.1246F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(877.5F, 167F)});
			this.path4279.Style = "XorGate";
			// 
			// path4306
			// 
			this.path4306.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(435.3082F, 127.8316F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(435.3082F, 146.7671F, Prodige.Drawing.PointType.ControlPoint1),
																																					new Prodige.Drawing.PathPoint(419.958F, 162.1173F, Prodige.Drawing.PointType.ControlPoint2),
																																					new Prodige.Drawing.PathPoint(401.0225F, 162.1173F),
																																					new Prodige.Drawing.PathPoint(382.087F, 162.1173F, Prodige.Drawing.PointType.ControlPoint1),
																																					new Prodige.Drawing.PathPoint(366.7368F, 146.7671F, Prodige.Drawing.PointType.ControlPoint2),
																																					new Prodige.Drawing.PathPoint(366.7368F, 127.8316F),
																																					new Prodige.Drawing.PathPoint(366.7368F, 108.8961F, Prodige.Drawing.PointType.ControlPoint1),
																																					new Prodige.Drawing.PathPoint(382.087F, 93.5459F, Prodige.Drawing.PointType.ControlPoint2),
																																					new Prodige.Drawing.PathPoint(401.0225F, 93.5459F),
																																					new Prodige.Drawing.PathPoint(419.958F, 93.5459F, Prodige.Drawing.PointType.ControlPoint1),
																																					new Prodige.Drawing.PathPoint(435.3082F, 108.8961F, Prodige.Drawing.PointType.ControlPoint2),
																																					new Prodige.Drawing.PathPoint(435.3082F, 127.8316F)});
			this.path4306.Scaling = new Prodige.Drawing.Scaling(0.558077F, 0.558077F);
			this.path4306.Style = "LightGray2";
			this.path4306.Translation = new Prodige.Drawing.Vector(-79.98112F, -93.70699F);
			// 
			// g4304
			// 
			this.g4304.Elements.AddRange(new Prodige.Drawing.Element[] {
																																						this.path4306});
			this.g4304.Scaling = new Prodige.Drawing.Scaling(0.2190743F, 0.2190753F);
			this.g4304.Style = "LightGray";
			this.g4304.Translation = new Prodige.Drawing.Vector(558.7668F, 133.3498F);
			// 
			// rect4308
			// 
			this.rect4308.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.rect4308.Location = new Prodige.Drawing.Vector(719.4665F, 288.3523F);
			this.rect4308.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
			this.rect4308.Style = "StrokeableTool2";
			// 
			// text4310
			// 
			this.text4310.Location = new Prodige.Drawing.Vector(711.7769F, 326.9084F);
			this.text4310.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
			this.text4310.Style = "FontForDigits";
			this.text4310.Text = "Addresses";
			this.text4310.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, Size = 7.742512F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			this.text4310.Translation = new Prodige.Drawing.Vector(39.23242F, -28.79623F);
			// 
			// path4314
			// 
			this.path4314.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4314.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(728.25F, 287.0833F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(728.3106F, 220.0878F),
																																					new Prodige.Drawing.PathPoint(741.0811F, 220.0878F),
																																					new Prodige.Drawing.PathPoint(741.0811F, 220.0878F)});
			this.path4314.Style = "StrokeableTool3";
			// 
			// rect4318
			// 
			this.rect4318.Location = new Prodige.Drawing.Vector(405.3646F, 241.0253F);
			this.rect4318.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
			this.rect4318.Style = "FillableDevice";
			// 
			// text4320
			// 
			this.text4320.Location = new Prodige.Drawing.Vector(422.8344F, 279.6245F);
			this.text4320.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
			this.text4320.Style = "FontForDigits2";
			this.text4320.Text = "VIN_ON";
			this.text4320.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, Size = 7.742512F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			this.text4320.Translation = new Prodige.Drawing.Vector(13.66101F, -26.83963F);
			// 
			// rectVinOn
			// 
			this.rectVinOn.Label = "VIN_ON";
			this.rectVinOn.Location = new Prodige.Drawing.Vector(405.3646F, 279.1647F);
			this.rectVinOn.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
			this.rectVinOn.Style = "LightBlueTool";
			this.rectVinOn.Text = "VIN_ON";
			this.rectVinOn.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FontStyle = System.Drawing.FontStyle.Bold, Size = 7.742512F };
			this.rectVinOn.Value = 0F;
			// 
			// text4326
			// 
			this.text4326.Location = new Prodige.Drawing.Vector(424.1991F, 319.7545F);
			this.text4326.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
			this.text4326.Style = "FontForDigits3";
			this.text4326.Text = "VIN_ON";
			this.text4326.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, Size = 7.742512F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			this.text4326.Translation = new Prodige.Drawing.Vector(13.06468F, -28.82996F);
			this.text4326.Visible = false;
			// 
			// rectVinOff
			// 
			this.rectVinOff.Label = "VIN_OFF";
			this.rectVinOff.Location = new Prodige.Drawing.Vector(405.3646F, 309.1535F);
			this.rectVinOff.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
			this.rectVinOff.Style = "DeviceThatExternalObjectsCanConnectTo";
			this.rectVinOff.Text = "VIN_OFF";
			this.rectVinOff.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FontStyle = System.Drawing.FontStyle.Bold, Size = 7.742512F };
			this.rectVinOff.Value = 0F;
			// 
			// text4332
			// 
			this.text4332.Location = new Prodige.Drawing.Vector(426.3396F, 350.3081F);
			this.text4332.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
			this.text4332.Style = "FontForDigits4";
			this.text4332.Text = "VIN_OFF";
			this.text4332.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, Size = 7.742512F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			this.text4332.Translation = new Prodige.Drawing.Vector(12.91812F, -30.39493F);
			this.text4332.Visible = false;
			// 
			// path4336
			// 
			this.path4336.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4336.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(468.7815F, 319.5025F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(485.8899F, 319.5025F),
																																					new Prodige.Drawing.PathPoint(485.8899F, 289.7437F),
																																					new Prodige.Drawing.PathPoint(468.7815F, 289.7437F),
																																					new Prodige.Drawing.PathPoint(528.0587F, 289.7437F)});
			this.path4336.Style = "StrokeableConnection2";
			// 
			// path4338
			// 
			this.path4338.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4338.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(528.0587F, 250.587F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(468.7815F, 250.587F)});
			this.path4338.Style = "StrokeableConnection3";
			// 
			// path4346
			// 
			this.path4346.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4346.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(366.5744F, 296.7256F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(384.6468F, 296.7256F),
																																					new Prodige.Drawing.PathPoint(384.6468F, 282.7491F),
																																					new Prodige.Drawing.PathPoint(400.3095F, 282.7491F)});
			this.path4346.Style = "StrokeableTool5";
			// 
			// path4348
			// 
			this.path4348.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4348.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(362.7675F, 312.4355F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(380.8396F, 312.4355F),
																																					new Prodige.Drawing.PathPoint(380.8396F, 326.4113F),
																																					new Prodige.Drawing.PathPoint(396.5025F, 326.4113F)});
			this.path4348.Style = "StrokeableTool6";
			// 
			// path2164
			// 
			this.path2164.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(516.7318F, 235.1268F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(516.7318F, 306.8264F),
																																					new Prodige.Drawing.PathPoint(606.6407F, 270.9766F),
																																					new Prodige.Drawing.PathPoint(516.7318F, 235.1268F)});
			this.path2164.Scaling = new Prodige.Drawing.Scaling(0.7496362F, 0.9369095F);
			this.path2164.Style = "SymbolForDevice";
			// 
			// text2605
			// 
			this.text2605.Location = new Prodige.Drawing.Vector(535.9774F, 255.4828F);
			this.text2605.Scaling = new Prodige.Drawing.Scaling(0.7496362F, 0.9369095F);
			this.text2605.Style = "OutlineStyle";
			this.text2605.Text = "≥1";
			this.text2605.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, Size = 16F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			// 
			// text2609
			// 
			this.text2609.Location = new Prodige.Drawing.Vector(535.4768F, 284.3379F);
			this.text2609.Scaling = new Prodige.Drawing.Scaling(0.7496362F, 0.9369095F);
			this.text2609.Style = "OutlineText";
			this.text2609.Text = "P";
			this.text2609.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, Size = 16F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			// 
			// polyline1
			// 
			this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
																																			new Prodige.Drawing.Vector(536.528F, 279.1668F),
																																			new Prodige.Drawing.Vector(550.528F, 279.1668F),
																																			new Prodige.Drawing.Vector(560.528F, 263.1668F),
																																			new Prodige.Drawing.Vector(568.528F, 263.1668F),
																																			new Prodige.Drawing.Vector(554.528F, 263.1668F),
																																			new Prodige.Drawing.Vector(544.528F, 279.1668F)});
			this.polyline1.Stroke = new Prodige.Drawing.Styles.Stroke { Width = 1F };
			// 
			// group4
			// 
			this.group4.Elements.AddRange(new Prodige.Drawing.Element[] {
																																			 this.path2164,
																																			 this.text2605,
																																			 this.text2609,
																																			 this.polyline1});
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new Prodige.Drawing.Vector(414.7676F, -5.20377F);
			this.txtTitle.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
			this.txtTitle.Style = "FontForDigits";
			this.txtTitle.Text = "CONFIG PAGE X";
			this.txtTitle.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, HorizontalAlignment = System.Drawing.StringAlignment.Center, Size = 12F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			this.txtTitle.Translation = new Prodige.Drawing.Vector(39.23242F, -28.79623F);
			// 
			// path4197
			// 
			this.path4197.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4197.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(484F, 128F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(741F, 128F)});
			this.path4197.Style = "StrokeableConnection5";
			// 
			// text4211
			// 
			this.text4211.Location = new Prodige.Drawing.Vector(218.3333F, 219.2785F);
			this.text4211.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
			this.text4211.Style = "FontForLowDigits3";
			this.text4211.Text = "Operation";
			this.text4211.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, HorizontalAlignment = System.Drawing.StringAlignment.Near, Size = 7.742512F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			this.text4211.Translation = new Prodige.Drawing.Vector(30.1947F, -21.27859F);
			// 
			// path4233
			// 
			this.path4233.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4233.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(276.528F, 245F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(276.528F, 279F),
																																					new Prodige.Drawing.PathPoint(284.528F, 279F),
																																					new Prodige.Drawing.PathPoint(268.528F, 279F)});
			this.path4233.Style = "StrokeableTool10";
			// 
			// path4344
			// 
			this.path4344.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4344.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(304.0001F, 234.2083F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(482.0001F, 233.7083F),
																																					new Prodige.Drawing.PathPoint(481.5001F, 144.4583F),
																																					new Prodige.Drawing.PathPoint(742.25F, 144.75F)});
			this.path4344.Style = "StrokeableTool11";
			// 
			// path4265
			// 
			this.path4265.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4265.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(278.528F, 223.9999F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(196F, 224F)});
			this.path4265.Style = "StrokeableTool12";
			// 
			// rect4199
			// 
			this.rect4199.Location = new Prodige.Drawing.Vector(74.526F, 208.5863F);
			this.rect4199.Size = new Prodige.Drawing.FSize(159.6842F, 33.66786F);
			this.rect4199.Style = "FillableDevice3";
			// 
			// text4201
			// 
			this.text4201.Location = new Prodige.Drawing.Vector(133.9799F, 250.7524F);
			this.text4201.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
			this.text4201.Style = "FontForDigits5";
			this.text4201.Text = "Optional";
			this.text4201.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, Size = 7.742512F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			this.text4201.Translation = new Prodige.Drawing.Vector(20.1774F, -23.87839F);
			// 
			// grpRequireOperationCommand
			// 
			this.grpRequireOperationCommand.Elements.AddRange(new Prodige.Drawing.Element[] {
																																												this.path4265,
																																												this.rect4199,
																																												this.text4201});
			// 
			// pointText2
			// 
			this.pointText2.Location = new Prodige.Drawing.Vector(262F, 277F);
			this.pointText2.Text = "X";
			this.pointText2.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FontStyle = System.Drawing.FontStyle.Bold };
			// 
			// path4155
			// 
			this.path4155.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4155.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(288F, 134F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(330.4167F, 134F),
																																					new Prodige.Drawing.PathPoint(330.6773F, 89.2495F),
																																					new Prodige.Drawing.PathPoint(383.6893F, 89.2495F),
																																					new Prodige.Drawing.PathPoint(378.8702F, 89.2495F)});
			this.path4155.Style = "StrokeableTool13";
			// 
			// txtControlPinFastOff
			// 
			this.txtControlPinFastOff.Location = new Prodige.Drawing.Vector(335.0208F, 64.28859F);
			this.txtControlPinFastOff.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
			this.txtControlPinFastOff.Style = "FontForLowDigits4";
			this.txtControlPinFastOff.Text = "Control Pin";
			this.txtControlPinFastOff.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, HorizontalAlignment = System.Drawing.StringAlignment.Near, Size = 7.742512F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			this.txtControlPinFastOff.Translation = new Prodige.Drawing.Vector(19.50723F, -14.28862F);
			// 
			// path4157
			// 
			this.path4157.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4157.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(330.5972F, 127.6329F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(330.5972F, 172.445F),
																																					new Prodige.Drawing.PathPoint(353.058F, 172.3596F)});
			this.path4157.Style = "StrokeableConnection6";
			// 
			// path4161
			// 
			this.path4161.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4161.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(466.528F, 128F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(466.528F, 172F),
																																					new Prodige.Drawing.PathPoint(454F, 172F)});
			this.path4161.Style = "StrokeableConnection7";
			// 
			// rectTOffDelay
			// 
			this.rectTOffDelay.Location = new Prodige.Drawing.Vector(339F, 150F);
			this.rectTOffDelay.Size = new Prodige.Drawing.FSize(119.3998F, 35.33328F);
			this.rectTOffDelay.Style = "FillableDevice4";
			this.rectTOffDelay.Text = "Wait 15ms\rTransitioning OPERATION=0";
			this.rectTOffDelay.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FontStyle = System.Drawing.FontStyle.Bold, Size = 8F };
			// 
			// grpControlPinIsSlowOff
			// 
			this.grpControlPinIsSlowOff.Elements.AddRange(new Prodige.Drawing.Element[] {
																																											this.path4157,
																																											this.path4161,
																																											this.rectTOffDelay});
			// 
			// path4159
			// 
			this.path4159.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4159.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(520F, 128F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(466.528F, 128F),
																																					new Prodige.Drawing.PathPoint(466.528F, 89.99998F),
																																					new Prodige.Drawing.PathPoint(410.528F, 89.99998F)});
			this.path4159.Style = "StrokeableTool14";
			// 
			// grpRequireControlPin
			// 
			this.grpRequireControlPin.Elements.AddRange(new Prodige.Drawing.Element[] {
																																									this.swControlPinIsFastOff,
																																									this.path4155,
																																									this.txtControlPinFastOff,
																																									this.grpControlPinIsSlowOff,
																																									this.path4159});
			// 
			// swControlPinIsFastOff
			// 
			this.swControlPinIsFastOff.BodyMouseDownStyle = "FillableDevice";
			this.swControlPinIsFastOff.BodyMouseOverStyle = "FillableDevice";
			this.swControlPinIsFastOff.BodyNormalStyle = "FillableDevice";
			this.swControlPinIsFastOff.Closed = false;
			this.swControlPinIsFastOff.Location = new Prodige.Drawing.Vector(354.528F, 73.99998F);
			this.swControlPinIsFastOff.NormalOpacity = 1F;
			this.swControlPinIsFastOff.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
			this.swControlPinIsFastOff.Size = new Prodige.Drawing.FSize(80.97205F, 27.5041F);
			this.swControlPinIsFastOff.SwitchChanged += new System.EventHandler(any_SwitchPosChanged);
			// 
			// swRequireOperationCommand
			// 
			this.swRequireOperationCommand.BodyMouseDownStyle = "FillableDevice";
			this.swRequireOperationCommand.BodyMouseOverStyle = "FillableDevice";
			this.swRequireOperationCommand.BodyNormalStyle = "FillableDevice";
			this.swRequireOperationCommand.Inverted = false;
			this.swRequireOperationCommand.Location = new Prodige.Drawing.Vector(258.6938F, 220.175F);
			this.swRequireOperationCommand.NormalOpacity = 0.7F;
			this.swRequireOperationCommand.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
			this.swRequireOperationCommand.Position1 = true;
			this.swRequireOperationCommand.Scaling = new Prodige.Drawing.Scaling(1.219546F, 1.28793F);
			this.swRequireOperationCommand.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
			this.swRequireOperationCommand.SwitchPosChanged += new System.EventHandler(any_SwitchPosChanged);
			// 
			// group1
			// 
			this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
																																					this.grpRequireControlPin});
			// 
			// rectangle2
			// 
			this.rectangle2.Location = new Prodige.Drawing.Vector(224.3646F, 122.3586F);
			this.rectangle2.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
			this.rectangle2.Style = "FillableDevice";
			this.rectangle2.Text = "CONTROL";
			this.rectangle2.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FontStyle = System.Drawing.FontStyle.Bold, Size = 8F };
			// 
			// pointText1
			// 
			this.pointText1.Location = new Prodige.Drawing.Vector(548.3334F, 59.27847F);
			this.pointText1.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
			this.pointText1.Style = "FontForLowDigits3";
			this.pointText1.Text = "Logic Levels";
			this.pointText1.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, HorizontalAlignment = System.Drawing.StringAlignment.Near, Size = 7.742512F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			this.pointText1.Translation = new Prodige.Drawing.Vector(30.1947F, -21.27859F);
			// 
			// pointText3
			// 
			this.pointText3.Location = new Prodige.Drawing.Vector(627.0001F, 116F);
			this.pointText3.Text = "X";
			this.pointText3.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FontStyle = System.Drawing.FontStyle.Bold };
			// 
			// path1
			// 
			this.path1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path1.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																			 new Prodige.Drawing.PathPoint(614.5281F, 81.99997F, Prodige.Drawing.PointType.StartFigure),
																																			 new Prodige.Drawing.PathPoint(614.5281F, 116F),
																																			 new Prodige.Drawing.PathPoint(622.5281F, 116F),
																																			 new Prodige.Drawing.PathPoint(606.5281F, 116F)});
			this.path1.Style = "StrokeableTool10";
			// 
			// swGpioInhibit
			// 
			this.swGpioInhibit.BodyMouseDownStyle = "FillableDevice";
			this.swGpioInhibit.BodyMouseOverStyle = "FillableDevice";
			this.swGpioInhibit.BodyNormalStyle = "FillableDevice";
			this.swGpioInhibit.Inverted = false;
			this.swGpioInhibit.Location = new Prodige.Drawing.Vector(594.6938F, 56.17497F);
			this.swGpioInhibit.NormalOpacity = 0.7F;
			this.swGpioInhibit.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
			this.swGpioInhibit.Position1 = true;
			this.swGpioInhibit.Scaling = new Prodige.Drawing.Scaling(1.219546F, 1.28793F);
			this.swGpioInhibit.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
			this.swGpioInhibit.SwitchPosChanged += new System.EventHandler(any_SwitchPosChanged);
			// 
			// rectangle1
			// 
			this.rectangle1.Location = new Prodige.Drawing.Vector(496.3646F, 50.35858F);
			this.rectangle1.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
			this.rectangle1.Style = "FillableDevice";
			this.rectangle1.Text = "GPIO/RESET\rENABLE";
			this.rectangle1.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FontStyle = System.Drawing.FontStyle.Bold, Size = 8F };
			// 
			// path2
			// 
			this.path2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path2.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(560.2659F, 60.44498F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(609.5079F, 60.44498F)});
			this.path2.Style = "StrokeableConnection4";
			// 
			// pointText4
			// 
			this.pointText4.Location = new Prodige.Drawing.Vector(572.3334F, 184.2786F);
			this.pointText4.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
			this.pointText4.Style = "FontForLowDigits3";
			this.pointText4.Text = "Control";
			this.pointText4.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FaceName = "Arial", FontStyle = System.Drawing.FontStyle.Bold, HorizontalAlignment = System.Drawing.StringAlignment.Near, Size = 7.742512F, SizeUnit = System.Drawing.GraphicsUnit.Pixel };
			this.pointText4.Translation = new Prodige.Drawing.Vector(30.1947F, -21.27859F);
			// 
			// pointText5
			// 
			this.pointText5.Location = new Prodige.Drawing.Vector(647.0001F, 241F);
			this.pointText5.Text = "X";
			this.pointText5.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FontStyle = System.Drawing.FontStyle.Bold };
			// 
			// path4
			// 
			this.path4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																																					new Prodige.Drawing.PathPoint(634.5281F, 207F, Prodige.Drawing.PointType.StartFigure),
																																					new Prodige.Drawing.PathPoint(634.5281F, 241F),
																																					new Prodige.Drawing.PathPoint(642.5281F, 241F),
																																					new Prodige.Drawing.PathPoint(626.5281F, 241F)});
			this.path4.Style = "StrokeableTool10";
			// 
			// swShareClkInhibit
			// 
			this.swShareClkInhibit.BodyMouseDownStyle = "FillableDevice";
			this.swShareClkInhibit.BodyMouseOverStyle = "FillableDevice";
			this.swShareClkInhibit.BodyNormalStyle = "FillableDevice";
			this.swShareClkInhibit.Inverted = false;
			this.swShareClkInhibit.Location = new Prodige.Drawing.Vector(614.6938F, 181.175F);
			this.swShareClkInhibit.NormalOpacity = 0.7F;
			this.swShareClkInhibit.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
			this.swShareClkInhibit.Position1 = true;
			this.swShareClkInhibit.Scaling = new Prodige.Drawing.Scaling(1.219546F, 1.28793F);
			this.swShareClkInhibit.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
			this.swShareClkInhibit.SwitchPosChanged += new System.EventHandler(any_SwitchPosChanged);
			// 
			// polyline2
			// 
			this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
																																				new Prodige.Drawing.Vector(637F, 71F),
																																				new Prodige.Drawing.Vector(684.5F, 71F),
																																				new Prodige.Drawing.Vector(684.5F, 108.5F),
																																				new Prodige.Drawing.Vector(741F, 108.5F)});
			this.polyline2.Style = "XorGate";
			// 
			// rectangle3
			// 
			this.rectangle3.Location = new Prodige.Drawing.Vector(501F, 168.3586F);
			this.rectangle3.Size = new Prodige.Drawing.FSize(80.83627F, 33.64139F);
			this.rectangle3.Style = "FillableDevice";
			this.rectangle3.Text = "SHARE_CLK 3MS\rSYNC_SRC=CLKOUT_OD";
			this.rectangle3.TextAppearance = new Prodige.Drawing.Styles.TextAppearance { FontStyle = System.Drawing.FontStyle.Bold, Size = 8F };
			// 
			// polyline3
			// 
			this.polyline3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline3.Points.AddRange(new Prodige.Drawing.Vector[] {
																																				new Prodige.Drawing.Vector(629.75F, 185.75F),
																																				new Prodige.Drawing.Vector(582F, 185.875F)});
			this.polyline3.Style = "XorGate";
			// 
			// grpShareClk
			// 
			this.grpShareClk.Elements.AddRange(new Prodige.Drawing.Element[] {
																																					this.rectangle3,
																																					this.polyline3});
			// 
			// grpGpio
			// 
			this.grpGpio.Elements.AddRange(new Prodige.Drawing.Element[] {
																																			 this.rectangle1,
																																			 this.path2});
			// 
			// polyline4
			// 
			this.polyline4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline4.Points.AddRange(new Prodige.Drawing.Vector[] {
																																				new Prodige.Drawing.Vector(595.7501F, 272.0833F),
																																				new Prodige.Drawing.Vector(715.7501F, 273.0833F),
																																				new Prodige.Drawing.Vector(716.0001F, 210.2083F),
																																				new Prodige.Drawing.Vector(740.7501F, 210.0833F)});
			this.polyline4.Style = "XorGate";
			// 
			// polyline5
			// 
			this.polyline5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline5.Points.AddRange(new Prodige.Drawing.Vector[] {
																																				new Prodige.Drawing.Vector(659.2501F, 195.7083F),
																																				new Prodige.Drawing.Vector(741.2501F, 195.7083F)});
			this.polyline5.Style = "XorGate";
			// 
			// Obderen388xOnOffConfig
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
																																						this.path4271,
																																						this.rect4273,
																																						this.text4275,
																																						this.path4279,
																																						this.g4304,
																																						this.rect4308,
																																						this.text4310,
																																						this.path4314,
																																						this.rect4318,
																																						this.text4320,
																																						this.rectVinOn,
																																						this.text4326,
																																						this.rectVinOff,
																																						this.text4332,
																																						this.path4336,
																																						this.path4338,
																																						this.path4346,
																																						this.path4348,
																																						this.group4,
																																						this.txtTitle,
																																						this.text4211,
																																						this.pointText2,
																																						this.path4197,
																																						this.path4233,
																																						this.path4344,
																																						this.swRequireOperationCommand,
																																						this.grpRequireOperationCommand,
																																						this.group1,
																																						this.rectangle2,
																																						this.pointText1,
																																						this.pointText3,
																																						this.path1,
																																						this.swGpioInhibit,
																																						this.pointText4,
																																						this.pointText5,
																																						this.path4,
																																						this.swShareClkInhibit,
																																						this.polyline2,
																																						this.grpShareClk,
																																						this.grpGpio,
																																						this.polyline4,
																																						this.polyline5});
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1.230039F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableConnection", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(118, 118, 118)) { Width = 0.5522957F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FillableTool", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(242, 0, 0, 0))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("XorGate", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("LightGray", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 2.314048F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("LightGray2", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 4.146468F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool2", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 0.5154073F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForDigits", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool3", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FillableDevice", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 0.5154073F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(176, 221, 255))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForDigits2", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("LightBlueTool", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 0.5154073F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(230, 188, 188))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForDigits3", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("DeviceThatExternalObjectsCanConnectTo", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 0.5154073F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(230, 188, 188))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForDigits4", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableConnection2", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableConnection3", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool4", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool5", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool6", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableConnection4", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("SymbolForDevice", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("OutlineStyle", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("OutlineText", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool7", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool8", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForLowDigits", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForLowDigits2", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool9", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableConnection5", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForLowDigits3", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool10", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool11", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FillableDevice2", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool12", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FillableDevice3", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1.049893F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(230, 188, 188))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForDigits5", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool13", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForLowDigits4", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableConnection6", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableConnection7", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FillableDevice4", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 0.7328296F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(230, 188, 188))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForDigits6", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForLowDigits5", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool14", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FillableDevice5", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 0.7742512F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(176, 221, 255))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForDigits7", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool15", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool16", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForLowDigits6", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool17", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("StrokeableTool18", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 1F }, (Prodige.Drawing.Styles.Fill)null, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FillableDevice6", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 5.844104F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FillableDevice7", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 5.844104F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FillableDevice8", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 5.844104F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FillableDevice9", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0)) { Width = 0.7742512F }, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(176, 221, 255))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("FontForDigits8", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0))), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("GroupAtLowOpacity", new Prodige.Drawing.Styles.Stroke((Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(0.3019608F))), (Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(0.3019608F)), new Prodige.Drawing.Styles.TextAppearance((Prodige.Drawing.Styles.Fill)(new Prodige.Drawing.Styles.SolidFill(0.3019608F))), (Prodige.Drawing.Styles.RenderAppearance)null));
			((System.ComponentModel.ISupportInitialize)(this.swControlPinIsFastOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.swRequireOperationCommand)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.swGpioInhibit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.swShareClkInhibit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

 }
}
