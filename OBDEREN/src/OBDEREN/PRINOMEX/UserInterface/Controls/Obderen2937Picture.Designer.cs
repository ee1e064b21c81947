using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using Prodige.Drawing;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	partial class Obderen2937Picture {
		#region Component Designer generated code

		#region Code for: Polyline17
		private Polyline polyline17;
		#endregion		
		#region Code for: CMP_Switch
		private Group CMP_Switch;
		#endregion		
		#region Code for: cmps1
		private Group cmps1;
		#endregion		
		#region Code for: PointText9
		private PointText pointText9;
		#endregion		
		#region Code for: PointText13
		private PointText pointText13;
		#endregion		
		#region Code for: PointText22
		private PointText pointText22;
		#endregion		
		#region Code for: BasicComparitorConfig1
		private BasicComparitorConfig basicComparitorConfig1;
		#endregion		
		#region Code for: BasicComparitorConfig2
		private BasicComparitorConfig basicComparitorConfig2;
		#endregion		
		#region Code for: BasicComparitorConfig3
		private BasicComparitorConfig basicComparitorConfig3;
		#endregion		
		#region Code for: BasicComparitorConfig4
		private BasicComparitorConfig basicComparitorConfig4;
		#endregion		
		#region Code for: BasicComparitorConfig5
		private BasicComparitorConfig basicComparitorConfig5;
		#endregion		
		#region Code for: BasicComparitorConfig6
		private BasicComparitorConfig basicComparitorConfig6;
		#endregion		
		#region Code for: Polyline2
		private Polyline polyline2;
		#endregion		
		#region Code for: Pad2
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad2;
		#endregion		
		#region Code for: PointText4
		private PointText pointText4;
		#endregion		
		#region Code for: GPIOConfig3
		private GPIOConfig gpioConfig3;
		#endregion		
		#region Code for: Polyline1
		private Polyline polyline1;
		#endregion		
		#region Code for: Pad1
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad1;
		#endregion		
		#region Code for: PointText3
		private PointText pointText3;
		#endregion		
		#region Code for: GPIOConfig1
		private GPIOConfig gpioConfig1;
		#endregion		
		#region Code for: Polyline3
		private Polyline polyline3;
		#endregion		
		#region Code for: PointText5
		private PointText pointText5;
		#endregion		
		#region Code for: Polyline5
		private Polyline polyline5;
		#endregion		
		#region Code for: Pad5
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad5;
		#endregion		
		#region Code for: PointText6
		private PointText pointText6;
		#endregion		
		#region Code for: Polyline4
		private Polyline polyline4;
		#endregion		
		#region Code for: Pad4
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad4;
		#endregion		
		#region Code for: PointText2
		private PointText pointText2;
		#endregion		
		#region Code for: Pad3
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad3;
		#endregion		
		#region Code for: GPIOConfig2
		private GPIOConfig gpioConfig2;
		#endregion		

		#region Component Initializer
		private void InitializeComponent() {
			this.polyline17 = new Polyline();
			this.CMP_Switch = new Group();
			this.cmps1 = new Group();
			this.pointText9 = new PointText();
			this.pointText13 = new PointText();
			this.pointText22 = new PointText();
			this.basicComparitorConfig1 = new BasicComparitorConfig();
			this.basicComparitorConfig2 = new BasicComparitorConfig();
			this.basicComparitorConfig3 = new BasicComparitorConfig();
			this.basicComparitorConfig4 = new BasicComparitorConfig();
			this.basicComparitorConfig5 = new BasicComparitorConfig();
			this.basicComparitorConfig6 = new BasicComparitorConfig();
			this.polyline2 = new Polyline();
			this.pad2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
			this.pointText4 = new PointText();
			this.gpioConfig3 = new GPIOConfig();
			this.polyline1 = new Polyline();
			this.pad1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
			this.pointText3 = new PointText();
			this.gpioConfig1 = new GPIOConfig();
			this.polyline3 = new Polyline();
			this.pointText5 = new PointText();
			this.polyline5 = new Polyline();
			this.pad5 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
			this.pointText6 = new PointText();
			this.polyline4 = new Polyline();
			this.pad4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
			this.pointText2 = new PointText();
			this.pad3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
			this.gpioConfig2 = new GPIOConfig();
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pad2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gpioConfig3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pad1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gpioConfig1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pad5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pad4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pad3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gpioConfig2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			//
			// Drawing Elements
			//
			this.polyline17.DrawAction = ShapeDrawAction.Edge;
			this.pointText9.Location = new Vector(106F, 54F);
			this.pointText9.Text = "Input Overvoltage";
			TextAppearance textAppearance1 = new TextAppearance();
			textAppearance1.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance1.Size = 8F;
			this.pointText9.TextAppearance = textAppearance1;
			this.pointText13.Location = new Vector(162F, 54F);
			this.pointText13.Text = "Input Undervoltage";
			TextAppearance textAppearance2 = new TextAppearance();
			textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance2.Size = 8F;
			this.pointText13.TextAppearance = textAppearance2;
			this.pointText22.Location = new Vector(230F, 54F);
			this.pointText22.Text = "Output Overvoltage";
			TextAppearance textAppearance3 = new TextAppearance();
			textAppearance3.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance3.Size = 8F;
			this.pointText22.TextAppearance = textAppearance3;
			this.basicComparitorConfig1.Channel = e2933Chan.V1;
			this.basicComparitorConfig1.Location = new Vector(50F, 48F);
			this.basicComparitorConfig1.TransformationReference = new TransformationReference(TransformationReferenceType.Horizontal);
			this.basicComparitorConfig1.ChangedFromGUI += anycomparatorConfig_ChangedFromGUI;
			this.basicComparitorConfig2.Channel = e2933Chan.V2;
			this.basicComparitorConfig2.Location = new Vector(50F, 128F);
			this.basicComparitorConfig2.TransformationReference = new TransformationReference(TransformationReferenceType.Horizontal);
			this.basicComparitorConfig2.ChangedFromGUI += anycomparatorConfig_ChangedFromGUI;
			this.basicComparitorConfig3.Channel = e2933Chan.V3;
			this.basicComparitorConfig3.Location = new Vector(50F, 208.4F);
			this.basicComparitorConfig3.TransformationReference = new TransformationReference(TransformationReferenceType.Horizontal);
			this.basicComparitorConfig3.ChangedFromGUI += anycomparatorConfig_ChangedFromGUI;
			this.basicComparitorConfig4.Channel = e2933Chan.V4;
			this.basicComparitorConfig4.Location = new Vector(50F, 288.8F);
			this.basicComparitorConfig4.TransformationReference = new TransformationReference(TransformationReferenceType.Horizontal);
			this.basicComparitorConfig4.ChangedFromGUI += anycomparatorConfig_ChangedFromGUI;
			this.basicComparitorConfig5.Channel = e2933Chan.V5;
			this.basicComparitorConfig5.Location = new Vector(50F, 369.2F);
			this.basicComparitorConfig5.TransformationReference = new TransformationReference(TransformationReferenceType.Horizontal);
			this.basicComparitorConfig5.ChangedFromGUI += anycomparatorConfig_ChangedFromGUI;
			this.basicComparitorConfig6.Channel = e2933Chan.V6;
			this.basicComparitorConfig6.Location = new Vector(50F, 449.6F);
			this.basicComparitorConfig6.TransformationReference = new TransformationReference(TransformationReferenceType.Horizontal);
			this.basicComparitorConfig6.ChangedFromGUI += anycomparatorConfig_ChangedFromGUI;
			this.polyline2.DrawAction = ShapeDrawAction.Edge;
			this.polyline2.Points.AddRange(new Vector[] {
					new Vector(554F, 464.8549F),
					new Vector(611.5812F, 464.8549F)});
			this.pad2.Location = new Vector(611.5813F, 458.1523F);
			this.pad2.Size = new FSize(13.40516F, 13.40516F);
			this.pointText4.Location = new Vector(630.379F, 464.8549F);
			this.pointText4.Rotation = 359.7135F;
			this.pointText4.Scaling = new Scaling(1F, 0.9999998F);
			this.pointText4.Shearing = -5.028377E-10F;
			this.pointText4.Text = "rev Q";
			TextAppearance textAppearance4 = new TextAppearance();
			textAppearance4.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText4.TextAppearance = textAppearance4;
			this.gpioConfig3.Location = new Vector(360F, 395.9787F);
			this.gpioConfig3.Size = new FSize(237.6079F, 145.7524F);
			this.gpioConfig3.Title = "GPIO3";
			this.gpioConfig3.TransformationReference = new TransformationReference(TransformationReferenceType.Rectangular);
			this.gpioConfig3.ChangedFromGUI += anygpoi_ChangedFromGUI;
			this.polyline1.DrawAction = ShapeDrawAction.Edge;
			this.polyline1.Points.AddRange(new Vector[] {
					new Vector(554F, 296.8549F),
					new Vector(611.5812F, 296.8549F)});
			this.pad1.Location = new Vector(611.5813F, 290F);
			this.pad1.Size = new FSize(13.40516F, 13.40516F);
			this.pointText3.Location = new Vector(630.379F, 297.3119F);
			this.pointText3.Rotation = 359.7135F;
			this.pointText3.Scaling = new Scaling(1F, 0.9999998F);
			this.pointText3.Shearing = -3.352251E-10F;
			this.pointText3.Text = "rev Q";
			TextAppearance textAppearance5 = new TextAppearance();
			textAppearance5.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText3.TextAppearance = textAppearance5;
			this.gpioConfig1.Location = new Vector(360F, 58F);
			this.gpioConfig1.Size = new FSize(237.6079F, 145.7524F);
			this.gpioConfig1.Title = "GPIO1";
			this.gpioConfig1.TransformationReference = new TransformationReference(TransformationReferenceType.Rectangular);
			this.gpioConfig1.ChangedFromGUI += anygpoi_ChangedFromGUI;
			this.polyline3.DrawAction = ShapeDrawAction.Edge;
			this.polyline3.Points.AddRange(new Vector[] {
					new Vector(564F, 127.4947F),
					new Vector(621.5812F, 127.4947F)});
			this.pointText5.Location = new Vector(634.379F, 128.1129F);
			this.pointText5.Rotation = 359.7135F;
			this.pointText5.Scaling = new Scaling(1F, 0.9999998F);
			this.pointText5.Shearing = -5.028377E-10F;
			this.pointText5.Text = "rev Q";
			TextAppearance textAppearance6 = new TextAppearance();
			textAppearance6.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText5.TextAppearance = textAppearance6;
			this.polyline5.DrawAction = ShapeDrawAction.Edge;
			this.polyline5.Points.AddRange(new Vector[] {
					new Vector(70.4187F, 588F),
					new Vector(127.9999F, 588F)});
			this.pad5.Location = new Vector(58F, 582F);
			this.pad5.Size = new FSize(13.40516F, 13.40516F);
			this.pointText6.Location = new Vector(54F, 587.9999F);
			this.pointText6.Rotation = 359.7135F;
			this.pointText6.Scaling = new Scaling(1F, 0.9999998F);
			this.pointText6.Shearing = -3.352251E-10F;
			this.pointText6.Text = "rev Q";
			TextAppearance textAppearance7 = new TextAppearance();
			textAppearance7.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			this.pointText6.TextAppearance = textAppearance7;
			this.polyline4.DrawAction = ShapeDrawAction.Edge;
			this.polyline4.Points.AddRange(new Vector[] {
					new Vector(70.4187F, 632F),
					new Vector(127.9999F, 632F)});
			this.pad4.Location = new Vector(58F, 626F);
			this.pad4.Size = new FSize(13.40516F, 13.40516F);
			this.pointText2.Location = new Vector(54F, 631.9999F);
			this.pointText2.Rotation = 359.7135F;
			this.pointText2.Scaling = new Scaling(1F, 0.9999998F);
			this.pointText2.Shearing = -3.352251E-10F;
			this.pointText2.Text = "SCLadr";
			TextAppearance textAppearance8 = new TextAppearance();
			textAppearance8.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			this.pointText2.TextAppearance = textAppearance8;
			this.pad3.Location = new Vector(611.5813F, 120F);
			this.pad3.Size = new FSize(13.40516F, 13.40516F);
			this.gpioConfig2.Location = new Vector(360F, 226.9893F);
			this.gpioConfig2.Size = new FSize(237.6079F, 145.7524F);
			this.gpioConfig2.Title = "GPIO2";
			this.gpioConfig2.TransformationReference = new TransformationReference(TransformationReferenceType.Rectangular);
			this.gpioConfig2.ChangedFromGUI += anygpoi_ChangedFromGUI;
			this.Elements.AddRange(new Element[] {
					this.polyline17,
					this.CMP_Switch,
					this.cmps1,
					this.pointText9,
					this.pointText13,
					this.pointText22,
					this.basicComparitorConfig1,
					this.basicComparitorConfig2,
					this.basicComparitorConfig3,
					this.basicComparitorConfig4,
					this.basicComparitorConfig5,
					this.basicComparitorConfig6,
					this.polyline2,
					this.pad2,
					this.pointText4,
					this.gpioConfig3,
					this.polyline1,
					this.pad1,
					this.pointText3,
					this.polyline3,
					this.pointText5,
					this.gpioConfig2,
					this.polyline5,
					this.pad5,
					this.pointText6,
					this.polyline4,
					this.pad4,
					this.pointText2,
					this.gpioConfig1,
					this.pad3});
			//
			// Styles
			//
			Style style1 = new Style("1", new Stroke(Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 1F));
			Styles.Add(style1);
			Style style2 = new Style("8", new Stroke(Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 0.9999999F));
			Styles.Add(style2);
			Style style3 = new Style("9", new Stroke(Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 0.9999999F));
			Styles.Add(style3);
			Style style4 = new Style("6", new Stroke(Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 1F));
			Styles.Add(style4);
			Style style5 = new Style("7", new Stroke(Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 1F));
			Styles.Add(style5);
			Style style6 = new Style("5", new Stroke(Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 1F, new SolidFill(Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))))));
			Styles.Add(style6);
			HatchFill hatchFill6 = new HatchFill();
			hatchFill6.BackgroundColor = Color.Blue;
			hatchFill6.HatchStyle = HatchStyle.BackwardDiagonal;
			Style style7 = new Style("GateHiliteStyle", new Stroke(hatchFill6), new SolidFill(Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))))));
			Styles.Add(style7);
			Style style8 = new Style("11", new SolidFill(Color.Blue));
			Styles.Add(style8);
			Style style9 = new Style("Notice", new SolidFill(Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))))));
			Styles.Add(style9);
			LinearGradientFill linearGradientFill205 = new LinearGradientFill();
			linearGradientFill205.Angle = 360F;
			linearGradientFill205.EndColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			linearGradientFill205.StartColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			Style style10 = new Style("N2", linearGradientFill205);
			Styles.Add(style10);
			LinearGradientFill linearGradientFill206 = new LinearGradientFill();
			linearGradientFill206.Angle = 360F;
			linearGradientFill206.EndColor = Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(255)))), ((int)(((byte)(83)))));
			linearGradientFill206.StartColor = Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			Style style11 = new Style("NstyleAlt", linearGradientFill206);
			Styles.Add(style11);
			HatchFill hatchFill207 = new HatchFill();
			hatchFill207.BackgroundColor = Color.Blue;
			hatchFill207.HatchStyle = HatchStyle.BackwardDiagonal;
			Style style12 = new Style("S1", new Stroke(hatchFill207, 2F));
			Styles.Add(style12);
			Style style13 = new Style("Background");
			Styles.Add(style13);
			Style style14 = new Style("gatestyle", new Stroke(Color.Silver));
			Styles.Add(style14);
			//
			// Theme
			//
			ThemeReferences.AddRange(new ThemeReference[] {
				BaseThemes.Reference
				});
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pad2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gpioConfig3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pad1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gpioConfig1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pad5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pad4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pad3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gpioConfig2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion

		#endregion
	}
}
