/*
 * Builds a fixed vector picture: a green panel with rows of silver lines, black bars, grids of
 * small silver squares, white text labels and two pairs of coloured markers. The constructor calls
 * InitializeComponent, which creates every shape, sets its geometry, fill, stroke and text, and
 * then adds them all to Elements in one AddRange. All of this setup runs between BeginInit and
 * EndInit on the picture itself. Nothing is computed at run time, so every position is a literal
 * that has to be edited by hand.
 */
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Holds no behaviour beyond its constructor, and each field keeps one shape for as long as the
    /// picture exists.
    /// </summary>
    public class DC1360Picture : Picture
    {
        /// <summary>
        /// Green panel at (419, 56), 420 by 393, so it spans x 419 to 839 and y 56 to 449; most
        /// other shapes are placed inside that span.
        /// </summary>
        private Rectangle rectangle1;
        /// <summary>
        /// First of polyline1 to polyline34, two-point silver lines from x 449 to 423 at y 87, 97
        /// and so on up to 417 (87 + 33 × 10), each 2 units wide.
        /// </summary>
        private Polyline polyline1;
        private Polyline polyline2;
        private Polyline polyline3;
        private Polyline polyline4;
        private Polyline polyline5;
        private Polyline polyline6;
        private Polyline polyline7;
        private Polyline polyline8;
        private Polyline polyline9;
        private Polyline polyline10;
        private Polyline polyline11;
        private Polyline polyline12;
        private Polyline polyline13;
        private Polyline polyline14;
        private Polyline polyline15;
        private Polyline polyline16;
        private Polyline polyline17;
        private Polyline polyline18;
        private Polyline polyline19;
        private Polyline polyline20;
        private Polyline polyline21;
        private Polyline polyline22;
        private Polyline polyline23;
        private Polyline polyline24;
        private Polyline polyline25;
        private Polyline polyline26;
        private Polyline polyline27;
        private Polyline polyline28;
        private Polyline polyline29;
        private Polyline polyline30;
        private Polyline polyline31;
        private Polyline polyline32;
        private Polyline polyline33;
        private Polyline polyline34;
        /// <summary>
        /// Black bar from x 392 to 434 and y 77 to 431, so it sits under the left ends of polyline1
        /// to polyline34.
        /// </summary>
        private Rectangle rectangle2;
        private Ellipse ellipse1;
        private PointText pointText12;
        private PointText pointText13;
        /// <summary>
        /// White-outlined frame at (921, 52.25), 71 by 45; pointText12 (x 976.25) and pointText13
        /// (x 935.25) both sit at y 85, inside it.
        /// </summary>
        private Rectangle rectangle7;
        private Rectangle rectangle8;
        /// <summary>
        /// Start of polyline38 to polyline47, each 26 units long at y 80, rotated 90 degrees, with
        /// 4-unit strokes whose start x steps by 10 from 666 to 756.
        /// </summary>
        private Polyline polyline38;
        private Polyline polyline39;
        private Polyline polyline40;
        private Polyline polyline41;
        private Polyline polyline42;
        private Polyline polyline43;
        private Polyline polyline44;
        private Polyline polyline45;
        private Polyline polyline46;
        private Polyline polyline47;
        /// <summary>
        /// Start of polyline48 to polyline57, which repeat the previous ten at y 451.5 with an x
        /// scale of 1.269231, so each 26-unit line comes out about 33 units long.
        /// </summary>
        private Polyline polyline48;
        private Polyline polyline49;
        private Polyline polyline50;
        private Polyline polyline51;
        private Polyline polyline52;
        private Polyline polyline53;
        private Polyline polyline54;
        private Polyline polyline55;
        private Polyline polyline56;
        private Polyline polyline57;
        /// <summary>
        /// Like rectangle8, rectangle22, rectangle35, rectangle50, rectangle51, rectangle53,
        /// rectangle54 and rectangle56, this reuses the base size 42 by 354 with a Scaling and a
        /// 90-degree rotation. For example, rectangle56 scales to about 8.047614 × 42 ≈ 338 by
        /// 0.03672317 × 354 ≈ 13.
        /// </summary>
        private Rectangle rectangle9;
        private Rectangle rectangle10;
        private PointText pointText8;
        private PointText pointText1;
        private Rectangle rectangle11;
        private PointText pointText2;
        private Rectangle rectangle12;
        private Rectangle rectangle13;
        private Rectangle rectangle14;
        private Rectangle rectangle15;
        private PointText pointText3;
        private PointText pointText4;
        private PointText pointText5;
        private Rectangle rectangle17;
        private Rectangle rectangle16;
        private Rectangle rectangle18;
        private Rectangle rectangle19;
        private Rectangle rectangle20;
        private PointText pointText6;
        private PointText pointText7;
        private PointText pointText9;
        private Rectangle rectangle21;
        private Rectangle rectangle22;
        private Rectangle rectangle23;
        private Rectangle rectangle24;
        private Rectangle rectangle25;
        private Rectangle rectangle26;
        private Rectangle rectangle27;
        private Rectangle rectangle28;
        private Rectangle rectangle29;
        private Rectangle rectangle30;
        private Rectangle rectangle31;
        private Rectangle rectangle32;
        private Rectangle rectangle33;
        private Rectangle rectangle34;
        private Rectangle rectangle35;
        private Rectangle rectangle36;
        private Rectangle rectangle37;
        private Rectangle rectangle38;
        private Rectangle rectangle39;
        private Rectangle rectangle40;
        private Rectangle rectangle41;
        private Rectangle rectangle42;
        private Rectangle rectangle43;
        private Rectangle rectangle44;
        private Rectangle rectangle45;
        private Rectangle rectangle46;
        private Rectangle rectangle47;
        private Rectangle rectangle48;
        private Rectangle rectangle49;
        private Rectangle rectangle50;
        private Rectangle rectangle51;
        private Rectangle rectangle52;
        private PointText pointText10;
        private PointText pointText14;
        /// <summary>
        /// rectangle53 to pointText16 copy the rectangle50 to pointText14 group shifted 30 units
        /// left (765.5 to 735.5, 781 to 751, 787 to 757). Only the text key of the rotated -90
        /// label differs.
        /// </summary>
        private Rectangle rectangle53;
        private Rectangle rectangle54;
        private Rectangle rectangle55;
        private PointText pointText15;
        private PointText pointText16;
        private Rectangle rectangle56;
        private Rectangle rectangle57;
        private Rectangle rectangle58;
        private Rectangle rectangle59;
        private Rectangle rectangle60;
        private Rectangle rectangle61;
        private Rectangle rectangle62;
        private Rectangle rectangle63;
        private Rectangle rectangle64;
        private Rectangle rectangle65;
        private Rectangle rectangle66;
        private Rectangle rectangle67;
        private Rectangle rectangle68;
        private Rectangle rectangle69;
        private Rectangle rectangle70;
        private Rectangle rectangle71;
        private Rectangle rectangle72;
        private Rectangle rectangle73;
        private Rectangle rectangle74;
        private Rectangle rectangle75;
        private Rectangle rectangle76;
        private Rectangle rectangle77;
        private Rectangle rectangle78;
        private Rectangle rectangle79;
        private Rectangle rectangle80;
        private Rectangle rectangle81;
        private Rectangle rectangle82;
        private Rectangle rectangle83;
        private Rectangle rectangle84;
        private Rectangle rectangle85;
        private Rectangle rectangle86;
        private Rectangle rectangle87;
        private Rectangle rectangle88;
        private Rectangle rectangle89;
        private Rectangle rectangle90;
        private Rectangle rectangle91;
        private Rectangle rectangle92;
        private Rectangle rectangle93;
        private Rectangle rectangle94;
        private Rectangle rectangle95;
        private Rectangle rectangle96;
        private Rectangle rectangle97;
        private Rectangle rectangle98;
        private Rectangle rectangle99;
        private Rectangle rectangle100;
        private Rectangle rectangle101;
        private Rectangle rectangle102;
        private Rectangle rectangle103;
        private Rectangle rectangle104;
        private Rectangle rectangle105;
        private Rectangle rectangle106;
        private Rectangle rectangle107;
        private Rectangle rectangle108;
        private Rectangle rectangle109;
        private Rectangle rectangle110;
        private Rectangle rectangle111;
        private Rectangle rectangle112;
        private Rectangle rectangle113;
        private Rectangle rectangle114;
        private Rectangle rectangle115;
        private Rectangle rectangle116;
        private Rectangle rectangle117;
        private Rectangle rectangle118;
        private Rectangle rectangle119;
        private Rectangle rectangle120;
        private Rectangle rectangle121;
        private Rectangle rectangle122;
        private Rectangle rectangle123;
        private Rectangle rectangle124;
        private PointText pointText17;
        private PointText pointText18;
        private PointText pointText19;
        private PointText pointText20;
        private PointText pointText21;
        private PointText pointText11;
        private PointText pointText22;
        /// <summary>
        /// rectangle4 (red, alpha 170) and rectangle3 (white, alpha 170) are 30 units apart
        /// vertically (356.5 and 386.5). The same 30-unit offset separates pointText22 from
        /// pointText11 and rectangle125 from rectangle6.
        /// </summary>
        private Rectangle rectangle4;
        private Rectangle rectangle3;
        private Rectangle rectangle6;
        /// <summary>
        /// Red path-gradient rounded rectangle, matching rectangle6 except for its end colour,
        /// BlendFocus and its own anti-aliased RenderAppearance.
        /// </summary>
        private Rectangle rectangle125;

        /// <summary>
        /// Builds the whole drawing immediately, so an instance is complete as soon as it is
        /// constructed.
        /// </summary>
        public DC1360Picture()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Creates each Stroke and TextAppearance once and hands it to exactly one shape, so
        /// changing one width or font size affects only that shape. Every shape is constructed
        /// before BeginInit, configured after it, and added to Elements just before EndInit. The
        /// AddRange order is not the field order: for example, ellipse1 follows rectangle11 there,
        /// and pointText22 follows rectangle4.
        /// </summary>
        private void InitializeComponent()
        {
            Stroke stroke44 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke47 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke51 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke53 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke55 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke57 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke59 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke61 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke65 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke67 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke69 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke73 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke75 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke77 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke79 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke81 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke83 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke85 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke87 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke89 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke91 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke93 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke95 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke97 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke99 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke101 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke103 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke105 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke107 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke109 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke111 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke114 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke121 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke124 = new Stroke(System.Drawing.Color.Silver);
            TextAppearance textAppearance165 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance166 = new TextAppearance(System.Drawing.Color.White);
            Stroke stroke118 = new Stroke(System.Drawing.Color.White);
            Stroke stroke126 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke128 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke131 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke133 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke135 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke137 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke139 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke141 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke143 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke145 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke147 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke149 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke151 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke153 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke155 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke157 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke159 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke161 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke163 = new Stroke(System.Drawing.Color.Silver);
            Stroke stroke165 = new Stroke(System.Drawing.Color.Silver);
            TextAppearance textAppearance1159 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance167 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance168 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1160 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1161 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1162 = new TextAppearance(System.Drawing.Color.White);
            Stroke stroke184 = new Stroke(System.Drawing.Color.White);
            TextAppearance textAppearance1163 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1164 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1165 = new TextAppearance(System.Drawing.Color.White);
            Stroke stroke186 = new Stroke(System.Drawing.Color.White);
            Stroke stroke188 = new Stroke(System.Drawing.Color.White);
            TextAppearance textAppearance1166 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1167 = new TextAppearance(System.Drawing.Color.White);
            Stroke stroke190 = new Stroke(System.Drawing.Color.White);
            TextAppearance textAppearance1168 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1169 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1170 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1171 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1172 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1173 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1174 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1175 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance1176 = new TextAppearance(System.Drawing.Color.White);
            Stroke stroke200 = new Stroke(System.Drawing.Color.White);
            Stroke stroke202 = new Stroke(System.Drawing.Color.White);
            PathGradientFill pathGradientFill015 = new PathGradientFill(GradientType.Path);
            Stroke stroke204 = new Stroke(System.Drawing.Color.White);
            PathGradientFill pathGradientFill1 = new PathGradientFill(GradientType.Path);
            RenderAppearance renderAppearance1 = new RenderAppearance();
            Stroke stroke206 = new Stroke(System.Drawing.Color.White);

            this.rectangle1 = new Rectangle();
            this.polyline1 = new Polyline();
            this.polyline2 = new Polyline();
            this.polyline3 = new Polyline();
            this.polyline4 = new Polyline();
            this.polyline5 = new Polyline();
            this.polyline6 = new Polyline();
            this.polyline7 = new Polyline();
            this.polyline8 = new Polyline();
            this.polyline9 = new Polyline();
            this.polyline10 = new Polyline();
            this.polyline11 = new Polyline();
            this.polyline12 = new Polyline();
            this.polyline13 = new Polyline();
            this.polyline14 = new Polyline();
            this.polyline15 = new Polyline();
            this.polyline16 = new Polyline();
            this.polyline17 = new Polyline();
            this.polyline18 = new Polyline();
            this.polyline19 = new Polyline();
            this.polyline20 = new Polyline();
            this.polyline21 = new Polyline();
            this.polyline22 = new Polyline();
            this.polyline23 = new Polyline();
            this.polyline24 = new Polyline();
            this.polyline25 = new Polyline();
            this.polyline26 = new Polyline();
            this.polyline27 = new Polyline();
            this.polyline28 = new Polyline();
            this.polyline29 = new Polyline();
            this.polyline30 = new Polyline();
            this.polyline31 = new Polyline();
            this.polyline32 = new Polyline();
            this.polyline33 = new Polyline();
            this.polyline34 = new Polyline();
            this.rectangle2 = new Rectangle();
            this.ellipse1 = new Ellipse();
            this.pointText12 = new PointText();
            this.pointText13 = new PointText();
            this.rectangle7 = new Rectangle();
            this.rectangle8 = new Rectangle();
            this.polyline38 = new Polyline();
            this.polyline39 = new Polyline();
            this.polyline40 = new Polyline();
            this.polyline41 = new Polyline();
            this.polyline42 = new Polyline();
            this.polyline43 = new Polyline();
            this.polyline44 = new Polyline();
            this.polyline45 = new Polyline();
            this.polyline46 = new Polyline();
            this.polyline47 = new Polyline();
            this.polyline48 = new Polyline();
            this.polyline49 = new Polyline();
            this.polyline50 = new Polyline();
            this.polyline51 = new Polyline();
            this.polyline52 = new Polyline();
            this.polyline53 = new Polyline();
            this.polyline54 = new Polyline();
            this.polyline55 = new Polyline();
            this.polyline56 = new Polyline();
            this.polyline57 = new Polyline();
            this.rectangle9 = new Rectangle();
            this.rectangle10 = new Rectangle();
            this.pointText8 = new PointText();
            this.pointText1 = new PointText();
            this.rectangle11 = new Rectangle();
            this.pointText2 = new PointText();
            this.rectangle12 = new Rectangle();
            this.rectangle13 = new Rectangle();
            this.rectangle14 = new Rectangle();
            this.rectangle15 = new Rectangle();
            this.pointText3 = new PointText();
            this.pointText4 = new PointText();
            this.pointText5 = new PointText();
            this.rectangle17 = new Rectangle();
            this.rectangle16 = new Rectangle();
            this.rectangle18 = new Rectangle();
            this.rectangle19 = new Rectangle();
            this.rectangle20 = new Rectangle();
            this.pointText6 = new PointText();
            this.pointText7 = new PointText();
            this.pointText9 = new PointText();
            this.rectangle21 = new Rectangle();
            this.rectangle22 = new Rectangle();
            this.rectangle23 = new Rectangle();
            this.rectangle24 = new Rectangle();
            this.rectangle25 = new Rectangle();
            this.rectangle26 = new Rectangle();
            this.rectangle27 = new Rectangle();
            this.rectangle28 = new Rectangle();
            this.rectangle29 = new Rectangle();
            this.rectangle30 = new Rectangle();
            this.rectangle31 = new Rectangle();
            this.rectangle32 = new Rectangle();
            this.rectangle33 = new Rectangle();
            this.rectangle34 = new Rectangle();
            this.rectangle35 = new Rectangle();
            this.rectangle36 = new Rectangle();
            this.rectangle37 = new Rectangle();
            this.rectangle38 = new Rectangle();
            this.rectangle39 = new Rectangle();
            this.rectangle40 = new Rectangle();
            this.rectangle41 = new Rectangle();
            this.rectangle42 = new Rectangle();
            this.rectangle43 = new Rectangle();
            this.rectangle44 = new Rectangle();
            this.rectangle45 = new Rectangle();
            this.rectangle46 = new Rectangle();
            this.rectangle47 = new Rectangle();
            this.rectangle48 = new Rectangle();
            this.rectangle49 = new Rectangle();
            this.rectangle50 = new Rectangle();
            this.rectangle51 = new Rectangle();
            this.rectangle52 = new Rectangle();
            this.pointText10 = new PointText();
            this.pointText14 = new PointText();
            this.rectangle53 = new Rectangle();
            this.rectangle54 = new Rectangle();
            this.rectangle55 = new Rectangle();
            this.pointText15 = new PointText();
            this.pointText16 = new PointText();
            this.rectangle56 = new Rectangle();
            this.rectangle57 = new Rectangle();
            this.rectangle58 = new Rectangle();
            this.rectangle59 = new Rectangle();
            this.rectangle60 = new Rectangle();
            this.rectangle61 = new Rectangle();
            this.rectangle62 = new Rectangle();
            this.rectangle63 = new Rectangle();
            this.rectangle64 = new Rectangle();
            this.rectangle65 = new Rectangle();
            this.rectangle66 = new Rectangle();
            this.rectangle67 = new Rectangle();
            this.rectangle68 = new Rectangle();
            this.rectangle69 = new Rectangle();
            this.rectangle70 = new Rectangle();
            this.rectangle71 = new Rectangle();
            this.rectangle72 = new Rectangle();
            this.rectangle73 = new Rectangle();
            this.rectangle74 = new Rectangle();
            this.rectangle75 = new Rectangle();
            this.rectangle76 = new Rectangle();
            this.rectangle77 = new Rectangle();
            this.rectangle78 = new Rectangle();
            this.rectangle79 = new Rectangle();
            this.rectangle80 = new Rectangle();
            this.rectangle81 = new Rectangle();
            this.rectangle82 = new Rectangle();
            this.rectangle83 = new Rectangle();
            this.rectangle84 = new Rectangle();
            this.rectangle85 = new Rectangle();
            this.rectangle86 = new Rectangle();
            this.rectangle87 = new Rectangle();
            this.rectangle88 = new Rectangle();
            this.rectangle89 = new Rectangle();
            this.rectangle90 = new Rectangle();
            this.rectangle91 = new Rectangle();
            this.rectangle92 = new Rectangle();
            this.rectangle93 = new Rectangle();
            this.rectangle94 = new Rectangle();
            this.rectangle95 = new Rectangle();
            this.rectangle96 = new Rectangle();
            this.rectangle97 = new Rectangle();
            this.rectangle98 = new Rectangle();
            this.rectangle99 = new Rectangle();
            this.rectangle100 = new Rectangle();
            this.rectangle101 = new Rectangle();
            this.rectangle102 = new Rectangle();
            this.rectangle103 = new Rectangle();
            this.rectangle104 = new Rectangle();
            this.rectangle105 = new Rectangle();
            this.rectangle106 = new Rectangle();
            this.rectangle107 = new Rectangle();
            this.rectangle108 = new Rectangle();
            this.rectangle109 = new Rectangle();
            this.rectangle110 = new Rectangle();
            this.rectangle111 = new Rectangle();
            this.rectangle112 = new Rectangle();
            this.rectangle113 = new Rectangle();
            this.rectangle114 = new Rectangle();
            this.rectangle115 = new Rectangle();
            this.rectangle116 = new Rectangle();
            this.rectangle117 = new Rectangle();
            this.rectangle118 = new Rectangle();
            this.rectangle119 = new Rectangle();
            this.rectangle120 = new Rectangle();
            this.rectangle121 = new Rectangle();
            this.rectangle122 = new Rectangle();
            this.rectangle123 = new Rectangle();
            this.rectangle124 = new Rectangle();
            this.pointText17 = new PointText();
            this.pointText18 = new PointText();
            this.pointText19 = new PointText();
            this.pointText20 = new PointText();
            this.pointText21 = new PointText();
            this.pointText11 = new PointText();
            this.pointText22 = new PointText();
            this.rectangle4 = new Rectangle();
            this.rectangle3 = new Rectangle();
            this.rectangle6 = new Rectangle();
            this.rectangle125 = new Rectangle();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            // 
            // rectangle1
            // 
            this.rectangle1.Fill = new SolidFill(System.Drawing.Color.Green);
            this.rectangle1.Location = new Vector(419F, 56F);
            this.rectangle1.Size = new FSize(420F, 393F);

            // 
            // polyline1
            // 
            this.polyline1.DrawAction = ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Vector[] {
            new Vector(449F, 87F),
            new Vector(423F, 87F)});
            stroke44.Width = 2F;
            this.polyline1.Stroke = stroke44;

            // 
            // polyline2
            // 
            this.polyline2.DrawAction = ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Vector[] {
            new Vector(449F, 97F),
            new Vector(423F, 97F)});
            stroke47.Width = 2F;
            this.polyline2.Stroke = stroke47;

            // 
            // polyline3
            // 
            this.polyline3.DrawAction = ShapeDrawAction.Edge;
            this.polyline3.Points.AddRange(new Vector[] {
            new Vector(449F, 107F),
            new Vector(423F, 107F)});
            stroke51.Width = 2F;
            this.polyline3.Stroke = stroke51;

            // 
            // polyline4
            // 
            this.polyline4.DrawAction = ShapeDrawAction.Edge;
            this.polyline4.Points.AddRange(new Vector[] {
            new Vector(449F, 117F),
            new Vector(423F, 117F)});
            stroke53.Width = 2F;
            this.polyline4.Stroke = stroke53;

            // 
            // polyline5
            // 
            this.polyline5.DrawAction = ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new Vector[] {
            new Vector(449F, 127F),
            new Vector(423F, 127F)});
            stroke55.Width = 2F;
            this.polyline5.Stroke = stroke55;

            // 
            // polyline6
            // 
            this.polyline6.DrawAction = ShapeDrawAction.Edge;
            this.polyline6.Points.AddRange(new Vector[] {
            new Vector(449F, 137F),
            new Vector(423F, 137F)});
            stroke57.Width = 2F;
            this.polyline6.Stroke = stroke57;

            // 
            // polyline7
            // 
            this.polyline7.DrawAction = ShapeDrawAction.Edge;
            this.polyline7.Points.AddRange(new Vector[] {
            new Vector(449F, 147F),
            new Vector(423F, 147F)});
            stroke59.Width = 2F;
            this.polyline7.Stroke = stroke59;

            // 
            // polyline8
            // 
            this.polyline8.DrawAction = ShapeDrawAction.Edge;
            this.polyline8.Points.AddRange(new Vector[] {
            new Vector(449F, 157F),
            new Vector(423F, 157F)});
            stroke61.Width = 2F;
            this.polyline8.Stroke = stroke61;

            // 
            // polyline9
            // 
            this.polyline9.DrawAction = ShapeDrawAction.Edge;
            this.polyline9.Points.AddRange(new Vector[] {
            new Vector(449F, 167F),
            new Vector(423F, 167F)});
            stroke65.Width = 2F;
            this.polyline9.Stroke = stroke65;

            // 
            // polyline10
            // 
            this.polyline10.DrawAction = ShapeDrawAction.Edge;
            this.polyline10.Points.AddRange(new Vector[] {
            new Vector(449F, 177F),
            new Vector(423F, 177F)});
            stroke67.Width = 2F;
            this.polyline10.Stroke = stroke67;

            // 
            // polyline11
            // 
            this.polyline11.DrawAction = ShapeDrawAction.Edge;
            this.polyline11.Points.AddRange(new Vector[] {
            new Vector(449F, 187F),
            new Vector(423F, 187F)});
            stroke69.Width = 2F;
            this.polyline11.Stroke = stroke69;

            // 
            // polyline12
            // 
            this.polyline12.DrawAction = ShapeDrawAction.Edge;
            this.polyline12.Points.AddRange(new Vector[] {
            new Vector(449F, 197F),
            new Vector(423F, 197F)});
            stroke73.Width = 2F;
            this.polyline12.Stroke = stroke73;

            // 
            // polyline13
            // 
            this.polyline13.DrawAction = ShapeDrawAction.Edge;
            this.polyline13.Points.AddRange(new Vector[] {
            new Vector(449F, 207F),
            new Vector(423F, 207F)});
            stroke75.Width = 2F;
            this.polyline13.Stroke = stroke75;

            // 
            // polyline14
            // 
            this.polyline14.DrawAction = ShapeDrawAction.Edge;
            this.polyline14.Points.AddRange(new Vector[] {
            new Vector(449F, 217F),
            new Vector(423F, 217F)});
            stroke77.Width = 2F;
            this.polyline14.Stroke = stroke77;

            // 
            // polyline15
            // 
            this.polyline15.DrawAction = ShapeDrawAction.Edge;
            this.polyline15.Points.AddRange(new Vector[] {
            new Vector(449F, 227F),
            new Vector(423F, 227F)});
            stroke79.Width = 2F;
            this.polyline15.Stroke = stroke79;

            // 
            // polyline16
            // 
            this.polyline16.DrawAction = ShapeDrawAction.Edge;
            this.polyline16.Points.AddRange(new Vector[] {
            new Vector(449F, 237F),
            new Vector(423F, 237F)});
            stroke81.Width = 2F;
            this.polyline16.Stroke = stroke81;

            // 
            // polyline17
            // 
            this.polyline17.DrawAction = ShapeDrawAction.Edge;
            this.polyline17.Points.AddRange(new Vector[] {
            new Vector(449F, 247F),
            new Vector(423F, 247F)});
            stroke83.Width = 2F;
            this.polyline17.Stroke = stroke83;

            // 
            // polyline18
            // 
            this.polyline18.DrawAction = ShapeDrawAction.Edge;
            this.polyline18.Points.AddRange(new Vector[] {
            new Vector(449F, 257F),
            new Vector(423F, 257F)});
            stroke85.Width = 2F;
            this.polyline18.Stroke = stroke85;

            // 
            // polyline19
            // 
            this.polyline19.DrawAction = ShapeDrawAction.Edge;
            this.polyline19.Points.AddRange(new Vector[] {
            new Vector(449F, 267F),
            new Vector(423F, 267F)});
            stroke87.Width = 2F;
            this.polyline19.Stroke = stroke87;

            // 
            // polyline20
            // 
            this.polyline20.DrawAction = ShapeDrawAction.Edge;
            this.polyline20.Points.AddRange(new Vector[] {
            new Vector(449F, 277F),
            new Vector(423F, 277F)});
            stroke89.Width = 2F;
            this.polyline20.Stroke = stroke89;

            // 
            // polyline21
            // 
            this.polyline21.DrawAction = ShapeDrawAction.Edge;
            this.polyline21.Points.AddRange(new Vector[] {
            new Vector(449F, 287F),
            new Vector(423F, 287F)});
            stroke91.Width = 2F;
            this.polyline21.Stroke = stroke91;

            // 
            // polyline22
            // 
            this.polyline22.DrawAction = ShapeDrawAction.Edge;
            this.polyline22.Points.AddRange(new Vector[] {
            new Vector(449F, 297F),
            new Vector(423F, 297F)});
            stroke93.Width = 2F;
            this.polyline22.Stroke = stroke93;

            // 
            // polyline23
            // 
            this.polyline23.DrawAction = ShapeDrawAction.Edge;
            this.polyline23.Points.AddRange(new Vector[] {
            new Vector(449F, 307F),
            new Vector(423F, 307F)});
            stroke95.Width = 2F;
            this.polyline23.Stroke = stroke95;

            // 
            // polyline24
            // 
            this.polyline24.DrawAction = ShapeDrawAction.Edge;
            this.polyline24.Points.AddRange(new Vector[] {
            new Vector(449F, 317F),
            new Vector(423F, 317F)});
            stroke97.Width = 2F;
            this.polyline24.Stroke = stroke97;

            // 
            // polyline25
            // 
            this.polyline25.DrawAction = ShapeDrawAction.Edge;
            this.polyline25.Points.AddRange(new Vector[] {
            new Vector(449F, 327F),
            new Vector(423F, 327F)});
            stroke99.Width = 2F;
            this.polyline25.Stroke = stroke99;

            // 
            // polyline26
            // 
            this.polyline26.DrawAction = ShapeDrawAction.Edge;
            this.polyline26.Points.AddRange(new Vector[] {
            new Vector(449F, 337F),
            new Vector(423F, 337F)});
            stroke101.Width = 2F;
            this.polyline26.Stroke = stroke101;

            // 
            // polyline27
            // 
            this.polyline27.DrawAction = ShapeDrawAction.Edge;
            this.polyline27.Points.AddRange(new Vector[] {
            new Vector(449F, 347F),
            new Vector(423F, 347F)});
            stroke103.Width = 2F;
            this.polyline27.Stroke = stroke103;

            // 
            // polyline28
            // 
            this.polyline28.DrawAction = ShapeDrawAction.Edge;
            this.polyline28.Points.AddRange(new Vector[] {
            new Vector(449F, 357F),
            new Vector(423F, 357F)});
            stroke105.Width = 2F;
            this.polyline28.Stroke = stroke105;

            // 
            // polyline29
            // 
            this.polyline29.DrawAction = ShapeDrawAction.Edge;
            this.polyline29.Points.AddRange(new Vector[] {
            new Vector(449F, 367F),
            new Vector(423F, 367F)});
            stroke107.Width = 2F;
            this.polyline29.Stroke = stroke107;

            // 
            // polyline30
            // 
            this.polyline30.DrawAction = ShapeDrawAction.Edge;
            this.polyline30.Points.AddRange(new Vector[] {
            new Vector(449F, 377F),
            new Vector(423F, 377F)});
            stroke109.Width = 2F;
            this.polyline30.Stroke = stroke109;

            // 
            // polyline31
            // 
            this.polyline31.DrawAction = ShapeDrawAction.Edge;
            this.polyline31.Points.AddRange(new Vector[] {
            new Vector(449F, 387F),
            new Vector(423F, 387F)});
            stroke111.Width = 2F;
            this.polyline31.Stroke = stroke111;

            // 
            // polyline32
            // 
            this.polyline32.DrawAction = ShapeDrawAction.Edge;
            this.polyline32.Points.AddRange(new Vector[] {
            new Vector(449F, 397F),
            new Vector(423F, 397F)});
            stroke114.Width = 2F;
            this.polyline32.Stroke = stroke114;

            // 
            // polyline33
            // 
            this.polyline33.DrawAction = ShapeDrawAction.Edge;
            this.polyline33.Points.AddRange(new Vector[] {
            new Vector(449F, 407F),
            new Vector(423F, 407F)});
            stroke121.Width = 2F;
            this.polyline33.Stroke = stroke121;

            // 
            // polyline34
            // 
            this.polyline34.DrawAction = ShapeDrawAction.Edge;
            this.polyline34.Points.AddRange(new Vector[] {
            new Vector(449F, 417F),
            new Vector(423F, 417F)});
            stroke124.Width = 2F;
            this.polyline34.Stroke = stroke124;

            // 
            // rectangle2
            // 
            this.rectangle2.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle2.Location = new Vector(392F, 77F);
            this.rectangle2.Size = new FSize(42F, 354F);

            // 
            // ellipse1
            // 
            this.ellipse1.Fill = new SolidFill(System.Drawing.Color.Black);
            this.ellipse1.Location = new Vector(691F, 367F);
            this.ellipse1.Size = new FSize(13F, 13F);

            // 
            // pointText12
            // 
            this.pointText12.Location = new Vector(976.25F, 85F);
            this.pointText12.Rotation = 180F;
            this.pointText12.Text = StringTable.Get(466568);
            textAppearance165.Size = 8F;
            this.pointText12.TextAppearance = textAppearance165;

            // 
            // pointText13
            // 
            this.pointText13.Location = new Vector(935.25F, 85F);
            this.pointText13.Rotation = 180F;
            this.pointText13.Text = StringTable.Get(404702);
            textAppearance166.Size = 8F;
            this.pointText13.TextAppearance = textAppearance166;

            // 
            // rectangle7
            // 
            this.rectangle7.DrawAction = ShapeDrawAction.Edge;
            this.rectangle7.Location = new Vector(921F, 52.25F);
            this.rectangle7.Size = new FSize(71F, 45F);
            stroke118.Width = 2F;
            this.rectangle7.Stroke = stroke118;

            // 
            // rectangle8
            // 
            this.rectangle8.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle8.Location = new Vector(676F, -109F);
            this.rectangle8.Rotation = 90F;
            this.rectangle8.Scaling = new Scaling(0.5238097F, 0.2768362F);
            this.rectangle8.Size = new FSize(42F, 354F);

            // 
            // polyline38
            // 
            this.polyline38.DrawAction = ShapeDrawAction.Edge;
            this.polyline38.Points.AddRange(new Vector[] {
            new Vector(666F, 80F),
            new Vector(640F, 80F)});
            this.polyline38.Rotation = 90F;
            stroke126.Width = 4F;
            this.polyline38.Stroke = stroke126;

            // 
            // polyline39
            // 
            this.polyline39.DrawAction = ShapeDrawAction.Edge;
            this.polyline39.Points.AddRange(new Vector[] {
            new Vector(676F, 80F),
            new Vector(650F, 80F)});
            this.polyline39.Rotation = 90F;
            stroke128.Width = 4F;
            this.polyline39.Stroke = stroke128;

            // 
            // polyline40
            // 
            this.polyline40.DrawAction = ShapeDrawAction.Edge;
            this.polyline40.Points.AddRange(new Vector[] {
            new Vector(686F, 80F),
            new Vector(660F, 80F)});
            this.polyline40.Rotation = 90F;
            stroke131.Width = 4F;
            this.polyline40.Stroke = stroke131;

            // 
            // polyline41
            // 
            this.polyline41.DrawAction = ShapeDrawAction.Edge;
            this.polyline41.Points.AddRange(new Vector[] {
            new Vector(696F, 80F),
            new Vector(670F, 80F)});
            this.polyline41.Rotation = 90F;
            stroke133.Width = 4F;
            this.polyline41.Stroke = stroke133;

            // 
            // polyline42
            // 
            this.polyline42.DrawAction = ShapeDrawAction.Edge;
            this.polyline42.Points.AddRange(new Vector[] {
            new Vector(706F, 80F),
            new Vector(680F, 80F)});
            this.polyline42.Rotation = 90F;
            stroke135.Width = 4F;
            this.polyline42.Stroke = stroke135;

            // 
            // polyline43
            // 
            this.polyline43.DrawAction = ShapeDrawAction.Edge;
            this.polyline43.Points.AddRange(new Vector[] {
            new Vector(716F, 80F),
            new Vector(690F, 80F)});
            this.polyline43.Rotation = 90F;
            stroke137.Width = 4F;
            this.polyline43.Stroke = stroke137;

            // 
            // polyline44
            // 
            this.polyline44.DrawAction = ShapeDrawAction.Edge;
            this.polyline44.Points.AddRange(new Vector[] {
            new Vector(726F, 80F),
            new Vector(700F, 80F)});
            this.polyline44.Rotation = 90F;
            stroke139.Width = 4F;
            this.polyline44.Stroke = stroke139;

            // 
            // polyline45
            // 
            this.polyline45.DrawAction = ShapeDrawAction.Edge;
            this.polyline45.Points.AddRange(new Vector[] {
            new Vector(736F, 80F),
            new Vector(710F, 80F)});
            this.polyline45.Rotation = 90F;
            stroke141.Width = 4F;
            this.polyline45.Stroke = stroke141;

            // 
            // polyline46
            // 
            this.polyline46.DrawAction = ShapeDrawAction.Edge;
            this.polyline46.Points.AddRange(new Vector[] {
            new Vector(746F, 80F),
            new Vector(720F, 80F)});
            this.polyline46.Rotation = 90F;
            stroke143.Width = 4F;
            this.polyline46.Stroke = stroke143;

            // 
            // polyline47
            // 
            this.polyline47.DrawAction = ShapeDrawAction.Edge;
            this.polyline47.Points.AddRange(new Vector[] {
            new Vector(756F, 80F),
            new Vector(730F, 80F)});
            this.polyline47.Rotation = 90F;
            stroke145.Width = 4F;
            this.polyline47.Stroke = stroke145;

            // 
            // polyline48
            // 
            this.polyline48.DrawAction = ShapeDrawAction.Edge;
            this.polyline48.Points.AddRange(new Vector[] {
            new Vector(666F, 451.5F),
            new Vector(640F, 451.5F)});
            this.polyline48.Rotation = 90F;
            this.polyline48.Scaling = new Scaling(1.269231F, 1F);
            stroke147.Width = 4F;
            this.polyline48.Stroke = stroke147;

            // 
            // polyline49
            // 
            this.polyline49.DrawAction = ShapeDrawAction.Edge;
            this.polyline49.Points.AddRange(new Vector[] {
            new Vector(676F, 451.5F),
            new Vector(650F, 451.5F)});
            this.polyline49.Rotation = 90F;
            this.polyline49.Scaling = new Scaling(1.269231F, 1F);
            stroke149.Width = 4F;
            this.polyline49.Stroke = stroke149;

            // 
            // polyline50
            // 
            this.polyline50.DrawAction = ShapeDrawAction.Edge;
            this.polyline50.Points.AddRange(new Vector[] {
            new Vector(686F, 451.5F),
            new Vector(660F, 451.5F)});
            this.polyline50.Rotation = 90F;
            this.polyline50.Scaling = new Scaling(1.269231F, 1F);
            stroke151.Width = 4F;
            this.polyline50.Stroke = stroke151;

            // 
            // polyline51
            // 
            this.polyline51.DrawAction = ShapeDrawAction.Edge;
            this.polyline51.Points.AddRange(new Vector[] {
            new Vector(696F, 451.5F),
            new Vector(670F, 451.5F)});
            this.polyline51.Rotation = 90F;
            this.polyline51.Scaling = new Scaling(1.269231F, 1F);
            stroke153.Width = 4F;
            this.polyline51.Stroke = stroke153;

            // 
            // polyline52
            // 
            this.polyline52.DrawAction = ShapeDrawAction.Edge;
            this.polyline52.Points.AddRange(new Vector[] {
            new Vector(706F, 451.5F),
            new Vector(680F, 451.5F)});
            this.polyline52.Rotation = 90F;
            this.polyline52.Scaling = new Scaling(1.269231F, 1F);
            stroke155.Width = 4F;
            this.polyline52.Stroke = stroke155;

            // 
            // polyline53
            // 
            this.polyline53.DrawAction = ShapeDrawAction.Edge;
            this.polyline53.Points.AddRange(new Vector[] {
            new Vector(716F, 451.5F),
            new Vector(690F, 451.5F)});
            this.polyline53.Rotation = 90F;
            this.polyline53.Scaling = new Scaling(1.269231F, 1F);
            stroke157.Width = 4F;
            this.polyline53.Stroke = stroke157;

            // 
            // polyline54
            // 
            this.polyline54.DrawAction = ShapeDrawAction.Edge;
            this.polyline54.Points.AddRange(new Vector[] {
            new Vector(726F, 451.5F),
            new Vector(700F, 451.5F)});
            this.polyline54.Rotation = 90F;
            this.polyline54.Scaling = new Scaling(1.269231F, 1F);
            stroke159.Width = 4F;
            this.polyline54.Stroke = stroke159;

            // 
            // polyline55
            // 
            this.polyline55.DrawAction = ShapeDrawAction.Edge;
            this.polyline55.Points.AddRange(new Vector[] {
            new Vector(736F, 451.5F),
            new Vector(710F, 451.5F)});
            this.polyline55.Rotation = 90F;
            this.polyline55.Scaling = new Scaling(1.269231F, 1F);
            stroke161.Width = 4F;
            this.polyline55.Stroke = stroke161;

            // 
            // polyline56
            // 
            this.polyline56.DrawAction = ShapeDrawAction.Edge;
            this.polyline56.Points.AddRange(new Vector[] {
            new Vector(746F, 451.5F),
            new Vector(720F, 451.5F)});
            this.polyline56.Rotation = 90F;
            this.polyline56.Scaling = new Scaling(1.269231F, 1F);
            stroke163.Width = 4F;
            this.polyline56.Stroke = stroke163;

            // 
            // polyline57
            // 
            this.polyline57.DrawAction = ShapeDrawAction.Edge;
            this.polyline57.Points.AddRange(new Vector[] {
            new Vector(756F, 451.5F),
            new Vector(730F, 451.5F)});
            this.polyline57.Rotation = 90F;
            this.polyline57.Scaling = new Scaling(1.269231F, 1F);
            stroke165.Width = 4F;
            this.polyline57.Stroke = stroke165;

            // 
            // rectangle9
            // 
            this.rectangle9.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle9.Location = new Vector(676F, 272.5F);
            this.rectangle9.Rotation = 90F;
            this.rectangle9.Scaling = new Scaling(0.2142862F, 0.2768362F);
            this.rectangle9.Size = new FSize(42F, 354F);

            // 
            // rectangle10
            // 
            this.rectangle10.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle10.Location = new Vector(580F, 229F);
            this.rectangle10.Size = new FSize(46F, 43F);

            // 
            // pointText8
            // 
            this.pointText8.Location = new Vector(601F, 283F);
            this.pointText8.Rotation = 180F;
            this.pointText8.Text = StringTable.Get(466580);
            textAppearance1159.Size = 8F;
            this.pointText8.TextAppearance = textAppearance1159;

            // 
            // pointText1
            // 
            this.pointText1.Location = new Vector(638F, 318F);
            this.pointText1.Rotation = 180F;
            this.pointText1.Text = StringTable.Get(466588);
            textAppearance167.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance167.Size = 11F;
            this.pointText1.TextAppearance = textAppearance167;

            // 
            // rectangle11
            // 
            this.rectangle11.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle11.Location = new Vector(680F, 364F);
            this.rectangle11.Size = new FSize(35F, 19F);

            // 
            // pointText2
            // 
            this.pointText2.Location = new Vector(695F, 358F);
            this.pointText2.Rotation = 180F;
            this.pointText2.Scaling = new Scaling(0.8F, 0.8F);
            this.pointText2.Text = StringTable.Get(466636);
            textAppearance168.Size = 8F;
            this.pointText2.TextAppearance = textAppearance168;

            // 
            // rectangle12
            // 
            this.rectangle12.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle12.Location = new Vector(540F, 148F);
            this.rectangle12.Size = new FSize(35F, 10F);

            // 
            // rectangle13
            // 
            this.rectangle13.DrawAction = ShapeDrawAction.Fill;
            this.rectangle13.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle13.Location = new Vector(569F, 150F);
            this.rectangle13.Size = new FSize(5F, 5F);

            // 
            // rectangle14
            // 
            this.rectangle14.DrawAction = ShapeDrawAction.Fill;
            this.rectangle14.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle14.Location = new Vector(555.5F, 150F);
            this.rectangle14.Size = new FSize(5F, 5F);

            // 
            // rectangle15
            // 
            this.rectangle15.DrawAction = ShapeDrawAction.Fill;
            this.rectangle15.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle15.Location = new Vector(542F, 150F);
            this.rectangle15.Size = new FSize(5F, 5F);

            // 
            // pointText3
            // 
            this.pointText3.Location = new Vector(559F, 183F);
            this.pointText3.Rotation = 180F;
            this.pointText3.Text = StringTable.Get(404352);
            textAppearance1160.Size = 8F;
            this.pointText3.TextAppearance = textAppearance1160;

            // 
            // pointText4
            // 
            this.pointText4.Location = new Vector(570F, 167F);
            this.pointText4.Rotation = 180F;
            this.pointText4.Text = StringTable.Get(410084);
            textAppearance1161.Size = 8F;
            this.pointText4.TextAppearance = textAppearance1161;

            // 
            // pointText5
            // 
            this.pointText5.Location = new Vector(546F, 166F);
            this.pointText5.Rotation = 180F;
            this.pointText5.Text = StringTable.Get(410092);
            textAppearance1162.Size = 8F;
            this.pointText5.TextAppearance = textAppearance1162;

            // 
            // rectangle17
            // 
            this.rectangle17.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle17.Location = new Vector(540F, 146F);
            this.rectangle17.Size = new FSize(21F, 13F);
            stroke184.Width = 2F;
            this.rectangle17.Stroke = stroke184;

            // 
            // rectangle16
            // 
            this.rectangle16.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle16.Location = new Vector(610F, 148F);
            this.rectangle16.Size = new FSize(35F, 10F);

            // 
            // rectangle18
            // 
            this.rectangle18.DrawAction = ShapeDrawAction.Fill;
            this.rectangle18.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle18.Location = new Vector(639F, 150F);
            this.rectangle18.Size = new FSize(5F, 5F);

            // 
            // rectangle19
            // 
            this.rectangle19.DrawAction = ShapeDrawAction.Fill;
            this.rectangle19.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle19.Location = new Vector(625.5F, 150F);
            this.rectangle19.Size = new FSize(5F, 5F);

            // 
            // rectangle20
            // 
            this.rectangle20.DrawAction = ShapeDrawAction.Fill;
            this.rectangle20.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle20.Location = new Vector(612F, 150F);
            this.rectangle20.Size = new FSize(5F, 5F);

            // 
            // pointText6
            // 
            this.pointText6.Location = new Vector(629F, 183F);
            this.pointText6.Rotation = 180F;
            this.pointText6.Text = StringTable.Get(404330);
            textAppearance1163.Size = 8F;
            this.pointText6.TextAppearance = textAppearance1163;

            // 
            // pointText7
            // 
            this.pointText7.Location = new Vector(640F, 167F);
            this.pointText7.Rotation = 180F;
            this.pointText7.Text = StringTable.Get(410084);
            textAppearance1164.Size = 8F;
            this.pointText7.TextAppearance = textAppearance1164;

            // 
            // pointText9
            // 
            this.pointText9.Location = new Vector(616F, 166F);
            this.pointText9.Rotation = 180F;
            this.pointText9.Text = StringTable.Get(410092);
            textAppearance1165.Size = 8F;
            this.pointText9.TextAppearance = textAppearance1165;

            // 
            // rectangle21
            // 
            this.rectangle21.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle21.Location = new Vector(608F, 146F);
            this.rectangle21.Size = new FSize(21F, 13F);
            stroke186.Width = 2F;
            this.rectangle21.Stroke = stroke186;

            // 
            // rectangle22
            // 
            this.rectangle22.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle22.Location = new Vector(804.5001F, -41.99988F);
            this.rectangle22.Rotation = 90F;
            this.rectangle22.Scaling = new Scaling(1.428572F, 0.06497175F);
            this.rectangle22.Size = new FSize(42F, 354F);

            // 
            // rectangle23
            // 
            this.rectangle23.DrawAction = ShapeDrawAction.Fill;
            this.rectangle23.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle23.Location = new Vector(819F, 110F);
            this.rectangle23.Size = new FSize(3F, 3F);

            // 
            // rectangle24
            // 
            this.rectangle24.DrawAction = ShapeDrawAction.Fill;
            this.rectangle24.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle24.Location = new Vector(829F, 110F);
            this.rectangle24.Size = new FSize(3F, 3F);

            // 
            // rectangle25
            // 
            this.rectangle25.DrawAction = ShapeDrawAction.Fill;
            this.rectangle25.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle25.Location = new Vector(819F, 119F);
            this.rectangle25.Size = new FSize(3F, 3F);

            // 
            // rectangle26
            // 
            this.rectangle26.DrawAction = ShapeDrawAction.Fill;
            this.rectangle26.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle26.Location = new Vector(829F, 119F);
            this.rectangle26.Size = new FSize(3F, 3F);

            // 
            // rectangle27
            // 
            this.rectangle27.DrawAction = ShapeDrawAction.Fill;
            this.rectangle27.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle27.Location = new Vector(819F, 128F);
            this.rectangle27.Size = new FSize(3F, 3F);

            // 
            // rectangle28
            // 
            this.rectangle28.DrawAction = ShapeDrawAction.Fill;
            this.rectangle28.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle28.Location = new Vector(829F, 128F);
            this.rectangle28.Size = new FSize(3F, 3F);

            // 
            // rectangle29
            // 
            this.rectangle29.DrawAction = ShapeDrawAction.Fill;
            this.rectangle29.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle29.Location = new Vector(819F, 137F);
            this.rectangle29.Size = new FSize(3F, 3F);

            // 
            // rectangle30
            // 
            this.rectangle30.DrawAction = ShapeDrawAction.Fill;
            this.rectangle30.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle30.Location = new Vector(829F, 137F);
            this.rectangle30.Size = new FSize(3F, 3F);

            // 
            // rectangle31
            // 
            this.rectangle31.DrawAction = ShapeDrawAction.Fill;
            this.rectangle31.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle31.Location = new Vector(819F, 146F);
            this.rectangle31.Size = new FSize(3F, 3F);

            // 
            // rectangle32
            // 
            this.rectangle32.DrawAction = ShapeDrawAction.Fill;
            this.rectangle32.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle32.Location = new Vector(829F, 146F);
            this.rectangle32.Size = new FSize(3F, 3F);

            // 
            // rectangle33
            // 
            this.rectangle33.DrawAction = ShapeDrawAction.Fill;
            this.rectangle33.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle33.Location = new Vector(819F, 155F);
            this.rectangle33.Size = new FSize(3F, 3F);

            // 
            // rectangle34
            // 
            this.rectangle34.DrawAction = ShapeDrawAction.Fill;
            this.rectangle34.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle34.Location = new Vector(829F, 155F);
            this.rectangle34.Size = new FSize(3F, 3F);

            // 
            // rectangle35
            // 
            this.rectangle35.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle35.Location = new Vector(804.5001F, 202.5001F);
            this.rectangle35.Rotation = 90F;
            this.rectangle35.Scaling = new Scaling(1.642856F, 0.06497175F);
            this.rectangle35.Size = new FSize(42F, 354F);

            // 
            // rectangle36
            // 
            this.rectangle36.DrawAction = ShapeDrawAction.Fill;
            this.rectangle36.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle36.Location = new Vector(819F, 350F);
            this.rectangle36.Size = new FSize(3F, 3F);

            // 
            // rectangle37
            // 
            this.rectangle37.DrawAction = ShapeDrawAction.Fill;
            this.rectangle37.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle37.Location = new Vector(829F, 350F);
            this.rectangle37.Size = new FSize(3F, 3F);

            // 
            // rectangle38
            // 
            this.rectangle38.DrawAction = ShapeDrawAction.Fill;
            this.rectangle38.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle38.Location = new Vector(819F, 359F);
            this.rectangle38.Size = new FSize(3F, 3F);

            // 
            // rectangle39
            // 
            this.rectangle39.DrawAction = ShapeDrawAction.Fill;
            this.rectangle39.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle39.Location = new Vector(829F, 359F);
            this.rectangle39.Size = new FSize(3F, 3F);

            // 
            // rectangle40
            // 
            this.rectangle40.DrawAction = ShapeDrawAction.Fill;
            this.rectangle40.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle40.Location = new Vector(819F, 368F);
            this.rectangle40.Size = new FSize(3F, 3F);

            // 
            // rectangle41
            // 
            this.rectangle41.DrawAction = ShapeDrawAction.Fill;
            this.rectangle41.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle41.Location = new Vector(829F, 368F);
            this.rectangle41.Size = new FSize(3F, 3F);

            // 
            // rectangle42
            // 
            this.rectangle42.DrawAction = ShapeDrawAction.Fill;
            this.rectangle42.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle42.Location = new Vector(819F, 377F);
            this.rectangle42.Size = new FSize(3F, 3F);

            // 
            // rectangle43
            // 
            this.rectangle43.DrawAction = ShapeDrawAction.Fill;
            this.rectangle43.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle43.Location = new Vector(829F, 377F);
            this.rectangle43.Size = new FSize(3F, 3F);

            // 
            // rectangle44
            // 
            this.rectangle44.DrawAction = ShapeDrawAction.Fill;
            this.rectangle44.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle44.Location = new Vector(819F, 386F);
            this.rectangle44.Size = new FSize(3F, 3F);

            // 
            // rectangle45
            // 
            this.rectangle45.DrawAction = ShapeDrawAction.Fill;
            this.rectangle45.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle45.Location = new Vector(829F, 386F);
            this.rectangle45.Size = new FSize(3F, 3F);

            // 
            // rectangle46
            // 
            this.rectangle46.DrawAction = ShapeDrawAction.Fill;
            this.rectangle46.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle46.Location = new Vector(819F, 395F);
            this.rectangle46.Size = new FSize(3F, 3F);

            // 
            // rectangle47
            // 
            this.rectangle47.DrawAction = ShapeDrawAction.Fill;
            this.rectangle47.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle47.Location = new Vector(829F, 395F);
            this.rectangle47.Size = new FSize(3F, 3F);

            // 
            // rectangle48
            // 
            this.rectangle48.DrawAction = ShapeDrawAction.Fill;
            this.rectangle48.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle48.Location = new Vector(819F, 405F);
            this.rectangle48.Size = new FSize(3F, 3F);

            // 
            // rectangle49
            // 
            this.rectangle49.DrawAction = ShapeDrawAction.Fill;
            this.rectangle49.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle49.Location = new Vector(829F, 405F);
            this.rectangle49.Size = new FSize(3F, 3F);

            // 
            // rectangle50
            // 
            this.rectangle50.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle50.Location = new Vector(765.5F, 194F);
            this.rectangle50.Rotation = 90F;
            this.rectangle50.Scaling = new Scaling(1.095237F, 0.05367232F);
            this.rectangle50.Size = new FSize(42F, 354F);

            // 
            // rectangle51
            // 
            this.rectangle51.Fill = new SolidFill(System.Drawing.Color.DimGray);
            this.rectangle51.Location = new Vector(765.5F, 193.6842F);
            this.rectangle51.Rotation = 90F;
            this.rectangle51.Scaling = new Scaling(0.634084F, 0.03107345F);
            this.rectangle51.Size = new FSize(42F, 354F);

            // 
            // rectangle52
            // 
            this.rectangle52.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle52.Location = new Vector(781F, 359F);
            this.rectangle52.Size = new FSize(11F, 13F);
            stroke188.Width = 2F;
            this.rectangle52.Stroke = stroke188;

            // 
            // pointText10
            // 
            this.pointText10.Location = new Vector(787F, 314F);
            this.pointText10.Rotation = -90F;
            this.pointText10.Text = StringTable.Get(356054);
            textAppearance1166.Size = 8F;
            this.pointText10.TextAppearance = textAppearance1166;

            // 
            // pointText14
            // 
            this.pointText14.Location = new Vector(786.0001F, 402F);
            this.pointText14.Rotation = 180F;
            this.pointText14.Scaling = new Scaling(0.7F, 0.7F);
            this.pointText14.Text = StringTable.Get(404702);
            textAppearance1167.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            textAppearance1167.Size = 8F;
            this.pointText14.TextAppearance = textAppearance1167;

            // 
            // rectangle53
            // 
            this.rectangle53.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle53.Location = new Vector(735.5F, 194F);
            this.rectangle53.Rotation = 90F;
            this.rectangle53.Scaling = new Scaling(1.095237F, 0.05367232F);
            this.rectangle53.Size = new FSize(42F, 354F);

            // 
            // rectangle54
            // 
            this.rectangle54.Fill = new SolidFill(System.Drawing.Color.DimGray);
            this.rectangle54.Location = new Vector(735.5F, 193.6842F);
            this.rectangle54.Rotation = 90F;
            this.rectangle54.Scaling = new Scaling(0.634084F, 0.03107345F);
            this.rectangle54.Size = new FSize(42F, 354F);

            // 
            // rectangle55
            // 
            this.rectangle55.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle55.Location = new Vector(751F, 359F);
            this.rectangle55.Size = new FSize(11F, 13F);
            stroke190.Width = 2F;
            this.rectangle55.Stroke = stroke190;

            // 
            // pointText15
            // 
            this.pointText15.Location = new Vector(757F, 314F);
            this.pointText15.Rotation = -90F;
            this.pointText15.Text = StringTable.Get(355998);
            textAppearance1168.Size = 8F;
            this.pointText15.TextAppearance = textAppearance1168;

            // 
            // pointText16
            // 
            this.pointText16.Location = new Vector(756.0001F, 402F);
            this.pointText16.Rotation = 180F;
            this.pointText16.Scaling = new Scaling(0.7F, 0.7F);
            this.pointText16.Text = StringTable.Get(404702);
            textAppearance1169.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            textAppearance1169.Size = 8F;
            this.pointText16.TextAppearance = textAppearance1169;

            // 
            // rectangle56
            // 
            this.rectangle56.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectangle56.Location = new Vector(468.5F, 74.49986F);
            this.rectangle56.Rotation = 90F;
            this.rectangle56.Scaling = new Scaling(8.047614F, 0.03672317F);
            this.rectangle56.Size = new FSize(42F, 354F);

            // 
            // rectangle57
            // 
            this.rectangle57.DrawAction = ShapeDrawAction.Fill;
            this.rectangle57.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle57.Location = new Vector(483F, 85.5F);
            this.rectangle57.Size = new FSize(3F, 3F);

            // 
            // rectangle58
            // 
            this.rectangle58.DrawAction = ShapeDrawAction.Fill;
            this.rectangle58.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle58.Location = new Vector(483F, 95.5F);
            this.rectangle58.Size = new FSize(3F, 3F);

            // 
            // rectangle59
            // 
            this.rectangle59.DrawAction = ShapeDrawAction.Fill;
            this.rectangle59.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle59.Location = new Vector(483F, 105.5F);
            this.rectangle59.Size = new FSize(3F, 3F);

            // 
            // rectangle60
            // 
            this.rectangle60.DrawAction = ShapeDrawAction.Fill;
            this.rectangle60.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle60.Location = new Vector(483F, 115.5F);
            this.rectangle60.Size = new FSize(3F, 3F);

            // 
            // rectangle61
            // 
            this.rectangle61.DrawAction = ShapeDrawAction.Fill;
            this.rectangle61.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle61.Location = new Vector(483F, 125.5F);
            this.rectangle61.Size = new FSize(3F, 3F);

            // 
            // rectangle62
            // 
            this.rectangle62.DrawAction = ShapeDrawAction.Fill;
            this.rectangle62.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle62.Location = new Vector(483F, 135.5F);
            this.rectangle62.Size = new FSize(3F, 3F);

            // 
            // rectangle63
            // 
            this.rectangle63.DrawAction = ShapeDrawAction.Fill;
            this.rectangle63.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle63.Location = new Vector(483F, 145.5F);
            this.rectangle63.Size = new FSize(3F, 3F);

            // 
            // rectangle64
            // 
            this.rectangle64.DrawAction = ShapeDrawAction.Fill;
            this.rectangle64.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle64.Location = new Vector(483F, 155.5F);
            this.rectangle64.Size = new FSize(3F, 3F);

            // 
            // rectangle65
            // 
            this.rectangle65.DrawAction = ShapeDrawAction.Fill;
            this.rectangle65.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle65.Location = new Vector(483F, 165.5F);
            this.rectangle65.Size = new FSize(3F, 3F);

            // 
            // rectangle66
            // 
            this.rectangle66.DrawAction = ShapeDrawAction.Fill;
            this.rectangle66.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle66.Location = new Vector(483F, 175.5F);
            this.rectangle66.Size = new FSize(3F, 3F);

            // 
            // rectangle67
            // 
            this.rectangle67.DrawAction = ShapeDrawAction.Fill;
            this.rectangle67.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle67.Location = new Vector(483F, 185.5F);
            this.rectangle67.Size = new FSize(3F, 3F);

            // 
            // rectangle68
            // 
            this.rectangle68.DrawAction = ShapeDrawAction.Fill;
            this.rectangle68.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle68.Location = new Vector(483F, 195.5F);
            this.rectangle68.Size = new FSize(3F, 3F);

            // 
            // rectangle69
            // 
            this.rectangle69.DrawAction = ShapeDrawAction.Fill;
            this.rectangle69.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle69.Location = new Vector(483F, 205.5F);
            this.rectangle69.Size = new FSize(3F, 3F);

            // 
            // rectangle70
            // 
            this.rectangle70.DrawAction = ShapeDrawAction.Fill;
            this.rectangle70.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle70.Location = new Vector(483F, 215.5F);
            this.rectangle70.Size = new FSize(3F, 3F);

            // 
            // rectangle71
            // 
            this.rectangle71.DrawAction = ShapeDrawAction.Fill;
            this.rectangle71.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle71.Location = new Vector(483F, 225.5F);
            this.rectangle71.Size = new FSize(3F, 3F);

            // 
            // rectangle72
            // 
            this.rectangle72.DrawAction = ShapeDrawAction.Fill;
            this.rectangle72.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle72.Location = new Vector(483F, 235.5F);
            this.rectangle72.Size = new FSize(3F, 3F);

            // 
            // rectangle73
            // 
            this.rectangle73.DrawAction = ShapeDrawAction.Fill;
            this.rectangle73.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle73.Location = new Vector(483F, 245.5F);
            this.rectangle73.Size = new FSize(3F, 3F);

            // 
            // rectangle74
            // 
            this.rectangle74.DrawAction = ShapeDrawAction.Fill;
            this.rectangle74.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle74.Location = new Vector(483F, 255.5F);
            this.rectangle74.Size = new FSize(3F, 3F);

            // 
            // rectangle75
            // 
            this.rectangle75.DrawAction = ShapeDrawAction.Fill;
            this.rectangle75.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle75.Location = new Vector(483F, 265.5F);
            this.rectangle75.Size = new FSize(3F, 3F);

            // 
            // rectangle76
            // 
            this.rectangle76.DrawAction = ShapeDrawAction.Fill;
            this.rectangle76.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle76.Location = new Vector(483F, 275.5F);
            this.rectangle76.Size = new FSize(3F, 3F);

            // 
            // rectangle77
            // 
            this.rectangle77.DrawAction = ShapeDrawAction.Fill;
            this.rectangle77.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle77.Location = new Vector(483F, 285.5F);
            this.rectangle77.Size = new FSize(3F, 3F);

            // 
            // rectangle78
            // 
            this.rectangle78.DrawAction = ShapeDrawAction.Fill;
            this.rectangle78.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle78.Location = new Vector(483F, 295.5F);
            this.rectangle78.Size = new FSize(3F, 3F);

            // 
            // rectangle79
            // 
            this.rectangle79.DrawAction = ShapeDrawAction.Fill;
            this.rectangle79.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle79.Location = new Vector(483F, 305.5F);
            this.rectangle79.Size = new FSize(3F, 3F);

            // 
            // rectangle80
            // 
            this.rectangle80.DrawAction = ShapeDrawAction.Fill;
            this.rectangle80.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle80.Location = new Vector(483F, 315.5F);
            this.rectangle80.Size = new FSize(3F, 3F);

            // 
            // rectangle81
            // 
            this.rectangle81.DrawAction = ShapeDrawAction.Fill;
            this.rectangle81.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle81.Location = new Vector(483F, 325.5F);
            this.rectangle81.Size = new FSize(3F, 3F);

            // 
            // rectangle82
            // 
            this.rectangle82.DrawAction = ShapeDrawAction.Fill;
            this.rectangle82.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle82.Location = new Vector(483F, 335.5F);
            this.rectangle82.Size = new FSize(3F, 3F);

            // 
            // rectangle83
            // 
            this.rectangle83.DrawAction = ShapeDrawAction.Fill;
            this.rectangle83.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle83.Location = new Vector(483F, 345.5F);
            this.rectangle83.Size = new FSize(3F, 3F);

            // 
            // rectangle84
            // 
            this.rectangle84.DrawAction = ShapeDrawAction.Fill;
            this.rectangle84.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle84.Location = new Vector(483F, 355.5F);
            this.rectangle84.Size = new FSize(3F, 3F);

            // 
            // rectangle85
            // 
            this.rectangle85.DrawAction = ShapeDrawAction.Fill;
            this.rectangle85.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle85.Location = new Vector(483F, 365.5F);
            this.rectangle85.Size = new FSize(3F, 3F);

            // 
            // rectangle86
            // 
            this.rectangle86.DrawAction = ShapeDrawAction.Fill;
            this.rectangle86.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle86.Location = new Vector(483F, 375.5F);
            this.rectangle86.Size = new FSize(3F, 3F);

            // 
            // rectangle87
            // 
            this.rectangle87.DrawAction = ShapeDrawAction.Fill;
            this.rectangle87.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle87.Location = new Vector(483F, 385.5F);
            this.rectangle87.Size = new FSize(3F, 3F);

            // 
            // rectangle88
            // 
            this.rectangle88.DrawAction = ShapeDrawAction.Fill;
            this.rectangle88.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle88.Location = new Vector(483F, 395.5F);
            this.rectangle88.Size = new FSize(3F, 3F);

            // 
            // rectangle89
            // 
            this.rectangle89.DrawAction = ShapeDrawAction.Fill;
            this.rectangle89.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle89.Location = new Vector(483F, 405.5F);
            this.rectangle89.Size = new FSize(3F, 3F);

            // 
            // rectangle90
            // 
            this.rectangle90.DrawAction = ShapeDrawAction.Fill;
            this.rectangle90.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle90.Location = new Vector(483F, 415.5F);
            this.rectangle90.Size = new FSize(3F, 3F);

            // 
            // rectangle91
            // 
            this.rectangle91.DrawAction = ShapeDrawAction.Fill;
            this.rectangle91.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle91.Location = new Vector(493F, 85.5F);
            this.rectangle91.Size = new FSize(3F, 3F);

            // 
            // rectangle92
            // 
            this.rectangle92.DrawAction = ShapeDrawAction.Fill;
            this.rectangle92.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle92.Location = new Vector(493F, 95.5F);
            this.rectangle92.Size = new FSize(3F, 3F);

            // 
            // rectangle93
            // 
            this.rectangle93.DrawAction = ShapeDrawAction.Fill;
            this.rectangle93.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle93.Location = new Vector(493F, 105.5F);
            this.rectangle93.Size = new FSize(3F, 3F);

            // 
            // rectangle94
            // 
            this.rectangle94.DrawAction = ShapeDrawAction.Fill;
            this.rectangle94.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle94.Location = new Vector(493F, 115.5F);
            this.rectangle94.Size = new FSize(3F, 3F);

            // 
            // rectangle95
            // 
            this.rectangle95.DrawAction = ShapeDrawAction.Fill;
            this.rectangle95.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle95.Location = new Vector(493F, 125.5F);
            this.rectangle95.Size = new FSize(3F, 3F);

            // 
            // rectangle96
            // 
            this.rectangle96.DrawAction = ShapeDrawAction.Fill;
            this.rectangle96.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle96.Location = new Vector(493F, 135.5F);
            this.rectangle96.Size = new FSize(3F, 3F);

            // 
            // rectangle97
            // 
            this.rectangle97.DrawAction = ShapeDrawAction.Fill;
            this.rectangle97.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle97.Location = new Vector(493F, 145.5F);
            this.rectangle97.Size = new FSize(3F, 3F);

            // 
            // rectangle98
            // 
            this.rectangle98.DrawAction = ShapeDrawAction.Fill;
            this.rectangle98.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle98.Location = new Vector(493F, 155.5F);
            this.rectangle98.Size = new FSize(3F, 3F);

            // 
            // rectangle99
            // 
            this.rectangle99.DrawAction = ShapeDrawAction.Fill;
            this.rectangle99.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle99.Location = new Vector(493F, 165.5F);
            this.rectangle99.Size = new FSize(3F, 3F);

            // 
            // rectangle100
            // 
            this.rectangle100.DrawAction = ShapeDrawAction.Fill;
            this.rectangle100.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle100.Location = new Vector(493F, 175.5F);
            this.rectangle100.Size = new FSize(3F, 3F);

            // 
            // rectangle101
            // 
            this.rectangle101.DrawAction = ShapeDrawAction.Fill;
            this.rectangle101.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle101.Location = new Vector(493F, 185.5F);
            this.rectangle101.Size = new FSize(3F, 3F);

            // 
            // rectangle102
            // 
            this.rectangle102.DrawAction = ShapeDrawAction.Fill;
            this.rectangle102.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle102.Location = new Vector(493F, 195.5F);
            this.rectangle102.Size = new FSize(3F, 3F);

            // 
            // rectangle103
            // 
            this.rectangle103.DrawAction = ShapeDrawAction.Fill;
            this.rectangle103.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle103.Location = new Vector(493F, 205.5F);
            this.rectangle103.Size = new FSize(3F, 3F);

            // 
            // rectangle104
            // 
            this.rectangle104.DrawAction = ShapeDrawAction.Fill;
            this.rectangle104.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle104.Location = new Vector(493F, 215.5F);
            this.rectangle104.Size = new FSize(3F, 3F);

            // 
            // rectangle105
            // 
            this.rectangle105.DrawAction = ShapeDrawAction.Fill;
            this.rectangle105.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle105.Location = new Vector(493F, 225.5F);
            this.rectangle105.Size = new FSize(3F, 3F);

            // 
            // rectangle106
            // 
            this.rectangle106.DrawAction = ShapeDrawAction.Fill;
            this.rectangle106.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle106.Location = new Vector(493F, 235.5F);
            this.rectangle106.Size = new FSize(3F, 3F);

            // 
            // rectangle107
            // 
            this.rectangle107.DrawAction = ShapeDrawAction.Fill;
            this.rectangle107.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle107.Location = new Vector(493F, 245.5F);
            this.rectangle107.Size = new FSize(3F, 3F);

            // 
            // rectangle108
            // 
            this.rectangle108.DrawAction = ShapeDrawAction.Fill;
            this.rectangle108.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle108.Location = new Vector(493F, 255.5F);
            this.rectangle108.Size = new FSize(3F, 3F);

            // 
            // rectangle109
            // 
            this.rectangle109.DrawAction = ShapeDrawAction.Fill;
            this.rectangle109.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle109.Location = new Vector(493F, 265.5F);
            this.rectangle109.Size = new FSize(3F, 3F);

            // 
            // rectangle110
            // 
            this.rectangle110.DrawAction = ShapeDrawAction.Fill;
            this.rectangle110.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle110.Location = new Vector(493F, 275.5F);
            this.rectangle110.Size = new FSize(3F, 3F);

            // 
            // rectangle111
            // 
            this.rectangle111.DrawAction = ShapeDrawAction.Fill;
            this.rectangle111.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle111.Location = new Vector(493F, 285.5F);
            this.rectangle111.Size = new FSize(3F, 3F);

            // 
            // rectangle112
            // 
            this.rectangle112.DrawAction = ShapeDrawAction.Fill;
            this.rectangle112.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle112.Location = new Vector(493F, 295.5F);
            this.rectangle112.Size = new FSize(3F, 3F);

            // 
            // rectangle113
            // 
            this.rectangle113.DrawAction = ShapeDrawAction.Fill;
            this.rectangle113.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle113.Location = new Vector(493F, 305.5F);
            this.rectangle113.Size = new FSize(3F, 3F);

            // 
            // rectangle114
            // 
            this.rectangle114.DrawAction = ShapeDrawAction.Fill;
            this.rectangle114.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle114.Location = new Vector(493F, 315.5F);
            this.rectangle114.Size = new FSize(3F, 3F);

            // 
            // rectangle115
            // 
            this.rectangle115.DrawAction = ShapeDrawAction.Fill;
            this.rectangle115.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle115.Location = new Vector(493F, 325.5F);
            this.rectangle115.Size = new FSize(3F, 3F);

            // 
            // rectangle116
            // 
            this.rectangle116.DrawAction = ShapeDrawAction.Fill;
            this.rectangle116.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle116.Location = new Vector(493F, 335.5F);
            this.rectangle116.Size = new FSize(3F, 3F);

            // 
            // rectangle117
            // 
            this.rectangle117.DrawAction = ShapeDrawAction.Fill;
            this.rectangle117.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle117.Location = new Vector(493F, 345.5F);
            this.rectangle117.Size = new FSize(3F, 3F);

            // 
            // rectangle118
            // 
            this.rectangle118.DrawAction = ShapeDrawAction.Fill;
            this.rectangle118.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle118.Location = new Vector(493F, 355.5F);
            this.rectangle118.Size = new FSize(3F, 3F);

            // 
            // rectangle119
            // 
            this.rectangle119.DrawAction = ShapeDrawAction.Fill;
            this.rectangle119.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle119.Location = new Vector(493F, 365.5F);
            this.rectangle119.Size = new FSize(3F, 3F);

            // 
            // rectangle120
            // 
            this.rectangle120.DrawAction = ShapeDrawAction.Fill;
            this.rectangle120.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle120.Location = new Vector(493F, 375.5F);
            this.rectangle120.Size = new FSize(3F, 3F);

            // 
            // rectangle121
            // 
            this.rectangle121.DrawAction = ShapeDrawAction.Fill;
            this.rectangle121.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle121.Location = new Vector(493F, 385.5F);
            this.rectangle121.Size = new FSize(3F, 3F);

            // 
            // rectangle122
            // 
            this.rectangle122.DrawAction = ShapeDrawAction.Fill;
            this.rectangle122.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle122.Location = new Vector(493F, 395.5F);
            this.rectangle122.Size = new FSize(3F, 3F);

            // 
            // rectangle123
            // 
            this.rectangle123.DrawAction = ShapeDrawAction.Fill;
            this.rectangle123.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle123.Location = new Vector(493F, 405.5F);
            this.rectangle123.Size = new FSize(3F, 3F);

            // 
            // rectangle124
            // 
            this.rectangle124.DrawAction = ShapeDrawAction.Fill;
            this.rectangle124.Fill = new SolidFill(System.Drawing.Color.Silver);
            this.rectangle124.Location = new Vector(493F, 415.5F);
            this.rectangle124.Size = new FSize(3F, 3F);

            // 
            // pointText17
            // 
            this.pointText17.Location = new Vector(491F, 75F);
            this.pointText17.Rotation = 180F;
            this.pointText17.Text = StringTable.Get(406782);
            textAppearance1170.Size = 8F;
            this.pointText17.TextAppearance = textAppearance1170;

            // 
            // pointText18
            // 
            this.pointText18.Location = new Vector(634F, 81F);
            this.pointText18.Rotation = 180F;
            this.pointText18.Text = StringTable.Get(466664);
            textAppearance1171.Size = 8F;
            this.pointText18.TextAppearance = textAppearance1171;

            // 
            // pointText19
            // 
            this.pointText19.Location = new Vector(760F, 438F);
            this.pointText19.Rotation = 180F;
            this.pointText19.Text = StringTable.Get(407400);
            textAppearance1172.Size = 8F;
            this.pointText19.TextAppearance = textAppearance1172;

            // 
            // pointText20
            // 
            this.pointText20.Location = new Vector(803F, 111F);
            this.pointText20.Rotation = 180F;
            this.pointText20.Text = StringTable.Get(406764);
            textAppearance1173.Size = 8F;
            this.pointText20.TextAppearance = textAppearance1173;

            // 
            // pointText21
            // 
            this.pointText21.Location = new Vector(811F, 336F);
            this.pointText21.Rotation = 180F;
            this.pointText21.Text = StringTable.Get(407408);
            textAppearance1174.Size = 8F;
            this.pointText21.TextAppearance = textAppearance1174;

            // 
            // pointText11
            // 
            this.pointText11.Location = new Vector(620F, 402F);
            this.pointText11.Rotation = 180F;
            this.pointText11.Scaling = new Scaling(0.8F, 0.8F);
            this.pointText11.Text = StringTable.Get(466672);
            textAppearance1175.Size = 8F;
            this.pointText11.TextAppearance = textAppearance1175;

            // 
            // pointText22
            // 
            this.pointText22.Location = new Vector(620F, 372F);
            this.pointText22.Rotation = 180F;
            this.pointText22.Scaling = new Scaling(0.8F, 0.8F);
            this.pointText22.Text = StringTable.Get(404290);
            textAppearance1176.Size = 8F;
            this.pointText22.TextAppearance = textAppearance1176;

            // 
            // rectangle4
            // 
            this.rectangle4.Fill = new SolidFill(System.Drawing.Color.FromArgb(170, 255, 0, 0));
            this.rectangle4.Location = new Vector(612F, 356.5F);
            this.rectangle4.Size = new FSize(21F, 7.5F);
            stroke200.Width = 2F;
            this.rectangle4.Stroke = stroke200;

            // 
            // rectangle3
            // 
            this.rectangle3.Fill = new SolidFill(System.Drawing.Color.FromArgb(170, 255, 255, 255));
            this.rectangle3.Location = new Vector(612F, 386.5F);
            this.rectangle3.Size = new FSize(21F, 7.5F);
            stroke202.Width = 2F;
            this.rectangle3.Stroke = stroke202;

            // 
            // rectangle6
            // 
            this.rectangle6.CornerRadii = new Radii(30F);
            this.rectangle6.DrawAction = ShapeDrawAction.Fill;
            pathGradientFill015.EndColor = System.Drawing.Color.FromArgb(201, 0, 255, 0);
            pathGradientFill015.EndOpacity = 0.7882353F;
            pathGradientFill015.PathType = PathType.Rectangle;
            pathGradientFill015.StartColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            pathGradientFill015.StartOpacity = 0F;
            this.rectangle6.Fill = pathGradientFill015;
            this.rectangle6.Location = new Vector(582.3125F, 375.8973F);
            this.rectangle6.Size = new FSize(80.375F, 28.70532F);
            stroke204.Width = 2F;
            this.rectangle6.Stroke = stroke204;

            // 
            // rectangle125
            // 
            this.rectangle125.CornerRadii = new Radii(30F);
            this.rectangle125.DrawAction = ShapeDrawAction.Fill;
            pathGradientFill1.BlendFocus = 1F;
            pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(201, 255, 0, 0);
            pathGradientFill1.EndOpacity = 0.7882353F;
            pathGradientFill1.PathType = PathType.Rectangle;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            pathGradientFill1.StartOpacity = 0F;
            this.rectangle125.Fill = pathGradientFill1;
            this.rectangle125.Location = new Vector(582.3125F, 345.8973F);
            renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
            renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.rectangle125.RenderAppearance = renderAppearance1;
            this.rectangle125.Size = new FSize(80.375F, 28.70532F);
            stroke206.Width = 2F;
            this.rectangle125.Stroke = stroke206;

            // 
            // DC1360Picture
            // 
            this.Elements.AddRange(new Element[] {
            this.rectangle1,
            this.polyline1,
            this.polyline2,
            this.polyline3,
            this.polyline4,
            this.polyline5,
            this.polyline6,
            this.polyline7,
            this.polyline8,
            this.polyline9,
            this.polyline10,
            this.polyline11,
            this.polyline12,
            this.polyline13,
            this.polyline14,
            this.polyline15,
            this.polyline16,
            this.polyline17,
            this.polyline18,
            this.polyline19,
            this.polyline20,
            this.polyline21,
            this.polyline22,
            this.polyline23,
            this.polyline24,
            this.polyline25,
            this.polyline26,
            this.polyline27,
            this.polyline28,
            this.polyline29,
            this.polyline30,
            this.polyline31,
            this.polyline32,
            this.polyline33,
            this.polyline34,
            this.rectangle2,
            this.pointText12,
            this.pointText13,
            this.rectangle7,
            this.polyline38,
            this.polyline39,
            this.polyline40,
            this.polyline41,
            this.polyline42,
            this.polyline43,
            this.polyline44,
            this.polyline45,
            this.polyline46,
            this.polyline47,
            this.rectangle8,
            this.polyline48,
            this.polyline49,
            this.polyline50,
            this.polyline51,
            this.polyline52,
            this.polyline53,
            this.polyline54,
            this.polyline55,
            this.polyline56,
            this.polyline57,
            this.rectangle9,
            this.rectangle10,
            this.pointText8,
            this.pointText1,
            this.rectangle11,
            this.ellipse1,
            this.pointText2,
            this.rectangle12,
            this.rectangle13,
            this.rectangle14,
            this.rectangle15,
            this.pointText3,
            this.pointText4,
            this.pointText5,
            this.rectangle17,
            this.rectangle16,
            this.rectangle18,
            this.rectangle19,
            this.rectangle20,
            this.pointText6,
            this.pointText7,
            this.pointText9,
            this.rectangle21,
            this.rectangle22,
            this.rectangle23,
            this.rectangle24,
            this.rectangle25,
            this.rectangle26,
            this.rectangle27,
            this.rectangle28,
            this.rectangle29,
            this.rectangle30,
            this.rectangle31,
            this.rectangle32,
            this.rectangle33,
            this.rectangle34,
            this.rectangle35,
            this.rectangle36,
            this.rectangle37,
            this.rectangle38,
            this.rectangle39,
            this.rectangle40,
            this.rectangle41,
            this.rectangle42,
            this.rectangle43,
            this.rectangle44,
            this.rectangle45,
            this.rectangle46,
            this.rectangle47,
            this.rectangle48,
            this.rectangle49,
            this.rectangle50,
            this.rectangle51,
            this.rectangle52,
            this.pointText10,
            this.pointText14,
            this.rectangle53,
            this.rectangle54,
            this.rectangle55,
            this.pointText15,
            this.pointText16,
            this.rectangle56,
            this.rectangle57,
            this.rectangle58,
            this.rectangle59,
            this.rectangle60,
            this.rectangle61,
            this.rectangle62,
            this.rectangle63,
            this.rectangle64,
            this.rectangle65,
            this.rectangle66,
            this.rectangle67,
            this.rectangle68,
            this.rectangle69,
            this.rectangle70,
            this.rectangle71,
            this.rectangle72,
            this.rectangle73,
            this.rectangle74,
            this.rectangle75,
            this.rectangle76,
            this.rectangle77,
            this.rectangle78,
            this.rectangle79,
            this.rectangle80,
            this.rectangle81,
            this.rectangle82,
            this.rectangle83,
            this.rectangle84,
            this.rectangle85,
            this.rectangle86,
            this.rectangle87,
            this.rectangle88,
            this.rectangle89,
            this.rectangle90,
            this.rectangle91,
            this.rectangle92,
            this.rectangle93,
            this.rectangle94,
            this.rectangle95,
            this.rectangle96,
            this.rectangle97,
            this.rectangle98,
            this.rectangle99,
            this.rectangle100,
            this.rectangle101,
            this.rectangle102,
            this.rectangle103,
            this.rectangle104,
            this.rectangle105,
            this.rectangle106,
            this.rectangle107,
            this.rectangle108,
            this.rectangle109,
            this.rectangle110,
            this.rectangle111,
            this.rectangle112,
            this.rectangle113,
            this.rectangle114,
            this.rectangle115,
            this.rectangle116,
            this.rectangle117,
            this.rectangle118,
            this.rectangle119,
            this.rectangle120,
            this.rectangle121,
            this.rectangle122,
            this.rectangle123,
            this.rectangle124,
            this.pointText17,
            this.pointText18,
            this.pointText19,
            this.pointText20,
            this.pointText21,
            this.pointText11,
            this.rectangle4,
            this.pointText22,
            this.rectangle3,
            this.rectangle6,
            this.rectangle125});

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
