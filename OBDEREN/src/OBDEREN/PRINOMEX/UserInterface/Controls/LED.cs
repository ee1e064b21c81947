/*
 * Draws an LED indicator as a vector picture: a shadow, rims, a gradient-filled face and shine
 * shapes grouped beside a "LED" text label. The face takes its fill from the shared "LedFill"
 * style. updateColors rewrites that style's gradient end color whenever IsLedActive or ActiveColor
 * is set, and once more at EndInit. When off, the face shows a darkened ActiveColor; when on,
 * ActiveColor itself.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class LED : Picture
	{
		// Class members
		private bool _isLedActive;
		private Color _ledActiveColor;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		Prodige.Drawing.PointText pointText1;
		Prodige.Drawing.Path shadow;
		Prodige.Drawing.Path outerRim;
		Prodige.Drawing.Path innerRim;
		Prodige.Drawing.Path rimShine;
		Prodige.Drawing.Ellipse face;
		Prodige.Drawing.Pie faceShine;
		Prodige.Drawing.Pie pie1;
		Prodige.Drawing.Group group1;
		Prodige.Drawing.Rectangle backgroundRect;
		Prodige.Drawing.Rectangle backRectInner;
		Prodige.Drawing.PointText pointText2;
		Prodige.Drawing.Pie pieFore;
		Prodige.Drawing.Ellipse pieBack;
		Prodige.Drawing.Arc arc1;
		Prodige.Drawing.Arc lowerRightResize;
		Prodige.Drawing.Path closeButton;

		/// <summary>
		/// InitializeComponent ends with EndInit, so colors are applied before the constructor
		/// returns; at that point the default color has zero channels, so the off face is opaque
		/// black.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public LED()
		{
			InitializeComponent();
			Display.AnimationInterval = 10;
		}

		/// <summary>
		/// Whether or not to show the LED in an activated state
		/// </summary>
		public bool IsLedActive
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get
			{
				return _isLedActive;
			}
			// Every set repaints at once, so setting both properties recolors twice.
			[MethodImpl(MethodImplOptions.NoInlining)] set
			{
				_isLedActive = value;

				updateColors();
			}
		}

		/// <summary>
		/// The color to be used when the LED is on
		/// </summary>
		public Color ActiveColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get
			{
				return _ledActiveColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)] set
			{
				_ledActiveColor = value;

				updateColors();
			}
		}

		/// <summary>
		/// Changes the UI to reflect the state variables
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public override void EndInit()
		{
			base.EndInit();
			updateColors();
		}

		/// <summary>
		/// Sets the colors on the LED depending on whether it is "on" or "off"
		/// Uses the <value>activeColor</value> as it's "on" color
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private void updateColors()
		{
			// get the gradient fill for the LED
			var newFill = Styles["LedFill"].Fill as PathGradientFill;
			// Each channel is scaled to 40% and truncated, so ActiveColor (200, 100, 50) gives
			// (80, 40, 20) and 255 gives 102. Alpha is fixed at 255, while the on state keeps
			// ActiveColor's own alpha.
			if (newFill != null)
			{
				// the standard "off" color is 40% of whatever the active color is
				var endcolor = Color.FromArgb(255, (int)(_ledActiveColor.R * 0.4f), (int)(_ledActiveColor.G * 0.4f), (int)(_ledActiveColor.B * 0.4f));

				// set the proper color based on the state of the LED
				newFill.EndColor = (_isLedActive ? _ledActiveColor : endcolor);
			}

			// update the styles with the new fill
			Styles["LedFill"].Fill = newFill;
		}









		/// <summary>
		/// Registers the named styles that shapes refer to by string; the face's "LedFill" gradient
		/// ends in red until updateColors replaces it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private void InitializeComponent()
		{
			Prodige.Drawing.Styles.PathGradientFill pathgradientfill1 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
			Prodige.Drawing.Styles.TextAppearance textappearance2 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(255, 255, 255));
			Prodige.Drawing.Styles.PathGradientFill pathgradientfill2 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
			Prodige.Drawing.Styles.PathGradientFill pathgradientfill3 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
			Prodige.Drawing.Styles.PathGradientFill pathgradientfill4 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
			Prodige.Drawing.Styles.PathGradientFill pathgradientfill5 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
			Prodige.Drawing.Styles.TextAppearance textappearance5 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(184, 64, 64, 64));
			Prodige.Drawing.Styles.RenderAppearance renderappearance1 = new Prodige.Drawing.Styles.RenderAppearance();
			Prodige.Drawing.Styles.PathGradientFill pathgradientfill13 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
			Prodige.Drawing.Styles.PathGradientFill pathgradientfill14 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
			Prodige.Drawing.Styles.TextAppearance textappearance7 = new Prodige.Drawing.Styles.TextAppearance();
			this.pointText1 = new Prodige.Drawing.PointText();
			this.shadow = new Prodige.Drawing.Path();
			this.outerRim = new Prodige.Drawing.Path();
			this.arc1 = new Prodige.Drawing.Arc();
			this.closeButton = new Prodige.Drawing.Path();
			this.innerRim = new Prodige.Drawing.Path();
			this.lowerRightResize = new Prodige.Drawing.Arc();
			this.face = new Prodige.Drawing.Ellipse();
			this.rimShine = new Prodige.Drawing.Path();
			this.faceShine = new Prodige.Drawing.Pie();
			this.pie1 = new Prodige.Drawing.Pie();
			this.group1 = new Prodige.Drawing.Group();
			this.backgroundRect = new Prodige.Drawing.Rectangle();
			this.backRectInner = new Prodige.Drawing.Rectangle();
			this.pointText2 = new Prodige.Drawing.PointText();
			this.pieFore = new Prodige.Drawing.Pie();
			this.pieBack = new Prodige.Drawing.Ellipse();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pointText1
			// 
			this.pointText1.Location = new Prodige.Drawing.Vector(32f, 18f);
			this.pointText1.RenderAppearance = new Prodige.Drawing.Styles.RenderAppearance(System.Drawing.Drawing2D.CompositingQuality.GammaCorrected);
			this.pointText1.Text = "LED";
			textappearance2.FontStyle = System.Drawing.FontStyle.Bold;
			textappearance2.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textappearance2.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			textappearance2.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(129, 255, 255, 255));
			this.pointText1.TextAppearance = textappearance2;
			this.pointText1.TransformationReference = new Prodige.Drawing.TransformationReference(((Prodige.Drawing.TransformationReferenceType)(4)));
			// 
			// shadow
			// 
			this.shadow.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathgradientfill1.BlendFocus = 1F;
			pathgradientfill1.FocusScaling = new Prodige.Drawing.Scaling(0.92f, 0.92f);
			pathgradientfill1.Quality = ((Prodige.Drawing.Styles.PathGradientQuality)(2));
			pathgradientfill1.StartOpacity = 0F;
			pathgradientfill1.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
			this.shadow.Fill = pathgradientfill1;
			this.shadow.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
				new Prodige.Drawing.PathPoint(26f, 18.11114f, ((Prodige.Drawing.PointType)(0))),
				new Prodige.Drawing.PathPoint(26f, 24.40102f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(21.29893f, 29.5f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.50004f, 29.5f),
				new Prodige.Drawing.PathPoint(9.701003f, 29.5f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(5f, 24.40102f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(5f, 18.11114f),
				new Prodige.Drawing.PathPoint(5f, 11.82114f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(9.701003f, 6.722193f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.50004f, 6.722193f),
				new Prodige.Drawing.PathPoint(21.29893f, 6.722193f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(26f, 11.82114f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(26f, 18.11114f, ((Prodige.Drawing.PointType)(4)), true),
				new Prodige.Drawing.PathPoint(24.46336f, 18.11114f, ((Prodige.Drawing.PointType)(0))),
				new Prodige.Drawing.PathPoint(24.46336f, 23.48055f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(20.45041f, 27.83337f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.50004f, 27.83337f),
				new Prodige.Drawing.PathPoint(10.54964f, 27.83337f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(6.536575f, 23.48055f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(6.536575f, 18.11114f),
				new Prodige.Drawing.PathPoint(6.536575f, 12.74167f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(10.54964f, 8.388852f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.50004f, 8.388852f),
				new Prodige.Drawing.PathPoint(20.45041f, 8.388852f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(24.46336f, 12.74167f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(24.46336f, 18.11114f, ((Prodige.Drawing.PointType)(4)), true)});
			// 
			// outerRim
			// 
			this.outerRim.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.outerRim.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
				new Prodige.Drawing.PathPoint(25.59028f, 17.94445f, ((Prodige.Drawing.PointType)(0))),
				new Prodige.Drawing.PathPoint(25.59028f, 24.08094f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(21.00387f, 29.05555f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.34635f, 29.05555f),
				new Prodige.Drawing.PathPoint(9.688766f, 29.05555f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(5.102518f, 24.08094f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(5.102518f, 17.94445f),
				new Prodige.Drawing.PathPoint(5.102518f, 11.80798f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(9.688766f, 6.833302f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.34635f, 6.833302f),
				new Prodige.Drawing.PathPoint(21.00387f, 6.833302f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(25.59028f, 11.80798f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(25.59028f, 17.94445f, ((Prodige.Drawing.PointType)(4)), true),
				new Prodige.Drawing.PathPoint(24.2585f, 17.99999f, ((Prodige.Drawing.PointType)(0))),
				new Prodige.Drawing.PathPoint(24.2585f, 23.30806f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(20.29136f, 27.61104f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.39763f, 27.61104f),
				new Prodige.Drawing.PathPoint(10.50381f, 27.61104f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(6.536616f, 23.30806f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(6.536616f, 17.99999f),
				new Prodige.Drawing.PathPoint(6.536616f, 12.69191f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(10.50381f, 8.388803f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.39763f, 8.388803f),
				new Prodige.Drawing.PathPoint(20.29136f, 8.388803f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(24.2585f, 12.69191f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(24.2585f, 17.99999f, ((Prodige.Drawing.PointType)(4)), true)});
			this.outerRim.Style = "LedOutsideRim";
			// 
			// arc1
			// 
			this.arc1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.arc1.Location = new Prodige.Drawing.Vector(5.102518f, 6.833302f);
			this.arc1.Size = new Prodige.Drawing.FSize(20.48782f, 22.22233f);
			this.arc1.StartAngle = 90F;
			this.arc1.Style = "transparent";
			this.arc1.WindowOperation = ((Prodige.Drawing.WindowOperation)(4));
			// 
			// closeButton
			// 
			this.closeButton.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.closeButton.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
				new Prodige.Drawing.PathPoint(13.5399f, 8.77846f, ((Prodige.Drawing.PointType)(0))),
				new Prodige.Drawing.PathPoint(13.29752f, 6.724993f),
				new Prodige.Drawing.PathPoint(14.4743f, 6.5f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(15.67847f, 6.5f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(16.85521f, 6.724993f),
				new Prodige.Drawing.PathPoint(16.61301f, 8.77846f),
				new Prodige.Drawing.PathPoint(13.5399f, 8.77846f, ((Prodige.Drawing.PointType)(3)), true)});
			this.closeButton.Style = "transparent";
			this.closeButton.WindowOperation = ((Prodige.Drawing.WindowOperation)(9));
			// 
			// innerRim
			// 
			this.innerRim.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathgradientfill2.Bounds = new Prodige.Drawing.FRectangle(-0.01f, -0.01f, 1.02f, 1.02f);
			pathgradientfill2.FocusPoint = new Prodige.Drawing.Vector(0.65f, 0.65f);
			pathgradientfill2.FocusScaling = new Prodige.Drawing.Scaling(0.86f, 0.86f);
			pathgradientfill2.PathType = ((Prodige.Drawing.Styles.PathType)(2));
			this.innerRim.Fill = pathgradientfill2;
			this.innerRim.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
				new Prodige.Drawing.PathPoint(24.56591f, 17.94445f, ((Prodige.Drawing.PointType)(0))),
				new Prodige.Drawing.PathPoint(24.56591f, 23.46733f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(20.43811f, 27.94442f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.34639f, 27.94442f),
				new Prodige.Drawing.PathPoint(10.25463f, 27.94442f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(6.126833f, 23.46733f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(6.126833f, 17.94445f),
				new Prodige.Drawing.PathPoint(6.126833f, 12.42159f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(10.25463f, 7.944456f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.34639f, 7.944456f),
				new Prodige.Drawing.PathPoint(20.43811f, 7.944456f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(24.56591f, 12.42159f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(24.56591f, 17.94445f, ((Prodige.Drawing.PointType)(4)), true),
				new Prodige.Drawing.PathPoint(24.05367f, 17.94445f, ((Prodige.Drawing.PointType)(0))),
				new Prodige.Drawing.PathPoint(24.05367f, 23.16052f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(20.15527f, 27.38891f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.34639f, 27.38891f),
				new Prodige.Drawing.PathPoint(10.53746f, 27.38891f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(6.639034f, 23.16052f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(6.639034f, 17.94445f),
				new Prodige.Drawing.PathPoint(6.639034f, 12.72837f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(10.53746f, 8.499992f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(15.34639f, 8.499992f),
				new Prodige.Drawing.PathPoint(20.15527f, 8.499992f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(24.05367f, 12.72837f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(24.05367f, 17.94445f, ((Prodige.Drawing.PointType)(4)), true)});
			this.innerRim.Style = "LedOutsideRim";
			// 
			// lowerRightResize
			// 
			this.lowerRightResize.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.lowerRightResize.Location = new Prodige.Drawing.Vector(5.102518f, 6.833302f);
			this.lowerRightResize.Size = new Prodige.Drawing.FSize(20.48782f, 22.22233f);
			this.lowerRightResize.StartAngle = 0F;
			this.lowerRightResize.Style = "transparent";
			this.lowerRightResize.WindowOperation = ((Prodige.Drawing.WindowOperation)(5));
			// 
			// face
			// 
			this.face.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.face.Location = new Prodige.Drawing.Vector(6.536575f, 8.388849f);
			this.face.Size = new Prodige.Drawing.FSize(17.72194f, 19.22234f);
			this.face.Style = "LedFill";
			// 
			// rimShine
			// 
			this.rimShine.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathgradientfill3.BlendFocus = 1F;
			pathgradientfill3.EndColor = System.Drawing.Color.FromArgb(255, 255, 255);
			pathgradientfill3.FocusPoint = new Prodige.Drawing.Vector(0.3f, 0.5f);
			pathgradientfill3.FocusScaling = new Prodige.Drawing.Scaling(0.05f, 0.3f);
			pathgradientfill3.Quality = ((Prodige.Drawing.Styles.PathGradientQuality)(0));
			pathgradientfill3.StartOpacity = 0F;
			this.rimShine.Fill = pathgradientfill3;
			this.rimShine.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
				new Prodige.Drawing.PathPoint(10.10423f, 10.69432f, ((Prodige.Drawing.PointType)(0))),
				new Prodige.Drawing.PathPoint(10.10423f, 20.69453f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(13.66203f, 40.69432f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(10.10423f, 40.69432f),
				new Prodige.Drawing.PathPoint(6.546429f, 40.69432f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(3.662028f, 27.26307f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(3.662028f, 10.69432f),
				new Prodige.Drawing.PathPoint(3.662028f, -5.874043f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(6.546429f, -19.30564f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(10.10423f, -19.30564f),
				new Prodige.Drawing.PathPoint(13.66203f, -19.30564f, ((Prodige.Drawing.PointType)(1))),
				new Prodige.Drawing.PathPoint(10.10423f, -5.874043f, ((Prodige.Drawing.PointType)(2))),
				new Prodige.Drawing.PathPoint(10.10423f, 10.69432f, ((Prodige.Drawing.PointType)(4)), true)});
			this.rimShine.Rotation = 47.32557F;
			this.rimShine.Scaling = new Prodige.Drawing.Scaling(0.1068634f, 0.1065115f);
			this.rimShine.Shearing = 0.08135954F;
			// 
			// faceShine
			// 
			this.faceShine.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathgradientfill4.BlendFocus = 1F;
			pathgradientfill4.Bounds = new Prodige.Drawing.FRectangle(-0.5f, 0f, 1f, 1f);
			pathgradientfill4.EndColor = System.Drawing.Color.FromArgb(255, 255, 255);
			pathgradientfill4.FocusPoint = new Prodige.Drawing.Vector(-0.1f, 0.5f);
			pathgradientfill4.FocusScaling = new Prodige.Drawing.Scaling(0.04f, 0.04f);
			pathgradientfill4.PathType = ((Prodige.Drawing.Styles.PathType)(2));
			pathgradientfill4.Quality = ((Prodige.Drawing.Styles.PathGradientQuality)(0));
			pathgradientfill4.StartOpacity = 0F;
			this.faceShine.Fill = pathgradientfill4;
			this.faceShine.Location = new Prodige.Drawing.Vector(-25.33519f, -45.5063f);
			this.faceShine.Rotation = 47.32557F;
			this.faceShine.Scaling = new Prodige.Drawing.Scaling(0.1068634f, 0.1065115f);
			this.faceShine.Shearing = 0.08135954F;
			this.faceShine.Size = new Prodige.Drawing.FSize(75f, 120f);
			this.faceShine.StartAngle = 90F;
			this.faceShine.SweepAngle = 180F;
			this.faceShine.Visible = false;
			// 
			// pie1
			// 
			this.pie1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathgradientfill5.BlendFocus = 1F;
			pathgradientfill5.Bounds = new Prodige.Drawing.FRectangle(-0.5f, 0f, 1f, 1f);
			pathgradientfill5.EndColor = System.Drawing.Color.FromArgb(255, 255, 255);
			pathgradientfill5.FocusPoint = new Prodige.Drawing.Vector(-0.1f, 0.5f);
			pathgradientfill5.FocusScaling = new Prodige.Drawing.Scaling(0.04f, 0.04f);
			pathgradientfill5.PathType = ((Prodige.Drawing.Styles.PathType)(2));
			pathgradientfill5.Quality = ((Prodige.Drawing.Styles.PathGradientQuality)(0));
			pathgradientfill5.StartOpacity = 0F;
			this.pie1.Fill = pathgradientfill5;
			this.pie1.Location = new Prodige.Drawing.Vector(-25.33519f, -45.5063f);
			this.pie1.Rotation = 47.32557F;
			this.pie1.Scaling = new Prodige.Drawing.Scaling(0.1068634f, 0.1065115f);
			this.pie1.Shearing = 0.08135954F;
			this.pie1.Size = new Prodige.Drawing.FSize(75f, 120f);
			this.pie1.StartAngle = 90F;
			this.pie1.SweepAngle = 180F;
			// 
			// group1
			// 
			this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
				this.shadow,
				this.outerRim,
				this.arc1,
				this.closeButton,
				this.innerRim,
				this.lowerRightResize,
				this.face,
				this.rimShine,
				this.faceShine,
				this.pie1});
			this.group1.TransformationReference = new Prodige.Drawing.TransformationReference(((Prodige.Drawing.TransformationReferenceType)(4)));
			// 
			// backgroundRect
			// 
			this.backgroundRect.CornerRadii = new Prodige.Drawing.Radii(10f);
			this.backgroundRect.Location = new Prodige.Drawing.Vector(30f, 7f);
			this.backgroundRect.Size = new Prodige.Drawing.FSize(155f, 24f);
			this.backgroundRect.TransformationReference = new Prodige.Drawing.TransformationReference(((Prodige.Drawing.TransformationReferenceType)(4)));
			this.backgroundRect.Visible = false;
			// 
			// backRectInner
			// 
			this.backRectInner.CornerRadii = new Prodige.Drawing.Radii(10f);
			this.backRectInner.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(86, 255, 255, 255));
			this.backRectInner.Location = new Prodige.Drawing.Vector(30f, 7f);
			this.backRectInner.Size = new Prodige.Drawing.FSize(155f, 24f);
			this.backRectInner.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(77, 0, 0, 0));
			this.backRectInner.Visible = false;
			// 
			// pointText2
			// 
			this.pointText2.Location = new Prodige.Drawing.Vector(32f, 18f);
			this.pointText2.RenderAppearance = new Prodige.Drawing.Styles.RenderAppearance(System.Drawing.Drawing2D.CompositingQuality.GammaCorrected);
			this.pointText2.Text = "LED";
			textappearance5.FontStyle = System.Drawing.FontStyle.Bold;
			textappearance5.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textappearance5.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			textappearance5.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(129, 255, 255, 255));
			this.pointText2.TextAppearance = textappearance5;
			this.pointText2.TransformationReference = new Prodige.Drawing.TransformationReference(((Prodige.Drawing.TransformationReferenceType)(4)));
			this.pointText2.Translation = new Prodige.Drawing.Vector(1f, 1f);
			// 
			// pieFore
			// 
			this.pieFore.Location = new Prodige.Drawing.Vector(190f, 10f);
			this.pieFore.Size = new Prodige.Drawing.FSize(20f, 19f);
			this.pieFore.StartAngle = 270F;
			this.pieFore.SweepAngle = 0F;
			// 
			// pieBack
			// 
			this.pieBack.Location = new Prodige.Drawing.Vector(190f, 10f);
			this.pieBack.Size = new Prodige.Drawing.FSize(20f, 19f);
			this.pieBack.Visible = false;
			// 
			// LED
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
				this.backgroundRect,
				this.group1,
				this.backRectInner,
				this.pointText2,
				this.pointText1,
				this.pieBack,
				this.pieFore});
			renderappearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderappearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
			renderappearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.RenderAppearance = renderappearance1;
			pathgradientfill13.BlendFocus = 0F;
			pathgradientfill13.BlendFocusScale = 1F;
			pathgradientfill13.Bounds = new Prodige.Drawing.FRectangle(-0.01f, -0.01f, 1.02f, 1.02f);
			pathgradientfill13.EndColor = System.Drawing.Color.Black;
			pathgradientfill13.FocusPoint = new Prodige.Drawing.Vector(0.39f, 0.39f);
			pathgradientfill13.FocusScaling = new Prodige.Drawing.Scaling(0.82f, 0.82f);
			pathgradientfill13.PathType = ((Prodige.Drawing.Styles.PathType)(2));
			pathgradientfill13.Quality = ((Prodige.Drawing.Styles.PathGradientQuality)(0));
			pathgradientfill13.StartColor = System.Drawing.Color.Silver;
			pathgradientfill14.BlendFocus = 1F;
			pathgradientfill14.Bounds = new Prodige.Drawing.FRectangle(-0.04f, -0.04f, 1.1f, 1.1f);
			pathgradientfill14.EndColor = System.Drawing.Color.Red;
			pathgradientfill14.FocusPoint = new Prodige.Drawing.Vector(0.6f, 0.6f);
			pathgradientfill14.Quality = ((Prodige.Drawing.Styles.PathGradientQuality)(0));
			pathgradientfill14.StartColor = System.Drawing.Color.FromArgb(54, 54, 78);
			this.Styles.Add(new Prodige.Drawing.Styles.Style("LedOutsideRim", null, pathgradientfill13, null, null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("transparent", null, new Prodige.Drawing.Styles.SolidFill(0f), null, null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("close", null, new Prodige.Drawing.Styles.SolidFill(0f), null, null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("LedFill", null, pathgradientfill14, null, null));
			textappearance7.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			this.TextAppearance = textappearance7;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

	}
}
