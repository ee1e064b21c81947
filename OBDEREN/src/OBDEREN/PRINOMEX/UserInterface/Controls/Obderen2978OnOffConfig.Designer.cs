#pragma warning disable CS0108

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
  public class Obderen2978OnOffConfig 
		: global::Prodige.Drawing.Picture
	{
		private InteractiveSPDTSwitch swControl1Polarity;
		private InteractiveSwitch swControlPinIsFastOff;
		private global::Prodige.Drawing.Path path2164;
		private global::Prodige.Drawing.PointText text2605;
		private global::Prodige.Drawing.PointText text2609;
		private global::Prodige.Drawing.Path path2884;
		private global::Prodige.Drawing.Path path4014;
		private global::Prodige.Drawing.Rectangle rect4016;
		private global::Prodige.Drawing.PointText text4018;
		private global::Prodige.Drawing.Path path4022;
		private global::Prodige.Drawing.Path grpControl0ActiveHi;
		private global::Prodige.Drawing.Rectangle rectTOffDelay;
		private global::Prodige.Drawing.PointText text4071;
		private global::Prodige.Drawing.Path path4155;
		private global::Prodige.Drawing.Path path4157;
		private global::Prodige.Drawing.Path path4159;
		private global::Prodige.Drawing.Path path4161;
		private global::Prodige.Drawing.PointText txtToffDelay;
		private global::Prodige.Drawing.PointText txtControlPinFastOff;
		private global::Prodige.Drawing.Path path4195;
		private global::Prodige.Drawing.Path path4197;
		private global::Prodige.Drawing.Rectangle rect4199;
		private global::Prodige.Drawing.PointText text4201;
		private global::Prodige.Drawing.PointText text4211;
		private global::Prodige.Drawing.Path path4233;
		private global::Prodige.Drawing.PointText text4245;
		private global::Prodige.Drawing.PointText text4251;
		private global::Prodige.Drawing.Path path4265;
		private global::Prodige.Drawing.Path path4271;
		private global::Prodige.Drawing.Rectangle rect4273;
		private global::Prodige.Drawing.PointText text4275;
		private global::Prodige.Drawing.Path path4279;
		private global::Prodige.Drawing.Group g4304;
		private global::Prodige.Drawing.Path path4306;
		private global::Prodige.Drawing.Rectangle rect4308;
		private global::Prodige.Drawing.PointText text4310;
		private global::Prodige.Drawing.Path path4314;
		private global::Prodige.Drawing.Rectangle rect4318;
		private global::Prodige.Drawing.PointText text4320;
		private PopupEditRectangle rectVinOnLevel;
		private global::Prodige.Drawing.PointText text4326;
		private PopupEditRectangle rectVinOffLevel;
		private global::Prodige.Drawing.PointText text4332;
		private global::Prodige.Drawing.Path path4336;
		private global::Prodige.Drawing.Path path4338;
		private global::Prodige.Drawing.Path path4342;
		private global::Prodige.Drawing.Path path4344;
		private global::Prodige.Drawing.Path path4346;
		private global::Prodige.Drawing.Path path4348;
		private global::Prodige.Drawing.Path path4394;
		private global::Prodige.Drawing.Rectangle rect4458;
		private global::Prodige.Drawing.PointText text4460;
		private global::Prodige.Drawing.PointText text4490;
		private global::Prodige.Drawing.Path path4512;
		private global::Prodige.Drawing.Path path4516;
		private global::Prodige.Drawing.Path path4518;
		private global::Prodige.Drawing.PointText pointText1;
		private global::Prodige.Drawing.Path path1;
		private global::Prodige.Drawing.Path path2;
		private global::Prodige.Drawing.Group group2;
		private global::Prodige.Drawing.Ellipse ellipse2;
		private global::Prodige.Drawing.Group group3;
		private InteractiveSPDTSwitch swControl0Polarity;
		private InteractiveSPDTSwitch swControlSelect;
		private InteractiveSPDTSwitch swRequireControlPin;
		private InteractiveSPDTSwitch swRequireOperationCommand;
		private InteractiveSPDTSwitch swControlledOn;
		private global::Prodige.Drawing.Polyline polyline1;
		private global::Prodige.Drawing.Group group4;
		private global::Prodige.Drawing.PointText txtTitle;
		private global::Prodige.Drawing.Polyline polyline2;
		private global::Prodige.Drawing.Polyline polyline3;
		private global::Prodige.Drawing.Group grpControlPinIsSlowOff;
		private global::Prodige.Drawing.Group grpRequireOperationCommand;
		private global::Prodige.Drawing.PointText pointText2;
		private global::Prodige.Drawing.PointText pointText3;
		private global::Prodige.Drawing.PointText pointText4;
		private global::Prodige.Drawing.Path path3;
		private global::Prodige.Drawing.Path grpControl1ActiveHi;
		private global::Prodige.Drawing.Path path5;
		private global::Prodige.Drawing.Path path6;
		private global::Prodige.Drawing.Path path7;
		private global::Prodige.Drawing.Path path8;
		private global::Prodige.Drawing.Group group5;
		private global::Prodige.Drawing.Ellipse ellipse3;
		private global::Prodige.Drawing.Group group6;
		private global::Prodige.Drawing.Group grpControl1ActiveLo;
		private global::Prodige.Drawing.Group grpControl0ActiveLo;
		private global::Prodige.Drawing.Group grpControl0;
		private global::Prodige.Drawing.Group grpControl1;
		private global::Prodige.Drawing.Group grpRequieControlPin;
		private global::Prodige.Drawing.Group grpControlledOn;
		private global::Prodige.Drawing.Path path4;
		private global::Prodige.Drawing.Path path9;
		private global::Prodige.Drawing.Polyline polyline4;
		private global::Prodige.Drawing.Group grpAllOnConditions;
		private InteractiveSPDTSwitch swForceOutputOff;
		private global::Prodige.Drawing.Path path10;
		private global::Prodige.Drawing.PointText pointText5;
		private global::Prodige.Drawing.PointText pointText6;
		private global::Prodige.Drawing.PointText pointText7;
		private global::Prodige.Drawing.Path path11;
	
		[MethodImpl(MethodImplOptions.NoInlining)]public Obderen2978OnOffConfig()
		{
			this.InitializeComponent();

      updateForcedOff();
  }

    public bool ControlledOn 
    { 
      [MethodImpl(MethodImplOptions.NoInlining)] get { return swControlledOn.Position1; }
      [MethodImpl(MethodImplOptions.NoInlining)] set { swControlledOn.Position1 = value; updateForcedOff(); }
    }

    public bool RequireControlPin 
    { 
      [MethodImpl(MethodImplOptions.NoInlining)] get { return swRequireControlPin.Position1; }
      [MethodImpl(MethodImplOptions.NoInlining)] set { swRequireControlPin.Position1 = value; updateForcedOff(); }
    }

    public bool RequireOperationCommand 
    { 
      [MethodImpl(MethodImplOptions.NoInlining)] get { return swRequireOperationCommand.Position1; }
      [MethodImpl(MethodImplOptions.NoInlining)] set { swRequireOperationCommand.Position1 = value; updateForcedOff(); }
    }

    public bool ForceOutputsOff 
    { 
      [MethodImpl(MethodImplOptions.NoInlining)] get { return ControlledOn && !RequireControlPin && !RequireOperationCommand; }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        if(value)
        {
          ControlledOn = true;
          RequireOperationCommand = RequireControlPin = false;
        }
        else
        {   RequireOperationCommand = true; RequireControlPin = true; }

        updateForcedOff();
      }
    }

    public bool ControlPinIsImmediateOff 
    { 
      [MethodImpl(MethodImplOptions.NoInlining)] get { return swControlPinIsFastOff.Closed; }
      [MethodImpl(MethodImplOptions.NoInlining)] set { swControlPinIsFastOff.Closed = value; }
    }

    public bool Control1Selected 
    { 
      [MethodImpl(MethodImplOptions.NoInlining)] get { return swControlSelect.Position1; }
      [MethodImpl(MethodImplOptions.NoInlining)] set { swControlSelect.Position1 = value; }
    }

    public bool Control1ActiveHi 
    { 
      [MethodImpl(MethodImplOptions.NoInlining)] get { return swControl1Polarity.Position1; }
      [MethodImpl(MethodImplOptions.NoInlining)] set { swControl1Polarity.Position1 = value; }
    }

    public bool Control0ActiveHi 
    { 
      [MethodImpl(MethodImplOptions.NoInlining)] get { return swControl0Polarity.Position1; }
      [MethodImpl(MethodImplOptions.NoInlining)] set { swControl0Polarity.Position1 = value; }
    }

    public float VinOnLevel 
    { 
      [MethodImpl(MethodImplOptions.NoInlining)] get { return rectVinOnLevel.Value; }
      [MethodImpl(MethodImplOptions.NoInlining)] set { rectVinOnLevel.Value = value; }
    }

    public float VinOffLevel 
    { 
      [MethodImpl(MethodImplOptions.NoInlining)] get { return rectVinOffLevel.Value; }
      [MethodImpl(MethodImplOptions.NoInlining)] set { rectVinOffLevel.Value = value; }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public void SetValues(string pageName, bool controlledOn, bool requireControl,  bool requireCommand, 
                                                                     bool controlIsFastOff, bool controlnSel, bool control1ActiveHi, bool control0ActiveHi)
    {
      txtTitle.Text = string.Format("Controller on/off", pageName);

      swControlledOn.Position1 = controlledOn;
      swRequireControlPin.Position1 = requireControl;
      swRequireOperationCommand.Position1 = requireCommand;
      swControlSelect.Position1 = controlnSel ;
      swControl1Polarity.Position1 = control1ActiveHi ;
      swControl0Polarity.Position1 = control0ActiveHi ;
      swControlPinIsFastOff.Closed = controlIsFastOff;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] private void updateForcedOff()
    { swForceOutputOff.Position1 = ! ForceOutputsOff; }

    [MethodImpl(MethodImplOptions.NoInlining)] private void EnableSubPicture( Element e, bool enable)
    { e.Style = enable ? null : "Disabled group"; }

    [MethodImpl(MethodImplOptions.NoInlining)] private void any_SwitchPosChanged(object sender, EventArgs e)
    {
      if (sender == swForceOutputOff)
        this.ForceOutputsOff = ! swForceOutputOff.Position1;
      else
        updateForcedOff();

      grpRequieControlPin.Style = swRequireControlPin.Position1 ? null : "Disabled group";
      grpRequireOperationCommand.Style = swRequireOperationCommand.Position1 ? null : "Disabled group";
      grpControlledOn.Style = swControlledOn.Position1 ? null : "Disabled group";
      grpControl0.Style = !swControlSelect.Position1 ? null : "Disabled group";
      grpControl1.Style = swControlSelect.Position1 ? null : "Disabled group";
      grpControl0ActiveHi.Style = swControl0Polarity.Position1 ? null : "Disabled group";
      grpControl0ActiveLo.Style = !swControl0Polarity.Position1 ? null : "Disabled group";
      grpControl1ActiveHi.Style = swControl1Polarity.Position1 ? null : "Disabled group";
      grpControl1ActiveLo.Style = !swControl1Polarity.Position1 ? null : "Disabled group";
      grpControlPinIsSlowOff.Style = !swControlPinIsFastOff.Closed ? null : "Disabled group";
      grpAllOnConditions.Style = swForceOutputOff.Position1 ? null : "Disabled group";
    }
	
		#region Class implementation

    private static TextAppearance CreateLabelAppearance(bool alignNear)
    {
      TextAppearance appearance = new TextAppearance();
      appearance.FaceName = "Arial Narrow";
      appearance.FontStyle = FontStyle.Bold;
      if (alignNear)
        appearance.HorizontalAlignment = StringAlignment.Near;
      appearance.Size = 7.742512F;
      appearance.SizeUnit = GraphicsUnit.Pixel;
      return appearance;
    }

    private static Stroke CreateStroke(Color color, float width)
    {
      Stroke stroke = new Stroke(color);
      stroke.Width = width;
      return stroke;
    }

    private void AddStyle(string name, Stroke stroke, Fill fill)
    {
      this.Styles.Add(new Style(name, stroke, fill, null, null));
    }
	
		[MethodImpl(MethodImplOptions.NoInlining)]private void InitializeComponent()
		{
            Color black = Color.FromArgb(0, 0, 0);
            Color blue = Color.FromArgb(0, 0, 255);
            Color white = Color.FromArgb(255, 255, 255);
            Color cream = Color.FromArgb(249, 249, 212);
            Color lightBlue = Color.FromArgb(176, 221, 255);
            Color pink = Color.FromArgb(230, 188, 188);
            TextAppearance text2605_TextAppearance = new TextAppearance();
            TextAppearance text2609_TextAppearance = new TextAppearance();
            TextAppearance rectVinOnLevel_TextAppearance = new TextAppearance();
            TextAppearance rectVinOffLevel_TextAppearance = new TextAppearance();
            TextAppearance txtTitle_TextAppearance = new TextAppearance();
            TextAppearance pointText2_TextAppearance = new TextAppearance();
            TextAppearance pointText3_TextAppearance = new TextAppearance();
            TextAppearance pointText4_TextAppearance = new TextAppearance();
            TextAppearance pointText6_TextAppearance = new TextAppearance();
            TextAppearance pointText7_TextAppearance = new TextAppearance();
            TextAppearance picture_TextAppearance = new TextAppearance();
            Stroke ellipse2_Stroke = new Stroke();
            Stroke polyline1_Stroke = new Stroke();
            Stroke polyline2_Stroke = new Stroke();
            Stroke polyline3_Stroke = new Stroke();
            Stroke grpControl1ActiveHi_Stroke = new Stroke();
            Stroke ellipse3_Stroke = new Stroke();
            Stroke polyline4_Stroke = new Stroke();
            RenderAppearance picture_RenderAppearance = new RenderAppearance();
            this.path2164 = new global::Prodige.Drawing.Path();
			this.text2605 = new global::Prodige.Drawing.PointText();
			this.text2609 = new global::Prodige.Drawing.PointText();
			this.path2884 = new global::Prodige.Drawing.Path();
			this.path4014 = new global::Prodige.Drawing.Path();
			this.rect4016 = new global::Prodige.Drawing.Rectangle();
			this.text4018 = new global::Prodige.Drawing.PointText();
			this.path4022 = new global::Prodige.Drawing.Path();
			this.grpControl0ActiveHi = new global::Prodige.Drawing.Path();
			this.rectTOffDelay = new global::Prodige.Drawing.Rectangle();
			this.text4071 = new global::Prodige.Drawing.PointText();
			this.path4155 = new global::Prodige.Drawing.Path();
			this.path4157 = new global::Prodige.Drawing.Path();
			this.path4159 = new global::Prodige.Drawing.Path();
			this.path4161 = new global::Prodige.Drawing.Path();
			this.txtToffDelay = new global::Prodige.Drawing.PointText();
			this.txtControlPinFastOff = new global::Prodige.Drawing.PointText();
			this.path4195 = new global::Prodige.Drawing.Path();
			this.path4197 = new global::Prodige.Drawing.Path();
			this.rect4199 = new global::Prodige.Drawing.Rectangle();
			this.text4201 = new global::Prodige.Drawing.PointText();
			this.text4211 = new global::Prodige.Drawing.PointText();
			this.path4233 = new global::Prodige.Drawing.Path();
			this.text4245 = new global::Prodige.Drawing.PointText();
			this.text4251 = new global::Prodige.Drawing.PointText();
			this.path4265 = new global::Prodige.Drawing.Path();
			this.path4271 = new global::Prodige.Drawing.Path();
			this.rect4273 = new global::Prodige.Drawing.Rectangle();
			this.text4275 = new global::Prodige.Drawing.PointText();
			this.path4279 = new global::Prodige.Drawing.Path();
			this.g4304 = new global::Prodige.Drawing.Group();
			this.path4306 = new global::Prodige.Drawing.Path();
			this.rect4308 = new global::Prodige.Drawing.Rectangle();
			this.text4310 = new global::Prodige.Drawing.PointText();
			this.path4314 = new global::Prodige.Drawing.Path();
			this.rect4318 = new global::Prodige.Drawing.Rectangle();
			this.text4320 = new global::Prodige.Drawing.PointText();
			this.rectVinOnLevel = new PopupEditRectangle();
			this.text4326 = new global::Prodige.Drawing.PointText();
			this.rectVinOffLevel = new PopupEditRectangle();
			this.text4332 = new global::Prodige.Drawing.PointText();
			this.path4336 = new global::Prodige.Drawing.Path();
			this.path4338 = new global::Prodige.Drawing.Path();
			this.path4342 = new global::Prodige.Drawing.Path();
			this.path4344 = new global::Prodige.Drawing.Path();
			this.path4346 = new global::Prodige.Drawing.Path();
			this.path4348 = new global::Prodige.Drawing.Path();
			this.path4394 = new global::Prodige.Drawing.Path();
			this.rect4458 = new global::Prodige.Drawing.Rectangle();
			this.text4460 = new global::Prodige.Drawing.PointText();
			this.text4490 = new global::Prodige.Drawing.PointText();
			this.path4512 = new global::Prodige.Drawing.Path();
			this.path4516 = new global::Prodige.Drawing.Path();
			this.path4518 = new global::Prodige.Drawing.Path();
			this.pointText1 = new global::Prodige.Drawing.PointText();
			this.path1 = new global::Prodige.Drawing.Path();
			this.path2 = new global::Prodige.Drawing.Path();
			this.group2 = new global::Prodige.Drawing.Group();
			this.ellipse2 = new global::Prodige.Drawing.Ellipse();
			this.group3 = new global::Prodige.Drawing.Group();
			this.polyline1 = new global::Prodige.Drawing.Polyline();
			this.group4 = new global::Prodige.Drawing.Group();
			this.txtTitle = new global::Prodige.Drawing.PointText();
			this.polyline2 = new global::Prodige.Drawing.Polyline();
			this.polyline3 = new global::Prodige.Drawing.Polyline();
			this.grpControlPinIsSlowOff = new global::Prodige.Drawing.Group();
			this.grpRequireOperationCommand = new global::Prodige.Drawing.Group();
			this.pointText2 = new global::Prodige.Drawing.PointText();
			this.pointText3 = new global::Prodige.Drawing.PointText();
			this.pointText4 = new global::Prodige.Drawing.PointText();
			this.path3 = new global::Prodige.Drawing.Path();
			this.grpControl1ActiveHi = new global::Prodige.Drawing.Path();
			this.path5 = new global::Prodige.Drawing.Path();
			this.path6 = new global::Prodige.Drawing.Path();
			this.path7 = new global::Prodige.Drawing.Path();
			this.path8 = new global::Prodige.Drawing.Path();
			this.group5 = new global::Prodige.Drawing.Group();
			this.ellipse3 = new global::Prodige.Drawing.Ellipse();
			this.group6 = new global::Prodige.Drawing.Group();
			this.grpControl1ActiveLo = new global::Prodige.Drawing.Group();
			this.grpControl0ActiveLo = new global::Prodige.Drawing.Group();
			this.grpControl0 = new global::Prodige.Drawing.Group();
			this.swControl0Polarity = new InteractiveSPDTSwitch();
			this.grpControl1 = new global::Prodige.Drawing.Group();
			this.swControl1Polarity = new InteractiveSPDTSwitch();
			this.grpRequieControlPin = new global::Prodige.Drawing.Group();
			this.swControlPinIsFastOff = new InteractiveSwitch();
			this.swControlSelect = new InteractiveSPDTSwitch();
			this.grpControlledOn = new global::Prodige.Drawing.Group();
			this.swControlledOn = new InteractiveSPDTSwitch();
			this.swRequireOperationCommand = new InteractiveSPDTSwitch();
			this.swRequireControlPin = new InteractiveSPDTSwitch();
			this.path4 = new global::Prodige.Drawing.Path();
			this.path9 = new global::Prodige.Drawing.Path();
			this.polyline4 = new global::Prodige.Drawing.Polyline();
			this.grpAllOnConditions = new global::Prodige.Drawing.Group();
			this.swForceOutputOff = new InteractiveSPDTSwitch();
			this.path10 = new global::Prodige.Drawing.Path();
			this.pointText5 = new global::Prodige.Drawing.PointText();
			this.pointText6 = new global::Prodige.Drawing.PointText();
			this.pointText7 = new global::Prodige.Drawing.PointText();
			this.path11 = new global::Prodige.Drawing.Path();
			((System.ComponentModel.ISupportInitialize)(this.swControl0Polarity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.swControl1Polarity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.swControlPinIsFastOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.swControlSelect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.swControlledOn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.swRequireOperationCommand)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.swRequireControlPin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.swForceOutputOff)).BeginInit();

            ((ISupportInitialize)(this)).BeginInit();

            // 
            // path2164
            // 
            this.path2164.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(292.7318F, 259.9601F, PointType.Start),
            new PathPoint(292.7318F, 331.6597F),
            new PathPoint(382.6408F, 295.8099F),
            new PathPoint(292.7318F, 259.9601F)});
            this.path2164.Scaling = new Prodige.Drawing.Scaling(0.7496362F, 0.9369095F);
            this.path2164.Style = "path2164________";
            // 
            // text2605
            // 
            this.text2605.Location = new Prodige.Drawing.Vector(311.9774F, 280.3161F);
            text2605_TextAppearance.FaceName = "Arial";
            text2605_TextAppearance.FontStyle = FontStyle.Bold;
            text2605_TextAppearance.Size = 16F;
            text2605_TextAppearance.SizeUnit = GraphicsUnit.Pixel;
            this.text2605.TextAppearance = text2605_TextAppearance;
            this.text2605.Scaling = new Prodige.Drawing.Scaling(0.7496362F, 0.9369095F);
            this.text2605.Style = "text2605";
            this.text2605.Text = "<trigger>";
            // 
            // text2609
            // 
            this.text2609.Location = new Prodige.Drawing.Vector(311.4768F, 309.1712F);
            text2609_TextAppearance.FaceName = "Arial";
            text2609_TextAppearance.FontStyle = FontStyle.Bold;
            text2609_TextAppearance.Size = 16F;
            text2609_TextAppearance.SizeUnit = GraphicsUnit.Pixel;
            this.text2609.TextAppearance = text2609_TextAppearance;
            this.text2609.Scaling = new Prodige.Drawing.Scaling(0.7496362F, 0.9369095F);
            this.text2609.Style = "text2609";
            this.text2609.Text = "1";
            // 
            // path2884
            // 
            this.path2884.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(583.1369F, 116.9826F, PointType.Start),
            new PathPoint(583.1369F, 119.052F),
            new PathPoint(583.1369F, 172.8552F),
            new PathPoint(583.1369F, 174.9245F),
            new PathPoint(584.9F, 174.9245F),
            new PathPoint(608.3997F, 174.9245F),
            new PathPoint(622.3028F, 174.9245F, PointType.BezierControl1),
            new PathPoint(633.0744F, 161.8877F, PointType.BezierControl2),
            new PathPoint(633.0744F, 145.9537F),
            new PathPoint(633.0744F, 130.0197F, PointType.BezierControl1),
            new PathPoint(622.3028F, 116.9826F, PointType.BezierControl2),
            new PathPoint(608.3997F, 116.9826F),
            new PathPoint(608.3997F, 116.9826F, PointType.BezierControl1),
            new PathPoint(608.3997F, 116.9826F, PointType.BezierControl2),
            new PathPoint(584.9F, 116.9826F),
            new PathPoint(583.1369F, 116.9826F)});
            this.path2884.Style = "path2884";
            // 
            // path4014
            // 
            this.path4014.DrawAction = ShapeDrawAction.Edge;
            this.path4014.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(40F, 180F, PointType.Start),
            new PathPoint(40F, 192F),
            new PathPoint(86.85429F, 190.6973F)});
            this.path4014.Style = "path4014";
            // 
            // rect4016
            // 
            this.rect4016.Location = new Prodige.Drawing.Vector(19.51291F, -465.1172F);
            this.rect4016.Scaling = new Prodige.Drawing.Scaling(1.349401F, -1.349405F);
            this.rect4016.Size = new Prodige.Drawing.FSize(88.79718F, 18.08289F);
            this.rect4016.Style = "rect4016";
            this.rect4016.Translation = new Prodige.Drawing.Vector(0F, 680.5519F);
            // 
            // text4018
            // 
            this.text4018.Location = new Prodige.Drawing.Vector(60.78827F, 250.1781F);
            this.text4018.TextAppearance = CreateLabelAppearance(false);
            this.text4018.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4018.Style = "text4018";
            this.text4018.Text = "<trigger>";
            this.text4018.Translation = new Prodige.Drawing.Vector(5.253441F, -24.14749F);
            // 
            // path4022
            // 
            this.path4022.DrawAction = ShapeDrawAction.Edge;
            this.path4022.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(10.17044F, 212.7033F, PointType.Start),
            new PathPoint(10F, 180F),
            new PathPoint(40F, 180F)});
            this.path4022.Style = "path4022";
            // 
            // grpControl0ActiveHi
            // 
            this.grpControl0ActiveHi.DrawAction = ShapeDrawAction.Edge;
            this.grpControl0ActiveHi.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(40F, 180.27F, PointType.Start),
            new PathPoint(40F, 170.27F),
            new PathPoint(157.1172F, 170F)});
            this.grpControl0ActiveHi.Style = "grpControl0ActiveHi";
            // 
            // rectTOffDelay
            // 
            this.rectTOffDelay.Location = new Prodige.Drawing.Vector(285.2999F, 150.8762F);
            this.rectTOffDelay.Size = new Prodige.Drawing.FSize(107.0999F, 24.45707F);
            this.rectTOffDelay.Style = "rectTOffDelay";
            // 
            // text4071
            // 
            this.text4071.Location = new Prodige.Drawing.Vector(412.7153F, 104.4728F);
            this.text4071.TextAppearance = CreateLabelAppearance(true);
            this.text4071.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4071.Style = "text4071";
            this.text4071.Text = "<trigger>";
            this.text4071.Translation = new Prodige.Drawing.Vector(25.81265F, -16.47281F);
            // 
            // path4155
            // 
            this.path4155.DrawAction = ShapeDrawAction.Edge;
            this.path4155.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(234.9425F, 117.8038F, PointType.Start),
            new PathPoint(268.6773F, 117.8038F),
            new PathPoint(268.6773F, 79.2495F),
            new PathPoint(321.6893F, 79.2495F),
            new PathPoint(316.8702F, 79.2495F)});
            this.path4155.Style = "path4155";
            // 
            // path4157
            // 
            this.path4157.DrawAction = ShapeDrawAction.Edge;
            this.path4157.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(268.5972F, 117.6329F, PointType.Start),
            new PathPoint(268.5972F, 162.445F),
            new PathPoint(291.058F, 162.3596F)});
            this.path4157.Style = "path4157";
            // 
            // path4159
            // 
            this.path4159.DrawAction = ShapeDrawAction.Edge;
            this.path4159.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(458F, 118F, PointType.Start),
            new PathPoint(404.528F, 118F),
            new PathPoint(404.528F, 79.99998F),
            new PathPoint(348.528F, 79.99998F)});
            this.path4159.Style = "path4159";
            // 
            // path4161
            // 
            this.path4161.DrawAction = ShapeDrawAction.Edge;
            this.path4161.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(404.528F, 118F, PointType.Start),
            new PathPoint(404.528F, 162F),
            new PathPoint(392F, 162F)});
            this.path4161.Style = "path4161";
            // 
            // txtToffDelay
            // 
            this.txtToffDelay.Location = new Prodige.Drawing.Vector(318.6905F, 185.493F);
            this.txtToffDelay.TextAppearance = CreateLabelAppearance(false);
            this.txtToffDelay.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.txtToffDelay.Style = "txtToffDelay";
            this.txtToffDelay.Text = "<stat.>";
            this.txtToffDelay.Translation = new Prodige.Drawing.Vector(18.67624F, -20.98889F);
            // 
            // txtControlPinFastOff
            // 
            this.txtControlPinFastOff.Location = new Prodige.Drawing.Vector(273.0208F, 54.28859F);
            this.txtControlPinFastOff.TextAppearance = CreateLabelAppearance(true);
            this.txtControlPinFastOff.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.txtControlPinFastOff.Style = "txtControlPinFastOff";
            this.txtControlPinFastOff.Text = "immediately off";
            this.txtControlPinFastOff.Translation = new Prodige.Drawing.Vector(19.50723F, -14.28862F);
            // 
            // path4195
            // 
            this.path4195.DrawAction = ShapeDrawAction.Edge;
            this.path4195.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(460.0208F, 143.2437F, PointType.Start),
            new PathPoint(460.0208F, 179.3886F),
            new PathPoint(469.0815F, 179.3886F),
            new PathPoint(451.6354F, 179.3886F)});
            this.path4195.Style = "path4195";
            // 
            // path4197
            // 
            this.path4197.DrawAction = ShapeDrawAction.Edge;
            this.path4197.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(484F, 128F, PointType.Start),
            new PathPoint(602F, 128F)});
            this.path4197.Style = "path4197";
            // 
            // rect4199
            // 
            this.rect4199.Location = new Prodige.Drawing.Vector(284.526F, 208.5863F);
            this.rect4199.Size = new Prodige.Drawing.FSize(159.6842F, 33.66786F);
            this.rect4199.Style = "rect4199";
            // 
            // text4201
            // 
            this.text4201.Location = new Prodige.Drawing.Vector(343.9799F, 250.7524F);
            this.text4201.TextAppearance = CreateLabelAppearance(false);
            this.text4201.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4201.Style = "text4201";
            this.text4201.Text = "<trigger>";
            this.text4201.Translation = new Prodige.Drawing.Vector(20.1774F, -23.87839F);
            // 
            // text4211
            // 
            this.text4211.Location = new Prodige.Drawing.Vector(458.3333F, 213.2785F);
            this.text4211.TextAppearance = CreateLabelAppearance(true);
            this.text4211.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4211.Style = "text4211";
            this.text4211.Text = "<logix op cmd.>";
            this.text4211.Translation = new Prodige.Drawing.Vector(30.1947F, -21.27859F);
            // 
            // path4233
            // 
            this.path4233.DrawAction = ShapeDrawAction.Edge;
            this.path4233.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(518.528F, 246F, PointType.Start),
            new PathPoint(518.528F, 280F),
            new PathPoint(526.528F, 280F),
            new PathPoint(510.528F, 280F)});
            this.path4233.Style = "path4233";
            // 
            // text4245
            // 
            this.text4245.Location = new Prodige.Drawing.Vector(128.3F, 235.4526F);
            this.text4245.TextAppearance = CreateLabelAppearance(true);
            this.text4245.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4245.Style = "text4245";
            this.text4245.Text = "<enabled>";
            this.text4245.Translation = new Prodige.Drawing.Vector(5.700035F, -19.45258F);
            // 
            // text4251
            // 
            this.text4251.Location = new Prodige.Drawing.Vector(175.4409F, 36.06729F);
            this.text4251.TextAppearance = CreateLabelAppearance(true);
            this.text4251.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4251.Style = "text4251";
            this.text4251.Text = "<disabled>";
            this.text4251.Translation = new Prodige.Drawing.Vector(15.08707F, -14.06729F);
            // 
            // path4265
            // 
            this.path4265.DrawAction = ShapeDrawAction.Edge;
            this.path4265.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(514.528F, 223.9999F, PointType.Start),
            new PathPoint(432F, 224F)});
            this.path4265.Style = "path4265";
            // 
            // path4271
            // 
            this.path4271.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(741.2308F, 147.8566F, PointType.Start),
            new PathPoint(741.2308F, 150.4991F),
            new PathPoint(741.2308F, 219.2037F),
            new PathPoint(741.2308F, 221.8463F),
            new PathPoint(743.3188F, 221.8463F),
            new PathPoint(771.1634F, 221.8463F),
            new PathPoint(787.6351F, 221.8463F, PointType.BezierControl1),
            new PathPoint(800.4002F, 205.1976F, PointType.BezierControl2),
            new PathPoint(800.4002F, 184.851F),
            new PathPoint(800.4002F, 164.5042F, PointType.BezierControl1),
            new PathPoint(787.6351F, 147.8566F, PointType.BezierControl2),
            new PathPoint(771.1634F, 147.8566F),
            new PathPoint(771.1634F, 147.8566F, PointType.BezierControl1),
            new PathPoint(771.1634F, 147.8566F, PointType.BezierControl2),
            new PathPoint(743.3188F, 147.8566F),
            new PathPoint(741.2308F, 147.8566F)});
            this.path4271.Style = "path4271";
            // 
            // rect4273
            // 
            this.rect4273.DrawAction = ShapeDrawAction.Edge;
            this.rect4273.Location = new Prodige.Drawing.Vector(880F, 202F);
            this.rect4273.Size = new Prodige.Drawing.FSize(73.06044F, 20.36332F);
            this.rect4273.Style = "rect4273";
            // 
            // text4275
            // 
            this.text4275.Location = new Prodige.Drawing.Vector(874.1855F, 238.4267F);
            this.text4275.TextAppearance = CreateLabelAppearance(false);
            this.text4275.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4275.Style = "text4275";
            this.text4275.Text = "<logix>";
            this.text4275.Translation = new Prodige.Drawing.Vector(42.1012F, -24.77335F);
            // 
            // path4279
            // 
            this.path4279.DrawAction = ShapeDrawAction.Edge;
            this.path4279.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(801.485F, 182.1246F, PointType.Start),
            new PathPoint(849.1931F, 182.1246F)});
            this.path4279.Style = "path4279";
            // 
            // g4304
            // 
            this.g4304.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.path4306});
            this.g4304.Scaling = new Prodige.Drawing.Scaling(0.2190743F, 0.2190753F);
            this.g4304.Style = "g4304";
            this.g4304.Translation = new Prodige.Drawing.Vector(558.7668F, 133.3498F);
            // 
            // path4306
            // 
            this.path4306.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(469.3082F, 156.3572F, PointType.Start),
            new PathPoint(469.3082F, 175.2927F, PointType.BezierControl1),
            new PathPoint(453.958F, 190.6429F, PointType.BezierControl2),
            new PathPoint(435.0225F, 190.6429F),
            new PathPoint(416.087F, 190.6429F, PointType.BezierControl1),
            new PathPoint(400.7368F, 175.2927F, PointType.BezierControl2),
            new PathPoint(400.7368F, 156.3572F),
            new PathPoint(400.7368F, 137.4217F, PointType.BezierControl1),
            new PathPoint(416.087F, 122.0715F, PointType.BezierControl2),
            new PathPoint(435.0225F, 122.0715F),
            new PathPoint(453.958F, 122.0715F, PointType.BezierControl1),
            new PathPoint(469.3082F, 137.4217F, PointType.BezierControl2),
            new PathPoint(469.3082F, 156.3572F)});
            this.path4306.Scaling = new Prodige.Drawing.Scaling(0.558077F, 0.558077F);
            this.path4306.Style = "path4306";
            this.path4306.Translation = new Prodige.Drawing.Vector(-79.98112F, -93.70699F);
            // 
            // rect4308
            // 
            this.rect4308.DrawAction = ShapeDrawAction.Edge;
            this.rect4308.Location = new Prodige.Drawing.Vector(719.4665F, 303.3523F);
            this.rect4308.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
            this.rect4308.Style = "rect4308";
            // 
            // text4310
            // 
            this.text4310.Location = new Prodige.Drawing.Vector(711.7769F, 341.9084F);
            this.text4310.TextAppearance = CreateLabelAppearance(false);
            this.text4310.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4310.Style = "text4310";
            this.text4310.Text = "<V out co>";
            this.text4310.Translation = new Prodige.Drawing.Vector(39.23242F, -28.79623F);
            // 
            // path4314
            // 
            this.path4314.DrawAction = ShapeDrawAction.Edge;
            this.path4314.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(728.3106F, 303.3178F, PointType.Start),
            new PathPoint(728.3106F, 210.0878F),
            new PathPoint(741.0811F, 210.0878F),
            new PathPoint(741.0811F, 210.0878F)});
            this.path4314.Style = "path4314";
            // 
            // rect4318
            // 
            this.rect4318.Location = new Prodige.Drawing.Vector(181.3646F, 265.8586F);
            this.rect4318.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
            this.rect4318.Style = "rect4318";
            // 
            // text4320
            // 
            this.text4320.Location = new Prodige.Drawing.Vector(198.8344F, 304.4578F);
            this.text4320.TextAppearance = CreateLabelAppearance(false);
            this.text4320.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4320.Style = "text4320";
            this.text4320.Text = "<limit>";
            this.text4320.Translation = new Prodige.Drawing.Vector(13.66101F, -26.83963F);
            // 
            // rectVinOnLevel
            // 
            rectVinOnLevel_TextAppearance.FontStyle = FontStyle.Bold;
            rectVinOnLevel_TextAppearance.Size = 7.742512F;
            this.rectVinOnLevel.Location = new Prodige.Drawing.Vector(181.3646F, 303.998F);
            this.rectVinOnLevel.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
            this.rectVinOnLevel.Style = "rectVinOnLevel";
            this.rectVinOnLevel.Label = "mVout";
            this.rectVinOnLevel.TextAppearance = rectVinOnLevel_TextAppearance;
            // 
            // text4326
            // 
            this.text4326.Location = new Prodige.Drawing.Vector(200.1991F, 344.5878F);
            this.text4326.TextAppearance = CreateLabelAppearance(false);
            this.text4326.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4326.Style = "text4326";
            this.text4326.Text = "mVout";
            this.text4326.Translation = new Prodige.Drawing.Vector(13.06468F, -28.82996F);
            this.text4326.Visible = false;
            // 
            // rectVinOffLevel
            // 
            rectVinOffLevel_TextAppearance.FontStyle = FontStyle.Bold;
            rectVinOffLevel_TextAppearance.Size = 7.742512F;
            this.rectVinOffLevel.Location = new Prodige.Drawing.Vector(181.3646F, 333.9868F);
            this.rectVinOffLevel.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
            this.rectVinOffLevel.Style = "rectVinOffLevel";
            this.rectVinOffLevel.Label = "mVout";
            this.rectVinOffLevel.TextAppearance = rectVinOffLevel_TextAppearance;
            // 
            // text4332
            // 
            this.text4332.Location = new Prodige.Drawing.Vector(202.3396F, 375.1414F);
            this.text4332.TextAppearance = CreateLabelAppearance(false);
            this.text4332.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4332.Style = "text4332";
            this.text4332.Text = "mVout";
            this.text4332.Translation = new Prodige.Drawing.Vector(12.91812F, -30.39493F);
            this.text4332.Visible = false;
            // 
            // path4336
            // 
            this.path4336.DrawAction = ShapeDrawAction.Edge;
            this.path4336.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(244.7815F, 344.3358F, PointType.Start),
            new PathPoint(261.8899F, 344.3358F),
            new PathPoint(261.8899F, 314.577F),
            new PathPoint(244.7815F, 314.577F),
            new PathPoint(304.0587F, 314.577F)});
            this.path4336.Style = "path4336";
            // 
            // path4338
            // 
            this.path4338.DrawAction = ShapeDrawAction.Edge;
            this.path4338.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(304.0587F, 275.4203F, PointType.Start),
            new PathPoint(244.7815F, 275.4203F)});
            this.path4338.Style = "path4338";
            // 
            // path4342
            // 
            this.path4342.DrawAction = ShapeDrawAction.Edge;
            this.path4342.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(371.787F, 295.8837F, PointType.Start),
            new PathPoint(696.4562F, 295.8837F),
            new PathPoint(696.4562F, 183.5973F),
            new PathPoint(740.1453F, 183.5973F)});
            this.path4342.Style = "path4342";
            // 
            // path4344
            // 
            this.path4344.DrawAction = ShapeDrawAction.Edge;
            this.path4344.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(538.528F, 234F, PointType.Start),
            new PathPoint(576.528F, 234F),
            new PathPoint(575.8884F, 161.9154F),
            new PathPoint(602.528F, 162F)});
            this.path4344.Style = "path4344";
            // 
            // path4346
            // 
            this.path4346.DrawAction = ShapeDrawAction.Edge;
            this.path4346.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(122.5744F, 321.5589F, PointType.Start),
            new PathPoint(140.6468F, 321.5589F),
            new PathPoint(140.6468F, 307.5824F),
            new PathPoint(156.3095F, 307.5824F)});
            this.path4346.Style = "path4346";
            // 
            // path4348
            // 
            this.path4348.DrawAction = ShapeDrawAction.Edge;
            this.path4348.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(138.7675F, 337.2688F, PointType.Start),
            new PathPoint(156.8396F, 337.2688F),
            new PathPoint(156.8396F, 351.2446F),
            new PathPoint(172.5025F, 351.2446F)});
            this.path4348.Style = "path4348";
            // 
            // path4394
            // 
            this.path4394.DrawAction = ShapeDrawAction.Edge;
            this.path4394.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(88F, 190F, PointType.Start),
            new PathPoint(158F, 190F)});
            this.path4394.Style = "path4394";
            // 
            // rect4458
            // 
            this.rect4458.Location = new Prodige.Drawing.Vector(19.51291F, -406.563F);
            this.rect4458.Scaling = new Prodige.Drawing.Scaling(1.349401F, -1.349405F);
            this.rect4458.Size = new Prodige.Drawing.FSize(88.79718F, 18.08289F);
            this.rect4458.Style = "rect4458";
            this.rect4458.Translation = new Prodige.Drawing.Vector(0F, 500.5519F);
            // 
            // text4460
            // 
            this.text4460.Location = new Prodige.Drawing.Vector(58.78827F, 121.3943F);
            this.text4460.TextAppearance = CreateLabelAppearance(false);
            this.text4460.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4460.Style = "text4460";
            this.text4460.Text = "<trigger>";
            this.text4460.Translation = new Prodige.Drawing.Vector(5.253441F, -17.80974F);
            // 
            // text4490
            // 
            this.text4490.Location = new Prodige.Drawing.Vector(607.3885F, 129.6858F);
            this.text4490.TextAppearance = CreateLabelAppearance(true);
            this.text4490.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4490.Style = "text4490";
            this.text4490.Text = "<force off>";
            this.text4490.Translation = new Prodige.Drawing.Vector(37.13947F, -17.68578F);
            // 
            // path4512
            // 
            this.path4512.DrawAction = ShapeDrawAction.Edge;
            this.path4512.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(667.629F, 171.0839F, PointType.Start),
            new PathPoint(667.629F, 207.2284F),
            new PathPoint(676.69F, 207.2284F),
            new PathPoint(659.2441F, 207.2284F)});
            this.path4512.Style = "path4512";
            // 
            // path4516
            // 
            this.path4516.DrawAction = ShapeDrawAction.Edge;
            this.path4516.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(628.528F, 146F, PointType.Start),
            new PathPoint(664.528F, 146F)});
            this.path4516.Style = "path4516";
            // 
            // path4518
            // 
            this.path4518.DrawAction = ShapeDrawAction.Edge;
            this.path4518.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(692.2659F, 156.445F, PointType.Start),
            new PathPoint(741.508F, 156.445F)});
            this.path4518.Style = "path4518";
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(124.3F, 107.4526F);
            this.pointText1.TextAppearance = CreateLabelAppearance(true);
            this.pointText1.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.pointText1.Style = "text4245";
            this.pointText1.Text = "<disabled>";
            this.pointText1.Translation = new Prodige.Drawing.Vector(5.700035F, -19.45258F);
            // 
            // path1
            // 
            this.path1.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(42.0927F, -23.32086F, PointType.Start),
            new PathPoint(155.3733F, 55.9287F),
            new PathPoint(42.0927F, 135.1787F),
            new PathPoint(42.0927F, -23.32086F)});
            this.path1.Style = "path1";
            // 
            // path2
            // 
            this.path2.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(199.5631F, 55.7727F, PointType.Start)});
            this.path2.Style = "path2";
            this.path2.Translation = new Prodige.Drawing.Vector(-2.82842F, 0.156093F);
            // 
            // group2
            // 
            this.group2.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.path1,
            this.path2});
            this.group2.Scaling = new Prodige.Drawing.Scaling(0.2320801F, 0.2297257F);
            this.group2.Style = "group2";
            this.group2.Translation = new Prodige.Drawing.Vector(-48.42311F, 135.0143F);
            // 
            // ellipse2
            // 
            this.ellipse2.Fill = new SolidFill(cream);
            this.ellipse2.Location = new Prodige.Drawing.Vector(80F, 185.85F);
            this.ellipse2.Size = new Prodige.Drawing.FSize(10F, 10F);
            ellipse2_Stroke.Width = 1F;
            this.ellipse2.Stroke = ellipse2_Stroke;
            // 
            // group3
            // 
            this.group3.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.group2,
            this.ellipse2});
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(312.528F, 304.0001F),
            new Prodige.Drawing.Vector(326.528F, 304.0001F),
            new Prodige.Drawing.Vector(336.528F, 288.0001F),
            new Prodige.Drawing.Vector(344.528F, 288.0001F),
            new Prodige.Drawing.Vector(330.528F, 288.0001F),
            new Prodige.Drawing.Vector(320.528F, 304.0001F)});
            polyline1_Stroke.Width = 1F;
            this.polyline1.Stroke = polyline1_Stroke;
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
            this.txtTitle.Location = new Prodige.Drawing.Vector(414.7676F, 22.79623F);
            txtTitle_TextAppearance.FaceName = "Arial Narrow";
            txtTitle_TextAppearance.FontStyle = FontStyle.Bold;
            txtTitle_TextAppearance.HorizontalAlignment = StringAlignment.Center;
            txtTitle_TextAppearance.Size = 12F;
            txtTitle_TextAppearance.SizeUnit = GraphicsUnit.Pixel;
            this.txtTitle.TextAppearance = txtTitle_TextAppearance;
            this.txtTitle.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.txtTitle.Style = "text4310";
            this.txtTitle.Text = "controller on/off";
            this.txtTitle.Translation = new Prodige.Drawing.Vector(39.23242F, -28.79623F);
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(180F, 180F),
            new Prodige.Drawing.Vector(212F, 180F),
            new Prodige.Drawing.Vector(212F, 130F)});
            polyline2_Stroke.Width = 1F;
            this.polyline2.Stroke = polyline2_Stroke;
            // 
            // polyline3
            // 
            this.polyline3.DrawAction = ShapeDrawAction.Edge;
            this.polyline3.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(212F, 106F),
            new Prodige.Drawing.Vector(212F, 56F),
            new Prodige.Drawing.Vector(182F, 56F)});
            polyline3_Stroke.Width = 1F;
            this.polyline3.Stroke = polyline3_Stroke;
            // 
            // grpControlPinIsSlowOff
            // 
            this.grpControlPinIsSlowOff.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.path4157,
            this.path4161,
            this.rectTOffDelay,
            this.txtToffDelay});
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
            this.pointText2.Location = new Prodige.Drawing.Vector(531F, 280F);
            pointText2_TextAppearance.FontStyle = FontStyle.Bold;
            this.pointText2.TextAppearance = pointText2_TextAppearance;
            this.pointText2.Text = "OR";
            // 
            // pointText3
            // 
            this.pointText3.Location = new Prodige.Drawing.Vector(474F, 179F);
            pointText3_TextAppearance.FontStyle = FontStyle.Bold;
            this.pointText3.TextAppearance = pointText3_TextAppearance;
            this.pointText3.Text = "OR";
            // 
            // pointText4
            // 
            this.pointText4.Location = new Prodige.Drawing.Vector(680F, 208F);
            pointText4_TextAppearance.FontStyle = FontStyle.Bold;
            this.pointText4.TextAppearance = pointText4_TextAppearance;
            this.pointText4.Text = "OR";
            // 
            // path3
            // 
            this.path3.DrawAction = ShapeDrawAction.Edge;
            this.path3.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(10.17044F, 90.70331F, PointType.Start),
            new PathPoint(10F, 58F),
            new PathPoint(40F, 58F)});
            this.path3.Style = "path4022";
            // 
            // grpControl1ActiveHi
            // 
            this.grpControl1ActiveHi.DrawAction = ShapeDrawAction.Edge;
            this.grpControl1ActiveHi.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(40F, 58F, PointType.Start),
            new PathPoint(40F, 48F),
            new PathPoint(157.1172F, 47.73F)});
            grpControl1ActiveHi_Stroke.Width = 1F;
            this.grpControl1ActiveHi.Stroke = grpControl1ActiveHi_Stroke;
            // 
            // path5
            // 
            this.path5.DrawAction = ShapeDrawAction.Edge;
            this.path5.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(40F, 58F, PointType.Start),
            new PathPoint(40F, 70F),
            new PathPoint(86.85429F, 68.6973F)});
            this.path5.Style = "path4014";
            // 
            // path6
            // 
            this.path6.DrawAction = ShapeDrawAction.Edge;
            this.path6.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(88F, 68F, PointType.Start),
            new PathPoint(157.0084F, 68.3049F)});
            this.path6.Style = "path4394";
            // 
            // path7
            // 
            this.path7.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(42.0927F, -145.3209F, PointType.Start),
            new PathPoint(155.3733F, -66.0713F),
            new PathPoint(42.0927F, 13.1787F),
            new PathPoint(42.0927F, -145.3209F)});
            this.path7.Style = "path1";
            // 
            // path8
            // 
            this.path8.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(199.5631F, -66.2273F, PointType.Start)});
            this.path8.Style = "path2";
            this.path8.Translation = new Prodige.Drawing.Vector(-2.82842F, 0.156093F);
            // 
            // group5
            // 
            this.group5.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.path7,
            this.path8});
            this.group5.Scaling = new Prodige.Drawing.Scaling(0.2320801F, 0.2297257F);
            this.group5.Style = "group2";
            this.group5.Translation = new Prodige.Drawing.Vector(-48.42311F, 135.0143F);
            // 
            // ellipse3
            // 
            this.ellipse3.Fill = new SolidFill(cream);
            this.ellipse3.Location = new Prodige.Drawing.Vector(80F, 63.85001F);
            this.ellipse3.Size = new Prodige.Drawing.FSize(10F, 10F);
            ellipse3_Stroke.Width = 1F;
            this.ellipse3.Stroke = ellipse3_Stroke;
            // 
            // group6
            // 
            this.group6.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.group5,
            this.ellipse3});
            // 
            // grpControl1ActiveLo
            // 
            this.grpControl1ActiveLo.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.path5,
            this.path6,
            this.group6});
            // 
            // grpControl0ActiveLo
            // 
            this.grpControl0ActiveLo.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.path4014,
            this.path4394,
            this.group3});
            // 
            // grpControl0
            // 
            this.grpControl0.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.swControl0Polarity,
            this.rect4016,
            this.text4018,
            this.path4022,
            this.grpControl0ActiveHi,
            this.text4245,
            this.grpControl0ActiveLo});
            // 
            // swControl0Polarity
            // 
            this.swControl0Polarity.BodyMouseDownStyle = "body mouse down";
            this.swControl0Polarity.BodyMouseOverStyle = "body mouse over";
            this.swControl0Polarity.BodyNormalStyle = "body normal";
            this.swControl0Polarity.Inverted = false;
            this.swControl0Polarity.Location = new Prodige.Drawing.Vector(137.1798F, 165.175F);
            this.swControl0Polarity.NormalOpacity = 1F;
            this.swControl0Polarity.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swControl0Polarity.Position1 = true;
            this.swControl0Polarity.Scaling = new Prodige.Drawing.Scaling(1.236852F, 1.28793F);
            this.swControl0Polarity.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swControl0Polarity.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // grpControl1
            // 
            this.grpControl1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.swControl1Polarity,
            this.rect4458,
            this.text4460,
            this.pointText1,
            this.polyline3,
            this.path3,
            this.grpControl1ActiveHi,
            this.grpControl1ActiveLo});
            // 
            // swControl1Polarity
            // 
            this.swControl1Polarity.BodyMouseDownStyle = "body mouse down";
            this.swControl1Polarity.BodyMouseOverStyle = "body mouse over";
            this.swControl1Polarity.BodyNormalStyle = "body normal";
            this.swControl1Polarity.Inverted = false;
            this.swControl1Polarity.Location = new Prodige.Drawing.Vector(137.1798F, 43.17498F);
            this.swControl1Polarity.NormalOpacity = 1F;
            this.swControl1Polarity.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swControl1Polarity.Position1 = true;
            this.swControl1Polarity.Scaling = new Prodige.Drawing.Scaling(1.236852F, 1.28793F);
            this.swControl1Polarity.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swControl1Polarity.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // grpRequieControlPin
            // 
            this.grpRequieControlPin.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.swControlPinIsFastOff,
            this.path4155,
            this.txtControlPinFastOff,
            this.polyline2,
            this.grpControlPinIsSlowOff,
            this.swControlSelect,
            this.text4251,
            this.path4159,
            this.grpControl0,
            this.grpControl1});
            // 
            // swControlPinIsFastOff
            // 
            this.swControlPinIsFastOff.BodyMouseDownStyle = "body mouse down";
            this.swControlPinIsFastOff.BodyMouseOverStyle = "body mouse over";
            this.swControlPinIsFastOff.BodyNormalStyle = "body normal";
            this.swControlPinIsFastOff.Closed = false;
            this.swControlPinIsFastOff.Location = new Prodige.Drawing.Vector(292.528F, 63.99998F);
            this.swControlPinIsFastOff.NormalOpacity = 1F;
            this.swControlPinIsFastOff.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swControlPinIsFastOff.Size = new Prodige.Drawing.FSize(80.97205F, 27.5041F);
            this.swControlPinIsFastOff.SwitchChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // swControlSelect
            // 
            this.swControlSelect.BodyMouseDownStyle = "body mouse down";
            this.swControlSelect.BodyMouseOverStyle = "body mouse over";
            this.swControlSelect.BodyNormalStyle = "body normal";
            this.swControlSelect.Inverted = false;
            this.swControlSelect.Location = new Prodige.Drawing.Vector(193.1797F, 103.175F);
            this.swControlSelect.NormalOpacity = 1F;
            this.swControlSelect.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swControlSelect.Position1 = true;
            this.swControlSelect.Scaling = new Prodige.Drawing.Scaling(1.236852F, 1.28793F);
            this.swControlSelect.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swControlSelect.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // grpControlledOn
            // 
            this.grpControlledOn.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.path4512,
            this.swControlledOn,
            this.path4516,
            this.pointText4,
            this.text4490,
            this.text4071,
            this.path4195,
            this.path4197,
            this.text4211,
            this.path4233,
            this.path4344,
            this.path2884,
            this.swRequireOperationCommand,
            this.swRequireControlPin,
            this.grpRequireOperationCommand,
            this.pointText2,
            this.pointText3,
            this.grpRequieControlPin});
            // 
            // swControlledOn
            // 
            this.swControlledOn.BodyMouseDownStyle = "body mouse down";
            this.swControlledOn.BodyMouseOverStyle = "body mouse over";
            this.swControlledOn.BodyNormalStyle = "body normal";
            this.swControlledOn.Inverted = false;
            this.swControlledOn.Location = new Prodige.Drawing.Vector(648.6938F, 142.175F);
            this.swControlledOn.NormalOpacity = 0.7F;
            this.swControlledOn.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swControlledOn.Position1 = true;
            this.swControlledOn.Scaling = new Prodige.Drawing.Scaling(1.219546F, 1.28793F);
            this.swControlledOn.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swControlledOn.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // swRequireOperationCommand
            // 
            this.swRequireOperationCommand.BodyMouseDownStyle = "body mouse down";
            this.swRequireOperationCommand.BodyMouseOverStyle = "body mouse over";
            this.swRequireOperationCommand.BodyNormalStyle = "body normal";
            this.swRequireOperationCommand.Inverted = false;
            this.swRequireOperationCommand.Location = new Prodige.Drawing.Vector(498.6938F, 220.175F);
            this.swRequireOperationCommand.NormalOpacity = 0.7F;
            this.swRequireOperationCommand.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swRequireOperationCommand.Position1 = true;
            this.swRequireOperationCommand.Scaling = new Prodige.Drawing.Scaling(1.219546F, 1.28793F);
            this.swRequireOperationCommand.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swRequireOperationCommand.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // swRequireControlPin
            // 
            this.swRequireControlPin.BodyMouseDownStyle = "body mouse down";
            this.swRequireControlPin.BodyMouseOverStyle = "body mouse over";
            this.swRequireControlPin.BodyNormalStyle = "body normal";
            this.swRequireControlPin.Inverted = false;
            this.swRequireControlPin.Location = new Prodige.Drawing.Vector(440.6938F, 114.175F);
            this.swRequireControlPin.NormalOpacity = 0.7F;
            this.swRequireControlPin.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swRequireControlPin.Position1 = true;
            this.swRequireControlPin.Scaling = new Prodige.Drawing.Scaling(1.219546F, 1.28793F);
            this.swRequireControlPin.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swRequireControlPin.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // path4
            // 
            this.path4.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(836F, 172F, PointType.Start),
            new PathPoint(836F, 173.7142F),
            new PathPoint(836F, 218.2856F),
            new PathPoint(836F, 220F),
            new PathPoint(837.3546F, 220F),
            new PathPoint(855.4185F, 220F),
            new PathPoint(866.1042F, 220F, PointType.BezierControl1),
            new PathPoint(874.3855F, 209.1994F, PointType.BezierControl2),
            new PathPoint(874.3855F, 195.9997F),
            new PathPoint(874.3855F, 182.8F, PointType.BezierControl1),
            new PathPoint(866.1042F, 172F, PointType.BezierControl2),
            new PathPoint(855.4185F, 172F),
            new PathPoint(855.4185F, 172F, PointType.BezierControl1),
            new PathPoint(855.4185F, 172F, PointType.BezierControl2),
            new PathPoint(837.3546F, 172F),
            new PathPoint(836F, 172F)});
            this.path4.Style = "path4271";
            // 
            // path9
            // 
            this.path9.DrawAction = ShapeDrawAction.Edge;
            this.path9.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(875.485F, 196.1246F, PointType.Start),
            new PathPoint(912F, 196.1246F)});
            this.path9.Style = "path4279";
            // 
            // polyline4
            // 
            this.polyline4.DrawAction = ShapeDrawAction.Edge;
            this.polyline4.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(838F, 210F),
            new Prodige.Drawing.Vector(826F, 210F),
            new Prodige.Drawing.Vector(826F, 340F),
            new Prodige.Drawing.Vector(638F, 340F)});
            polyline4_Stroke.Width = 1F;
            this.polyline4.Stroke = polyline4_Stroke;
            // 
            // grpAllOnConditions
            // 
            this.grpAllOnConditions.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.path4271,
            this.rect4308,
            this.text4310,
            this.path4314,
            this.rect4318,
            this.text4320,
            this.rectVinOnLevel,
            this.text4326,
            this.rectVinOffLevel,
            this.text4332,
            this.path4336,
            this.path4338,
            this.path4342,
            this.path4346,
            this.path4348,
            this.path4518,
            this.group4,
            this.txtTitle,
            this.grpControlledOn});
            // 
            // swForceOutputOff
            // 
            this.swForceOutputOff.BodyMouseDownStyle = "body mouse down";
            this.swForceOutputOff.BodyMouseOverStyle = "body mouse over";
            this.swForceOutputOff.BodyNormalStyle = "body normal";
            this.swForceOutputOff.Inverted = false;
            this.swForceOutputOff.Location = new Prodige.Drawing.Vector(594.6519F, 326.175F);
            this.swForceOutputOff.NormalOpacity = 1F;
            this.swForceOutputOff.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swForceOutputOff.Position1 = true;
            this.swForceOutputOff.Scaling = new Prodige.Drawing.Scaling(1.236852F, 1.28793F);
            this.swForceOutputOff.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swForceOutputOff.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // path10
            // 
            this.path10.DrawAction = ShapeDrawAction.Edge;
            this.path10.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(592.249F, 313.5F, PointType.Start),
            new PathPoint(592.249F, 347.5F),
            new PathPoint(600.249F, 347.5F),
            new PathPoint(584.249F, 347.5F)});
            this.path10.Rotation = 90F;
            this.path10.Style = "path4233";
            // 
            // pointText5
            // 
            this.pointText5.Location = new Prodige.Drawing.Vector(590.5553F, 417.7783F);
            this.pointText5.TextAppearance = CreateLabelAppearance(true);
            this.pointText5.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.pointText5.Style = "text4211";
            this.pointText5.Text = "<logix op cmd.>";
            this.pointText5.Translation = new Prodige.Drawing.Vector(30.1947F, -21.27859F);
            // 
            // pointText6
            // 
            this.pointText6.Location = new Prodige.Drawing.Vector(566.7487F, 331F);
            pointText6_TextAppearance.FontStyle = FontStyle.Bold;
            this.pointText6.TextAppearance = pointText6_TextAppearance;
            this.pointText6.Text = "OR";
            // 
            // pointText7
            // 
            this.pointText7.Location = new Prodige.Drawing.Vector(614.4999F, 397.7503F);
            pointText7_TextAppearance.FontStyle = FontStyle.Bold;
            this.pointText7.TextAppearance = pointText7_TextAppearance;
            this.pointText7.Text = "OR";
            // 
            // path11
            // 
            this.path11.DrawAction = ShapeDrawAction.Edge;
            this.path11.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(614.0001F, 355.25F, PointType.Start),
            new PathPoint(614.0001F, 389.25F),
            new PathPoint(622.0001F, 389.25F),
            new PathPoint(606.0001F, 389.25F)});
            this.path11.Scaling = new Prodige.Drawing.Scaling(1.000025F, 1F);
            this.path11.Style = "path4233";
            // 
            // Obderen2978OnOffConfig
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.polyline4,
            this.rect4273,
            this.text4275,
            this.path4279,
            this.g4304,
            this.path4,
            this.path9,
            this.grpAllOnConditions,
            this.swForceOutputOff,
            this.path10,
            this.pointText5,
            this.pointText6,
            this.path11,
            this.pointText7});

            // 
            // Obderen2978OnOffConfig.RenderAppearance
            // 
            picture_RenderAppearance.CompositingQuality = CompositingQuality.GammaCorrected;
            picture_RenderAppearance.SmoothingMode = SmoothingMode.AntiAlias;
            this.RenderAppearance = picture_RenderAppearance;
            // 
            // Obderen2978OnOffConfig.Styles
            // 
            AddStyle("Frame Style", CreateStroke(blue, 1F), null);
            AddStyle("path2164________", CreateStroke(black, 1F), new SolidFill(cream));
            AddStyle("style 3", CreateStroke(black, 1F), new SolidFill(cream));
            AddStyle("style 4", CreateStroke(black, 1F), new SolidFill(cream));
            AddStyle("style 5", null, new SolidFill(cream));
            AddStyle("text2605", null, new SolidFill(cream));
            AddStyle("text2609", null, new SolidFill(cream));
            AddStyle("style 8", null, new SolidFill(cream));
            AddStyle("path2884", CreateStroke(black, 1F), new SolidFill(cream));
            AddStyle("style 10", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 11", CreateStroke(black, 2.314048F), null);
            AddStyle("style 12", CreateStroke(black, 0.3756839F), null);
            AddStyle("style 13", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 14", CreateStroke(black, 2.314048F), null);
            AddStyle("style 15", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 16", CreateStroke(black, 2.314048F), null);
            AddStyle("style 17", CreateStroke(black, 5.844104F), new SolidFill(cream));
            AddStyle("style 18", CreateStroke(black, 5.844104F), new SolidFill(cream));
            AddStyle("style 19", CreateStroke(black, 5.844104F), new SolidFill(cream));
            AddStyle("path4014", CreateStroke(black, 1F), null);
            AddStyle("rect4016", CreateStroke(black, 0.7742512F), new SolidFill(lightBlue));
            AddStyle("text4018", null, new SolidFill(black));
            AddStyle("path4022", CreateStroke(black, 1F), null);
            AddStyle("grpControl0ActiveHi", CreateStroke(black, 1F), null);
            AddStyle("style 25", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 26", CreateStroke(black, 2.314048F), null);
            AddStyle("style 27", CreateStroke(black, 0.3756839F), null);
            AddStyle("style 28", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 29", CreateStroke(black, 2.314048F), null);
            AddStyle("style 30", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 31", CreateStroke(black, 2.314048F), null);
            AddStyle("rectTOffDelay", CreateStroke(black, 0.7328296F), new SolidFill(pink));
            AddStyle("text4071", null, new SolidFill(blue));
            AddStyle("style 34", CreateStroke(black, 8.62007F), new SolidFill(white));
            AddStyle("style 35", CreateStroke(black, 4.81064F), null);
            AddStyle("style 36", CreateStroke(black, 4.81064F), null);
            AddStyle("style 37", CreateStroke(black, 4.81064F), null);
            AddStyle("style 38", CreateStroke(black, 8.62007F), new SolidFill(white));
            AddStyle("path4155", CreateStroke(black, 1F), null);
            AddStyle("path4157", CreateStroke(black, 1F), null);
            AddStyle("path4159", CreateStroke(black, 1F), null);
            AddStyle("path4161", CreateStroke(black, 1F), null);
            AddStyle("txtToffDelay", null, new SolidFill(black));
            AddStyle("txtControlPinFastOff", null, new SolidFill(blue));
            AddStyle("style 45", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 46", CreateStroke(black, 2.314048F), null);
            AddStyle("style 47", CreateStroke(black, 0.3756839F), null);
            AddStyle("style 48", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 49", CreateStroke(black, 2.314048F), null);
            AddStyle("style 50", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 51", CreateStroke(black, 2.314048F), null);
            AddStyle("path4195", CreateStroke(black, 1F), null);
            AddStyle("path4197", CreateStroke(black, 1F), null);
            AddStyle("rect4199", CreateStroke(black, 1.049893F), new SolidFill(pink));
            AddStyle("text4201", null, new SolidFill(black));
            AddStyle("text4211", null, new SolidFill(blue));
            AddStyle("style 57", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 58", CreateStroke(black, 2.314048F), null);
            AddStyle("style 59", CreateStroke(black, 0.3756839F), null);
            AddStyle("style 60", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 61", CreateStroke(black, 2.314048F), null);
            AddStyle("style 62", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 63", CreateStroke(black, 2.314048F), null);
            AddStyle("path4233", CreateStroke(black, 1F), null);
            AddStyle("text4245", null, new SolidFill(blue));
            AddStyle("text4251", null, new SolidFill(blue));
            AddStyle("path4265", CreateStroke(black, 1F), null);
            AddStyle("path4271", CreateStroke(black, 1.230039F), new SolidFill(cream));
            AddStyle("rect4273", CreateStroke(Color.FromArgb(118, 118, 118), 0.5522957F), null);
            AddStyle("text4275", null, new SolidFill(Color.FromArgb(242, 0, 0, 0)));
            AddStyle("path4279", CreateStroke(black, 1F), null);
            AddStyle("path4306", CreateStroke(black, 4.146468F), new SolidFill(black));
            AddStyle("g4304", CreateStroke(black, 2.314048F), new SolidFill(black));
            AddStyle("rect4308", CreateStroke(black, 0.5154073F), null);
            AddStyle("text4310", null, new SolidFill(black));
            AddStyle("path4314", CreateStroke(black, 1F), null);
            AddStyle("rect4318", CreateStroke(black, 0.5154073F), new SolidFill(lightBlue));
            AddStyle("text4320", null, new SolidFill(black));
            AddStyle("rectVinOnLevel", CreateStroke(black, 0.5154073F), new SolidFill(pink));
            AddStyle("text4326", null, new SolidFill(black));
            AddStyle("rectVinOffLevel", CreateStroke(black, 0.5154073F), new SolidFill(pink));
            AddStyle("text4332", null, new SolidFill(black));
            AddStyle("path4336", CreateStroke(black, 1F), null);
            AddStyle("path4338", CreateStroke(black, 1F), null);
            AddStyle("path4342", CreateStroke(black, 1F), null);
            AddStyle("path4344", CreateStroke(black, 1F), null);
            AddStyle("path4346", CreateStroke(black, 1F), null);
            AddStyle("path4348", CreateStroke(black, 1F), null);
            AddStyle("path4394", CreateStroke(black, 1F), null);
            AddStyle("style 90", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 91", CreateStroke(black, 2.314048F), null);
            AddStyle("style 92", CreateStroke(black, 0.3756839F), null);
            AddStyle("style 93", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 94", CreateStroke(black, 2.314048F), null);
            AddStyle("style 95", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 96", CreateStroke(black, 2.314048F), null);
            AddStyle("path1", CreateStroke(black, 5.844104F), new SolidFill(cream));
            AddStyle("path2", CreateStroke(black, 5.844104F), new SolidFill(cream));
            AddStyle("group2", CreateStroke(black, 5.844104F), new SolidFill(cream));
            AddStyle("style 100", CreateStroke(black, 1F), null);
            AddStyle("rect4458", CreateStroke(black, 0.7742512F), new SolidFill(lightBlue));
            AddStyle("text4460", null, new SolidFill(black));
            AddStyle("style 103", CreateStroke(black, 1F), null);
            AddStyle("style 104", CreateStroke(black, 1F), null);
            AddStyle("style 105", null, new SolidFill(blue));
            AddStyle("style 106", CreateStroke(black, 1F), null);
            AddStyle("style 107", CreateStroke(blue, 1F), null);
            AddStyle("style 108", CreateStroke(blue, 1F), null);
            AddStyle("style 109", CreateStroke(blue, 1F), null);
            AddStyle("style 110", CreateStroke(blue, 1F), null);
            AddStyle("style 111", CreateStroke(blue, 1F), null);
            AddStyle("text4490", null, new SolidFill(blue));
            AddStyle("style 113", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 114", CreateStroke(black, 2.314048F), null);
            AddStyle("style 115", CreateStroke(black, 0.3756839F), null);
            AddStyle("style 116", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 117", CreateStroke(black, 2.314048F), null);
            AddStyle("style 118", CreateStroke(black, 4.146468F), new SolidFill(white));
            AddStyle("style 119", CreateStroke(black, 2.314048F), null);
            AddStyle("path4512", CreateStroke(black, 1F), null);
            AddStyle("style 121", CreateStroke(blue, 1F), null);
            AddStyle("path4516", CreateStroke(black, 1F), null);
            AddStyle("path4518", CreateStroke(black, 1F), null);
            this.Styles.Add(new Style("Disabled group", new Stroke(new SolidFill(0.3019608F)), new SolidFill(0.3019608F), new TextAppearance(new SolidFill(0.3019608F)), null));
            this.Styles.Add(new Style("Panel 2 1-Break 2 5-Stroke1", new Stroke(new SolidFill(0.3019608F)), new SolidFill(Color.FromArgb(192, 255, 192)), new TextAppearance(new SolidFill(0.3019608F)), null));
            // 
            // Obderen2978OnOffConfig.TextAppearance
            // 
            picture_TextAppearance.FaceName = "COURIER";
            this.TextAppearance = picture_TextAppearance;
            ((System.ComponentModel.ISupportInitialize)(this.swControl0Polarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControl1Polarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControlPinIsFastOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControlSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControlledOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swRequireOperationCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swRequireControlPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swForceOutputOff)).EndInit();

            ((ISupportInitialize)(this)).EndInit();
	    }
		#endregion
	}
}
