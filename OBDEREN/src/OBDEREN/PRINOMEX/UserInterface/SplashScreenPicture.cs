/*
 * Builds a splash picture of a logo, text labels and a rounded gradient rectangle, and turns the
 * rectangle's gradient one degree on each Display.Updating event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Windows.Forms;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public class SplashScreenPicture : Picture
	{
		Linear_logo linear_logo1;
		ShadowedText shadowedText1;
		ShadowedText shadowedText2;
		ShadowedText shadowedText3;
		ShadowedText lblBuildNumber;
		Prodige.Drawing.Rectangle rectangle1;

		public SplashScreenPicture()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates this label and sets the placeholder
			// text that this line replaces.
			lblBuildNumber.LabelText = "Build #: " + Application.ProductVersion.ToString();
			Display.Updating += new EventHandler(Display_Updating);
		}

		void Display_Updating(object sender, EventArgs e1)
		{
			if (rectangle1.Fill != null)
			{
				// Wraps the angle at 360, so 359 becomes 360 and then 0.
				float new_angle = (rectangle1.Fill as LinearGradientFill).Angle + 1F;
				new_angle = new_angle % 360F;
				(rectangle1.Fill as LinearGradientFill).Angle = new_angle;
			}
		}

		#region traditional c# code

		void InitializeComponent()
		{
			this.linear_logo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
			this.rectangle1 = new Prodige.Drawing.Rectangle();
			this.shadowedText1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.ShadowedText();
			this.shadowedText2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.ShadowedText();
			this.shadowedText3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.ShadowedText();
			this.lblBuildNumber = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.ShadowedText();
			((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowedText1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowedText2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowedText3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBuildNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// linear_logo1
			// 
			PathGradientFill pathGradientFill1 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Bell);
			pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			pathGradientFill1.FocusPoint = new Prodige.Drawing.Vector(0.4153439F, 0.178344F);
			pathGradientFill1.PathType = Prodige.Drawing.Styles.PathType.Circle;
			pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.linear_logo1.Fill = pathGradientFill1;
			this.linear_logo1.Location = new Prodige.Drawing.Vector(112.9398F, 128F);
			PathGradientFill pathGradientFill2 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Bell);
			pathGradientFill2.EndColor = System.Drawing.Color.Maroon;
			pathGradientFill2.FocusPoint = new Prodige.Drawing.Vector(0.4153439F, 0.178344F);
			pathGradientFill2.PathType = Prodige.Drawing.Styles.PathType.Circle;
			pathGradientFill2.StartColor = System.Drawing.Color.Black;
			this.linear_logo1.LogoFill = pathGradientFill2;
			this.linear_logo1.Size = new Prodige.Drawing.FSize(805.0603F, 381F);
			// 
			// shadowedText1
			// 
			this.shadowedText1.LabelText = "2";
			this.shadowedText1.Location = new Prodige.Drawing.Vector(713.4075F, 180.914F);
			this.shadowedText1.Scaling = new Prodige.Drawing.Scaling(3F, 3F);
			this.shadowedText1.Visible = false;
			// 
			// shadowedText2
			// 
			this.shadowedText2.LabelText = "POWERPLAY";
			this.shadowedText2.Location = new Prodige.Drawing.Vector(705.2373F, 144.0764F);
			RenderAppearance renderAppearance1 = new RenderAppearance();
			renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.shadowedText2.RenderAppearance = renderAppearance1;
			TextAppearance textAppearance1 = new TextAppearance(System.Drawing.Color.White);
			textAppearance1.FontStyle = System.Drawing.FontStyle.Italic;
			this.shadowedText2.TextAppearance = textAppearance1;
			// 
			// shadowedText3
			// 
			this.shadowedText3.LabelText = "\u00A9 2020 Analog Devices, Inc.";
			this.shadowedText3.Location = new Prodige.Drawing.Vector(507.5251F, 498.6094F);
			TextAppearance textAppearance2 = new TextAppearance();
			textAppearance2.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			this.shadowedText3.TextAppearance = textAppearance2;
			this.shadowedText3.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Bottom);
			// 
			// lblBuildNumber
			// 
			this.lblBuildNumber.LabelText = "Build Number";
			this.lblBuildNumber.Location = new Prodige.Drawing.Vector(507.5251F, 477.1689F);
			TextAppearance textAppearance3 = new TextAppearance();
			textAppearance3.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			this.lblBuildNumber.TextAppearance = textAppearance3;
			this.lblBuildNumber.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Bottom);
			// 
			// rectangle1
			// 
			this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
			LinearGradientFill linearGradientFill1 = new LinearGradientFill(new Prodige.Drawing.Vector(0.5F, 0.5F), new Prodige.Drawing.Vector(0.9999999F, 0.5F), Prodige.Drawing.Styles.FillCoordinateType.Relative, Prodige.Drawing.Styles.GradientType.Linear);
			linearGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			linearGradientFill1.EndOpacity = 0.5058824F;
			linearGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			linearGradientFill1.StartOpacity = 0.5333334F;
			this.rectangle1.Fill = linearGradientFill1;
			this.rectangle1.Location = new Prodige.Drawing.Vector(145.125F, 254.1563F);
			this.rectangle1.Size = new Prodige.Drawing.FSize(750F, 117.1875F);
			Stroke stroke1 = new Stroke(System.Drawing.Color.LightSteelBlue);
			stroke1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			stroke1.Width = 3F;
			this.rectangle1.Stroke = stroke1;
			this.rectangle1.Text = "MCO Programmer v2";
			TextAppearance textAppearance4 = new TextAppearance(System.Drawing.Color.LightSteelBlue);
			textAppearance4.FaceName = "Tahoma";
			textAppearance4.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			textAppearance4.Size = 72F;
			this.rectangle1.TextAppearance = textAppearance4;
			//
			// SplashScreenPicture
			//
			this.Elements.AddRange(new Element[] {
            this.linear_logo1,
            this.shadowedText1,
            this.shadowedText2,
            this.shadowedText3,
			this.lblBuildNumber,
            this.rectangle1});
			ComponentResourceManager Resources = new ComponentResourceManager(typeof(SplashScreenPicture));
			this.ImageDataObjects.Add(new ImageData("Linear_logo", ((System.Drawing.Image)(Resources.GetObject("Linear_logo_logo")))));
			((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowedText1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowedText2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowedText3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBuildNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
