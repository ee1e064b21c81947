/*
 * Builds a fixed debugging scene as a Picture: the constructor runs one setup routine that creates
 * every shape and control, sets literal positions, sizes, fills and strokes, nests some shapes
 * into groups, and adds the rest to the picture's own Elements. Every object that implements
 * ISupportInitialize, the picture included, gets BeginInit before any property is set and EndInit
 * after the last Elements.Add, following the standard pattern for deferring work until setup ends.
 * Most of the scene is repeated rows: a 270 by 45 rounded rectangle holding four "Warning" labels.
 * There are also two larger framed groups, a column of thin bars and a few interactive controls.
 * No value is computed at run time.
 */
using System.ComponentModel;
using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Holds no logic beyond the elements created in InitializeComponent; the fields exist so each
    /// element can be configured by name and then added to its parent.
    /// </summary>
    public class BoardDebuggerPicture : Picture
    {
        /// <summary>
        /// Labels are 52.70138 by 29.6582, 12 units right and 5 down from their row rectangle, then
        /// 62 apart. With rectangle1 at (83, 10) they sit at x 95, 157, 219 and 277, y 15, so the
        /// last ends at 329.7, inside the row's right edge at 353.
        /// </summary>
        private AutoSizeRectangle      autoSizeRectangle1;
        private AutoSizeRectangle      autoSizeRectangle2;
        private AutoSizeRectangle      autoSizeRectangle3;
        private AutoSizeRectangle      autoSizeRectangle4;
        /// <summary>
        /// Row backgrounds share one shape, 270 by 45 with corner radius 10; only Location differs.
        /// Rows come in pairs 54 apart in y (10 and 64), and moving a row means moving its four
        /// labels by the same offset or they leave the box.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle1;
        /// <summary>
        /// Starts at x 145 rather than 83 or 85, so its labels run from 157 to 339; the 12-unit
        /// inset and 62-unit spacing still hold.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle2;
        private AutoSizeRectangle      autoSizeRectangle5;
        private AutoSizeRectangle      autoSizeRectangle6;
        private AutoSizeRectangle      autoSizeRectangle7;
        private AutoSizeRectangle      autoSizeRectangle8;
        /// <summary>
        /// The rows below rectangle2 run at y 140, 194, 250, 304, 360, 414, 470 and 524,
        /// alternating x 83 and 85. In each pair, the fourth label of the first row is given a pink
        /// fill.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle5;
        private AutoSizeRectangle      autoSizeRectangle13;
        private AutoSizeRectangle      autoSizeRectangle14;
        private AutoSizeRectangle      autoSizeRectangle15;
        private AutoSizeRectangle      autoSizeRectangle16;
        private Prodige.Drawing.Rectangle      rectangle6;
        private AutoSizeRectangle      autoSizeRectangle17;
        private AutoSizeRectangle      autoSizeRectangle18;
        private AutoSizeRectangle      autoSizeRectangle19;
        private AutoSizeRectangle      autoSizeRectangle20;
        private Prodige.Drawing.Rectangle      rectangle7;
        private AutoSizeRectangle      autoSizeRectangle21;
        private AutoSizeRectangle      autoSizeRectangle22;
        private AutoSizeRectangle      autoSizeRectangle23;
        private AutoSizeRectangle      autoSizeRectangle24;
        private Prodige.Drawing.Rectangle      rectangle8;
        private AutoSizeRectangle      autoSizeRectangle25;
        private AutoSizeRectangle      autoSizeRectangle26;
        private AutoSizeRectangle      autoSizeRectangle27;
        private AutoSizeRectangle      autoSizeRectangle28;
        private Prodige.Drawing.Rectangle      rectangle9;
        private AutoSizeRectangle      autoSizeRectangle29;
        private AutoSizeRectangle      autoSizeRectangle30;
        private AutoSizeRectangle      autoSizeRectangle31;
        private AutoSizeRectangle      autoSizeRectangle32;
        private Prodige.Drawing.Rectangle      rectangle10;
        private AutoSizeRectangle      autoSizeRectangle33;
        private AutoSizeRectangle      autoSizeRectangle34;
        private AutoSizeRectangle      autoSizeRectangle35;
        private AutoSizeRectangle      autoSizeRectangle36;
        private Prodige.Drawing.Rectangle      rectangle11;
        private AutoSizeRectangle      autoSizeRectangle37;
        private AutoSizeRectangle      autoSizeRectangle38;
        private AutoSizeRectangle      autoSizeRectangle39;
        private AutoSizeRectangle      autoSizeRectangle40;
        private Prodige.Drawing.Rectangle      rectangle12;
        private AutoSizeRectangle      autoSizeRectangle41;
        private AutoSizeRectangle      autoSizeRectangle42;
        private AutoSizeRectangle      autoSizeRectangle43;
        private AutoSizeRectangle      autoSizeRectangle44;
        /// <summary>
        /// Rows above the origin repeat the same pattern in pairs: -110 and -56, -230 and -176, and
        /// so on up to -1313.842 and -1259.842.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle15;
        private AutoSizeRectangle      autoSizeRectangle53;
        private AutoSizeRectangle      autoSizeRectangle54;
        private AutoSizeRectangle      autoSizeRectangle55;
        private AutoSizeRectangle      autoSizeRectangle56;
        private Prodige.Drawing.Rectangle      rectangle16;
        private AutoSizeRectangle      autoSizeRectangle57;
        private AutoSizeRectangle      autoSizeRectangle58;
        private AutoSizeRectangle      autoSizeRectangle59;
        private AutoSizeRectangle      autoSizeRectangle60;
        /// <summary>
        /// The only row background with its own fill and the only one moved to x 53. Its labels
        /// move the same 30 units left (65, 127, 189, 247), and warning1 sits just left of it at y
        /// -230.4996.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle17;
        private AutoSizeRectangle      autoSizeRectangle61;
        private AutoSizeRectangle      autoSizeRectangle62;
        private AutoSizeRectangle      autoSizeRectangle63;
        private AutoSizeRectangle      autoSizeRectangle64;
        private Prodige.Drawing.Rectangle      rectangle18;
        private AutoSizeRectangle      autoSizeRectangle65;
        private AutoSizeRectangle      autoSizeRectangle66;
        private AutoSizeRectangle      autoSizeRectangle67;
        private AutoSizeRectangle      autoSizeRectangle68;
        private Prodige.Drawing.Rectangle      rectangle19;
        private AutoSizeRectangle      autoSizeRectangle69;
        private AutoSizeRectangle      autoSizeRectangle70;
        private AutoSizeRectangle      autoSizeRectangle71;
        private AutoSizeRectangle      autoSizeRectangle72;
        private Prodige.Drawing.Rectangle      rectangle20;
        private AutoSizeRectangle      autoSizeRectangle73;
        private AutoSizeRectangle      autoSizeRectangle74;
        private AutoSizeRectangle      autoSizeRectangle75;
        private AutoSizeRectangle      autoSizeRectangle76;
        private Prodige.Drawing.Rectangle      rectangle21;
        private AutoSizeRectangle      autoSizeRectangle77;
        private AutoSizeRectangle      autoSizeRectangle78;
        private AutoSizeRectangle      autoSizeRectangle79;
        private AutoSizeRectangle      autoSizeRectangle80;
        private Prodige.Drawing.Rectangle      rectangle22;
        private AutoSizeRectangle      autoSizeRectangle81;
        private AutoSizeRectangle      autoSizeRectangle82;
        private AutoSizeRectangle      autoSizeRectangle83;
        private AutoSizeRectangle      autoSizeRectangle84;
        private Prodige.Drawing.Rectangle      rectangle23;
        private AutoSizeRectangle      autoSizeRectangle85;
        private AutoSizeRectangle      autoSizeRectangle86;
        private AutoSizeRectangle      autoSizeRectangle87;
        private AutoSizeRectangle      autoSizeRectangle88;
        private Prodige.Drawing.Rectangle      rectangle24;
        private AutoSizeRectangle      autoSizeRectangle89;
        private AutoSizeRectangle      autoSizeRectangle90;
        private AutoSizeRectangle      autoSizeRectangle91;
        private AutoSizeRectangle      autoSizeRectangle92;
        private Prodige.Drawing.Rectangle      rectangle25;
        private AutoSizeRectangle      autoSizeRectangle93;
        private AutoSizeRectangle      autoSizeRectangle94;
        private AutoSizeRectangle      autoSizeRectangle95;
        private AutoSizeRectangle      autoSizeRectangle96;
        private Prodige.Drawing.Rectangle      rectangle26;
        private AutoSizeRectangle      autoSizeRectangle97;
        private AutoSizeRectangle      autoSizeRectangle98;
        private AutoSizeRectangle      autoSizeRectangle99;
        private AutoSizeRectangle      autoSizeRectangle100;
        private Prodige.Drawing.Rectangle      rectangle27;
        private AutoSizeRectangle      autoSizeRectangle101;
        private AutoSizeRectangle      autoSizeRectangle102;
        private AutoSizeRectangle      autoSizeRectangle103;
        private AutoSizeRectangle      autoSizeRectangle104;
        private Prodige.Drawing.Rectangle      rectangle28;
        private AutoSizeRectangle      autoSizeRectangle105;
        private AutoSizeRectangle      autoSizeRectangle106;
        private AutoSizeRectangle      autoSizeRectangle107;
        private AutoSizeRectangle      autoSizeRectangle108;
        private Prodige.Drawing.Rectangle      rectangle29;
        private AutoSizeRectangle      autoSizeRectangle109;
        private AutoSizeRectangle      autoSizeRectangle110;
        private AutoSizeRectangle      autoSizeRectangle111;
        private AutoSizeRectangle      autoSizeRectangle112;
        private Prodige.Drawing.Rectangle      rectangle30;
        private AutoSizeRectangle      autoSizeRectangle113;
        private AutoSizeRectangle      autoSizeRectangle114;
        private AutoSizeRectangle      autoSizeRectangle115;
        private AutoSizeRectangle      autoSizeRectangle116;
        private Prodige.Drawing.Rectangle      rectangle31;
        private AutoSizeRectangle      autoSizeRectangle117;
        private AutoSizeRectangle      autoSizeRectangle118;
        private AutoSizeRectangle      autoSizeRectangle119;
        private AutoSizeRectangle      autoSizeRectangle120;
        private Prodige.Drawing.Rectangle      rectangle32;
        private AutoSizeRectangle      autoSizeRectangle121;
        private AutoSizeRectangle      autoSizeRectangle122;
        private AutoSizeRectangle      autoSizeRectangle123;
        private AutoSizeRectangle      autoSizeRectangle124;
        /// <summary>
        /// Coordinates from here carry fractions (82.99997, -1193.842); the labels keep the same 12
        /// and 5 offsets, for example 94.99997 and -1188.842.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle33;
        private AutoSizeRectangle      autoSizeRectangle125;
        private AutoSizeRectangle      autoSizeRectangle126;
        private AutoSizeRectangle      autoSizeRectangle127;
        private AutoSizeRectangle      autoSizeRectangle128;
        private Prodige.Drawing.Rectangle      rectangle34;
        private AutoSizeRectangle      autoSizeRectangle129;
        private AutoSizeRectangle      autoSizeRectangle130;
        private AutoSizeRectangle      autoSizeRectangle131;
        private AutoSizeRectangle      autoSizeRectangle132;
        private Prodige.Drawing.Rectangle      rectangle35;
        private AutoSizeRectangle      autoSizeRectangle133;
        private AutoSizeRectangle      autoSizeRectangle134;
        private AutoSizeRectangle      autoSizeRectangle135;
        private AutoSizeRectangle      autoSizeRectangle136;
        private Prodige.Drawing.Rectangle      rectangle36;
        private AutoSizeRectangle      autoSizeRectangle137;
        private AutoSizeRectangle      autoSizeRectangle138;
        private AutoSizeRectangle      autoSizeRectangle139;
        private AutoSizeRectangle      autoSizeRectangle140;

        /// <summary>
        /// Frames rectangle38 and four labels with a Maroon stroke of width 5. The stroke is set on
        /// the group, and it is a separate Stroke instance from group1's, so editing one leaves the
        /// other unchanged.
        /// </summary>
        private Group              group3;
        /// <summary>
        /// 2288.5 by 381.4167 at (-1521.27, 794.3672). Its labels share y 836.7457; the first three
        /// are about 525.5 apart and the third has a light green fill.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle38;
        private AutoSizeRectangle      autoSizeRectangle141;
        private AutoSizeRectangle      autoSizeRectangle142;
        private AutoSizeRectangle      autoSizeRectangle143;
        private AutoSizeRectangle      autoSizeRectangle144;
        /// <summary>
        /// Not a member of group3, but its 3651.87 by 480.5093 bounds enclose rectangle38: it
        /// starts about 645.8 left of it and 46.8 above it. It is added to Elements just before
        /// group3.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle37;

        /// <summary>
        /// Repeats group3's layout at (618.5361, -63.93953). The labels sit at the same offsets,
        /// 101.711 right and 42.378 down to the first one, and the third label is again light
        /// green.
        /// </summary>
        private Group              group1;
        private Prodige.Drawing.Rectangle      rectangle3;
        private AutoSizeRectangle      autoSizeRectangle9;
        private AutoSizeRectangle      autoSizeRectangle10;
        private AutoSizeRectangle      autoSizeRectangle11;
        private AutoSizeRectangle      autoSizeRectangle12;
        /// <summary>
        /// Gold counterpart of rectangle37 with the same size but no corner radii. It starts 347.8
        /// left of rectangle3 and 46.8 above it, so it still encloses group1, whose right edge is
        /// at 2907.04 against 3922.6.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle4;
        /// <summary>
        /// Added first to Elements. It is 399.3511 by 275.4275 at (6.595764, -1355.075), reaching
        /// down to about -1079.6, so its bounds enclose the four rows from rectangle35 to
        /// rectangle34.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle13;
        /// <summary>
        /// Both points share y -699.4235, so with DrawAction Edge it is a single horizontal segment
        /// about 226.5 long.
        /// </summary>
        private Prodige.Drawing.Polyline       polyline1;

        /// <summary>
        /// The controls are configured only by Location and a few literal properties.
        /// myInteractiveButton1 gets NormalOpacity 0.2 and OverOpacity 1, and interactiveSwitch1
        /// gets an OverScaleMultiplier of (2, 1) plus three style names. numericSpinner1 gets label
        /// "Volume Limit" and value text "0V".
        /// </summary>
        private MyInteractiveButton    myInteractiveButton1;
        private ButtonTest             buttonTest1;
        private DropdownButton         dropdownButton1;
        private DigitalNumericDisplay  digitalNumericDisplay1;
        private InteractiveSwitch      interactiveSwitch1;
        private NumericSpinner         numericSpinner1;
        private SmallButton            smallButton1;
        /// <summary>
        /// Opacity is set to 0, so it starts fully transparent although it is in Elements; nothing
        /// here raises it.
        /// </summary>
        private Warning                warning1;
        /// <summary>
        /// First member of group2: 18.66224 by 10.06517 with radius 5 and no fill. It shares the
        /// bars' stroke form, and like each bar it gets its own RenderAppearance instance.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle14;
        /// <summary>
        /// Bars 39 to 82 share the size 15.35312 by 1.673508 and stack downward, mostly in steps of
        /// about 2.2546 (-525.6392, -523.3846, ...). Together the column spans roughly -535.68 to
        /// -432.73. Their x drifts slightly, from -409.7533 to -408.6568.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle39;
        private Prodige.Drawing.Rectangle      rectangle40;
        /// <summary>
        /// One of three red bars, with rectangle53 and rectangle55; the rest are lime. Each red bar
        /// is shifted 4.5 to 5.9 units left of its neighbours, for example -415.6233 against
        /// -409.7533.
        /// </summary>
        private Prodige.Drawing.Rectangle      rectangle41;
        private Prodige.Drawing.Rectangle      rectangle42;
        private Prodige.Drawing.Rectangle      rectangle43;
        private Prodige.Drawing.Rectangle      rectangle44;
        private Prodige.Drawing.Rectangle      rectangle45;
        private Prodige.Drawing.Rectangle      rectangle46;
        private Prodige.Drawing.Rectangle      rectangle47;
        private Prodige.Drawing.Rectangle      rectangle48;
        private Prodige.Drawing.Rectangle      rectangle49;
        private Prodige.Drawing.Rectangle      rectangle50;
        private Prodige.Drawing.Rectangle      rectangle51;
        private Prodige.Drawing.Rectangle      rectangle52;
        private Prodige.Drawing.Rectangle      rectangle53;
        private Prodige.Drawing.Rectangle      rectangle54;
        private Prodige.Drawing.Rectangle      rectangle55;
        private Prodige.Drawing.Rectangle      rectangle56;
        private Prodige.Drawing.Rectangle      rectangle57;
        private Prodige.Drawing.Rectangle      rectangle58;
        private Prodige.Drawing.Rectangle      rectangle59;
        private Prodige.Drawing.Rectangle      rectangle60;
        private Prodige.Drawing.Rectangle      rectangle61;
        private Prodige.Drawing.Rectangle      rectangle62;
        private Prodige.Drawing.Rectangle      rectangle63;
        private Prodige.Drawing.Rectangle      rectangle64;
        private Prodige.Drawing.Rectangle      rectangle65;
        private Prodige.Drawing.Rectangle      rectangle66;
        private Prodige.Drawing.Rectangle      rectangle67;
        private Prodige.Drawing.Rectangle      rectangle68;
        private Prodige.Drawing.Rectangle      rectangle69;
        private Prodige.Drawing.Rectangle      rectangle70;
        private Prodige.Drawing.Rectangle      rectangle71;
        private Prodige.Drawing.Rectangle      rectangle72;
        private Prodige.Drawing.Rectangle      rectangle73;
        private Prodige.Drawing.Rectangle      rectangle74;
        private Prodige.Drawing.Rectangle      rectangle75;
        private Prodige.Drawing.Rectangle      rectangle76;
        private Prodige.Drawing.Rectangle      rectangle77;
        private Prodige.Drawing.Rectangle      rectangle78;
        private Prodige.Drawing.Rectangle      rectangle79;
        private Prodige.Drawing.Rectangle      rectangle80;
        private Prodige.Drawing.Rectangle      rectangle81;
        private Prodige.Drawing.Rectangle      rectangle82;
        /// <summary>
        /// Holds rectangle14 and all 44 bars in that order, so the whole column enters the picture
        /// as one element, the last one added to Elements.
        /// </summary>
        private Group              group2;

        /// <summary>
        /// NoInlining stops the JIT from inlining this constructor into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BoardDebuggerPicture()
        {
            // Until this returns, none of the element fields is assigned and no child has received
            // EndInit.
            InitializeComponent();
        }

        /// <summary>
        /// Works in fixed phases. It creates the style locals and elements, calls BeginInit on each
        /// ISupportInitialize child and then the picture, and sets properties and group membership.
        /// It then adds top-level elements, assigns the picture's RenderAppearance and
        /// TextAppearance (5 units of padding on each side), and calls EndInit in the same order as
        /// BeginInit. Setting properties before BeginInit, or ending the picture first, would take
        /// those steps outside the bracket.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
			global::Prodige.Drawing.Styles.Stroke stroke1 = new Stroke(System.Drawing.Color.Maroon);
			global::Prodige.Drawing.Styles.Stroke stroke2 = new Stroke(System.Drawing.Color.Maroon);
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance1 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance2 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance3 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance4 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance5 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance6 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance7 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance8 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance9 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance10 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance11 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance12 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance13 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance14 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance15 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance16 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance17 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance18 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance19 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance20 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance21 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance22 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance23 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance24 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance25 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance26 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance27 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance28 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance29 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance30 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance31 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance32 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance33 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance34 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance35 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance36 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance37 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance38 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance39 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance40 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance41 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance42 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance43 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance44 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance45 = new RenderAppearance();
			global::Prodige.Drawing.Styles.RenderAppearance renderAppearance46 = new RenderAppearance();
			global::Prodige.Drawing.Styles.TextAppearance textAppearance1 = new TextAppearance();
			this.rectangle1 = new Prodige.Drawing.Rectangle();
			this.rectangle2 = new Prodige.Drawing.Rectangle();
			this.rectangle5 = new Prodige.Drawing.Rectangle();
			this.rectangle6 = new Prodige.Drawing.Rectangle();
			this.rectangle7 = new Prodige.Drawing.Rectangle();
			this.rectangle8 = new Prodige.Drawing.Rectangle();
			this.rectangle9 = new Prodige.Drawing.Rectangle();
			this.rectangle10 = new Prodige.Drawing.Rectangle();
			this.rectangle11 = new Prodige.Drawing.Rectangle();
			this.rectangle12 = new Prodige.Drawing.Rectangle();
			this.rectangle15 = new Prodige.Drawing.Rectangle();
			this.rectangle16 = new Prodige.Drawing.Rectangle();
			this.rectangle17 = new Prodige.Drawing.Rectangle();
			this.rectangle18 = new Prodige.Drawing.Rectangle();
			this.rectangle19 = new Prodige.Drawing.Rectangle();
			this.rectangle20 = new Prodige.Drawing.Rectangle();
			this.rectangle21 = new Prodige.Drawing.Rectangle();
			this.rectangle22 = new Prodige.Drawing.Rectangle();
			this.rectangle23 = new Prodige.Drawing.Rectangle();
			this.rectangle24 = new Prodige.Drawing.Rectangle();
			this.rectangle25 = new Prodige.Drawing.Rectangle();
			this.rectangle26 = new Prodige.Drawing.Rectangle();
			this.rectangle27 = new Prodige.Drawing.Rectangle();
			this.rectangle28 = new Prodige.Drawing.Rectangle();
			this.rectangle29 = new Prodige.Drawing.Rectangle();
			this.rectangle30 = new Prodige.Drawing.Rectangle();
			this.rectangle31 = new Prodige.Drawing.Rectangle();
			this.rectangle32 = new Prodige.Drawing.Rectangle();
			this.rectangle33 = new Prodige.Drawing.Rectangle();
			this.rectangle34 = new Prodige.Drawing.Rectangle();
			this.rectangle35 = new Prodige.Drawing.Rectangle();
			this.rectangle36 = new Prodige.Drawing.Rectangle();
			this.group3 = new Prodige.Drawing.Group();
			this.rectangle38 = new Prodige.Drawing.Rectangle();
			this.rectangle37 = new Prodige.Drawing.Rectangle();
			this.group1 = new Prodige.Drawing.Group();
			this.rectangle3 = new Prodige.Drawing.Rectangle();
			this.rectangle4 = new Prodige.Drawing.Rectangle();
			this.rectangle13 = new Prodige.Drawing.Rectangle();
			this.polyline1 = new Prodige.Drawing.Polyline();
			this.autoSizeRectangle1 = new AutoSizeRectangle();
			this.autoSizeRectangle2 = new AutoSizeRectangle();
			this.autoSizeRectangle3 = new AutoSizeRectangle();
			this.autoSizeRectangle4 = new AutoSizeRectangle();
			this.autoSizeRectangle5 = new AutoSizeRectangle();
			this.autoSizeRectangle6 = new AutoSizeRectangle();
			this.autoSizeRectangle7 = new AutoSizeRectangle();
			this.autoSizeRectangle8 = new AutoSizeRectangle();
			this.autoSizeRectangle13 = new AutoSizeRectangle();
			this.autoSizeRectangle14 = new AutoSizeRectangle();
			this.autoSizeRectangle15 = new AutoSizeRectangle();
			this.autoSizeRectangle16 = new AutoSizeRectangle();
			this.autoSizeRectangle17 = new AutoSizeRectangle();
			this.autoSizeRectangle18 = new AutoSizeRectangle();
			this.autoSizeRectangle19 = new AutoSizeRectangle();
			this.autoSizeRectangle20 = new AutoSizeRectangle();
			this.autoSizeRectangle21 = new AutoSizeRectangle();
			this.autoSizeRectangle22 = new AutoSizeRectangle();
			this.autoSizeRectangle23 = new AutoSizeRectangle();
			this.autoSizeRectangle24 = new AutoSizeRectangle();
			this.autoSizeRectangle25 = new AutoSizeRectangle();
			this.autoSizeRectangle26 = new AutoSizeRectangle();
			this.autoSizeRectangle27 = new AutoSizeRectangle();
			this.autoSizeRectangle28 = new AutoSizeRectangle();
			this.autoSizeRectangle53 = new AutoSizeRectangle();
			this.autoSizeRectangle54 = new AutoSizeRectangle();
			this.autoSizeRectangle55 = new AutoSizeRectangle();
			this.autoSizeRectangle56 = new AutoSizeRectangle();
			this.autoSizeRectangle57 = new AutoSizeRectangle();
			this.autoSizeRectangle58 = new AutoSizeRectangle();
			this.autoSizeRectangle59 = new AutoSizeRectangle();
			this.autoSizeRectangle60 = new AutoSizeRectangle();
			this.autoSizeRectangle61 = new AutoSizeRectangle();
			this.autoSizeRectangle62 = new AutoSizeRectangle();
			this.autoSizeRectangle63 = new AutoSizeRectangle();
			this.autoSizeRectangle64 = new AutoSizeRectangle();
			this.autoSizeRectangle65 = new AutoSizeRectangle();
			this.autoSizeRectangle66 = new AutoSizeRectangle();
			this.autoSizeRectangle67 = new AutoSizeRectangle();
			this.autoSizeRectangle68 = new AutoSizeRectangle();
			this.autoSizeRectangle69 = new AutoSizeRectangle();
			this.autoSizeRectangle70 = new AutoSizeRectangle();
			this.autoSizeRectangle71 = new AutoSizeRectangle();
			this.autoSizeRectangle72 = new AutoSizeRectangle();
			this.autoSizeRectangle73 = new AutoSizeRectangle();
			this.autoSizeRectangle74 = new AutoSizeRectangle();
			this.autoSizeRectangle75 = new AutoSizeRectangle();
			this.autoSizeRectangle76 = new AutoSizeRectangle();
			this.autoSizeRectangle77 = new AutoSizeRectangle();
			this.autoSizeRectangle78 = new AutoSizeRectangle();
			this.autoSizeRectangle79 = new AutoSizeRectangle();
			this.autoSizeRectangle80 = new AutoSizeRectangle();
			this.autoSizeRectangle81 = new AutoSizeRectangle();
			this.autoSizeRectangle82 = new AutoSizeRectangle();
			this.autoSizeRectangle83 = new AutoSizeRectangle();
			this.autoSizeRectangle84 = new AutoSizeRectangle();
			this.autoSizeRectangle85 = new AutoSizeRectangle();
			this.autoSizeRectangle86 = new AutoSizeRectangle();
			this.autoSizeRectangle87 = new AutoSizeRectangle();
			this.autoSizeRectangle88 = new AutoSizeRectangle();
			this.autoSizeRectangle89 = new AutoSizeRectangle();
			this.autoSizeRectangle90 = new AutoSizeRectangle();
			this.autoSizeRectangle91 = new AutoSizeRectangle();
			this.autoSizeRectangle92 = new AutoSizeRectangle();
			this.autoSizeRectangle93 = new AutoSizeRectangle();
			this.autoSizeRectangle94 = new AutoSizeRectangle();
			this.autoSizeRectangle95 = new AutoSizeRectangle();
			this.autoSizeRectangle96 = new AutoSizeRectangle();
			this.autoSizeRectangle97 = new AutoSizeRectangle();
			this.autoSizeRectangle98 = new AutoSizeRectangle();
			this.autoSizeRectangle99 = new AutoSizeRectangle();
			this.autoSizeRectangle100 = new AutoSizeRectangle();
			this.autoSizeRectangle101 = new AutoSizeRectangle();
			this.autoSizeRectangle102 = new AutoSizeRectangle();
			this.autoSizeRectangle103 = new AutoSizeRectangle();
			this.autoSizeRectangle104 = new AutoSizeRectangle();
			this.autoSizeRectangle105 = new AutoSizeRectangle();
			this.autoSizeRectangle106 = new AutoSizeRectangle();
			this.autoSizeRectangle107 = new AutoSizeRectangle();
			this.autoSizeRectangle108 = new AutoSizeRectangle();
			this.autoSizeRectangle109 = new AutoSizeRectangle();
			this.autoSizeRectangle110 = new AutoSizeRectangle();
			this.autoSizeRectangle111 = new AutoSizeRectangle();
			this.autoSizeRectangle112 = new AutoSizeRectangle();
			this.autoSizeRectangle113 = new AutoSizeRectangle();
			this.autoSizeRectangle114 = new AutoSizeRectangle();
			this.autoSizeRectangle115 = new AutoSizeRectangle();
			this.autoSizeRectangle116 = new AutoSizeRectangle();
			this.autoSizeRectangle117 = new AutoSizeRectangle();
			this.autoSizeRectangle118 = new AutoSizeRectangle();
			this.autoSizeRectangle119 = new AutoSizeRectangle();
			this.autoSizeRectangle120 = new AutoSizeRectangle();
			this.autoSizeRectangle121 = new AutoSizeRectangle();
			this.autoSizeRectangle122 = new AutoSizeRectangle();
			this.autoSizeRectangle123 = new AutoSizeRectangle();
			this.autoSizeRectangle124 = new AutoSizeRectangle();
			this.autoSizeRectangle125 = new AutoSizeRectangle();
			this.autoSizeRectangle126 = new AutoSizeRectangle();
			this.autoSizeRectangle127 = new AutoSizeRectangle();
			this.autoSizeRectangle128 = new AutoSizeRectangle();
			this.autoSizeRectangle129 = new AutoSizeRectangle();
			this.autoSizeRectangle130 = new AutoSizeRectangle();
			this.autoSizeRectangle131 = new AutoSizeRectangle();
			this.autoSizeRectangle132 = new AutoSizeRectangle();
			this.autoSizeRectangle133 = new AutoSizeRectangle();
			this.autoSizeRectangle134 = new AutoSizeRectangle();
			this.autoSizeRectangle135 = new AutoSizeRectangle();
			this.autoSizeRectangle136 = new AutoSizeRectangle();
			this.autoSizeRectangle137 = new AutoSizeRectangle();
			this.autoSizeRectangle138 = new AutoSizeRectangle();
			this.autoSizeRectangle139 = new AutoSizeRectangle();
			this.autoSizeRectangle140 = new AutoSizeRectangle();
			this.autoSizeRectangle29 = new AutoSizeRectangle();
			this.autoSizeRectangle30 = new AutoSizeRectangle();
			this.autoSizeRectangle31 = new AutoSizeRectangle();
			this.autoSizeRectangle32 = new AutoSizeRectangle();
			this.autoSizeRectangle33 = new AutoSizeRectangle();
			this.autoSizeRectangle34 = new AutoSizeRectangle();
			this.autoSizeRectangle35 = new AutoSizeRectangle();
			this.autoSizeRectangle36 = new AutoSizeRectangle();
			this.autoSizeRectangle37 = new AutoSizeRectangle();
			this.autoSizeRectangle38 = new AutoSizeRectangle();
			this.autoSizeRectangle39 = new AutoSizeRectangle();
			this.autoSizeRectangle40 = new AutoSizeRectangle();
			this.autoSizeRectangle41 = new AutoSizeRectangle();
			this.autoSizeRectangle42 = new AutoSizeRectangle();
			this.autoSizeRectangle43 = new AutoSizeRectangle();
			this.autoSizeRectangle44 = new AutoSizeRectangle();
			this.autoSizeRectangle141 = new AutoSizeRectangle();
			this.autoSizeRectangle142 = new AutoSizeRectangle();
			this.autoSizeRectangle143 = new AutoSizeRectangle();
			this.autoSizeRectangle144 = new AutoSizeRectangle();
			this.autoSizeRectangle9 = new AutoSizeRectangle();
			this.autoSizeRectangle10 = new AutoSizeRectangle();
			this.autoSizeRectangle11 = new AutoSizeRectangle();
			this.autoSizeRectangle12 = new AutoSizeRectangle();
			this.myInteractiveButton1 = new MyInteractiveButton();
			this.buttonTest1 = new ButtonTest();
			this.dropdownButton1 = new DropdownButton();
			this.digitalNumericDisplay1 = new DigitalNumericDisplay();
			this.interactiveSwitch1 = new InteractiveSwitch();
			this.numericSpinner1 = new NumericSpinner();
			this.smallButton1 = new SmallButton();
			this.warning1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Warning();
			this.rectangle14 = new Prodige.Drawing.Rectangle();
			this.rectangle39 = new Prodige.Drawing.Rectangle();
			this.rectangle40 = new Prodige.Drawing.Rectangle();
			this.rectangle41 = new Prodige.Drawing.Rectangle();
			this.rectangle42 = new Prodige.Drawing.Rectangle();
			this.rectangle43 = new Prodige.Drawing.Rectangle();
			this.rectangle44 = new Prodige.Drawing.Rectangle();
			this.rectangle45 = new Prodige.Drawing.Rectangle();
			this.rectangle46 = new Prodige.Drawing.Rectangle();
			this.rectangle47 = new Prodige.Drawing.Rectangle();
			this.rectangle48 = new Prodige.Drawing.Rectangle();
			this.rectangle49 = new Prodige.Drawing.Rectangle();
			this.rectangle50 = new Prodige.Drawing.Rectangle();
			this.rectangle51 = new Prodige.Drawing.Rectangle();
			this.rectangle52 = new Prodige.Drawing.Rectangle();
			this.rectangle53 = new Prodige.Drawing.Rectangle();
			this.rectangle54 = new Prodige.Drawing.Rectangle();
			this.rectangle55 = new Prodige.Drawing.Rectangle();
			this.rectangle56 = new Prodige.Drawing.Rectangle();
			this.rectangle57 = new Prodige.Drawing.Rectangle();
			this.rectangle58 = new Prodige.Drawing.Rectangle();
			this.rectangle59 = new Prodige.Drawing.Rectangle();
			this.rectangle60 = new Prodige.Drawing.Rectangle();
			this.rectangle61 = new Prodige.Drawing.Rectangle();
			this.rectangle62 = new Prodige.Drawing.Rectangle();
			this.rectangle63 = new Prodige.Drawing.Rectangle();
			this.rectangle64 = new Prodige.Drawing.Rectangle();
			this.rectangle65 = new Prodige.Drawing.Rectangle();
			this.rectangle66 = new Prodige.Drawing.Rectangle();
			this.rectangle67 = new Prodige.Drawing.Rectangle();
			this.rectangle68 = new Prodige.Drawing.Rectangle();
			this.rectangle69 = new Prodige.Drawing.Rectangle();
			this.rectangle70 = new Prodige.Drawing.Rectangle();
			this.rectangle71 = new Prodige.Drawing.Rectangle();
			this.rectangle72 = new Prodige.Drawing.Rectangle();
			this.rectangle73 = new Prodige.Drawing.Rectangle();
			this.rectangle74 = new Prodige.Drawing.Rectangle();
			this.rectangle75 = new Prodige.Drawing.Rectangle();
			this.rectangle76 = new Prodige.Drawing.Rectangle();
			this.rectangle77 = new Prodige.Drawing.Rectangle();
			this.rectangle78 = new Prodige.Drawing.Rectangle();
			this.rectangle79 = new Prodige.Drawing.Rectangle();
			this.rectangle80 = new Prodige.Drawing.Rectangle();
			this.rectangle81 = new Prodige.Drawing.Rectangle();
			this.rectangle82 = new Prodige.Drawing.Rectangle();
			this.group2 = new Prodige.Drawing.Group();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle53)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle56)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle57)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle58)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle59)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle60)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle61)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle62)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle63)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle64)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle65)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle66)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle67)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle68)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle69)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle70)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle71)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle72)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle73)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle74)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle75)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle76)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle77)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle78)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle79)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle80)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle81)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle82)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle83)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle84)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle85)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle86)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle87)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle88)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle89)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle90)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle91)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle92)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle93)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle94)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle95)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle96)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle97)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle98)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle99)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle101)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle102)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle103)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle104)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle105)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle106)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle107)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle108)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle109)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle110)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle111)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle112)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle113)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle114)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle115)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle116)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle117)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle118)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle119)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle120)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle121)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle122)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle123)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle124)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle125)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle126)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle127)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle128)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle129)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle130)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle131)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle132)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle133)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle134)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle135)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle136)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle137)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle138)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle139)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle140)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle141)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle142)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle143)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle144)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myInteractiveButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonTest1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dropdownButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.interactiveSwitch1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smallButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.warning1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// rectangle1
			// 
			this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle1.Location = new Prodige.Drawing.Vector(83F, 10F);
			this.rectangle1.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle2
			// 
			this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle2.Location = new Prodige.Drawing.Vector(145F, 64F);
			this.rectangle2.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle5
			// 
			this.rectangle5.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle5.Location = new Prodige.Drawing.Vector(83F, 140F);
			this.rectangle5.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle6
			// 
			this.rectangle6.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle6.Location = new Prodige.Drawing.Vector(85F, 194F);
			this.rectangle6.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle7
			// 
			this.rectangle7.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle7.Location = new Prodige.Drawing.Vector(83F, 250F);
			this.rectangle7.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle8
			// 
			this.rectangle8.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle8.Location = new Prodige.Drawing.Vector(85F, 304F);
			this.rectangle8.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle9
			// 
			this.rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle9.Location = new Prodige.Drawing.Vector(83F, 360F);
			this.rectangle9.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle10
			// 
			this.rectangle10.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle10.Location = new Prodige.Drawing.Vector(85F, 414F);
			this.rectangle10.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle11
			// 
			this.rectangle11.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle11.Location = new Prodige.Drawing.Vector(83F, 470F);
			this.rectangle11.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle12
			// 
			this.rectangle12.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle12.Location = new Prodige.Drawing.Vector(85F, 524F);
			this.rectangle12.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle15
			// 
			this.rectangle15.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle15.Location = new Prodige.Drawing.Vector(83F, -110F);
			this.rectangle15.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle16
			// 
			this.rectangle16.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle16.Location = new Prodige.Drawing.Vector(85F, -56F);
			this.rectangle16.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle17
			// 
			this.rectangle17.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle17.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.rectangle17.Location = new Prodige.Drawing.Vector(53F, -230F);
			this.rectangle17.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle18
			// 
			this.rectangle18.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle18.Location = new Prodige.Drawing.Vector(85F, -176F);
			this.rectangle18.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle19
			// 
			this.rectangle19.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle19.Location = new Prodige.Drawing.Vector(83F, -350F);
			this.rectangle19.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle20
			// 
			this.rectangle20.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle20.Location = new Prodige.Drawing.Vector(85F, -296F);
			this.rectangle20.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle21
			// 
			this.rectangle21.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle21.Location = new Prodige.Drawing.Vector(83F, -460F);
			this.rectangle21.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle22
			// 
			this.rectangle22.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle22.Location = new Prodige.Drawing.Vector(85F, -406F);
			this.rectangle22.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle23
			// 
			this.rectangle23.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle23.Location = new Prodige.Drawing.Vector(83F, -580F);
			this.rectangle23.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle24
			// 
			this.rectangle24.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle24.Location = new Prodige.Drawing.Vector(85F, -526F);
			this.rectangle24.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle25
			// 
			this.rectangle25.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle25.Location = new Prodige.Drawing.Vector(83F, -700F);
			this.rectangle25.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle26
			// 
			this.rectangle26.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle26.Location = new Prodige.Drawing.Vector(85F, -646F);
			this.rectangle26.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle27
			// 
			this.rectangle27.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle27.Location = new Prodige.Drawing.Vector(83F, -820F);
			this.rectangle27.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle28
			// 
			this.rectangle28.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle28.Location = new Prodige.Drawing.Vector(85F, -766F);
			this.rectangle28.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle29
			// 
			this.rectangle29.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle29.Location = new Prodige.Drawing.Vector(83F, -930F);
			this.rectangle29.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle30
			// 
			this.rectangle30.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle30.Location = new Prodige.Drawing.Vector(85F, -876F);
			this.rectangle30.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle31
			// 
			this.rectangle31.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle31.Location = new Prodige.Drawing.Vector(83F, -1050F);
			this.rectangle31.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle32
			// 
			this.rectangle32.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle32.Location = new Prodige.Drawing.Vector(85F, -996F);
			this.rectangle32.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle33
			// 
			this.rectangle33.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle33.Location = new Prodige.Drawing.Vector(82.99997F, -1193.842F);
			this.rectangle33.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle34
			// 
			this.rectangle34.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle34.Location = new Prodige.Drawing.Vector(84.99997F, -1139.842F);
			this.rectangle34.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle35
			// 
			this.rectangle35.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle35.Location = new Prodige.Drawing.Vector(82.99997F, -1313.842F);
			this.rectangle35.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// rectangle36
			// 
			this.rectangle36.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle36.Location = new Prodige.Drawing.Vector(84.99997F, -1259.842F);
			this.rectangle36.Size = new Prodige.Drawing.FSize(270F, 45F);
			// 
			// group3
			// 
			this.group3.Elements.Add(this.rectangle38);
			this.group3.Elements.Add(this.autoSizeRectangle141);
			this.group3.Elements.Add(this.autoSizeRectangle142);
			this.group3.Elements.Add(this.autoSizeRectangle143);
			this.group3.Elements.Add(this.autoSizeRectangle144);
			stroke1.Width = 5F;
			this.group3.Stroke = stroke1;
			// 
			// rectangle38
			// 
			this.rectangle38.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle38.Location = new Prodige.Drawing.Vector(-1521.27F, 794.3672F);
			this.rectangle38.Size = new Prodige.Drawing.FSize(2288.5F, 381.4167F);
			// 
			// rectangle37
			// 
			this.rectangle37.CornerRadii = new Prodige.Drawing.Radii(40F);
			this.rectangle37.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255))))));
			this.rectangle37.Location = new Prodige.Drawing.Vector(-2167.079F, 747.5985F);
			this.rectangle37.Size = new Prodige.Drawing.FSize(3651.87F, 480.5093F);
			// 
			// group1
			// 
			this.group1.Elements.Add(this.rectangle3);
			this.group1.Elements.Add(this.autoSizeRectangle9);
			this.group1.Elements.Add(this.autoSizeRectangle10);
			this.group1.Elements.Add(this.autoSizeRectangle11);
			this.group1.Elements.Add(this.autoSizeRectangle12);
			stroke2.Width = 5F;
			this.group1.Stroke = stroke2;
			// 
			// rectangle3
			// 
			this.rectangle3.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle3.Location = new Prodige.Drawing.Vector(618.5361F, -63.93953F);
			this.rectangle3.Size = new Prodige.Drawing.FSize(2288.5F, 381.4167F);
			// 
			// rectangle4
			// 
			this.rectangle4.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(0))))));
			this.rectangle4.Location = new Prodige.Drawing.Vector(270.751F, -110.7082F);
			this.rectangle4.Size = new Prodige.Drawing.FSize(3651.87F, 480.5093F);
			// 
			// rectangle13
			// 
			this.rectangle13.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle13.Location = new Prodige.Drawing.Vector(6.595764F, -1355.075F);
			this.rectangle13.Size = new Prodige.Drawing.FSize(399.3511F, 275.4275F);
			// 
			// polyline1
			// 
			this.polyline1.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline1.Points.Add(new Prodige.Drawing.Vector(775.4957F, -699.4235F));
			this.polyline1.Points.Add(new Prodige.Drawing.Vector(1001.993F, -699.4235F));
			// 
			// autoSizeRectangle1
			// 
			this.autoSizeRectangle1.CornerRadius = 5F;
			this.autoSizeRectangle1.Location = new Prodige.Drawing.Vector(95F, 15F);
			this.autoSizeRectangle1.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle1.Text = "Warning";
			// 
			// autoSizeRectangle2
			// 
			this.autoSizeRectangle2.CornerRadius = 5F;
			this.autoSizeRectangle2.Location = new Prodige.Drawing.Vector(157F, 15F);
			this.autoSizeRectangle2.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle2.Text = "Warning";
			// 
			// autoSizeRectangle3
			// 
			this.autoSizeRectangle3.CornerRadius = 5F;
			this.autoSizeRectangle3.Location = new Prodige.Drawing.Vector(219F, 15F);
			this.autoSizeRectangle3.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle3.Text = "Warning";
			// 
			// autoSizeRectangle4
			// 
			this.autoSizeRectangle4.CornerRadius = 5F;
			this.autoSizeRectangle4.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle4.Location = new Prodige.Drawing.Vector(277F, 15F);
			this.autoSizeRectangle4.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle4.Text = "Warning";
			// 
			// autoSizeRectangle5
			// 
			this.autoSizeRectangle5.CornerRadius = 5F;
			this.autoSizeRectangle5.Location = new Prodige.Drawing.Vector(157F, 69F);
			this.autoSizeRectangle5.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle5.Text = "Warning";
			// 
			// autoSizeRectangle6
			// 
			this.autoSizeRectangle6.CornerRadius = 5F;
			this.autoSizeRectangle6.Location = new Prodige.Drawing.Vector(219F, 69F);
			this.autoSizeRectangle6.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle6.Text = "Warning";
			// 
			// autoSizeRectangle7
			// 
			this.autoSizeRectangle7.CornerRadius = 5F;
			this.autoSizeRectangle7.Location = new Prodige.Drawing.Vector(281F, 69F);
			this.autoSizeRectangle7.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle7.Text = "Warning";
			// 
			// autoSizeRectangle8
			// 
			this.autoSizeRectangle8.CornerRadius = 5F;
			this.autoSizeRectangle8.Location = new Prodige.Drawing.Vector(339F, 69F);
			this.autoSizeRectangle8.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle8.Text = "Warning";
			// 
			// autoSizeRectangle13
			// 
			this.autoSizeRectangle13.CornerRadius = 5F;
			this.autoSizeRectangle13.Location = new Prodige.Drawing.Vector(95F, 145F);
			this.autoSizeRectangle13.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle13.Text = "Warning";
			// 
			// autoSizeRectangle14
			// 
			this.autoSizeRectangle14.CornerRadius = 5F;
			this.autoSizeRectangle14.Location = new Prodige.Drawing.Vector(157F, 145F);
			this.autoSizeRectangle14.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle14.Text = "Warning";
			// 
			// autoSizeRectangle15
			// 
			this.autoSizeRectangle15.CornerRadius = 5F;
			this.autoSizeRectangle15.Location = new Prodige.Drawing.Vector(219F, 145F);
			this.autoSizeRectangle15.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle15.Text = "Warning";
			// 
			// autoSizeRectangle16
			// 
			this.autoSizeRectangle16.CornerRadius = 5F;
			this.autoSizeRectangle16.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle16.Location = new Prodige.Drawing.Vector(277F, 145F);
			this.autoSizeRectangle16.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle16.Text = "Warning";
			// 
			// autoSizeRectangle17
			// 
			this.autoSizeRectangle17.CornerRadius = 5F;
			this.autoSizeRectangle17.Location = new Prodige.Drawing.Vector(97F, 199F);
			this.autoSizeRectangle17.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle17.Text = "Warning";
			// 
			// autoSizeRectangle18
			// 
			this.autoSizeRectangle18.CornerRadius = 5F;
			this.autoSizeRectangle18.Location = new Prodige.Drawing.Vector(159F, 199F);
			this.autoSizeRectangle18.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle18.Text = "Warning";
			// 
			// autoSizeRectangle19
			// 
			this.autoSizeRectangle19.CornerRadius = 5F;
			this.autoSizeRectangle19.Location = new Prodige.Drawing.Vector(221F, 199F);
			this.autoSizeRectangle19.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle19.Text = "Warning";
			// 
			// autoSizeRectangle20
			// 
			this.autoSizeRectangle20.CornerRadius = 5F;
			this.autoSizeRectangle20.Location = new Prodige.Drawing.Vector(279F, 199F);
			this.autoSizeRectangle20.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle20.Text = "Warning";
			// 
			// autoSizeRectangle21
			// 
			this.autoSizeRectangle21.CornerRadius = 5F;
			this.autoSizeRectangle21.Location = new Prodige.Drawing.Vector(95F, 255F);
			this.autoSizeRectangle21.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle21.Text = "Warning";
			// 
			// autoSizeRectangle22
			// 
			this.autoSizeRectangle22.CornerRadius = 5F;
			this.autoSizeRectangle22.Location = new Prodige.Drawing.Vector(157F, 255F);
			this.autoSizeRectangle22.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle22.Text = "Warning";
			// 
			// autoSizeRectangle23
			// 
			this.autoSizeRectangle23.CornerRadius = 5F;
			this.autoSizeRectangle23.Location = new Prodige.Drawing.Vector(219F, 255F);
			this.autoSizeRectangle23.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle23.Text = "Warning";
			// 
			// autoSizeRectangle24
			// 
			this.autoSizeRectangle24.CornerRadius = 5F;
			this.autoSizeRectangle24.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle24.Location = new Prodige.Drawing.Vector(277F, 255F);
			this.autoSizeRectangle24.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle24.Text = "Warning";
			// 
			// autoSizeRectangle25
			// 
			this.autoSizeRectangle25.CornerRadius = 5F;
			this.autoSizeRectangle25.Location = new Prodige.Drawing.Vector(97F, 309F);
			this.autoSizeRectangle25.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle25.Text = "Warning";
			// 
			// autoSizeRectangle26
			// 
			this.autoSizeRectangle26.CornerRadius = 5F;
			this.autoSizeRectangle26.Location = new Prodige.Drawing.Vector(159F, 309F);
			this.autoSizeRectangle26.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle26.Text = "Warning";
			// 
			// autoSizeRectangle27
			// 
			this.autoSizeRectangle27.CornerRadius = 5F;
			this.autoSizeRectangle27.Location = new Prodige.Drawing.Vector(221F, 309F);
			this.autoSizeRectangle27.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle27.Text = "Warning";
			// 
			// autoSizeRectangle28
			// 
			this.autoSizeRectangle28.CornerRadius = 5F;
			this.autoSizeRectangle28.Location = new Prodige.Drawing.Vector(279F, 309F);
			this.autoSizeRectangle28.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle28.Text = "Warning";
			// 
			// autoSizeRectangle53
			// 
			this.autoSizeRectangle53.CornerRadius = 5F;
			this.autoSizeRectangle53.Location = new Prodige.Drawing.Vector(95F, -105F);
			this.autoSizeRectangle53.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle53.Text = "Warning";
			// 
			// autoSizeRectangle54
			// 
			this.autoSizeRectangle54.CornerRadius = 5F;
			this.autoSizeRectangle54.Location = new Prodige.Drawing.Vector(157F, -105F);
			this.autoSizeRectangle54.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle54.Text = "Warning";
			// 
			// autoSizeRectangle55
			// 
			this.autoSizeRectangle55.CornerRadius = 5F;
			this.autoSizeRectangle55.Location = new Prodige.Drawing.Vector(219F, -105F);
			this.autoSizeRectangle55.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle55.Text = "Warning";
			// 
			// autoSizeRectangle56
			// 
			this.autoSizeRectangle56.CornerRadius = 5F;
			this.autoSizeRectangle56.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle56.Location = new Prodige.Drawing.Vector(277F, -105F);
			this.autoSizeRectangle56.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle56.Text = "Warning";
			// 
			// autoSizeRectangle57
			// 
			this.autoSizeRectangle57.CornerRadius = 5F;
			this.autoSizeRectangle57.Location = new Prodige.Drawing.Vector(97F, -51F);
			this.autoSizeRectangle57.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle57.Text = "Warning";
			// 
			// autoSizeRectangle58
			// 
			this.autoSizeRectangle58.CornerRadius = 5F;
			this.autoSizeRectangle58.Location = new Prodige.Drawing.Vector(159F, -51F);
			this.autoSizeRectangle58.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle58.Text = "Warning";
			// 
			// autoSizeRectangle59
			// 
			this.autoSizeRectangle59.CornerRadius = 5F;
			this.autoSizeRectangle59.Location = new Prodige.Drawing.Vector(221F, -51F);
			this.autoSizeRectangle59.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle59.Text = "Warning";
			// 
			// autoSizeRectangle60
			// 
			this.autoSizeRectangle60.CornerRadius = 5F;
			this.autoSizeRectangle60.Location = new Prodige.Drawing.Vector(279F, -51F);
			this.autoSizeRectangle60.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle60.Text = "Warning";
			// 
			// autoSizeRectangle61
			// 
			this.autoSizeRectangle61.CornerRadius = 5F;
			this.autoSizeRectangle61.Location = new Prodige.Drawing.Vector(65F, -225F);
			this.autoSizeRectangle61.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle61.Text = "Warning";
			// 
			// autoSizeRectangle62
			// 
			this.autoSizeRectangle62.CornerRadius = 5F;
			this.autoSizeRectangle62.Location = new Prodige.Drawing.Vector(127F, -225F);
			this.autoSizeRectangle62.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle62.Text = "Warning";
			// 
			// autoSizeRectangle63
			// 
			this.autoSizeRectangle63.CornerRadius = 5F;
			this.autoSizeRectangle63.Location = new Prodige.Drawing.Vector(189F, -225F);
			this.autoSizeRectangle63.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle63.Text = "Warning";
			// 
			// autoSizeRectangle64
			// 
			this.autoSizeRectangle64.CornerRadius = 5F;
			this.autoSizeRectangle64.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle64.Location = new Prodige.Drawing.Vector(247F, -225F);
			this.autoSizeRectangle64.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle64.Text = "Warning";
			// 
			// autoSizeRectangle65
			// 
			this.autoSizeRectangle65.CornerRadius = 5F;
			this.autoSizeRectangle65.Location = new Prodige.Drawing.Vector(97F, -171F);
			this.autoSizeRectangle65.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle65.Text = "Warning";
			// 
			// autoSizeRectangle66
			// 
			this.autoSizeRectangle66.CornerRadius = 5F;
			this.autoSizeRectangle66.Location = new Prodige.Drawing.Vector(159F, -171F);
			this.autoSizeRectangle66.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle66.Text = "Warning";
			// 
			// autoSizeRectangle67
			// 
			this.autoSizeRectangle67.CornerRadius = 5F;
			this.autoSizeRectangle67.Location = new Prodige.Drawing.Vector(221F, -171F);
			this.autoSizeRectangle67.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle67.Text = "Warning";
			// 
			// autoSizeRectangle68
			// 
			this.autoSizeRectangle68.CornerRadius = 5F;
			this.autoSizeRectangle68.Location = new Prodige.Drawing.Vector(279F, -171F);
			this.autoSizeRectangle68.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle68.Text = "Warning";
			// 
			// autoSizeRectangle69
			// 
			this.autoSizeRectangle69.CornerRadius = 5F;
			this.autoSizeRectangle69.Location = new Prodige.Drawing.Vector(95F, -345F);
			this.autoSizeRectangle69.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle69.Text = "Warning";
			// 
			// autoSizeRectangle70
			// 
			this.autoSizeRectangle70.CornerRadius = 5F;
			this.autoSizeRectangle70.Location = new Prodige.Drawing.Vector(157F, -345F);
			this.autoSizeRectangle70.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle70.Text = "Warning";
			// 
			// autoSizeRectangle71
			// 
			this.autoSizeRectangle71.CornerRadius = 5F;
			this.autoSizeRectangle71.Location = new Prodige.Drawing.Vector(219F, -345F);
			this.autoSizeRectangle71.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle71.Text = "Warning";
			// 
			// autoSizeRectangle72
			// 
			this.autoSizeRectangle72.CornerRadius = 5F;
			this.autoSizeRectangle72.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle72.Location = new Prodige.Drawing.Vector(277F, -345F);
			this.autoSizeRectangle72.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle72.Text = "Warning";
			// 
			// autoSizeRectangle73
			// 
			this.autoSizeRectangle73.CornerRadius = 5F;
			this.autoSizeRectangle73.Location = new Prodige.Drawing.Vector(97F, -291F);
			this.autoSizeRectangle73.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle73.Text = "Warning";
			// 
			// autoSizeRectangle74
			// 
			this.autoSizeRectangle74.CornerRadius = 5F;
			this.autoSizeRectangle74.Location = new Prodige.Drawing.Vector(159F, -291F);
			this.autoSizeRectangle74.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle74.Text = "Warning";
			// 
			// autoSizeRectangle75
			// 
			this.autoSizeRectangle75.CornerRadius = 5F;
			this.autoSizeRectangle75.Location = new Prodige.Drawing.Vector(221F, -291F);
			this.autoSizeRectangle75.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle75.Text = "Warning";
			// 
			// autoSizeRectangle76
			// 
			this.autoSizeRectangle76.CornerRadius = 5F;
			this.autoSizeRectangle76.Location = new Prodige.Drawing.Vector(279F, -291F);
			this.autoSizeRectangle76.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle76.Text = "Warning";
			// 
			// autoSizeRectangle77
			// 
			this.autoSizeRectangle77.CornerRadius = 5F;
			this.autoSizeRectangle77.Location = new Prodige.Drawing.Vector(95F, -455F);
			this.autoSizeRectangle77.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle77.Text = "Warning";
			// 
			// autoSizeRectangle78
			// 
			this.autoSizeRectangle78.CornerRadius = 5F;
			this.autoSizeRectangle78.Location = new Prodige.Drawing.Vector(157F, -455F);
			this.autoSizeRectangle78.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle78.Text = "Warning";
			// 
			// autoSizeRectangle79
			// 
			this.autoSizeRectangle79.CornerRadius = 5F;
			this.autoSizeRectangle79.Location = new Prodige.Drawing.Vector(219F, -455F);
			this.autoSizeRectangle79.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle79.Text = "Warning";
			// 
			// autoSizeRectangle80
			// 
			this.autoSizeRectangle80.CornerRadius = 5F;
			this.autoSizeRectangle80.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle80.Location = new Prodige.Drawing.Vector(277F, -455F);
			this.autoSizeRectangle80.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle80.Text = "Warning";
			// 
			// autoSizeRectangle81
			// 
			this.autoSizeRectangle81.CornerRadius = 5F;
			this.autoSizeRectangle81.Location = new Prodige.Drawing.Vector(97F, -401F);
			this.autoSizeRectangle81.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle81.Text = "Warning";
			// 
			// autoSizeRectangle82
			// 
			this.autoSizeRectangle82.CornerRadius = 5F;
			this.autoSizeRectangle82.Location = new Prodige.Drawing.Vector(159F, -401F);
			this.autoSizeRectangle82.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle82.Text = "Warning";
			// 
			// autoSizeRectangle83
			// 
			this.autoSizeRectangle83.CornerRadius = 5F;
			this.autoSizeRectangle83.Location = new Prodige.Drawing.Vector(221F, -401F);
			this.autoSizeRectangle83.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle83.Text = "Warning";
			// 
			// autoSizeRectangle84
			// 
			this.autoSizeRectangle84.CornerRadius = 5F;
			this.autoSizeRectangle84.Location = new Prodige.Drawing.Vector(279F, -401F);
			this.autoSizeRectangle84.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle84.Text = "Warning";
			// 
			// autoSizeRectangle85
			// 
			this.autoSizeRectangle85.CornerRadius = 5F;
			this.autoSizeRectangle85.Location = new Prodige.Drawing.Vector(95F, -575F);
			this.autoSizeRectangle85.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle85.Text = "Warning";
			// 
			// autoSizeRectangle86
			// 
			this.autoSizeRectangle86.CornerRadius = 5F;
			this.autoSizeRectangle86.Location = new Prodige.Drawing.Vector(157F, -575F);
			this.autoSizeRectangle86.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle86.Text = "Warning";
			// 
			// autoSizeRectangle87
			// 
			this.autoSizeRectangle87.CornerRadius = 5F;
			this.autoSizeRectangle87.Location = new Prodige.Drawing.Vector(219F, -575F);
			this.autoSizeRectangle87.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle87.Text = "Warning";
			// 
			// autoSizeRectangle88
			// 
			this.autoSizeRectangle88.CornerRadius = 5F;
			this.autoSizeRectangle88.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle88.Location = new Prodige.Drawing.Vector(277F, -575F);
			this.autoSizeRectangle88.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle88.Text = "Warning";
			// 
			// autoSizeRectangle89
			// 
			this.autoSizeRectangle89.CornerRadius = 5F;
			this.autoSizeRectangle89.Location = new Prodige.Drawing.Vector(97F, -521F);
			this.autoSizeRectangle89.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle89.Text = "Warning";
			// 
			// autoSizeRectangle90
			// 
			this.autoSizeRectangle90.CornerRadius = 5F;
			this.autoSizeRectangle90.Location = new Prodige.Drawing.Vector(159F, -521F);
			this.autoSizeRectangle90.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle90.Text = "Warning";
			// 
			// autoSizeRectangle91
			// 
			this.autoSizeRectangle91.CornerRadius = 5F;
			this.autoSizeRectangle91.Location = new Prodige.Drawing.Vector(221F, -521F);
			this.autoSizeRectangle91.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle91.Text = "Warning";
			// 
			// autoSizeRectangle92
			// 
			this.autoSizeRectangle92.CornerRadius = 5F;
			this.autoSizeRectangle92.Location = new Prodige.Drawing.Vector(279F, -521F);
			this.autoSizeRectangle92.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle92.Text = "Warning";
			// 
			// autoSizeRectangle93
			// 
			this.autoSizeRectangle93.CornerRadius = 5F;
			this.autoSizeRectangle93.Location = new Prodige.Drawing.Vector(95F, -695F);
			this.autoSizeRectangle93.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle93.Text = "Warning";
			// 
			// autoSizeRectangle94
			// 
			this.autoSizeRectangle94.CornerRadius = 5F;
			this.autoSizeRectangle94.Location = new Prodige.Drawing.Vector(157F, -695F);
			this.autoSizeRectangle94.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle94.Text = "Warning";
			// 
			// autoSizeRectangle95
			// 
			this.autoSizeRectangle95.CornerRadius = 5F;
			this.autoSizeRectangle95.Location = new Prodige.Drawing.Vector(219F, -695F);
			this.autoSizeRectangle95.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle95.Text = "Warning";
			// 
			// autoSizeRectangle96
			// 
			this.autoSizeRectangle96.CornerRadius = 5F;
			this.autoSizeRectangle96.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle96.Location = new Prodige.Drawing.Vector(277F, -695F);
			this.autoSizeRectangle96.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle96.Text = "Warning";
			// 
			// autoSizeRectangle97
			// 
			this.autoSizeRectangle97.CornerRadius = 5F;
			this.autoSizeRectangle97.Location = new Prodige.Drawing.Vector(97F, -641F);
			this.autoSizeRectangle97.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle97.Text = "Warning";
			// 
			// autoSizeRectangle98
			// 
			this.autoSizeRectangle98.CornerRadius = 5F;
			this.autoSizeRectangle98.Location = new Prodige.Drawing.Vector(159F, -641F);
			this.autoSizeRectangle98.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle98.Text = "Warning";
			// 
			// autoSizeRectangle99
			// 
			this.autoSizeRectangle99.CornerRadius = 5F;
			this.autoSizeRectangle99.Location = new Prodige.Drawing.Vector(221F, -641F);
			this.autoSizeRectangle99.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle99.Text = "Warning";
			// 
			// autoSizeRectangle100
			// 
			this.autoSizeRectangle100.CornerRadius = 5F;
			this.autoSizeRectangle100.Location = new Prodige.Drawing.Vector(279F, -641F);
			this.autoSizeRectangle100.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle100.Text = "Warning";
			// 
			// autoSizeRectangle101
			// 
			this.autoSizeRectangle101.CornerRadius = 5F;
			this.autoSizeRectangle101.Location = new Prodige.Drawing.Vector(95F, -815F);
			this.autoSizeRectangle101.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle101.Text = "Warning";
			// 
			// autoSizeRectangle102
			// 
			this.autoSizeRectangle102.CornerRadius = 5F;
			this.autoSizeRectangle102.Location = new Prodige.Drawing.Vector(157F, -815F);
			this.autoSizeRectangle102.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle102.Text = "Warning";
			// 
			// autoSizeRectangle103
			// 
			this.autoSizeRectangle103.CornerRadius = 5F;
			this.autoSizeRectangle103.Location = new Prodige.Drawing.Vector(219F, -815F);
			this.autoSizeRectangle103.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle103.Text = "Warning";
			// 
			// autoSizeRectangle104
			// 
			this.autoSizeRectangle104.CornerRadius = 5F;
			this.autoSizeRectangle104.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle104.Location = new Prodige.Drawing.Vector(277F, -815F);
			this.autoSizeRectangle104.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle104.Text = "Warning";
			// 
			// autoSizeRectangle105
			// 
			this.autoSizeRectangle105.CornerRadius = 5F;
			this.autoSizeRectangle105.Location = new Prodige.Drawing.Vector(97F, -761F);
			this.autoSizeRectangle105.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle105.Text = "Warning";
			// 
			// autoSizeRectangle106
			// 
			this.autoSizeRectangle106.CornerRadius = 5F;
			this.autoSizeRectangle106.Location = new Prodige.Drawing.Vector(159F, -761F);
			this.autoSizeRectangle106.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle106.Text = "Warning";
			// 
			// autoSizeRectangle107
			// 
			this.autoSizeRectangle107.CornerRadius = 5F;
			this.autoSizeRectangle107.Location = new Prodige.Drawing.Vector(221F, -761F);
			this.autoSizeRectangle107.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle107.Text = "Warning";
			// 
			// autoSizeRectangle108
			// 
			this.autoSizeRectangle108.CornerRadius = 5F;
			this.autoSizeRectangle108.Location = new Prodige.Drawing.Vector(279F, -761F);
			this.autoSizeRectangle108.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle108.Text = "Warning";
			// 
			// autoSizeRectangle109
			// 
			this.autoSizeRectangle109.CornerRadius = 5F;
			this.autoSizeRectangle109.Location = new Prodige.Drawing.Vector(95F, -925F);
			this.autoSizeRectangle109.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle109.Text = "Warning";
			// 
			// autoSizeRectangle110
			// 
			this.autoSizeRectangle110.CornerRadius = 5F;
			this.autoSizeRectangle110.Location = new Prodige.Drawing.Vector(157F, -925F);
			this.autoSizeRectangle110.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle110.Text = "Warning";
			// 
			// autoSizeRectangle111
			// 
			this.autoSizeRectangle111.CornerRadius = 5F;
			this.autoSizeRectangle111.Location = new Prodige.Drawing.Vector(219F, -925F);
			this.autoSizeRectangle111.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle111.Text = "Warning";
			// 
			// autoSizeRectangle112
			// 
			this.autoSizeRectangle112.CornerRadius = 5F;
			this.autoSizeRectangle112.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle112.Location = new Prodige.Drawing.Vector(277F, -925F);
			this.autoSizeRectangle112.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle112.Text = "Warning";
			// 
			// autoSizeRectangle113
			// 
			this.autoSizeRectangle113.CornerRadius = 5F;
			this.autoSizeRectangle113.Location = new Prodige.Drawing.Vector(97F, -871F);
			this.autoSizeRectangle113.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle113.Text = "Warning";
			// 
			// autoSizeRectangle114
			// 
			this.autoSizeRectangle114.CornerRadius = 5F;
			this.autoSizeRectangle114.Location = new Prodige.Drawing.Vector(159F, -871F);
			this.autoSizeRectangle114.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle114.Text = "Warning";
			// 
			// autoSizeRectangle115
			// 
			this.autoSizeRectangle115.CornerRadius = 5F;
			this.autoSizeRectangle115.Location = new Prodige.Drawing.Vector(221F, -871F);
			this.autoSizeRectangle115.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle115.Text = "Warning";
			// 
			// autoSizeRectangle116
			// 
			this.autoSizeRectangle116.CornerRadius = 5F;
			this.autoSizeRectangle116.Location = new Prodige.Drawing.Vector(279F, -871F);
			this.autoSizeRectangle116.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle116.Text = "Warning";
			// 
			// autoSizeRectangle117
			// 
			this.autoSizeRectangle117.CornerRadius = 5F;
			this.autoSizeRectangle117.Location = new Prodige.Drawing.Vector(95F, -1045F);
			this.autoSizeRectangle117.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle117.Text = "Warning";
			// 
			// autoSizeRectangle118
			// 
			this.autoSizeRectangle118.CornerRadius = 5F;
			this.autoSizeRectangle118.Location = new Prodige.Drawing.Vector(157F, -1045F);
			this.autoSizeRectangle118.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle118.Text = "Warning";
			// 
			// autoSizeRectangle119
			// 
			this.autoSizeRectangle119.CornerRadius = 5F;
			this.autoSizeRectangle119.Location = new Prodige.Drawing.Vector(219F, -1045F);
			this.autoSizeRectangle119.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle119.Text = "Warning";
			// 
			// autoSizeRectangle120
			// 
			this.autoSizeRectangle120.CornerRadius = 5F;
			this.autoSizeRectangle120.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle120.Location = new Prodige.Drawing.Vector(277F, -1045F);
			this.autoSizeRectangle120.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle120.Text = "Warning";
			// 
			// autoSizeRectangle121
			// 
			this.autoSizeRectangle121.CornerRadius = 5F;
			this.autoSizeRectangle121.Location = new Prodige.Drawing.Vector(97F, -991F);
			this.autoSizeRectangle121.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle121.Text = "Warning";
			// 
			// autoSizeRectangle122
			// 
			this.autoSizeRectangle122.CornerRadius = 5F;
			this.autoSizeRectangle122.Location = new Prodige.Drawing.Vector(159F, -991F);
			this.autoSizeRectangle122.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle122.Text = "Warning";
			// 
			// autoSizeRectangle123
			// 
			this.autoSizeRectangle123.CornerRadius = 5F;
			this.autoSizeRectangle123.Location = new Prodige.Drawing.Vector(221F, -991F);
			this.autoSizeRectangle123.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle123.Text = "Warning";
			// 
			// autoSizeRectangle124
			// 
			this.autoSizeRectangle124.CornerRadius = 5F;
			this.autoSizeRectangle124.Location = new Prodige.Drawing.Vector(279F, -991F);
			this.autoSizeRectangle124.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle124.Text = "Warning";
			// 
			// autoSizeRectangle125
			// 
			this.autoSizeRectangle125.CornerRadius = 5F;
			this.autoSizeRectangle125.Location = new Prodige.Drawing.Vector(94.99997F, -1188.842F);
			this.autoSizeRectangle125.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle125.Text = "Warning";
			// 
			// autoSizeRectangle126
			// 
			this.autoSizeRectangle126.CornerRadius = 5F;
			this.autoSizeRectangle126.Location = new Prodige.Drawing.Vector(157F, -1188.842F);
			this.autoSizeRectangle126.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle126.Text = "Warning";
			// 
			// autoSizeRectangle127
			// 
			this.autoSizeRectangle127.CornerRadius = 5F;
			this.autoSizeRectangle127.Location = new Prodige.Drawing.Vector(219F, -1188.842F);
			this.autoSizeRectangle127.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle127.Text = "Warning";
			// 
			// autoSizeRectangle128
			// 
			this.autoSizeRectangle128.CornerRadius = 5F;
			this.autoSizeRectangle128.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle128.Location = new Prodige.Drawing.Vector(277F, -1188.842F);
			this.autoSizeRectangle128.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle128.Text = "Warning";
			// 
			// autoSizeRectangle129
			// 
			this.autoSizeRectangle129.CornerRadius = 5F;
			this.autoSizeRectangle129.Location = new Prodige.Drawing.Vector(96.99997F, -1134.842F);
			this.autoSizeRectangle129.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle129.Text = "Warning";
			// 
			// autoSizeRectangle130
			// 
			this.autoSizeRectangle130.CornerRadius = 5F;
			this.autoSizeRectangle130.Location = new Prodige.Drawing.Vector(159F, -1134.842F);
			this.autoSizeRectangle130.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle130.Text = "Warning";
			// 
			// autoSizeRectangle131
			// 
			this.autoSizeRectangle131.CornerRadius = 5F;
			this.autoSizeRectangle131.Location = new Prodige.Drawing.Vector(221F, -1134.842F);
			this.autoSizeRectangle131.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle131.Text = "Warning";
			// 
			// autoSizeRectangle132
			// 
			this.autoSizeRectangle132.CornerRadius = 5F;
			this.autoSizeRectangle132.Location = new Prodige.Drawing.Vector(279F, -1134.842F);
			this.autoSizeRectangle132.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle132.Text = "Warning";
			// 
			// autoSizeRectangle133
			// 
			this.autoSizeRectangle133.CornerRadius = 5F;
			this.autoSizeRectangle133.Location = new Prodige.Drawing.Vector(94.99997F, -1308.842F);
			this.autoSizeRectangle133.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle133.Text = "Warning";
			// 
			// autoSizeRectangle134
			// 
			this.autoSizeRectangle134.CornerRadius = 5F;
			this.autoSizeRectangle134.Location = new Prodige.Drawing.Vector(157F, -1308.842F);
			this.autoSizeRectangle134.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle134.Text = "Warning";
			// 
			// autoSizeRectangle135
			// 
			this.autoSizeRectangle135.CornerRadius = 5F;
			this.autoSizeRectangle135.Location = new Prodige.Drawing.Vector(219F, -1308.842F);
			this.autoSizeRectangle135.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle135.Text = "Warning";
			// 
			// autoSizeRectangle136
			// 
			this.autoSizeRectangle136.CornerRadius = 5F;
			this.autoSizeRectangle136.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle136.Location = new Prodige.Drawing.Vector(277F, -1308.842F);
			this.autoSizeRectangle136.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle136.Text = "Warning";
			// 
			// autoSizeRectangle137
			// 
			this.autoSizeRectangle137.CornerRadius = 5F;
			this.autoSizeRectangle137.Location = new Prodige.Drawing.Vector(96.99997F, -1254.842F);
			this.autoSizeRectangle137.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle137.Text = "Warning";
			// 
			// autoSizeRectangle138
			// 
			this.autoSizeRectangle138.CornerRadius = 5F;
			this.autoSizeRectangle138.Location = new Prodige.Drawing.Vector(159F, -1254.842F);
			this.autoSizeRectangle138.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle138.Text = "Warning";
			// 
			// autoSizeRectangle139
			// 
			this.autoSizeRectangle139.CornerRadius = 5F;
			this.autoSizeRectangle139.Location = new Prodige.Drawing.Vector(221F, -1254.842F);
			this.autoSizeRectangle139.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle139.Text = "Warning";
			// 
			// autoSizeRectangle140
			// 
			this.autoSizeRectangle140.CornerRadius = 5F;
			this.autoSizeRectangle140.Location = new Prodige.Drawing.Vector(279F, -1254.842F);
			this.autoSizeRectangle140.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle140.Text = "Warning";
			// 
			// autoSizeRectangle29
			// 
			this.autoSizeRectangle29.CornerRadius = 5F;
			this.autoSizeRectangle29.Location = new Prodige.Drawing.Vector(95F, 365F);
			this.autoSizeRectangle29.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle29.Text = "Warning";
			// 
			// autoSizeRectangle30
			// 
			this.autoSizeRectangle30.CornerRadius = 5F;
			this.autoSizeRectangle30.Location = new Prodige.Drawing.Vector(157F, 365F);
			this.autoSizeRectangle30.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle30.Text = "Warning";
			// 
			// autoSizeRectangle31
			// 
			this.autoSizeRectangle31.CornerRadius = 5F;
			this.autoSizeRectangle31.Location = new Prodige.Drawing.Vector(219F, 365F);
			this.autoSizeRectangle31.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle31.Text = "Warning";
			// 
			// autoSizeRectangle32
			// 
			this.autoSizeRectangle32.CornerRadius = 5F;
			this.autoSizeRectangle32.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle32.Location = new Prodige.Drawing.Vector(277F, 365F);
			this.autoSizeRectangle32.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle32.Text = "Warning";
			// 
			// autoSizeRectangle33
			// 
			this.autoSizeRectangle33.CornerRadius = 5F;
			this.autoSizeRectangle33.Location = new Prodige.Drawing.Vector(97F, 419F);
			this.autoSizeRectangle33.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle33.Text = "Warning";
			// 
			// autoSizeRectangle34
			// 
			this.autoSizeRectangle34.CornerRadius = 5F;
			this.autoSizeRectangle34.Location = new Prodige.Drawing.Vector(159F, 419F);
			this.autoSizeRectangle34.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle34.Text = "Warning";
			// 
			// autoSizeRectangle35
			// 
			this.autoSizeRectangle35.CornerRadius = 5F;
			this.autoSizeRectangle35.Location = new Prodige.Drawing.Vector(221F, 419F);
			this.autoSizeRectangle35.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle35.Text = "Warning";
			// 
			// autoSizeRectangle36
			// 
			this.autoSizeRectangle36.CornerRadius = 5F;
			this.autoSizeRectangle36.Location = new Prodige.Drawing.Vector(279F, 419F);
			this.autoSizeRectangle36.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle36.Text = "Warning";
			// 
			// autoSizeRectangle37
			// 
			this.autoSizeRectangle37.CornerRadius = 5F;
			this.autoSizeRectangle37.Location = new Prodige.Drawing.Vector(95F, 475F);
			this.autoSizeRectangle37.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle37.Text = "Warning";
			// 
			// autoSizeRectangle38
			// 
			this.autoSizeRectangle38.CornerRadius = 5F;
			this.autoSizeRectangle38.Location = new Prodige.Drawing.Vector(157F, 475F);
			this.autoSizeRectangle38.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle38.Text = "Warning";
			// 
			// autoSizeRectangle39
			// 
			this.autoSizeRectangle39.CornerRadius = 5F;
			this.autoSizeRectangle39.Location = new Prodige.Drawing.Vector(219F, 475F);
			this.autoSizeRectangle39.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle39.Text = "Warning";
			// 
			// autoSizeRectangle40
			// 
			this.autoSizeRectangle40.CornerRadius = 5F;
			this.autoSizeRectangle40.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle40.Location = new Prodige.Drawing.Vector(277F, 475F);
			this.autoSizeRectangle40.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle40.Text = "Warning";
			// 
			// autoSizeRectangle41
			// 
			this.autoSizeRectangle41.CornerRadius = 5F;
			this.autoSizeRectangle41.Location = new Prodige.Drawing.Vector(97F, 529F);
			this.autoSizeRectangle41.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle41.Text = "Warning";
			// 
			// autoSizeRectangle42
			// 
			this.autoSizeRectangle42.CornerRadius = 5F;
			this.autoSizeRectangle42.Location = new Prodige.Drawing.Vector(159F, 529F);
			this.autoSizeRectangle42.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle42.Text = "Warning";
			// 
			// autoSizeRectangle43
			// 
			this.autoSizeRectangle43.CornerRadius = 5F;
			this.autoSizeRectangle43.Location = new Prodige.Drawing.Vector(221F, 529F);
			this.autoSizeRectangle43.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle43.Text = "Warning";
			// 
			// autoSizeRectangle44
			// 
			this.autoSizeRectangle44.CornerRadius = 5F;
			this.autoSizeRectangle44.Location = new Prodige.Drawing.Vector(279F, 529F);
			this.autoSizeRectangle44.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle44.Text = "Warning";
			// 
			// autoSizeRectangle141
			// 
			this.autoSizeRectangle141.CornerRadius = 5F;
			this.autoSizeRectangle141.Location = new Prodige.Drawing.Vector(-1419.559F, 836.7457F);
			this.autoSizeRectangle141.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle141.Text = "Warning";
			// 
			// autoSizeRectangle142
			// 
			this.autoSizeRectangle142.CornerRadius = 5F;
			this.autoSizeRectangle142.Location = new Prodige.Drawing.Vector(-894.0525F, 836.7457F);
			this.autoSizeRectangle142.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle142.Text = "Warning";
			// 
			// autoSizeRectangle143
			// 
			this.autoSizeRectangle143.CornerRadius = 5F;
			this.autoSizeRectangle143.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle143.Location = new Prodige.Drawing.Vector(-368.5447F, 836.7457F);
			this.autoSizeRectangle143.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle143.Text = "Warning";
			// 
			// autoSizeRectangle144
			// 
			this.autoSizeRectangle144.CornerRadius = 5F;
			this.autoSizeRectangle144.Location = new Prodige.Drawing.Vector(123.0637F, 836.7457F);
			this.autoSizeRectangle144.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle144.Text = "Warning";
			// 
			// autoSizeRectangle9
			// 
			this.autoSizeRectangle9.CornerRadius = 5F;
			this.autoSizeRectangle9.Location = new Prodige.Drawing.Vector(720.2473F, -21.56105F);
			this.autoSizeRectangle9.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle9.Text = "Warning";
			// 
			// autoSizeRectangle10
			// 
			this.autoSizeRectangle10.CornerRadius = 5F;
			this.autoSizeRectangle10.Location = new Prodige.Drawing.Vector(1245.754F, -21.56105F);
			this.autoSizeRectangle10.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle10.Text = "Warning";
			// 
			// autoSizeRectangle11
			// 
			this.autoSizeRectangle11.CornerRadius = 5F;
			this.autoSizeRectangle11.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))));
			this.autoSizeRectangle11.Location = new Prodige.Drawing.Vector(1771.262F, -21.56105F);
			this.autoSizeRectangle11.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle11.Text = "Warning";
			// 
			// autoSizeRectangle12
			// 
			this.autoSizeRectangle12.CornerRadius = 5F;
			this.autoSizeRectangle12.Location = new Prodige.Drawing.Vector(2262.87F, -21.56105F);
			this.autoSizeRectangle12.Size = new Prodige.Drawing.FSize(52.70138F, 29.6582F);
			this.autoSizeRectangle12.Text = "Warning";
			// 
			// myInteractiveButton1
			// 
			this.myInteractiveButton1.Location = new Prodige.Drawing.Vector(1717.249F, -908.0397F);
			this.myInteractiveButton1.NormalOpacity = 0.2F;
			this.myInteractiveButton1.OverOpacity = 1F;
			// 
			// buttonTest1
			// 
			this.buttonTest1.ButtonText = null;
			this.buttonTest1.Location = new Prodige.Drawing.Vector(6F, 4F);
			this.buttonTest1.NormalOpacity = 1F;
			// 
			// dropdownButton1
			// 
			this.dropdownButton1.Location = new Prodige.Drawing.Vector(910.4282F, -295.3036F);
			// 
			// digitalNumericDisplay1
			// 
			this.digitalNumericDisplay1.Location = new Prodige.Drawing.Vector(980.4282F, -245.3036F);
			// 
			// interactiveSwitch1
			// 
			this.interactiveSwitch1.BodyMouseDownStyle = "StrongShadowColor";
			this.interactiveSwitch1.BodyMouseOverStyle = "MediumShadowColor";
			this.interactiveSwitch1.BodyNormalStyle = "NormalShadowColor";
			this.interactiveSwitch1.Closed = false;
			this.interactiveSwitch1.Location = new Prodige.Drawing.Vector(1000.428F, -382.3036F);
			this.interactiveSwitch1.NormalOpacity = 1F;
			this.interactiveSwitch1.OverScaleMultiplier = new global::Prodige.Drawing.Scaling(2F, 1F);
			// 
			// numericSpinner1
			// 
			this.numericSpinner1.Dragging = false;
			this.numericSpinner1.Focused = false;
			this.numericSpinner1.LabelText = "Volume Limit";
			this.numericSpinner1.Location = new Prodige.Drawing.Vector(657.4281F, -273.3036F);
			this.numericSpinner1.ValueText = "0V";
			// 
			// smallButton1
			// 
			this.smallButton1.ButtonText = null;
			this.smallButton1.Location = new Prodige.Drawing.Vector(469.4281F, -337.3036F);
			// 
			// warning1
			// 
			this.warning1.Location = new Prodige.Drawing.Vector(-23.63461F, -230.4996F);
			this.warning1.Opacity = 0F;
			this.warning1.Size = new Prodige.Drawing.FSize(61.00008F, 53.29503F);
			// 
			// rectangle14
			// 
			this.rectangle14.CornerRadii = new Prodige.Drawing.Radii(5F);
			this.rectangle14.Location = new Prodige.Drawing.Vector(-411.235F, -526.2798F);
			renderAppearance1.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance1.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance1.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle14.RenderAppearance = renderAppearance1;
			this.rectangle14.Size = new Prodige.Drawing.FSize(18.66224F, 10.06517F);
			this.rectangle14.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle39
			// 
			this.rectangle39.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle39.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle39.Location = new Prodige.Drawing.Vector(-409.7533F, -525.6392F);
			renderAppearance2.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance2.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance2.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle39.RenderAppearance = renderAppearance2;
			this.rectangle39.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle39.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle40
			// 
			this.rectangle40.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle40.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle40.Location = new Prodige.Drawing.Vector(-409.7533F, -523.3846F);
			renderAppearance3.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance3.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance3.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle40.RenderAppearance = renderAppearance3;
			this.rectangle40.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle40.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle41
			// 
			this.rectangle41.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle41.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Red);
			this.rectangle41.Location = new Prodige.Drawing.Vector(-415.6233F, -521.1295F);
			renderAppearance4.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance4.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance4.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle41.RenderAppearance = renderAppearance4;
			this.rectangle41.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle41.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle42
			// 
			this.rectangle42.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle42.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle42.Location = new Prodige.Drawing.Vector(-409.7533F, -518.8749F);
			renderAppearance5.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance5.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance5.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle42.RenderAppearance = renderAppearance5;
			this.rectangle42.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle42.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle43
			// 
			this.rectangle43.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle43.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle43.Location = new Prodige.Drawing.Vector(-409.7533F, -515.2459F);
			renderAppearance6.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance6.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance6.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle43.RenderAppearance = renderAppearance6;
			this.rectangle43.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle43.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle44
			// 
			this.rectangle44.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle44.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle44.Location = new Prodige.Drawing.Vector(-409.7533F, -512.991F);
			renderAppearance7.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance7.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance7.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle44.RenderAppearance = renderAppearance7;
			this.rectangle44.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle44.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle45
			// 
			this.rectangle45.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle45.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle45.Location = new Prodige.Drawing.Vector(-409.7533F, -510.7363F);
			renderAppearance8.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance8.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance8.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle45.RenderAppearance = renderAppearance8;
			this.rectangle45.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle45.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle46
			// 
			this.rectangle46.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle46.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle46.Location = new Prodige.Drawing.Vector(-409.7533F, -508.4812F);
			renderAppearance9.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance9.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance9.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle46.RenderAppearance = renderAppearance9;
			this.rectangle46.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle46.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle47
			// 
			this.rectangle47.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle47.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle47.Location = new Prodige.Drawing.Vector(-409.7533F, -505.9975F);
			renderAppearance10.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance10.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance10.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle47.RenderAppearance = renderAppearance10;
			this.rectangle47.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle47.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle48
			// 
			this.rectangle48.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle48.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle48.Location = new Prodige.Drawing.Vector(-409.7533F, -503.7427F);
			renderAppearance11.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance11.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance11.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle48.RenderAppearance = renderAppearance11;
			this.rectangle48.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle48.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle49
			// 
			this.rectangle49.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle49.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle49.Location = new Prodige.Drawing.Vector(-409.7533F, -501.488F);
			renderAppearance12.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance12.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance12.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle49.RenderAppearance = renderAppearance12;
			this.rectangle49.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle49.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle50
			// 
			this.rectangle50.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle50.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle50.Location = new Prodige.Drawing.Vector(-409.7533F, -499.233F);
			renderAppearance13.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance13.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance13.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle50.RenderAppearance = renderAppearance13;
			this.rectangle50.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle50.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle51
			// 
			this.rectangle51.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle51.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle51.Location = new Prodige.Drawing.Vector(-409.3882F, -496.8374F);
			renderAppearance14.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance14.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance14.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle51.RenderAppearance = renderAppearance14;
			this.rectangle51.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle51.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle52
			// 
			this.rectangle52.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle52.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle52.Location = new Prodige.Drawing.Vector(-409.3882F, -494.5826F);
			renderAppearance15.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance15.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance15.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle52.RenderAppearance = renderAppearance15;
			this.rectangle52.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle52.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle53
			// 
			this.rectangle53.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle53.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Red);
			this.rectangle53.Location = new Prodige.Drawing.Vector(-413.9034F, -492.3277F);
			renderAppearance16.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance16.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance16.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle53.RenderAppearance = renderAppearance16;
			this.rectangle53.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle53.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle54
			// 
			this.rectangle54.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle54.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle54.Location = new Prodige.Drawing.Vector(-409.3882F, -490.0728F);
			renderAppearance17.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance17.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance17.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle54.RenderAppearance = renderAppearance17;
			this.rectangle54.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle54.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle55
			// 
			this.rectangle55.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle55.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Red);
			this.rectangle55.Location = new Prodige.Drawing.Vector(-414.2687F, -535.6804F);
			renderAppearance18.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance18.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance18.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle55.RenderAppearance = renderAppearance18;
			this.rectangle55.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle55.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle56
			// 
			this.rectangle56.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle56.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle56.Location = new Prodige.Drawing.Vector(-409.7533F, -533.4252F);
			renderAppearance19.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance19.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance19.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle56.RenderAppearance = renderAppearance19;
			this.rectangle56.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle56.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle57
			// 
			this.rectangle57.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle57.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle57.Location = new Prodige.Drawing.Vector(-409.7533F, -531.1708F);
			renderAppearance20.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance20.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance20.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle57.RenderAppearance = renderAppearance20;
			this.rectangle57.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle57.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle58
			// 
			this.rectangle58.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle58.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle58.Location = new Prodige.Drawing.Vector(-409.7533F, -528.9158F);
			renderAppearance21.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance21.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance21.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle58.RenderAppearance = renderAppearance21;
			this.rectangle58.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle58.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle59
			// 
			this.rectangle59.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle59.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle59.Location = new Prodige.Drawing.Vector(-409.7533F, -487.5007F);
			renderAppearance22.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance22.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance22.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle59.RenderAppearance = renderAppearance22;
			this.rectangle59.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle59.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle60
			// 
			this.rectangle60.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle60.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle60.Location = new Prodige.Drawing.Vector(-409.7533F, -485.246F);
			renderAppearance23.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance23.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance23.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle60.RenderAppearance = renderAppearance23;
			this.rectangle60.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle60.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle61
			// 
			this.rectangle61.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle61.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle61.Location = new Prodige.Drawing.Vector(-409.7533F, -482.9911F);
			renderAppearance24.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance24.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance24.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle61.RenderAppearance = renderAppearance24;
			this.rectangle61.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle61.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle62
			// 
			this.rectangle62.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle62.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle62.Location = new Prodige.Drawing.Vector(-409.7533F, -480.7363F);
			renderAppearance25.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance25.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance25.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle62.RenderAppearance = renderAppearance25;
			this.rectangle62.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle62.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle63
			// 
			this.rectangle63.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle63.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle63.Location = new Prodige.Drawing.Vector(-409.7533F, -478.2526F);
			renderAppearance26.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance26.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance26.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle63.RenderAppearance = renderAppearance26;
			this.rectangle63.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle63.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle64
			// 
			this.rectangle64.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle64.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle64.Location = new Prodige.Drawing.Vector(-409.7533F, -475.9979F);
			renderAppearance27.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance27.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance27.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle64.RenderAppearance = renderAppearance27;
			this.rectangle64.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle64.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle65
			// 
			this.rectangle65.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle65.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle65.Location = new Prodige.Drawing.Vector(-409.7533F, -473.7427F);
			renderAppearance28.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance28.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance28.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle65.RenderAppearance = renderAppearance28;
			this.rectangle65.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle65.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle66
			// 
			this.rectangle66.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle66.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle66.Location = new Prodige.Drawing.Vector(-409.7533F, -471.488F);
			renderAppearance29.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance29.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance29.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle66.RenderAppearance = renderAppearance29;
			this.rectangle66.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle66.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle67
			// 
			this.rectangle67.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle67.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle67.Location = new Prodige.Drawing.Vector(-409.3882F, -469.0924F);
			renderAppearance30.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance30.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance30.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle67.RenderAppearance = renderAppearance30;
			this.rectangle67.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle67.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle68
			// 
			this.rectangle68.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle68.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle68.Location = new Prodige.Drawing.Vector(-409.3882F, -466.8374F);
			renderAppearance31.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance31.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance31.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle68.RenderAppearance = renderAppearance31;
			this.rectangle68.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle68.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle69
			// 
			this.rectangle69.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle69.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle69.Location = new Prodige.Drawing.Vector(-409.3882F, -464.5828F);
			renderAppearance32.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance32.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance32.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle69.RenderAppearance = renderAppearance32;
			this.rectangle69.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle69.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle70
			// 
			this.rectangle70.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle70.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle70.Location = new Prodige.Drawing.Vector(-409.3882F, -462.3278F);
			renderAppearance33.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance33.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance33.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle70.RenderAppearance = renderAppearance33;
			this.rectangle70.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle70.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle71
			// 
			this.rectangle71.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle71.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle71.Location = new Prodige.Drawing.Vector(-409.0223F, -459.5797F);
			renderAppearance34.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance34.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance34.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle71.RenderAppearance = renderAppearance34;
			this.rectangle71.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle71.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle72
			// 
			this.rectangle72.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle72.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle72.Location = new Prodige.Drawing.Vector(-409.0223F, -457.3249F);
			renderAppearance35.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance35.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance35.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle72.RenderAppearance = renderAppearance35;
			this.rectangle72.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle72.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle73
			// 
			this.rectangle73.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle73.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle73.Location = new Prodige.Drawing.Vector(-409.0223F, -455.07F);
			renderAppearance36.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance36.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance36.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle73.RenderAppearance = renderAppearance36;
			this.rectangle73.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle73.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle74
			// 
			this.rectangle74.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle74.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle74.Location = new Prodige.Drawing.Vector(-409.0223F, -452.8151F);
			renderAppearance37.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance37.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance37.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle74.RenderAppearance = renderAppearance37;
			this.rectangle74.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle74.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle75
			// 
			this.rectangle75.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle75.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle75.Location = new Prodige.Drawing.Vector(-409.0223F, -450.3313F);
			renderAppearance38.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance38.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance38.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle75.RenderAppearance = renderAppearance38;
			this.rectangle75.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle75.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle76
			// 
			this.rectangle76.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle76.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle76.Location = new Prodige.Drawing.Vector(-409.0223F, -448.0767F);
			renderAppearance39.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance39.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance39.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle76.RenderAppearance = renderAppearance39;
			this.rectangle76.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle76.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle77
			// 
			this.rectangle77.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle77.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle77.Location = new Prodige.Drawing.Vector(-409.0223F, -445.8217F);
			renderAppearance40.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance40.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance40.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle77.RenderAppearance = renderAppearance40;
			this.rectangle77.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle77.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle78
			// 
			this.rectangle78.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle78.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle78.Location = new Prodige.Drawing.Vector(-409.0223F, -443.5669F);
			renderAppearance41.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance41.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance41.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle78.RenderAppearance = renderAppearance41;
			this.rectangle78.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle78.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle79
			// 
			this.rectangle79.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle79.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle79.Location = new Prodige.Drawing.Vector(-408.6568F, -441.1712F);
			renderAppearance42.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance42.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance42.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle79.RenderAppearance = renderAppearance42;
			this.rectangle79.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle79.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle80
			// 
			this.rectangle80.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle80.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle80.Location = new Prodige.Drawing.Vector(-408.6568F, -438.9161F);
			renderAppearance43.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance43.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance43.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle80.RenderAppearance = renderAppearance43;
			this.rectangle80.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle80.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle81
			// 
			this.rectangle81.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle81.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle81.Location = new Prodige.Drawing.Vector(-408.6568F, -436.6614F);
			renderAppearance44.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance44.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance44.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle81.RenderAppearance = renderAppearance44;
			this.rectangle81.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle81.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// rectangle82
			// 
			this.rectangle82.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle82.Fill = new global::Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime);
			this.rectangle82.Location = new Prodige.Drawing.Vector(-408.6568F, -434.4067F);
			renderAppearance45.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance45.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance45.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.rectangle82.RenderAppearance = renderAppearance45;
			this.rectangle82.Size = new Prodige.Drawing.FSize(15.35312F, 1.673508F);
			this.rectangle82.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.4901961F));
			// 
			// group2
			// 
			this.group2.Elements.Add(this.rectangle14);
			this.group2.Elements.Add(this.rectangle39);
			this.group2.Elements.Add(this.rectangle40);
			this.group2.Elements.Add(this.rectangle41);
			this.group2.Elements.Add(this.rectangle42);
			this.group2.Elements.Add(this.rectangle43);
			this.group2.Elements.Add(this.rectangle44);
			this.group2.Elements.Add(this.rectangle45);
			this.group2.Elements.Add(this.rectangle46);
			this.group2.Elements.Add(this.rectangle47);
			this.group2.Elements.Add(this.rectangle48);
			this.group2.Elements.Add(this.rectangle49);
			this.group2.Elements.Add(this.rectangle50);
			this.group2.Elements.Add(this.rectangle51);
			this.group2.Elements.Add(this.rectangle52);
			this.group2.Elements.Add(this.rectangle53);
			this.group2.Elements.Add(this.rectangle54);
			this.group2.Elements.Add(this.rectangle55);
			this.group2.Elements.Add(this.rectangle56);
			this.group2.Elements.Add(this.rectangle57);
			this.group2.Elements.Add(this.rectangle58);
			this.group2.Elements.Add(this.rectangle59);
			this.group2.Elements.Add(this.rectangle60);
			this.group2.Elements.Add(this.rectangle61);
			this.group2.Elements.Add(this.rectangle62);
			this.group2.Elements.Add(this.rectangle63);
			this.group2.Elements.Add(this.rectangle64);
			this.group2.Elements.Add(this.rectangle65);
			this.group2.Elements.Add(this.rectangle66);
			this.group2.Elements.Add(this.rectangle67);
			this.group2.Elements.Add(this.rectangle68);
			this.group2.Elements.Add(this.rectangle69);
			this.group2.Elements.Add(this.rectangle70);
			this.group2.Elements.Add(this.rectangle71);
			this.group2.Elements.Add(this.rectangle72);
			this.group2.Elements.Add(this.rectangle73);
			this.group2.Elements.Add(this.rectangle74);
			this.group2.Elements.Add(this.rectangle75);
			this.group2.Elements.Add(this.rectangle76);
			this.group2.Elements.Add(this.rectangle77);
			this.group2.Elements.Add(this.rectangle78);
			this.group2.Elements.Add(this.rectangle79);
			this.group2.Elements.Add(this.rectangle80);
			this.group2.Elements.Add(this.rectangle81);
			this.group2.Elements.Add(this.rectangle82);
			// 
			// BoardDebuggerPicture
			// 
			this.Elements.Add(this.rectangle13);
			this.Elements.Add(this.rectangle1);
			this.Elements.Add(this.autoSizeRectangle1);
			this.Elements.Add(this.autoSizeRectangle2);
			this.Elements.Add(this.autoSizeRectangle3);
			this.Elements.Add(this.autoSizeRectangle4);
			this.Elements.Add(this.rectangle2);
			this.Elements.Add(this.autoSizeRectangle5);
			this.Elements.Add(this.autoSizeRectangle6);
			this.Elements.Add(this.autoSizeRectangle7);
			this.Elements.Add(this.autoSizeRectangle8);
			this.Elements.Add(this.rectangle5);
			this.Elements.Add(this.autoSizeRectangle13);
			this.Elements.Add(this.autoSizeRectangle14);
			this.Elements.Add(this.autoSizeRectangle15);
			this.Elements.Add(this.autoSizeRectangle16);
			this.Elements.Add(this.rectangle6);
			this.Elements.Add(this.autoSizeRectangle17);
			this.Elements.Add(this.autoSizeRectangle18);
			this.Elements.Add(this.autoSizeRectangle19);
			this.Elements.Add(this.autoSizeRectangle20);
			this.Elements.Add(this.rectangle7);
			this.Elements.Add(this.autoSizeRectangle21);
			this.Elements.Add(this.autoSizeRectangle22);
			this.Elements.Add(this.autoSizeRectangle23);
			this.Elements.Add(this.autoSizeRectangle24);
			this.Elements.Add(this.rectangle8);
			this.Elements.Add(this.autoSizeRectangle25);
			this.Elements.Add(this.autoSizeRectangle26);
			this.Elements.Add(this.autoSizeRectangle27);
			this.Elements.Add(this.autoSizeRectangle28);
			this.Elements.Add(this.rectangle15);
			this.Elements.Add(this.autoSizeRectangle53);
			this.Elements.Add(this.autoSizeRectangle54);
			this.Elements.Add(this.autoSizeRectangle55);
			this.Elements.Add(this.autoSizeRectangle56);
			this.Elements.Add(this.rectangle16);
			this.Elements.Add(this.autoSizeRectangle57);
			this.Elements.Add(this.autoSizeRectangle58);
			this.Elements.Add(this.autoSizeRectangle59);
			this.Elements.Add(this.autoSizeRectangle60);
			this.Elements.Add(this.rectangle17);
			this.Elements.Add(this.autoSizeRectangle61);
			this.Elements.Add(this.autoSizeRectangle62);
			this.Elements.Add(this.autoSizeRectangle63);
			this.Elements.Add(this.autoSizeRectangle64);
			this.Elements.Add(this.rectangle18);
			this.Elements.Add(this.autoSizeRectangle65);
			this.Elements.Add(this.autoSizeRectangle66);
			this.Elements.Add(this.autoSizeRectangle67);
			this.Elements.Add(this.autoSizeRectangle68);
			this.Elements.Add(this.rectangle19);
			this.Elements.Add(this.autoSizeRectangle69);
			this.Elements.Add(this.autoSizeRectangle70);
			this.Elements.Add(this.autoSizeRectangle71);
			this.Elements.Add(this.autoSizeRectangle72);
			this.Elements.Add(this.rectangle20);
			this.Elements.Add(this.autoSizeRectangle73);
			this.Elements.Add(this.autoSizeRectangle74);
			this.Elements.Add(this.autoSizeRectangle75);
			this.Elements.Add(this.autoSizeRectangle76);
			this.Elements.Add(this.rectangle21);
			this.Elements.Add(this.autoSizeRectangle77);
			this.Elements.Add(this.autoSizeRectangle78);
			this.Elements.Add(this.autoSizeRectangle79);
			this.Elements.Add(this.autoSizeRectangle80);
			this.Elements.Add(this.rectangle22);
			this.Elements.Add(this.autoSizeRectangle81);
			this.Elements.Add(this.autoSizeRectangle82);
			this.Elements.Add(this.autoSizeRectangle83);
			this.Elements.Add(this.autoSizeRectangle84);
			this.Elements.Add(this.rectangle23);
			this.Elements.Add(this.autoSizeRectangle85);
			this.Elements.Add(this.autoSizeRectangle86);
			this.Elements.Add(this.autoSizeRectangle87);
			this.Elements.Add(this.autoSizeRectangle88);
			this.Elements.Add(this.rectangle24);
			this.Elements.Add(this.autoSizeRectangle89);
			this.Elements.Add(this.autoSizeRectangle90);
			this.Elements.Add(this.autoSizeRectangle91);
			this.Elements.Add(this.autoSizeRectangle92);
			this.Elements.Add(this.rectangle25);
			this.Elements.Add(this.autoSizeRectangle93);
			this.Elements.Add(this.autoSizeRectangle94);
			this.Elements.Add(this.autoSizeRectangle95);
			this.Elements.Add(this.autoSizeRectangle96);
			this.Elements.Add(this.rectangle26);
			this.Elements.Add(this.autoSizeRectangle97);
			this.Elements.Add(this.autoSizeRectangle98);
			this.Elements.Add(this.autoSizeRectangle99);
			this.Elements.Add(this.autoSizeRectangle100);
			this.Elements.Add(this.rectangle27);
			this.Elements.Add(this.autoSizeRectangle101);
			this.Elements.Add(this.autoSizeRectangle102);
			this.Elements.Add(this.autoSizeRectangle103);
			this.Elements.Add(this.autoSizeRectangle104);
			this.Elements.Add(this.rectangle28);
			this.Elements.Add(this.autoSizeRectangle105);
			this.Elements.Add(this.autoSizeRectangle106);
			this.Elements.Add(this.autoSizeRectangle107);
			this.Elements.Add(this.autoSizeRectangle108);
			this.Elements.Add(this.rectangle29);
			this.Elements.Add(this.autoSizeRectangle109);
			this.Elements.Add(this.autoSizeRectangle110);
			this.Elements.Add(this.autoSizeRectangle111);
			this.Elements.Add(this.autoSizeRectangle112);
			this.Elements.Add(this.rectangle30);
			this.Elements.Add(this.autoSizeRectangle113);
			this.Elements.Add(this.autoSizeRectangle114);
			this.Elements.Add(this.autoSizeRectangle115);
			this.Elements.Add(this.autoSizeRectangle116);
			this.Elements.Add(this.rectangle31);
			this.Elements.Add(this.autoSizeRectangle117);
			this.Elements.Add(this.autoSizeRectangle118);
			this.Elements.Add(this.autoSizeRectangle119);
			this.Elements.Add(this.autoSizeRectangle120);
			this.Elements.Add(this.rectangle32);
			this.Elements.Add(this.autoSizeRectangle121);
			this.Elements.Add(this.autoSizeRectangle122);
			this.Elements.Add(this.autoSizeRectangle123);
			this.Elements.Add(this.autoSizeRectangle124);
			this.Elements.Add(this.rectangle33);
			this.Elements.Add(this.autoSizeRectangle125);
			this.Elements.Add(this.autoSizeRectangle126);
			this.Elements.Add(this.autoSizeRectangle127);
			this.Elements.Add(this.autoSizeRectangle128);
			this.Elements.Add(this.rectangle34);
			this.Elements.Add(this.autoSizeRectangle129);
			this.Elements.Add(this.autoSizeRectangle130);
			this.Elements.Add(this.autoSizeRectangle131);
			this.Elements.Add(this.autoSizeRectangle132);
			this.Elements.Add(this.rectangle35);
			this.Elements.Add(this.autoSizeRectangle133);
			this.Elements.Add(this.autoSizeRectangle134);
			this.Elements.Add(this.autoSizeRectangle135);
			this.Elements.Add(this.autoSizeRectangle136);
			this.Elements.Add(this.rectangle36);
			this.Elements.Add(this.autoSizeRectangle137);
			this.Elements.Add(this.autoSizeRectangle138);
			this.Elements.Add(this.autoSizeRectangle139);
			this.Elements.Add(this.autoSizeRectangle140);
			this.Elements.Add(this.rectangle9);
			this.Elements.Add(this.autoSizeRectangle29);
			this.Elements.Add(this.autoSizeRectangle30);
			this.Elements.Add(this.autoSizeRectangle31);
			this.Elements.Add(this.autoSizeRectangle32);
			this.Elements.Add(this.rectangle10);
			this.Elements.Add(this.autoSizeRectangle33);
			this.Elements.Add(this.autoSizeRectangle34);
			this.Elements.Add(this.autoSizeRectangle35);
			this.Elements.Add(this.autoSizeRectangle36);
			this.Elements.Add(this.rectangle11);
			this.Elements.Add(this.autoSizeRectangle37);
			this.Elements.Add(this.autoSizeRectangle38);
			this.Elements.Add(this.autoSizeRectangle39);
			this.Elements.Add(this.autoSizeRectangle40);
			this.Elements.Add(this.rectangle12);
			this.Elements.Add(this.autoSizeRectangle41);
			this.Elements.Add(this.autoSizeRectangle42);
			this.Elements.Add(this.autoSizeRectangle43);
			this.Elements.Add(this.autoSizeRectangle44);
			this.Elements.Add(this.rectangle37);
			this.Elements.Add(this.group3);
			this.Elements.Add(this.rectangle4);
			this.Elements.Add(this.group1);
			this.Elements.Add(this.polyline1);
			this.Elements.Add(this.myInteractiveButton1);
			this.Elements.Add(this.buttonTest1);
			this.Elements.Add(this.dropdownButton1);
			this.Elements.Add(this.digitalNumericDisplay1);
			this.Elements.Add(this.interactiveSwitch1);
			this.Elements.Add(this.numericSpinner1);
			this.Elements.Add(this.smallButton1);
			this.Elements.Add(this.warning1);
			this.Elements.Add(this.group2);
			renderAppearance46.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
			renderAppearance46.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
			renderAppearance46.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.RenderAppearance = renderAppearance46;
			textAppearance1.BottomPadding = 5F;
			textAppearance1.LeftPadding = 5F;
			textAppearance1.RightPadding = 5F;
			textAppearance1.TopPadding = 5F;
			this.TextAppearance = textAppearance1;
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle53)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle56)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle57)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle58)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle59)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle60)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle61)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle62)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle63)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle64)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle65)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle66)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle67)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle68)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle69)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle70)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle72)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle73)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle74)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle75)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle76)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle77)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle78)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle79)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle80)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle81)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle82)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle83)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle84)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle85)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle86)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle87)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle88)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle89)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle90)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle91)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle92)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle93)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle94)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle95)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle96)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle97)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle98)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle99)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle101)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle102)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle103)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle104)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle105)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle106)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle107)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle108)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle109)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle110)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle111)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle112)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle113)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle114)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle115)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle116)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle117)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle118)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle119)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle120)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle121)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle122)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle123)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle124)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle125)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle126)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle127)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle128)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle129)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle130)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle131)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle132)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle133)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle134)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle135)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle136)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle137)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle138)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle139)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle140)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle141)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle142)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle143)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle144)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSizeRectangle12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myInteractiveButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonTest1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dropdownButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.interactiveSwitch1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smallButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.warning1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

    }
}
