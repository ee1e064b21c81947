/*
 * Builds a fixed vector symbol from groups, paths and text items nested under one translated root
 * layer. The constructor runs a lookup setup call and then InitializeComponent, which creates
 * every element and registers the styles the elements name by key.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using Prodige.Drawing;
	using Prodige.Drawing.Styles;
	using System.Drawing;
	using global::OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
	
	public class mosfet : Picture
	{
		/// <summary>
		/// Root element; its translation shifts every child.
		/// </summary>
		private Group layer1;
		private Group g3785;
		private Group g3549;
		private Path path5517;
		private Path path5509;
		private Path path5511;
		private Path path5513;
		private Path path5515;
		private Path path5519;
		private Path path5533;
		/// <summary>
		/// Its scaling applies to all seven of its paths.
		/// </summary>
		private Group g3490;
		private Path path5535;
		private Path path5537;
		private Path path5539;
		private Path path5541;
		private Path path5543;
		private Path path5545;
		private Path path5547;
		/// <summary>
		/// Three label pairs share one text key each.
		/// </summary>
		private PointText text3527;
		private PointText text3531;
		private PointText text3582;
		private PointText text3586;
		private PointText text3590;
		private PointText text3594;
		private PointText text3598;
		private PointText text3602;
		/// <summary>
		/// path3719 and path3731 repeat their first point, closing a triangle.
		/// </summary>
		private Path path3715;
		private Path path3717;
		private Path path3719;
		private Path path3721;
		private Path path3727;
		private Path path3729;
		private Path path3731;
		private Path path3733;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public mosfet()
		{
			zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.lQVmSXbzOS2Yf();
			// Every element stays null until this runs.
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Styles are registered after the elements, and each element's Style key must equal one
		/// registered key for its pen width or fill to apply.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Prodige.Drawing.Styles.TextAppearance indAp = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance indAp_1 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance indAp_2 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance indAp_3 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance indAp_4 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance indAp_5 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance indAp_6 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance indAp_7 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.Stroke indPen = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_1 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_2 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_3 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_4 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_5 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_6 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_7 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_8 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_9 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_10 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_11 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_12 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_13 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_14 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_15 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_16 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_17 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_18 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_19 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_20 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke indPen_21 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			this.layer1 = new Prodige.Drawing.Group();
			this.g3785 = new Prodige.Drawing.Group();
			this.g3549 = new Prodige.Drawing.Group();
			this.path5517 = new Prodige.Drawing.Path();
			this.path5509 = new Prodige.Drawing.Path();
			this.path5511 = new Prodige.Drawing.Path();
			this.path5513 = new Prodige.Drawing.Path();
			this.path5515 = new Prodige.Drawing.Path();
			this.path5519 = new Prodige.Drawing.Path();
			this.path5533 = new Prodige.Drawing.Path();
			this.g3490 = new Prodige.Drawing.Group();
			this.path5535 = new Prodige.Drawing.Path();
			this.path5537 = new Prodige.Drawing.Path();
			this.path5539 = new Prodige.Drawing.Path();
			this.path5541 = new Prodige.Drawing.Path();
			this.path5543 = new Prodige.Drawing.Path();
			this.path5545 = new Prodige.Drawing.Path();
			this.path5547 = new Prodige.Drawing.Path();
			this.text3527 = new Prodige.Drawing.PointText();
			this.text3531 = new Prodige.Drawing.PointText();
			this.text3582 = new Prodige.Drawing.PointText();
			this.text3586 = new Prodige.Drawing.PointText();
			this.text3590 = new Prodige.Drawing.PointText();
			this.text3594 = new Prodige.Drawing.PointText();
			this.text3598 = new Prodige.Drawing.PointText();
			this.text3602 = new Prodige.Drawing.PointText();
			this.path3715 = new Prodige.Drawing.Path();
			this.path3717 = new Prodige.Drawing.Path();
			this.path3719 = new Prodige.Drawing.Path();
			this.path3721 = new Prodige.Drawing.Path();
			this.path3727 = new Prodige.Drawing.Path();
			this.path3729 = new Prodige.Drawing.Path();
			this.path3731 = new Prodige.Drawing.Path();
			this.path3733 = new Prodige.Drawing.Path();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// layer1
			// 
			this.layer1.Elements.AddRange(new Prodige.Drawing.Element[] {
									this.g3785});
			this.layer1.Translation = new Prodige.Drawing.Vector(-200.813F, -589.4111F);
			// 
			// g3785
			// 
			this.g3785.Elements.AddRange(new Prodige.Drawing.Element[] {
									this.g3549,
									this.g3490,
									this.text3527,
									this.text3531,
									this.text3582,
									this.text3586,
									this.text3590,
									this.text3594,
									this.text3598,
									this.text3602,
									this.path3715,
									this.path3717,
									this.path3719,
									this.path3721,
									this.path3727,
									this.path3729,
									this.path3731,
									this.path3733});
			this.g3785.Translation = new Prodige.Drawing.Vector(0.812989F, 3.83463F);
			// 
			// g3549
			// 
			this.g3549.Elements.AddRange(new Prodige.Drawing.Element[] {
									this.path5517,
									this.path5509,
									this.path5511,
									this.path5513,
									this.path5515,
									this.path5519,
									this.path5533});
			this.g3549.Translation = new Prodige.Drawing.Vector(-196.5414F, 445.797F);
			// 
			// path5517
			// 
			this.path5517.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5517.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(322.2267F, -427.0564F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(337.4701F, -427.0564F),
									new Prodige.Drawing.PathPoint(337.4701F, -449.6316F)});
			this.path5517.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520110);
			// 
			// path5509
			// 
			this.path5509.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5509.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(234.7048F, -496.7312F, Prodige.Drawing.PointType.Corner)});
			this.path5509.Rotation = 180F;
			this.path5509.Scaling = new Prodige.Drawing.Scaling(2.151019F, 2.831658F);
			this.path5509.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520130);
			this.path5509.Translation = new Prodige.Drawing.Vector(57.03455F, 84.72507F);
			// 
			// path5511
			// 
			this.path5511.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5511.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(314.6052F, -427.0564F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(314.6052F, -396.9561F),
									new Prodige.Drawing.PathPoint(284.1183F, -396.9561F)});
			this.path5511.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520150);
			// 
			// path5513
			// 
			this.path5513.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5513.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(322.2269F, -412.0062F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(329.8486F, -412.0062F)});
			this.path5513.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520170);
			// 
			// path5515
			// 
			this.path5515.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5515.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(337.4701F, -374.3808F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(337.4704F, -396.9561F),
									new Prodige.Drawing.PathPoint(322.2269F, -396.9561F)});
			this.path5515.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520190);
			// 
			// path5519
			// 
			this.path5519.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5519.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(322.2269F, -434.5815F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(322.2269F, -389.431F)});
			this.path5519.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520210);
			// 
			// path5533
			// 
			this.path5533.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5533.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(337.4704F, -396.9561F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(337.4704F, -412.0062F),
									new Prodige.Drawing.PathPoint(329.8486F, -412.0062F)});
			this.path5533.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520230);
			// 
			// g3490
			// 
			this.g3490.Elements.AddRange(new Prodige.Drawing.Element[] {
									this.path5535,
									this.path5537,
									this.path5539,
									this.path5541,
									this.path5543,
									this.path5545,
									this.path5547});
			this.g3490.Scaling = new Prodige.Drawing.Scaling(2.151019F, 2.123744F);
			this.g3490.Translation = new Prodige.Drawing.Vector(-181.2592F, 546.3486F);
			// 
			// path5535
			// 
			this.path5535.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5535.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(234.7048F, -496.7313F, Prodige.Drawing.PointType.Corner)});
			this.path5535.Rotation = 180F;
			this.path5535.Scaling = new Prodige.Drawing.Scaling(1F, 1.333333F);
			this.path5535.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520250);
			this.path5535.Translation = new Prodige.Drawing.Vector(-31.88959F, -15.82672F);
			// 
			// path5537
			// 
			this.path5537.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5537.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(213.4449F, -519.6446F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(213.4449F, -505.4714F),
									new Prodige.Drawing.PathPoint(199.2717F, -505.4714F)});
			this.path5537.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520270);
			// 
			// path5539
			// 
			this.path5539.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5539.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(216.9883F, -512.558F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(220.5316F, -512.558F)});
			this.path5539.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520290);
			// 
			// path5541
			// 
			this.path5541.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5541.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(224.0747F, -494.8415F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(224.0749F, -505.4714F),
									new Prodige.Drawing.PathPoint(216.9883F, -505.4714F)});
			this.path5541.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520310);
			// 
			// path5543
			// 
			this.path5543.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5543.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(216.9883F, -519.6446F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(224.0749F, -519.6446F),
									new Prodige.Drawing.PathPoint(224.0749F, -530.2745F)});
			this.path5543.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520330);
			// 
			// path5545
			// 
			this.path5545.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5545.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(216.9883F, -523.1879F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(216.9883F, -501.928F)});
			this.path5545.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520350);
			// 
			// path5547
			// 
			this.path5547.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path5547.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(224.0749F, -505.4714F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(224.0749F, -512.558F),
									new Prodige.Drawing.PathPoint(220.5316F, -512.558F)});
			this.path5547.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520370);
			// 
			// text3527
			// 
			this.text3527.Location = new Prodige.Drawing.Vector(32.20386F, 89.1445F);
			this.text3527.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520390);
			this.text3527.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(73150);
			indAp.FaceName = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520410);
			indAp.FontStyle = System.Drawing.FontStyle.Bold;
			indAp.Size = 16F;
			indAp.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
			this.text3527.TextAppearance = indAp;
			// 
			// text3531
			// 
			this.text3531.Location = new Prodige.Drawing.Vector(116.2023F, 89.1445F);
			this.text3531.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520430);
			this.text3531.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(42802);
			indAp_1.FaceName = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520410);
			indAp_1.FontStyle = System.Drawing.FontStyle.Bold;
			indAp_1.Size = 16F;
			indAp_1.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
			this.text3531.TextAppearance = indAp_1;
			// 
			// text3582
			// 
			this.text3582.Location = new Prodige.Drawing.Vector(62.96652F, 0.5617981F);
			this.text3582.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520450);
			this.text3582.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(123250);
			indAp_2.FaceName = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520410);
			indAp_2.FontStyle = System.Drawing.FontStyle.Bold;
			indAp_2.Size = 12F;
			indAp_2.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
			this.text3582.TextAppearance = indAp_2;
			// 
			// text3586
			// 
			this.text3586.Location = new Prodige.Drawing.Vector(62.96652F, 71.42795F);
			this.text3586.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520470);
			this.text3586.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(125118);
			indAp_3.FaceName = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520410);
			indAp_3.FontStyle = System.Drawing.FontStyle.Bold;
			indAp_3.Size = 12F;
			indAp_3.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
			this.text3586.TextAppearance = indAp_3;
			// 
			// text3590
			// 
			this.text3590.Location = new Prodige.Drawing.Vector(-0.8129883F, 43.76767F);
			this.text3590.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520490);
			this.text3590.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(41320);
			indAp_4.FaceName = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520410);
			indAp_4.FontStyle = System.Drawing.FontStyle.Bold;
			indAp_4.Size = 12F;
			indAp_4.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
			this.text3590.TextAppearance = indAp_4;
			// 
			// text3594
			// 
			this.text3594.Location = new Prodige.Drawing.Vector(145.8912F, 0.5617981F);
			this.text3594.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520510);
			this.text3594.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(123250);
			indAp_5.FaceName = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520410);
			indAp_5.FontStyle = System.Drawing.FontStyle.Bold;
			indAp_5.Size = 12F;
			indAp_5.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
			this.text3594.TextAppearance = indAp_5;
			// 
			// text3598
			// 
			this.text3598.Location = new Prodige.Drawing.Vector(145.8912F, 71.42795F);
			this.text3598.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520530);
			this.text3598.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(125118);
			indAp_6.FaceName = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520410);
			indAp_6.FontStyle = System.Drawing.FontStyle.Bold;
			indAp_6.Size = 12F;
			indAp_6.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
			this.text3598.TextAppearance = indAp_6;
			// 
			// text3602
			// 
			this.text3602.Location = new Prodige.Drawing.Vector(82.11163F, 43.76767F);
			this.text3602.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520550);
			this.text3602.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(41320);
			indAp_7.FaceName = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520410);
			indAp_7.FontStyle = System.Drawing.FontStyle.Bold;
			indAp_7.Size = 12F;
			indAp_7.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
			this.text3602.TextAppearance = indAp_7;
			// 
			// path3715
			// 
			this.path3715.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path3715.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(56.97946F, -3.59726F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(56.97946F, 25.96121F)});
			this.path3715.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520570);
			// 
			// path3717
			// 
			this.path3717.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path3717.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(56.97946F, 40.13443F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(56.97946F, 71.14963F)});
			this.path3717.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520590);
			// 
			// path3719
			// 
			this.path3719.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path3719.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(141.1267F, 37.4678F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(145.5467F, 28.6279F),
									new Prodige.Drawing.PathPoint(136.7068F, 28.6279F),
									new Prodige.Drawing.PathPoint(141.1267F, 37.4678F)});
			this.path3719.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520610);
			// 
			// path3721
			// 
			this.path3721.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path3721.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(136.7068F, 37.4678F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(145.5467F, 37.4678F)});
			this.path3721.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520630);
			// 
			// path3727
			// 
			this.path3727.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path3727.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(141.1267F, -3.52243F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(141.1267F, 26.03604F)});
			this.path3727.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520650);
			// 
			// path3729
			// 
			this.path3729.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path3729.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(141.1267F, 40.20926F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(141.1267F, 71.22446F)});
			this.path3729.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520670);
			// 
			// path3731
			// 
			this.path3731.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path3731.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(56.97946F, 28.70273F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(52.55951F, 37.54263F),
									new Prodige.Drawing.PathPoint(61.39941F, 37.54263F),
									new Prodige.Drawing.PathPoint(56.97946F, 28.70273F)});
			this.path3731.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520690);
			// 
			// path3733
			// 
			this.path3733.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path3733.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
									new Prodige.Drawing.PathPoint(61.39941F, 28.70273F, Prodige.Drawing.PointType.Corner),
									new Prodige.Drawing.PathPoint(52.55951F, 28.70273F)});
			this.path3733.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520710);
			// 
			// mosfet
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
									this.layer1});
			indPen.Width = 3.786622F;
			indPen_1.Width = 1.534297F;
			indPen_2.Width = 3.786623F;
			indPen_3.Width = 3.786623F;
			indPen_4.Width = 3.786623F;
			indPen_5.Width = 5.301271F;
			indPen_6.Width = 3.786623F;
			indPen_7.Width = 1.534297F;
			indPen_8.Width = 1.771654F;
			indPen_9.Width = 1.771654F;
			indPen_10.Width = 1.771654F;
			indPen_11.Width = 1.771654F;
			indPen_12.Width = 2.480315F;
			indPen_13.Width = 1.771654F;
			indPen_14.Width = 1.772F;
			indPen_15.Width = 1.771652F;
			indPen_16.Width = 1.104987F;
			indPen_17.Width = 1.104987F;
			indPen_18.Width = 1.772F;
			indPen_19.Width = 1.771652F;
			indPen_20.Width = 1.104987F;
			indPen_21.Width = 1.104987F;
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520110), indPen));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520130), indPen_1));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520150), indPen_2));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520170), indPen_3));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520190), indPen_4));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520210), indPen_5));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520230), indPen_6));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520250), indPen_7));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520270), indPen_8));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520290), indPen_9));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520310), indPen_10));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520330), indPen_11));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520350), indPen_12));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520370), indPen_13));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520390), null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black)));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520430), null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black)));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520450), null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black)));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520470), null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black)));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520490), null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black)));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520510), null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black)));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520530), null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black)));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520550), null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black)));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520570), indPen_14));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520590), indPen_15));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520610), indPen_16));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520630), indPen_17));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520650), indPen_18));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520670), indPen_19));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520690), indPen_20));
			this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(520710), indPen_21));
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
