/*
 * Builds a vector drawing of an on/off configuration diagram and exposes its settings as
 * properties; interactive switches and two popup edit boxes hold those settings. The public
 * properties read and write switch positions directly. The 4-position switch's Nodeselected value
 * (0 to 3) is split into a high bit (2) and a low bit (1). Whenever a switch raises its change
 * event, or SetValues finishes, updateSwitches restyles the groups tied to each switch, giving
 * inactive branches the "ControlSelectNotSelected" style and clearing the style of active ones.
 * InitializeComponent creates every field the properties use, so it runs first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using Rectangle = Prodige.Drawing.Rectangle;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Obderen2974OnOffConfig : Picture
    {
        private Path path4271;
        private Rectangle rect4273;
        private PointText text4275;
        private Path path4279;
        private Path path4306;
        private Group g4304;
        private Rectangle rect4308;
        private PointText text4310;
        private Path path4314;
        private Rectangle rect4318;
        private PointText text4320;
        /// <summary>
        /// Popup edit box whose Value backs VinOnLevel; SetValues does not touch it, so this level
        /// is set only through the property.
        /// </summary>
        private PopupEditRectangle rectVinOn;
        private PointText text4326;
        private PopupEditRectangle rectVinOff;
        private PointText text4332;
        private Path path4336;
        private Path path4338;
        private Path path4342;
        private Path path4346;
        private Path path4348;
        private Path path4518;
        private Path path2164;
        private PointText text2605;
        private PointText text2609;
        private Polyline polyline1;
        private Group group4;
        private PointText txtTitle;
        private Path path4512;
        private InteractiveSPDTSwitch swControlledOn;
        private Path path4516;
        private PointText pointText4;
        private PointText text4490;
        private PointText text4071;
        private Path path4195;
        private Path path4197;
        private PointText text4211;
        private Path path4233;
        private Path path4344;
        private Path path2884;
        private InteractiveSPDTSwitch swRequireOperationCommand;
        private InteractiveSPDTSwitch swRequireControlPin;
        private Path path4265;
        private Rectangle rect4199;
        private PointText text4201;
        private Group grpRequireOperationCommand;
        private PointText pointText2;
        private PointText pointText3;
        private InteractiveSwitch swControlPinIsFastOff;
        private Path path4155;
        private PointText txtControlPinFastOff;
        private Polyline polyline2;
        private Path path4157;
        private Path path4161;
        private Rectangle rectTOffDelay;
        private PointText txtToffDelay;
        private Group grpControlPinIsSlowOff;
        private Path path4159;
        private Rectangle rect4016;
        private PointText text4018;
        private Path path4022;
        /// <summary>
        /// Declared as a single Path rather than a Group; updateSwitches greys it when pin 0 is
        /// active-low, which is the opposite condition to grpControl0ActiveLo.
        /// </summary>
        private Path grpControl0ActiveHi;
        private PointText text4245;
        private InteractiveSPDTSwitch swControl0Polarity;
        private Path path4014;
        private Path path4394;
        private Path path1;
        private Path path2;
        private Group group2;
        private Ellipse ellipse2;
        private Group group3;
        private Group grpControl0ActiveLo;
        private Rectangle rect4458;
        private PointText text4460;
        private PointText pointText1;
        private Path path3;
        private Path grpControl1ActiveHi;
        private InteractiveSPDTSwitch swControl1Polarity;
        private Path path5;
        private Path path6;
        private Path path7;
        private Path path8;
        private Group group5;
        private Ellipse ellipse3;
        private Group group6;
        private Group grpControl1ActiveLo;
        private Polyline polyline4;
        private Rectangle rectangle1;
        private PointText pointText5;
        private Path path4;
        private Path grpControl2ActiveHi;
        private PointText pointText6;
        private InteractiveSPDTSwitch swControl2Polarity;
        private Path path10;
        private Path path11;
        private Path path12;
        private Path path13;
        private Group group1;
        private Ellipse ellipse1;
        private Group groupxx1;
        private Group grpControl2ActiveLo;
        private Rectangle rectangle2;
        private PointText pointText7;
        private PointText pointText8;
        private Path path14;
        private Path grpControl3ActiveHi;
        private InteractiveSPDTSwitch swControl3Polarity;
        private Path path16;
        private Path path17;
        private Path path18;
        private Path path19;
        private Group group10;
        private Ellipse ellipse4;
        private Group group11;
        private Group grpControl3ActiveLo;
        private PointText pointText9;
        private Group grpControl0;
        private Group grpControl1;
        private Group grpControl2;
        private Group grpControl3;
        private Polyline polyline3;
        private Polyline polyline5;
        /// <summary>
        /// Selects one of four control pins. Nodeselected is compared against 0 to 3 by the
        /// controlNSelected properties and is also treated as two bits by ControlNSelHi and
        /// ControlNSelLo.
        /// </summary>
        private Interactive4PositionSwitch interactive4PositionSwitch1;
        private Group grpControl3Selected;
        private Group grpControl2Selected;
        private Group grpControl1Selected;
        private Group grpControl0Selected;
        private Group grpRequireControlPin;
        private Group grpControlledOn;

        /// <summary>
        /// All drawing elements, switches, styles and event hookups are created inside
        /// InitializeComponent; nothing else is set up here.
        /// </summary>
        public Obderen2974OnOffConfig()
        {
            InitializeComponent();
        }

        public bool ControlledOn
        {
            get { return swControlledOn.Position1; }
            set { swControlledOn.Position1 = value; }
        }

        public bool RequireControlPin
        {
            get { return swRequireControlPin.Position1; }
            set { swRequireControlPin.Position1 = value; }
        }

        public bool RequireOperationCommand
        {
            get { return swRequireOperationCommand.Position1; }
            set { swRequireOperationCommand.Position1 = value; }
        }

        /// <summary>
        /// Unlike the SPDT-backed properties, this one uses the on/off switch's Closed state; when
        /// it is true, updateSwitches greys grpControlPinIsSlowOff.
        /// </summary>
        public bool ControlPinIsImmediateOff
        {
            get { return swControlPinIsFastOff.Closed; }
            set { swControlPinIsFastOff.Closed = value; }
        }

        /// <summary>
        /// True for Nodeselected 2 or 3, that is, when bit value 2 is set. The setter flips only
        /// that bit and keeps the low bit: with Nodeselected 3, setting false gives 3 &amp; ~2 = 1,
        /// which selects pin 1. These setters don't call updateSwitches themselves.
        /// </summary>
        public bool ControlNSelHi
        {
            get { return control3Selected || control2Selected; }
            set
            {
                if (value)
                {
                    interactive4PositionSwitch1.Nodeselected |= 2;
                }
                else
                {
                    interactive4PositionSwitch1.Nodeselected &= ~2;
                }
            }
        }

        /// <summary>
        /// True for Nodeselected 1 or 3, the low bit. Setting true on 2 gives 2 | 1 = 3, and
        /// setting false on 3 gives 3 &amp; ~1 = 2. Together with ControlNSelHi this encodes the
        /// pin index as hi*2 + lo.
        /// </summary>
        public bool ControlNSelLo
        {
            get { return control1Selected || control3Selected; }
            set
            {
                if (value)
                {
                    interactive4PositionSwitch1.Nodeselected |= 1;
                }
                else
                {
                    interactive4PositionSwitch1.Nodeselected &= ~1;
                }
            }
        }

        /// <summary>
        /// Position1 true means active-high. updateSwitches then greys grpControl1ActiveLo and
        /// clears the style of grpControl1ActiveHi; controls 2, 3 and 0 follow the same pattern
        /// with their own switches.
        /// </summary>
        public bool Control1ActiveHi
        {
            get { return swControl1Polarity.Position1; }
            set { swControl1Polarity.Position1 = value; }
        }

        public bool Control2ActiveHi
        {
            get { return swControl2Polarity.Position1; }
            set { swControl2Polarity.Position1 = value; }
        }

        public bool Control3ActiveHi
        {
            get { return swControl3Polarity.Position1; }
            set { swControl3Polarity.Position1 = value; }
        }

        public bool Control0ActiveHi
        {
            get { return swControl0Polarity.Position1; }
            set { swControl0Polarity.Position1 = value; }
        }

        /// <summary>
        /// Returns the popup box's current Value as is; no range check is made here.
        /// </summary>
        public float VinOnLevel
        {
            get { return rectVinOn.Value; }
            set { rectVinOn.Value = value; }
        }

        public float VinOffLevel
        {
            get { return rectVinOff.Value; }
            set { rectVinOff.Value = value; }
        }

        /// <summary>
        /// Each is true for exactly one Nodeselected value, so at most one grpControlNSelected
        /// group is left unstyled by updateSwitches; a value outside 0..3 would grey all four.
        /// </summary>
        protected bool control3Selected => interactive4PositionSwitch1.Nodeselected == 3;
        protected bool control2Selected => interactive4PositionSwitch1.Nodeselected == 2;
        protected bool control1Selected => interactive4PositionSwitch1.Nodeselected == 1;
        protected bool control0Selected => interactive4PositionSwitch1.Nodeselected == 0;

        /// <summary>
        /// Loads a full configuration in one call: it writes the title from pageName, each switch
        /// state and the two selection bits, then calls updateSwitches once so the styling matches
        /// whether or not the switches raised change events. VinOnLevel and VinOffLevel are not
        /// part of this call.
        /// </summary>
        public void SetValues(string pageName, bool controlledOn, bool requireControl, bool requireCommand, bool controlIsFastOff, bool controlnSelHi, bool controlnSelLo,
            bool control3ActiveHi, bool control2ActiveHi, bool control1ActiveHi, bool control0ActiveHi)
        {
            txtTitle.Text = string.Format("ON/OFF Config: {0}", pageName);
            swControlledOn.Position1 = controlledOn;
            swRequireControlPin.Position1 = requireControl;
            swRequireOperationCommand.Position1 = requireCommand;
            // Hi and Lo each touch only their own bit, so starting from any value within 0..3,
            // Nodeselected ends as hi*2 + lo; for example, true then false gives 2, selecting pin
            // 2.
            ControlNSelHi = controlnSelHi;
            ControlNSelLo = controlnSelLo;
            swControl3Polarity.Position1 = control3ActiveHi;
            swControl2Polarity.Position1 = control2ActiveHi;
            swControl1Polarity.Position1 = control1ActiveHi;
            swControl0Polarity.Position1 = control0ActiveHi;
            swControlPinIsFastOff.Closed = controlIsFastOff;

            updateSwitches();
        }

        /// <summary>
        /// Enables or disables an element of the drawing
        /// </summary>
        private void EnableSubPicture(Element e, bool enable)
        {
            // The named style is the grey one registered last in InitializeComponent; passing
            // enable as true assigns null instead.
            e.Style = enable ? null : "ControlSelectNotSelected";
        }

        /// <summary>
        /// Recomputes every conditional style from the current switch states rather than from the
        /// event sender, so one handler serves all switches and repeated calls give the same
        /// result. Each ActiveHi/ActiveLo pair uses opposite conditions, so exactly one of the two
        /// is greyed.
        /// </summary>
        private void updateSwitches()
        {
            grpRequireControlPin.Style = swRequireControlPin.Position1 ? null : "ControlSelectNotSelected";
            grpRequireOperationCommand.Style = swRequireOperationCommand.Position1 ? null : "ControlSelectNotSelected";
            grpControlledOn.Style = swControlledOn.Position1 ? null : "ControlSelectNotSelected";

            grpControl0Selected.Style = control0Selected ? null : "ControlSelectNotSelected";
            grpControl1Selected.Style = control1Selected ? null : "ControlSelectNotSelected";
            grpControl2Selected.Style = control2Selected ? null : "ControlSelectNotSelected";
            grpControl3Selected.Style = control3Selected ? null : "ControlSelectNotSelected";
            grpControl0ActiveHi.Style = swControl0Polarity.Position1 ? null : "ControlSelectNotSelected";
            grpControl0ActiveLo.Style = !swControl0Polarity.Position1 ? null : "ControlSelectNotSelected";
            grpControl1ActiveHi.Style = swControl1Polarity.Position1 ? null : "ControlSelectNotSelected";
            grpControl1ActiveLo.Style = !swControl1Polarity.Position1 ? null : "ControlSelectNotSelected";
            grpControl2ActiveHi.Style = swControl2Polarity.Position1 ? null : "ControlSelectNotSelected";
            grpControl2ActiveLo.Style = !swControl2Polarity.Position1 ? null : "ControlSelectNotSelected";
            grpControl3ActiveHi.Style = swControl3Polarity.Position1 ? null : "ControlSelectNotSelected";
            grpControl3ActiveLo.Style = !swControl3Polarity.Position1 ? null : "ControlSelectNotSelected";

            // Greyed when the fast-off switch is closed, the reverse of ControlPinIsImmediateOff.
            grpControlPinIsSlowOff.Style = !swControlPinIsFastOff.Closed ? null : "ControlSelectNotSelected";

            // This runs after grpControl0Selected is styled, and it sets the style of grpControl0
            // itself. As a result, grpControl0 is drawn with the grey style only while pin 0 is
            // not selected.
            EnableSubPicture(grpControl0, control0Selected);
        }

        /// <summary>
        /// Shared handler for SwitchPosChanged on the SPDT and 4-position switches and for
        /// SwitchChanged on swControlPinIsFastOff; it ignores the sender and arguments.
        /// </summary>
        private void any_SwitchPosChanged(object sender, EventArgs e)
        {
            updateSwitches();
        }

        /// <summary>
        /// Creates every element and sets its position and appearance, then nests the elements into
        /// groups and adds the top-level ones to Elements. It also registers the named styles and
        /// hooks each switch's change event to any_SwitchPosChanged, all between BeginInit and
        /// EndInit on the switches and the picture. Elements refer to styles only by name, so a
        /// renamed Styles entry has to match the string assigned to its elements and the one used
        /// in updateSwitches.
        /// </summary>
        private void InitializeComponent()
        {
            TextAppearance textAppearance1 = new TextAppearance();
            TextAppearance textAppearance2 = new TextAppearance();
            TextAppearance textAppearance3 = new TextAppearance();
            TextAppearance textAppearance4 = new TextAppearance();
            TextAppearance textAppearance5 = new TextAppearance();
            TextAppearance textAppearance6 = new TextAppearance();
            TextAppearance textAppearance7 = new TextAppearance();
            TextAppearance textAppearance8 = new TextAppearance();
            TextAppearance textAppearance9 = new TextAppearance();
            Stroke stroke1 = new Stroke();
            TextAppearance textAppearance10 = new TextAppearance();
            TextAppearance textAppearance11 = new TextAppearance();
            TextAppearance textAppearance12 = new TextAppearance();
            TextAppearance textAppearance13 = new TextAppearance();
            TextAppearance textAppearance14 = new TextAppearance();
            TextAppearance textAppearance15 = new TextAppearance();
            TextAppearance textAppearance16 = new TextAppearance();
            TextAppearance textAppearance17 = new TextAppearance();
            TextAppearance textAppearance18 = new TextAppearance();
            Stroke stroke2 = new Stroke();
            TextAppearance textAppearance19 = new TextAppearance();
            TextAppearance textAppearance20 = new TextAppearance();
            TextAppearance textAppearance21 = new TextAppearance();
            Stroke stroke3 = new Stroke();
            TextAppearance textAppearance22 = new TextAppearance();
            TextAppearance textAppearance23 = new TextAppearance();
            Stroke stroke4 = new Stroke();
            Stroke stroke5 = new Stroke();
            Stroke stroke6 = new Stroke();
            TextAppearance textAppearance24 = new TextAppearance();
            TextAppearance textAppearance25 = new TextAppearance();
            Stroke stroke7 = new Stroke();
            TextAppearance textAppearance26 = new TextAppearance();
            TextAppearance textAppearance27 = new TextAppearance();
            Stroke stroke8 = new Stroke();
            Stroke stroke9 = new Stroke();
            TextAppearance textAppearance28 = new TextAppearance();
            Stroke stroke10 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke11 = new Stroke(Color.FromArgb(118, 118, 118));
            Stroke stroke12 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke13 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke14 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke15 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke16 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke17 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke18 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke19 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke20 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke21 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke22 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke23 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke24 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke25 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke26 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke27 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke28 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke29 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke30 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke31 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke32 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke33 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke34 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke35 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke36 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke37 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke38 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke39 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke40 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke41 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke42 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke43 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke44 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke45 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke46 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke47 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke48 = new Stroke(Color.FromArgb(0, 0, 0));
            Stroke stroke49 = new Stroke(Color.FromArgb(0, 0, 0));
            this.path4271 = new Path();
            this.rect4273 = new Rectangle();
            this.text4275 = new PointText();
            this.path4279 = new Path();
            this.path4306 = new Path();
            this.g4304 = new Group();
            this.rect4308 = new Rectangle();
            this.text4310 = new PointText();
            this.path4314 = new Path();
            this.rect4318 = new Rectangle();
            this.text4320 = new PointText();
            this.rectVinOn = new PopupEditRectangle();
            this.text4326 = new PointText();
            this.rectVinOff = new PopupEditRectangle();
            this.text4332 = new PointText();
            this.path4336 = new Path();
            this.path4338 = new Path();
            this.path4342 = new Path();
            this.path4346 = new Path();
            this.path4348 = new Path();
            this.path4518 = new Path();
            this.path2164 = new Path();
            this.text2605 = new PointText();
            this.text2609 = new PointText();
            this.polyline1 = new Polyline();
            this.group4 = new Group();
            this.txtTitle = new PointText();
            this.path4512 = new Path();
            this.path4516 = new Path();
            this.pointText4 = new PointText();
            this.text4490 = new PointText();
            this.text4071 = new PointText();
            this.path4195 = new Path();
            this.path4197 = new Path();
            this.text4211 = new PointText();
            this.path4233 = new Path();
            this.path4344 = new Path();
            this.path2884 = new Path();
            this.path4265 = new Path();
            this.rect4199 = new Rectangle();
            this.text4201 = new PointText();
            this.grpRequireOperationCommand = new Group();
            this.pointText2 = new PointText();
            this.pointText3 = new PointText();
            this.path4155 = new Path();
            this.txtControlPinFastOff = new PointText();
            this.polyline2 = new Polyline();
            this.path4157 = new Path();
            this.path4161 = new Path();
            this.rectTOffDelay = new Rectangle();
            this.txtToffDelay = new PointText();
            this.grpControlPinIsSlowOff = new Group();
            this.path4159 = new Path();
            this.rect4016 = new Rectangle();
            this.text4018 = new PointText();
            this.path4022 = new Path();
            this.grpControl0ActiveHi = new Path();
            this.text4245 = new PointText();
            this.path4014 = new Path();
            this.path4394 = new Path();
            this.path1 = new Path();
            this.path2 = new Path();
            this.group2 = new Group();
            this.ellipse2 = new Ellipse();
            this.group3 = new Group();
            this.grpControl0ActiveLo = new Group();
            this.rect4458 = new Rectangle();
            this.text4460 = new PointText();
            this.pointText1 = new PointText();
            this.path3 = new Path();
            this.grpControl1ActiveHi = new Path();
            this.path5 = new Path();
            this.path6 = new Path();
            this.path7 = new Path();
            this.path8 = new Path();
            this.group5 = new Group();
            this.ellipse3 = new Ellipse();
            this.group6 = new Group();
            this.grpControl1ActiveLo = new Group();
            this.polyline4 = new Polyline();
            this.rectangle1 = new Rectangle();
            this.pointText5 = new PointText();
            this.path4 = new Path();
            this.grpControl2ActiveHi = new Path();
            this.pointText6 = new PointText();
            this.path10 = new Path();
            this.path11 = new Path();
            this.path12 = new Path();
            this.path13 = new Path();
            this.group1 = new Group();
            this.ellipse1 = new Ellipse();
            this.groupxx1 = new Group();
            this.grpControl2ActiveLo = new Group();
            this.rectangle2 = new Rectangle();
            this.pointText7 = new PointText();
            this.pointText8 = new PointText();
            this.path14 = new Path();
            this.grpControl3ActiveHi = new Path();
            this.path16 = new Path();
            this.path17 = new Path();
            this.path18 = new Path();
            this.path19 = new Path();
            this.group10 = new Group();
            this.ellipse4 = new Ellipse();
            this.group11 = new Group();
            this.grpControl3ActiveLo = new Group();
            this.pointText9 = new PointText();
            this.grpControl0 = new Group();
            this.grpControl1 = new Group();
            this.grpControl2 = new Group();
            this.grpControl3 = new Group();
            this.polyline3 = new Polyline();
            this.polyline5 = new Polyline();
            this.grpControl3Selected = new Group();
            this.swControl3Polarity = new InteractiveSPDTSwitch();
            this.grpControl2Selected = new Group();
            this.swControl2Polarity = new InteractiveSPDTSwitch();
            this.grpControl1Selected = new Group();
            this.swControl1Polarity = new InteractiveSPDTSwitch();
            this.grpControl0Selected = new Group();
            this.swControl0Polarity = new InteractiveSPDTSwitch();
            this.grpRequireControlPin = new Group();
            this.swControlPinIsFastOff = new InteractiveSwitch();
            this.interactive4PositionSwitch1 = new Interactive4PositionSwitch();
            this.grpControlledOn = new Group();
            this.swRequireOperationCommand = new InteractiveSPDTSwitch();
            this.swRequireControlPin = new InteractiveSPDTSwitch();
            this.swControlledOn = new InteractiveSPDTSwitch();
            ((ISupportInitialize)this.swControl3Polarity).BeginInit();
            ((ISupportInitialize)this.swControl2Polarity).BeginInit();
            ((ISupportInitialize)this.swControl1Polarity).BeginInit();
            ((ISupportInitialize)this.swControl0Polarity).BeginInit();
            ((ISupportInitialize)this.swControlPinIsFastOff).BeginInit();
            ((ISupportInitialize)this.interactive4PositionSwitch1).BeginInit();
            ((ISupportInitialize)this.swRequireOperationCommand).BeginInit();
            ((ISupportInitialize)this.swRequireControlPin).BeginInit();
            ((ISupportInitialize)this.swControlledOn).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // path4271
            // 
            this.path4271.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(741.2308f, 147.8566f, PointType.Move),
                new PathPoint(741.2308f, 150.4991f),
                new PathPoint(741.2308f, 219.2037f),
                new PathPoint(741.2308f, 221.8463f),
                new PathPoint(743.3188f, 221.8463f),
                new PathPoint(771.1634f, 221.8463f),
                new PathPoint(787.6351f, 221.8463f, PointType.Control1),
                new PathPoint(800.4002f, 205.1976f, PointType.Control2),
                new PathPoint(800.4002f, 184.851f),
                new PathPoint(800.4002f, 164.5042f, PointType.Control1),
                new PathPoint(787.6351f, 147.8566f, PointType.Control2),
                new PathPoint(771.1634f, 147.8566f),
                new PathPoint(771.1634f, 147.8566f, PointType.Control1),
                new PathPoint(771.1634f, 147.8566f, PointType.Control2),
                new PathPoint(743.3188f, 147.8566f),
                new PathPoint(741.2308f, 147.8566f)});
            this.path4271.Style = "path4271Style";
            // 
            // rect4273
            // 
            this.rect4273.DrawAction = ShapeDrawAction.Edge;
            this.rect4273.Location = new Vector(777.565f, 227.3702f);
            this.rect4273.Size = new FSize(73.06044f, 20.36332f);
            this.rect4273.Style = "rect4273Style";
            // 
            // text4275
            // 
            this.text4275.Location = new Vector(771.7505f, 263.7969f);
            this.text4275.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4275.Style = "text4275Style";
            this.text4275.Text = "text4275";
            textAppearance1.FaceName = "DrawingFont";
            textAppearance1.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance1.Size = 7.742512f;
            textAppearance1.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4275.TextAppearance = textAppearance1;
            this.text4275.Translation = new Vector(42.1012f, -24.77335f);
            // 
            // path4279
            // 
            this.path4279.DrawAction = ShapeDrawAction.Edge;
            this.path4279.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(801.485f, 182.1246f, PointType.Move),
                new PathPoint(849.1931f, 182.1246f)});
            this.path4279.Style = "path4279Style";
            // 
            // path4306
            // 
            this.path4306.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(405.3082f, 142.8316f, PointType.Move),
                new PathPoint(405.3082f, 161.7671f, PointType.Control1),
                new PathPoint(389.958f, 177.1173f, PointType.Control2),
                new PathPoint(371.0225f, 177.1173f),
                new PathPoint(352.087f, 177.1173f, PointType.Control1),
                new PathPoint(336.7368f, 161.7671f, PointType.Control2),
                new PathPoint(336.7368f, 142.8316f),
                new PathPoint(336.7368f, 123.8961f, PointType.Control1),
                new PathPoint(352.087f, 108.5459f, PointType.Control2),
                new PathPoint(371.0225f, 108.5459f),
                new PathPoint(389.958f, 108.5459f, PointType.Control1),
                new PathPoint(405.3082f, 123.8961f, PointType.Control2),
                new PathPoint(405.3082f, 142.8316f)});
            this.path4306.Scaling = new Scaling(0.558077f, 0.558077f);
            this.path4306.Style = "path4306Style";
            this.path4306.Translation = new Vector(-79.98112f, -93.70699f);
            // 
            // g4304
            // 
            this.g4304.Elements.AddRange(new Element[] {
                this.path4306});
            this.g4304.Scaling = new Scaling(0.2190743f, 0.2190753f);
            this.g4304.Style = "g4304Style";
            this.g4304.Translation = new Vector(558.7668f, 133.3498f);
            // 
            // rect4308
            // 
            this.rect4308.DrawAction = ShapeDrawAction.Edge;
            this.rect4308.Location = new Vector(719.4665f, 303.3523f);
            this.rect4308.Size = new FSize(63.47164f, 20.41309f);
            this.rect4308.Style = "rect4308Style";
            // 
            // text4310
            // 
            this.text4310.Location = new Vector(711.7769f, 341.9084f);
            this.text4310.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4310.Style = "text4310Style";
            this.text4310.Text = "text4310";
            textAppearance2.FaceName = "DrawingFont";
            textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance2.Size = 7.742512f;
            textAppearance2.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4310.TextAppearance = textAppearance2;
            this.text4310.Translation = new Vector(39.23242f, -28.79623f);
            // 
            // path4314
            // 
            this.path4314.DrawAction = ShapeDrawAction.Edge;
            this.path4314.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(728.3106f, 303.3178f, PointType.Move),
                new PathPoint(728.3106f, 210.0878f),
                new PathPoint(741.0811f, 210.0878f),
                new PathPoint(741.0811f, 210.0878f)});
            this.path4314.Style = "path4314Style";
            // 
            // rect4318
            // 
            this.rect4318.Location = new Vector(301.3646f, 280.3586f);
            this.rect4318.Size = new FSize(63.47164f, 20.41309f);
            this.rect4318.Style = "rect4318Style";
            // 
            // text4320
            // 
            this.text4320.Location = new Vector(318.8344f, 318.9578f);
            this.text4320.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4320.Style = "text4320Style";
            this.text4320.Text = "text4320";
            textAppearance3.FaceName = "DrawingFont";
            textAppearance3.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance3.Size = 7.742512f;
            textAppearance3.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4320.TextAppearance = textAppearance3;
            this.text4320.Translation = new Vector(13.66101f, -26.83963f);
            // 
            // rectVinOn
            // 
            this.rectVinOn.Location = new Vector(301.3646f, 318.498f);
            this.rectVinOn.Size = new FSize(63.47164f, 20.41309f);
            this.rectVinOn.Style = "rectVinOnStyle";
            this.rectVinOn.Label = "text4326";
            textAppearance4.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance4.Size = 7.742512f;
            this.rectVinOn.TextAppearance = textAppearance4;
            // 
            // text4326
            // 
            this.text4326.Location = new Vector(320.1991f, 359.0878f);
            this.text4326.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4326.Style = "text4326Style";
            this.text4326.Text = "text4326";
            textAppearance5.FaceName = "DrawingFont";
            textAppearance5.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance5.Size = 7.742512f;
            textAppearance5.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4326.TextAppearance = textAppearance5;
            this.text4326.Translation = new Vector(13.06468f, -28.82996f);
            this.text4326.Visible = false;
            // 
            // rectVinOff
            // 
            this.rectVinOff.Location = new Vector(301.3646f, 348.4868f);
            this.rectVinOff.Size = new FSize(63.47164f, 20.41309f);
            this.rectVinOff.Style = "rectVinOffStyle";
            this.rectVinOff.Label = "text4332";
            textAppearance6.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance6.Size = 7.742512f;
            this.rectVinOff.TextAppearance = textAppearance6;
            // 
            // text4332
            // 
            this.text4332.Location = new Vector(322.3396f, 389.6414f);
            this.text4332.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4332.Style = "text4332Style";
            this.text4332.Text = "text4332";
            textAppearance7.FaceName = "DrawingFont";
            textAppearance7.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance7.Size = 7.742512f;
            textAppearance7.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4332.TextAppearance = textAppearance7;
            this.text4332.Translation = new Vector(12.91812f, -30.39493f);
            this.text4332.Visible = false;
            // 
            // path4336
            // 
            this.path4336.DrawAction = ShapeDrawAction.Edge;
            this.path4336.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(364.7815f, 358.8358f, PointType.Move),
                new PathPoint(381.8899f, 358.8358f),
                new PathPoint(381.8899f, 329.077f),
                new PathPoint(364.7815f, 329.077f),
                new PathPoint(424.0587f, 329.077f)});
            this.path4336.Style = "path4336Style";
            // 
            // path4338
            // 
            this.path4338.DrawAction = ShapeDrawAction.Edge;
            this.path4338.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(424.0587f, 289.9203f, PointType.Move),
                new PathPoint(364.7815f, 289.9203f)});
            this.path4338.Style = "path4338Style";
            // 
            // path4342
            // 
            this.path4342.DrawAction = ShapeDrawAction.Edge;
            this.path4342.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(490f, 310f, PointType.Move),
                new PathPoint(700f, 310f),
                new PathPoint(700f, 180f),
                new PathPoint(740f, 180f)});
            this.path4342.Style = "path4342Style";
            // 
            // path4346
            // 
            this.path4346.DrawAction = ShapeDrawAction.Edge;
            this.path4346.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(262.5744f, 336.0589f, PointType.Move),
                new PathPoint(280.6468f, 336.0589f),
                new PathPoint(280.6468f, 322.0824f),
                new PathPoint(296.3095f, 322.0824f)});
            this.path4346.Style = "path4346Style";
            // 
            // path4348
            // 
            this.path4348.DrawAction = ShapeDrawAction.Edge;
            this.path4348.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(258.7675f, 351.7688f, PointType.Move),
                new PathPoint(276.8396f, 351.7688f),
                new PathPoint(276.8396f, 365.7446f),
                new PathPoint(292.5025f, 365.7446f)});
            this.path4348.Style = "path4348Style";
            // 
            // path4518
            // 
            this.path4518.DrawAction = ShapeDrawAction.Edge;
            this.path4518.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(692.2659f, 156.445f, PointType.Move),
                new PathPoint(741.508f, 156.445f)});
            this.path4518.Style = "path4518Style";
            // 
            // path2164
            // 
            this.path2164.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(412.7318f, 274.4601f, PointType.Move),
                new PathPoint(412.7318f, 346.1597f),
                new PathPoint(502.6408f, 310.3099f),
                new PathPoint(412.7318f, 274.4601f)});
            this.path2164.Scaling = new Scaling(0.7496362f, 0.9369095f);
            this.path2164.Style = "path2164Style";
            // 
            // text2605
            // 
            this.text2605.Location = new Vector(431.9774f, 294.8161f);
            this.text2605.Scaling = new Scaling(0.7496362f, 0.9369095f);
            this.text2605.Style = "text2605Style";
            this.text2605.Text = "text2605";
            textAppearance8.FaceName = "DrawingFontLarge";
            textAppearance8.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance8.Size = 16f;
            textAppearance8.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text2605.TextAppearance = textAppearance8;
            // 
            // text2609
            // 
            this.text2609.Location = new Vector(431.4768f, 323.6712f);
            this.text2609.Scaling = new Scaling(0.7496362f, 0.9369095f);
            this.text2609.Style = "text2609Style";
            this.text2609.Text = "text2609";
            textAppearance9.FaceName = "DrawingFontLarge";
            textAppearance9.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance9.Size = 16f;
            textAppearance9.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text2609.TextAppearance = textAppearance9;
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Vector[] {
                new Vector(432.528f, 318.5001f),
                new Vector(446.528f, 318.5001f),
                new Vector(456.528f, 302.5001f),
                new Vector(464.528f, 302.5001f),
                new Vector(450.528f, 302.5001f),
                new Vector(440.528f, 318.5001f)});
            stroke1.Width = 1f;
            this.polyline1.Stroke = stroke1;
            // 
            // group4
            // 
            this.group4.Elements.AddRange(new Element[] {
                this.path2164,
                this.text2605,
                this.text2609,
                this.polyline1});
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new Vector(414.7676f, -5.20377f);
            this.txtTitle.Scaling = new Scaling(1.444425f, 1.260634f);
            this.txtTitle.Style = "text4310Style";
            this.txtTitle.Text = "txtTitle";
            textAppearance10.FaceName = "DrawingFont";
            textAppearance10.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance10.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance10.Size = 12f;
            textAppearance10.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.txtTitle.TextAppearance = textAppearance10;
            this.txtTitle.Translation = new Vector(39.23242f, -28.79623f);
            // 
            // path4512
            // 
            this.path4512.DrawAction = ShapeDrawAction.Edge;
            this.path4512.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(667.629f, 171.0839f, PointType.Move),
                new PathPoint(667.629f, 207.2284f),
                new PathPoint(676.69f, 207.2284f),
                new PathPoint(659.2441f, 207.2284f)});
            this.path4512.Style = "path4512Style";
            // 
            // path4516
            // 
            this.path4516.DrawAction = ShapeDrawAction.Edge;
            this.path4516.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(628.528f, 146f, PointType.Move),
                new PathPoint(664.528f, 146f)});
            this.path4516.Style = "path4516Style";
            // 
            // pointText4
            // 
            this.pointText4.Location = new Vector(680f, 208f);
            this.pointText4.Text = "pointText4";
            textAppearance11.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText4.TextAppearance = textAppearance11;
            // 
            // text4490
            // 
            this.text4490.Location = new Vector(607.3885f, 129.6858f);
            this.text4490.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4490.Style = "text4490Style";
            this.text4490.Text = "text4490";
            textAppearance12.FaceName = "DrawingFont";
            textAppearance12.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance12.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance12.Size = 7.742512f;
            textAppearance12.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4490.TextAppearance = textAppearance12;
            this.text4490.Translation = new Vector(37.13947f, -17.68578f);
            // 
            // text4071
            // 
            this.text4071.Location = new Vector(412.7153f, 104.4728f);
            this.text4071.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4071.Style = "text4071Style";
            this.text4071.Text = "text4071";
            textAppearance13.FaceName = "DrawingFont";
            textAppearance13.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance13.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance13.Size = 7.742512f;
            textAppearance13.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4071.TextAppearance = textAppearance13;
            this.text4071.Translation = new Vector(25.81265f, -16.47281f);
            // 
            // path4195
            // 
            this.path4195.DrawAction = ShapeDrawAction.Edge;
            this.path4195.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(460.0208f, 143.2437f, PointType.Move),
                new PathPoint(460.0208f, 179.3886f),
                new PathPoint(469.0815f, 179.3886f),
                new PathPoint(451.6354f, 179.3886f)});
            this.path4195.Style = "path4195Style";
            // 
            // path4197
            // 
            this.path4197.DrawAction = ShapeDrawAction.Edge;
            this.path4197.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(484f, 128f, PointType.Move),
                new PathPoint(602f, 128f)});
            this.path4197.Style = "path4197Style";
            // 
            // text4211
            // 
            this.text4211.Location = new Vector(458.3333f, 213.2785f);
            this.text4211.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4211.Style = "text4211Style";
            this.text4211.Text = "text4211";
            textAppearance14.FaceName = "DrawingFont";
            textAppearance14.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance14.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance14.Size = 7.742512f;
            textAppearance14.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4211.TextAppearance = textAppearance14;
            this.text4211.Translation = new Vector(30.1947f, -21.27859f);
            // 
            // path4233
            // 
            this.path4233.DrawAction = ShapeDrawAction.Edge;
            this.path4233.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(518.528f, 246f, PointType.Move),
                new PathPoint(518.528f, 280f),
                new PathPoint(526.528f, 280f),
                new PathPoint(510.528f, 280f)});
            this.path4233.Style = "path4233Style";
            // 
            // path4344
            // 
            this.path4344.DrawAction = ShapeDrawAction.Edge;
            this.path4344.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(538.528f, 234f, PointType.Move),
                new PathPoint(576.528f, 234f),
                new PathPoint(575.8884f, 161.9154f),
                new PathPoint(602.528f, 162f)});
            this.path4344.Style = "path4344Style";
            // 
            // path2884
            // 
            this.path2884.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(583.1369f, 116.9826f, PointType.Move),
                new PathPoint(583.1369f, 119.052f),
                new PathPoint(583.1369f, 172.8552f),
                new PathPoint(583.1369f, 174.9245f),
                new PathPoint(584.9f, 174.9245f),
                new PathPoint(608.3997f, 174.9245f),
                new PathPoint(622.3028f, 174.9245f, PointType.Control1),
                new PathPoint(633.0744f, 161.8877f, PointType.Control2),
                new PathPoint(633.0744f, 145.9537f),
                new PathPoint(633.0744f, 130.0197f, PointType.Control1),
                new PathPoint(622.3028f, 116.9826f, PointType.Control2),
                new PathPoint(608.3997f, 116.9826f),
                new PathPoint(608.3997f, 116.9826f, PointType.Control1),
                new PathPoint(608.3997f, 116.9826f, PointType.Control2),
                new PathPoint(584.9f, 116.9826f),
                new PathPoint(583.1369f, 116.9826f)});
            this.path2884.Style = "path2884Style";
            // 
            // path4265
            // 
            this.path4265.DrawAction = ShapeDrawAction.Edge;
            this.path4265.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(514.528f, 223.9999f, PointType.Move),
                new PathPoint(432f, 224f)});
            this.path4265.Style = "path4265Style";
            // 
            // rect4199
            // 
            this.rect4199.Location = new Vector(284.526f, 208.5863f);
            this.rect4199.Size = new FSize(159.6842f, 33.66786f);
            this.rect4199.Style = "rect4199Style";
            // 
            // text4201
            // 
            this.text4201.Location = new Vector(343.9799f, 250.7524f);
            this.text4201.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4201.Style = "text4201Style";
            this.text4201.Text = "text4201";
            textAppearance15.FaceName = "DrawingFont";
            textAppearance15.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance15.Size = 7.742512f;
            textAppearance15.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4201.TextAppearance = textAppearance15;
            this.text4201.Translation = new Vector(20.1774f, -23.87839f);
            // 
            // grpRequireOperationCommand
            // 
            this.grpRequireOperationCommand.Elements.AddRange(new Element[] {
                this.path4265,
                this.rect4199,
                this.text4201});
            // 
            // pointText2
            // 
            this.pointText2.Location = new Vector(531f, 280f);
            this.pointText2.Text = "pointText4";
            textAppearance16.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText2.TextAppearance = textAppearance16;
            // 
            // pointText3
            // 
            this.pointText3.Location = new Vector(474f, 179f);
            this.pointText3.Text = "pointText4";
            textAppearance17.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText3.TextAppearance = textAppearance17;
            // 
            // path4155
            // 
            this.path4155.DrawAction = ShapeDrawAction.Edge;
            this.path4155.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(226f, 124f, PointType.Move),
                new PathPoint(268.4167f, 124f),
                new PathPoint(268.6773f, 79.2495f),
                new PathPoint(321.6893f, 79.2495f),
                new PathPoint(316.8702f, 79.2495f)});
            this.path4155.Style = "path4155Style";
            // 
            // txtControlPinFastOff
            // 
            this.txtControlPinFastOff.Location = new Vector(273.0208f, 54.28859f);
            this.txtControlPinFastOff.Scaling = new Scaling(1.444425f, 1.260634f);
            this.txtControlPinFastOff.Style = "txtControlPinFastOffStyle";
            this.txtControlPinFastOff.Text = "txtControlPinFastOff";
            textAppearance18.FaceName = "DrawingFont";
            textAppearance18.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance18.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance18.Size = 7.742512f;
            textAppearance18.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.txtControlPinFastOff.TextAppearance = textAppearance18;
            this.txtControlPinFastOff.Translation = new Vector(19.50723f, -14.28862f);
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Vector[] {
                new Vector(143f, 335f),
                new Vector(226f, 335f),
                new Vector(226f, 148f)});
            stroke2.Width = 1f;
            this.polyline2.Stroke = stroke2;
            // 
            // path4157
            // 
            this.path4157.DrawAction = ShapeDrawAction.Edge;
            this.path4157.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(268.5972f, 117.6329f, PointType.Move),
                new PathPoint(268.5972f, 162.445f),
                new PathPoint(291.058f, 162.3596f)});
            this.path4157.Style = "path4157Style";
            // 
            // path4161
            // 
            this.path4161.DrawAction = ShapeDrawAction.Edge;
            this.path4161.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(404.528f, 118f, PointType.Move),
                new PathPoint(404.528f, 162f),
                new PathPoint(392f, 162f)});
            this.path4161.Style = "path4161Style";
            // 
            // rectTOffDelay
            // 
            this.rectTOffDelay.Location = new Vector(285.2999f, 150.8762f);
            this.rectTOffDelay.Size = new FSize(107.0999f, 24.45707f);
            this.rectTOffDelay.Style = "rectTOffDelayStyle";
            // 
            // txtToffDelay
            // 
            this.txtToffDelay.Location = new Vector(318.6905f, 185.493f);
            this.txtToffDelay.Scaling = new Scaling(1.444425f, 1.260634f);
            this.txtToffDelay.Style = "txtToffDelayStyle";
            this.txtToffDelay.Text = "txtToffDelay";
            textAppearance19.FaceName = "DrawingFont";
            textAppearance19.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance19.Size = 7.742512f;
            textAppearance19.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.txtToffDelay.TextAppearance = textAppearance19;
            this.txtToffDelay.Translation = new Vector(18.67624f, -20.98889f);
            // 
            // grpControlPinIsSlowOff
            // 
            this.grpControlPinIsSlowOff.Elements.AddRange(new Element[] {
                this.path4157,
                this.path4161,
                this.rectTOffDelay,
                this.txtToffDelay});
            // 
            // path4159
            // 
            this.path4159.DrawAction = ShapeDrawAction.Edge;
            this.path4159.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(458f, 118f, PointType.Move),
                new PathPoint(404.528f, 118f),
                new PathPoint(404.528f, 79.99998f),
                new PathPoint(348.528f, 79.99998f)});
            this.path4159.Style = "path4159Style";
            // 
            // rect4016
            // 
            this.rect4016.Location = new Vector(-19.48709f, -310.1172f);
            this.rect4016.Scaling = new Scaling(1.349401f, -1.349405f);
            this.rect4016.Size = new FSize(88.79718f, 18.08289f);
            this.rect4016.Style = "rect4016Style";
            this.rect4016.Translation = new Vector(0f, 680.5519f);
            // 
            // text4018
            // 
            this.text4018.Location = new Vector(21.78826f, 405.1781f);
            this.text4018.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4018.Style = "text4018Style";
            this.text4018.Text = "text4018";
            textAppearance20.FaceName = "DrawingFont";
            textAppearance20.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance20.Size = 7.742512f;
            textAppearance20.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4018.TextAppearance = textAppearance20;
            this.text4018.Translation = new Vector(5.253441f, -24.14749f);
            // 
            // path4022
            // 
            this.path4022.DrawAction = ShapeDrawAction.Edge;
            this.path4022.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(-28.82956f, 367.7033f, PointType.Move),
                new PathPoint(-29f, 335f),
                new PathPoint(1.000002f, 335f)});
            this.path4022.Style = "path4022Style";
            // 
            // grpControl0ActiveHi
            // 
            this.grpControl0ActiveHi.DrawAction = ShapeDrawAction.Edge;
            this.grpControl0ActiveHi.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(1f, 335.27f, PointType.Move),
                new PathPoint(1f, 325.27f),
                new PathPoint(118.1172f, 325f)});
            this.grpControl0ActiveHi.Style = "grpControl0ActiveHiStyle";
            // 
            // text4245
            // 
            this.text4245.Location = new Vector(89.29999f, 390.4526f);
            this.text4245.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4245.Style = "text4245Style";
            this.text4245.Text = "text4245";
            textAppearance21.FaceName = "DrawingFont";
            textAppearance21.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance21.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance21.Size = 7.742512f;
            textAppearance21.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4245.TextAppearance = textAppearance21;
            this.text4245.Translation = new Vector(5.700035f, -19.45258f);
            // 
            // path4014
            // 
            this.path4014.DrawAction = ShapeDrawAction.Edge;
            this.path4014.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(1f, 335f, PointType.Move),
                new PathPoint(1f, 347f),
                new PathPoint(47.85427f, 345.6973f)});
            this.path4014.Style = "path4014Style";
            // 
            // path4394
            // 
            this.path4394.DrawAction = ShapeDrawAction.Edge;
            this.path4394.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(48.99999f, 345f, PointType.Move),
                new PathPoint(119f, 345f)});
            this.path4394.Style = "path4394Style";
            // 
            // path1
            // 
            this.path1.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(3.092696f, 131.6791f, PointType.Move),
                new PathPoint(116.3733f, 210.9287f),
                new PathPoint(3.092696f, 290.1787f),
                new PathPoint(3.092696f, 131.6791f)});
            this.path1.Style = "path1Style";
            // 
            // path2
            // 
            this.path2.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(160.5631f, 210.7727f, PointType.Move)});
            this.path2.Style = "path2Style";
            this.path2.Translation = new Vector(-2.82842f, 0.156093f);
            // 
            // group2
            // 
            this.group2.Elements.AddRange(new Element[] {
                this.path1,
                this.path2});
            this.group2.Scaling = new Scaling(0.2320801f, 0.2297257f);
            this.group2.Style = "group2Style";
            this.group2.Translation = new Vector(-48.42311f, 135.0143f);
            // 
            // ellipse2
            // 
            this.ellipse2.Fill = new SolidFill(Color.FromArgb(249, 249, 212));
            this.ellipse2.Location = new Vector(40.99999f, 340.85f);
            this.ellipse2.Size = new FSize(10f, 10f);
            stroke3.Width = 1f;
            this.ellipse2.Stroke = stroke3;
            // 
            // group3
            // 
            this.group3.Elements.AddRange(new Element[] {
                this.group2,
                this.ellipse2});
            // 
            // grpControl0ActiveLo
            // 
            this.grpControl0ActiveLo.Elements.AddRange(new Element[] {
                this.path4014,
                this.path4394,
                this.group3});
            // 
            // rect4458
            // 
            this.rect4458.Location = new Vector(-19.48709f, -251.563f);
            this.rect4458.Scaling = new Scaling(1.349401f, -1.349405f);
            this.rect4458.Size = new FSize(88.79718f, 18.08289f);
            this.rect4458.Style = "rect4458Style";
            this.rect4458.Translation = new Vector(0f, 500.5519f);
            // 
            // text4460
            // 
            this.text4460.Location = new Vector(19.78826f, 276.3944f);
            this.text4460.Scaling = new Scaling(1.444425f, 1.260634f);
            this.text4460.Style = "text4460Style";
            this.text4460.Text = "text4460";
            textAppearance22.FaceName = "DrawingFont";
            textAppearance22.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance22.Size = 7.742512f;
            textAppearance22.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.text4460.TextAppearance = textAppearance22;
            this.text4460.Translation = new Vector(5.253441f, -17.80974f);
            // 
            // pointText1
            // 
            this.pointText1.Location = new Vector(85.29999f, 262.4527f);
            this.pointText1.Scaling = new Scaling(1.444425f, 1.260634f);
            this.pointText1.Style = "text4245Style";
            this.pointText1.Text = "pointText1";
            textAppearance23.FaceName = "DrawingFont";
            textAppearance23.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance23.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance23.Size = 7.742512f;
            textAppearance23.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.pointText1.TextAppearance = textAppearance23;
            this.pointText1.Translation = new Vector(5.700035f, -19.45258f);
            // 
            // path3
            // 
            this.path3.DrawAction = ShapeDrawAction.Edge;
            this.path3.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(-28.82956f, 245.7033f, PointType.Move),
                new PathPoint(-29f, 213f),
                new PathPoint(1.000002f, 213f)});
            this.path3.Style = "path4022Style";
            // 
            // grpControl1ActiveHi
            // 
            this.grpControl1ActiveHi.DrawAction = ShapeDrawAction.Edge;
            this.grpControl1ActiveHi.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(1.000002f, 213f, PointType.Move),
                new PathPoint(1.000002f, 203f),
                new PathPoint(118.1172f, 202.73f)});
            stroke4.Width = 1f;
            this.grpControl1ActiveHi.Stroke = stroke4;
            // 
            // path5
            // 
            this.path5.DrawAction = ShapeDrawAction.Edge;
            this.path5.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(1.000002f, 213f, PointType.Move),
                new PathPoint(1.000002f, 225f),
                new PathPoint(47.85427f, 223.6973f)});
            this.path5.Style = "path4014Style";
            // 
            // path6
            // 
            this.path6.DrawAction = ShapeDrawAction.Edge;
            this.path6.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(48.99999f, 223f, PointType.Move),
                new PathPoint(118.0084f, 223.3049f)});
            this.path6.Style = "path4394Style";
            // 
            // path7
            // 
            this.path7.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(3.092699f, 9.679123f, PointType.Move),
                new PathPoint(116.3733f, 88.92873f),
                new PathPoint(3.092699f, 168.1787f),
                new PathPoint(3.092699f, 9.679123f)});
            this.path7.Style = "path1Style";
            // 
            // path8
            // 
            this.path8.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(160.5631f, 88.77273f, PointType.Move)});
            this.path8.Style = "path2Style";
            this.path8.Translation = new Vector(-2.82842f, 0.156093f);
            // 
            // group5
            // 
            this.group5.Elements.AddRange(new Element[] {
                this.path7,
                this.path8});
            this.group5.Scaling = new Scaling(0.2320801f, 0.2297257f);
            this.group5.Style = "group2Style";
            this.group5.Translation = new Vector(-48.42311f, 135.0143f);
            // 
            // ellipse3
            // 
            this.ellipse3.Fill = new SolidFill(Color.FromArgb(249, 249, 212));
            this.ellipse3.Location = new Vector(40.99999f, 218.85f);
            this.ellipse3.Size = new FSize(10f, 10f);
            stroke5.Width = 1f;
            this.ellipse3.Stroke = stroke5;
            // 
            // group6
            // 
            this.group6.Elements.AddRange(new Element[] {
                this.group5,
                this.ellipse3});
            // 
            // grpControl1ActiveLo
            // 
            this.grpControl1ActiveLo.Elements.AddRange(new Element[] {
                this.path5,
                this.path6,
                this.group6});
            // 
            // polyline4
            // 
            this.polyline4.DrawAction = ShapeDrawAction.Edge;
            this.polyline4.Points.AddRange(new Vector[] {
                new Vector(226f, 102f),
                new Vector(226f, 2f),
                new Vector(139.4167f, 1.666668f)});
            stroke6.Width = 1f;
            this.polyline4.Stroke = stroke6;
            // 
            // rectangle1
            // 
            this.rectangle1.Location = new Vector(-21.48709f, -521.1171f);
            this.rectangle1.Scaling = new Scaling(1.349401f, -1.349405f);
            this.rectangle1.Size = new FSize(88.79718f, 18.08289f);
            this.rectangle1.Style = "rect4016Style";
            this.rectangle1.Translation = new Vector(0f, 680.5519f);
            // 
            // pointText5
            // 
            this.pointText5.Location = new Vector(19.78825f, 194.1783f);
            this.pointText5.Scaling = new Scaling(1.444425f, 1.260634f);
            this.pointText5.Style = "text4018Style";
            this.pointText5.Text = "pointText5";
            textAppearance24.FaceName = "DrawingFont";
            textAppearance24.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance24.Size = 7.742512f;
            textAppearance24.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.pointText5.TextAppearance = textAppearance24;
            this.pointText5.Translation = new Vector(5.253441f, -24.14749f);
            // 
            // path4
            // 
            this.path4.DrawAction = ShapeDrawAction.Edge;
            this.path4.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(-30.82956f, 156.7035f, PointType.Move),
                new PathPoint(-31f, 124.0002f),
                new PathPoint(-1.000019f, 124.0002f)});
            this.path4.Style = "path4022Style";
            // 
            // grpControl2ActiveHi
            // 
            this.grpControl2ActiveHi.DrawAction = ShapeDrawAction.Edge;
            this.grpControl2ActiveHi.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(-1.000019f, 124.2702f, PointType.Move),
                new PathPoint(-1.000019f, 114.2702f),
                new PathPoint(116.1172f, 114.0002f)});
            this.grpControl2ActiveHi.Style = "grpControl0ActiveHiStyle";
            // 
            // pointText6
            // 
            this.pointText6.Location = new Vector(87.29997f, 179.4527f);
            this.pointText6.Scaling = new Scaling(1.444425f, 1.260634f);
            this.pointText6.Style = "text4245Style";
            this.pointText6.Text = "pointText6";
            textAppearance25.FaceName = "DrawingFont";
            textAppearance25.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance25.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance25.Size = 7.742512f;
            textAppearance25.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.pointText6.TextAppearance = textAppearance25;
            this.pointText6.Translation = new Vector(5.700035f, -19.45258f);
            // 
            // path10
            // 
            this.path10.DrawAction = ShapeDrawAction.Edge;
            this.path10.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(-1.000019f, 124.0002f, PointType.Move),
                new PathPoint(-1.000019f, 136.0002f),
                new PathPoint(45.85428f, 134.6974f)});
            this.path10.Style = "path4014Style";
            // 
            // path11
            // 
            this.path11.DrawAction = ShapeDrawAction.Edge;
            this.path11.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(46.99998f, 134.0002f, PointType.Move),
                new PathPoint(117f, 134.0002f)});
            this.path11.Style = "path4394Style";
            // 
            // path12
            // 
            this.path12.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(1.092674f, -79.32074f, PointType.Move),
                new PathPoint(114.3733f, -0.07118225f),
                new PathPoint(1.092674f, 79.17886f),
                new PathPoint(1.092674f, -79.32074f)});
            this.path12.Style = "path1Style";
            // 
            // path13
            // 
            this.path13.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(158.5631f, -0.2271729f, PointType.Move)});
            this.path13.Style = "path2Style";
            this.path13.Translation = new Vector(-2.82842f, 0.156093f);
            // 
            // group1
            // 
            this.group1.Elements.AddRange(new Element[] {
                this.path12,
                this.path13});
            this.group1.Scaling = new Scaling(0.2320801f, 0.2297257f);
            this.group1.Style = "group2Style";
            this.group1.Translation = new Vector(-48.42311f, 135.0143f);
            // 
            // ellipse1
            // 
            this.ellipse1.Fill = new SolidFill(Color.FromArgb(249, 249, 212));
            this.ellipse1.Location = new Vector(38.99998f, 129.8502f);
            this.ellipse1.Size = new FSize(10f, 10f);
            stroke7.Width = 1f;
            this.ellipse1.Stroke = stroke7;
            // 
            // groupxx1
            // 
            this.groupxx1.Elements.AddRange(new Element[] {
                this.group1,
                this.ellipse1});
            // 
            // grpControl2ActiveLo
            // 
            this.grpControl2ActiveLo.Elements.AddRange(new Element[] {
                this.path10,
                this.path11,
                this.groupxx1});
            // 
            // rectangle2
            // 
            this.rectangle2.Location = new Vector(-21.48709f, -462.563f);
            this.rectangle2.Scaling = new Scaling(1.349401f, -1.349405f);
            this.rectangle2.Size = new FSize(88.79718f, 18.08289f);
            this.rectangle2.Style = "rect4458Style";
            this.rectangle2.Translation = new Vector(0f, 500.5519f);
            // 
            // pointText7
            // 
            this.pointText7.Location = new Vector(17.78825f, 65.39432f);
            this.pointText7.Scaling = new Scaling(1.444425f, 1.260634f);
            this.pointText7.Style = "text4460Style";
            this.pointText7.Text = "pointText7";
            textAppearance26.FaceName = "DrawingFont";
            textAppearance26.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance26.Size = 7.742512f;
            textAppearance26.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.pointText7.TextAppearance = textAppearance26;
            this.pointText7.Translation = new Vector(5.253441f, -17.80974f);
            // 
            // pointText8
            // 
            this.pointText8.Location = new Vector(83.29997f, 51.45261f);
            this.pointText8.Scaling = new Scaling(1.444425f, 1.260634f);
            this.pointText8.Style = "text4245Style";
            this.pointText8.Text = "pointText8";
            textAppearance27.FaceName = "DrawingFont";
            textAppearance27.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance27.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance27.Size = 7.742512f;
            textAppearance27.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.pointText8.TextAppearance = textAppearance27;
            this.pointText8.Translation = new Vector(5.700035f, -19.45258f);
            // 
            // path14
            // 
            this.path14.DrawAction = ShapeDrawAction.Edge;
            this.path14.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(-30.82956f, 34.70331f, PointType.Move),
                new PathPoint(-31f, 2f),
                new PathPoint(-1.000019f, 2f)});
            this.path14.Style = "path4022Style";
            // 
            // grpControl3ActiveHi
            // 
            this.grpControl3ActiveHi.DrawAction = ShapeDrawAction.Edge;
            this.grpControl3ActiveHi.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(-1.000019f, 2.000015f, PointType.Move),
                new PathPoint(-1.000019f, -7.999985f),
                new PathPoint(116.1172f, -8.269989f)});
            stroke8.Width = 1f;
            this.grpControl3ActiveHi.Stroke = stroke8;
            // 
            // path16
            // 
            this.path16.DrawAction = ShapeDrawAction.Edge;
            this.path16.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(-1.000019f, 2.000031f, PointType.Move),
                new PathPoint(-1.000019f, 14.00003f),
                new PathPoint(45.85428f, 12.69733f)});
            this.path16.Style = "path4014Style";
            // 
            // path17
            // 
            this.path17.DrawAction = ShapeDrawAction.Edge;
            this.path17.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(46.99998f, 12.00003f, PointType.Move),
                new PathPoint(116.0084f, 12.30493f)});
            this.path17.Style = "path4394Style";
            // 
            // path18
            // 
            this.path18.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(1.092674f, -201.3209f, PointType.Move),
                new PathPoint(114.3733f, -122.0713f),
                new PathPoint(1.092674f, -42.82129f),
                new PathPoint(1.092674f, -201.3209f)});
            this.path18.Style = "path1Style";
            // 
            // path19
            // 
            this.path19.PathPoints.AddRange(new PathPoint[] {
                new PathPoint(158.5631f, -122.2273f, PointType.Move)});
            this.path19.Style = "path2Style";
            this.path19.Translation = new Vector(-2.82842f, 0.156093f);
            // 
            // group10
            // 
            this.group10.Elements.AddRange(new Element[] {
                this.path18,
                this.path19});
            this.group10.Scaling = new Scaling(0.2320801f, 0.2297257f);
            this.group10.Style = "group2Style";
            this.group10.Translation = new Vector(-48.42311f, 135.0143f);
            // 
            // ellipse4
            // 
            this.ellipse4.Fill = new SolidFill(Color.FromArgb(249, 249, 212));
            this.ellipse4.Location = new Vector(38.99998f, 7.850037f);
            this.ellipse4.Size = new FSize(10f, 10f);
            stroke9.Width = 1f;
            this.ellipse4.Stroke = stroke9;
            // 
            // group11
            // 
            this.group11.Elements.AddRange(new Element[] {
                this.group10,
                this.ellipse4});
            // 
            // grpControl3ActiveLo
            // 
            this.grpControl3ActiveLo.Elements.AddRange(new Element[] {
                this.path16,
                this.path17,
                this.group11});
            // 
            // pointText9
            // 
            this.pointText9.Location = new Vector(154.4409f, -13.26605f);
            this.pointText9.Scaling = new Scaling(1.444425f, 1.260634f);
            this.pointText9.Style = "pointText9Style";
            this.pointText9.Text = "pointText9";
            textAppearance28.FaceName = "DrawingFont";
            textAppearance28.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance28.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance28.Size = 7.742512f;
            textAppearance28.SizeUnit = System.Drawing.GraphicsUnit.Pixel;
            this.pointText9.TextAppearance = textAppearance28;
            this.pointText9.Translation = new Vector(15.08707f, -14.06729f);
            // 
            // grpControl0
            // 
            this.grpControl0.Elements.AddRange(new Element[] {
                this.rect4016,
                this.text4018,
                this.path4022,
                this.grpControl0ActiveHi,
                this.text4245,
                this.grpControl0ActiveLo});
            // 
            // grpControl1
            // 
            this.grpControl1.Elements.AddRange(new Element[] {
                this.rect4458,
                this.text4460,
                this.pointText1,
                this.path3,
                this.grpControl1ActiveHi,
                this.grpControl1ActiveLo});
            // 
            // grpControl2
            // 
            this.grpControl2.Elements.AddRange(new Element[] {
                this.rectangle1,
                this.pointText5,
                this.path4,
                this.grpControl2ActiveHi,
                this.pointText6,
                this.grpControl2ActiveLo});
            // 
            // grpControl3
            // 
            this.grpControl3.Elements.AddRange(new Element[] {
                this.rectangle2,
                this.pointText7,
                this.pointText8,
                this.path14,
                this.grpControl3ActiveHi,
                this.grpControl3ActiveLo});
            // 
            // polyline3
            // 
            this.polyline3.DrawAction = ShapeDrawAction.Edge;
            this.polyline3.Points.AddRange(new Vector[] {
                new Vector(206.5f, 116f),
                new Vector(177.5f, 116f),
                new Vector(177.625f, 123.5f),
                new Vector(139f, 124f)});
            // 
            // polyline5
            // 
            this.polyline5.DrawAction = ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new Vector[] {
                new Vector(208.125f, 135.75f),
                new Vector(178.125f, 135.75f),
                new Vector(178.125f, 212.25f),
                new Vector(139f, 212f)});
            // 
            // grpControl3Selected
            // 
            this.grpControl3Selected.Elements.AddRange(new Element[] {
                this.polyline4,
                this.grpControl3,
                this.swControl3Polarity});
            // 
            // swControl3Polarity
            // 
            this.swControl3Polarity.BodyMouseDownStyle = "SwitchBodyMouseDown";
            this.swControl3Polarity.BodyMouseOverStyle = "SwitchBodyMouseOver";
            this.swControl3Polarity.BodyNormalStyle = "SwitchBodyNormal";
            this.swControl3Polarity.Inverted = false;
            this.swControl3Polarity.Location = new Vector(96.17977f, -12.82501f);
            this.swControl3Polarity.NormalOpacity = 1f;
            this.swControl3Polarity.OverScaleMultiplier = new Scaling(1.2f, 1f);
            this.swControl3Polarity.Position1 = true;
            this.swControl3Polarity.Scaling = new Scaling(1.236852f, 1.28793f);
            this.swControl3Polarity.Size = new FSize(56.16843f, 29f);
            this.swControl3Polarity.SwitchPosChanged += new EventHandler(this.any_SwitchPosChanged);
            // 
            // grpControl2Selected
            // 
            this.grpControl2Selected.Elements.AddRange(new Element[] {
                this.grpControl2,
                this.polyline3,
                this.swControl2Polarity});
            // 
            // swControl2Polarity
            // 
            this.swControl2Polarity.BodyMouseDownStyle = "SwitchBodyMouseDown";
            this.swControl2Polarity.BodyMouseOverStyle = "SwitchBodyMouseOver";
            this.swControl2Polarity.BodyNormalStyle = "SwitchBodyNormal";
            this.swControl2Polarity.Inverted = false;
            this.swControl2Polarity.Location = new Vector(96.17979f, 109.175f);
            this.swControl2Polarity.NormalOpacity = 1f;
            this.swControl2Polarity.OverScaleMultiplier = new Scaling(1.2f, 1f);
            this.swControl2Polarity.Position1 = true;
            this.swControl2Polarity.Scaling = new Scaling(1.236852f, 1.28793f);
            this.swControl2Polarity.Size = new FSize(56.16843f, 29f);
            this.swControl2Polarity.SwitchPosChanged += new EventHandler(this.any_SwitchPosChanged);
            // 
            // grpControl1Selected
            // 
            this.grpControl1Selected.Elements.AddRange(new Element[] {
                this.grpControl1,
                this.polyline5,
                this.swControl1Polarity});
            // 
            // swControl1Polarity
            // 
            this.swControl1Polarity.BodyMouseDownStyle = "SwitchBodyMouseDown";
            this.swControl1Polarity.BodyMouseOverStyle = "SwitchBodyMouseOver";
            this.swControl1Polarity.BodyNormalStyle = "SwitchBodyNormal";
            this.swControl1Polarity.Inverted = false;
            this.swControl1Polarity.Location = new Vector(98.17979f, 198.175f);
            this.swControl1Polarity.NormalOpacity = 1f;
            this.swControl1Polarity.OverScaleMultiplier = new Scaling(1.2f, 1f);
            this.swControl1Polarity.Position1 = true;
            this.swControl1Polarity.Scaling = new Scaling(1.236852f, 1.28793f);
            this.swControl1Polarity.Size = new FSize(56.16843f, 29f);
            this.swControl1Polarity.SwitchPosChanged += new EventHandler(this.any_SwitchPosChanged);
            // 
            // grpControl0Selected
            // 
            this.grpControl0Selected.Elements.AddRange(new Element[] {
                this.polyline2,
                this.grpControl0,
                this.swControl0Polarity});
            // 
            // swControl0Polarity
            // 
            this.swControl0Polarity.BodyMouseDownStyle = "SwitchBodyMouseDown";
            this.swControl0Polarity.BodyMouseOverStyle = "SwitchBodyMouseOver";
            this.swControl0Polarity.BodyNormalStyle = "SwitchBodyNormal";
            this.swControl0Polarity.Inverted = false;
            this.swControl0Polarity.Location = new Vector(98.17979f, 320.175f);
            this.swControl0Polarity.NormalOpacity = 1f;
            this.swControl0Polarity.OverScaleMultiplier = new Scaling(1.2f, 1f);
            this.swControl0Polarity.Position1 = true;
            this.swControl0Polarity.Scaling = new Scaling(1.236852f, 1.28793f);
            this.swControl0Polarity.Size = new FSize(56.16843f, 29f);
            this.swControl0Polarity.SwitchPosChanged += new EventHandler(this.any_SwitchPosChanged);
            // 
            // grpRequireControlPin
            // 
            this.grpRequireControlPin.Elements.AddRange(new Element[] {
                this.swControlPinIsFastOff,
                this.path4155,
                this.txtControlPinFastOff,
                this.grpControlPinIsSlowOff,
                this.path4159,
                this.pointText9,
                this.grpControl3Selected,
                this.grpControl2Selected,
                this.grpControl1Selected,
                this.grpControl0Selected,
                this.interactive4PositionSwitch1});
            // 
            // swControlPinIsFastOff
            // 
            this.swControlPinIsFastOff.BodyMouseDownStyle = "SwitchBodyMouseDown";
            this.swControlPinIsFastOff.BodyMouseOverStyle = "SwitchBodyMouseOver";
            this.swControlPinIsFastOff.BodyNormalStyle = "SwitchBodyNormal";
            this.swControlPinIsFastOff.Closed = false;
            this.swControlPinIsFastOff.Location = new Vector(292.528f, 63.99998f);
            this.swControlPinIsFastOff.NormalOpacity = 1f;
            this.swControlPinIsFastOff.OverScaleMultiplier = new Scaling(1.2f, 1f);
            this.swControlPinIsFastOff.Size = new FSize(80.97205f, 27.5041f);
            this.swControlPinIsFastOff.SwitchChanged += new EventHandler(this.any_SwitchPosChanged);
            // 
            // interactive4PositionSwitch1
            // 
            this.interactive4PositionSwitch1.BodyMouseDownStyle = "SwitchBodyMouseDown";
            this.interactive4PositionSwitch1.BodyMouseOverStyle = "SwitchBodyMouseOver";
            this.interactive4PositionSwitch1.BodyNormalStyle = "SwitchBodyNormal";
            this.interactive4PositionSwitch1.Inverted = false;
            this.interactive4PositionSwitch1.Location = new Vector(198.5f, 90.27487f);
            this.interactive4PositionSwitch1.Nodeselected = 0;
            this.interactive4PositionSwitch1.NormalOpacity = 1f;
            this.interactive4PositionSwitch1.OverScaleMultiplier = new Scaling(1.2f, 1.2f);
            this.interactive4PositionSwitch1.Size = new FSize(36.5f, 61.72513f);
            this.interactive4PositionSwitch1.SwitchPosChanged += new EventHandler(this.any_SwitchPosChanged);
            // 
            // grpControlledOn
            // 
            this.grpControlledOn.Elements.AddRange(new Element[] {
                this.text4071,
                this.path4197,
                this.path4233,
                this.path4344,
                this.path2884,
                this.swRequireOperationCommand,
                this.swRequireControlPin,
                this.grpRequireOperationCommand,
                this.grpRequireControlPin});
            // 
            // swRequireOperationCommand
            // 
            this.swRequireOperationCommand.BodyMouseDownStyle = "SwitchBodyMouseDown";
            this.swRequireOperationCommand.BodyMouseOverStyle = "SwitchBodyMouseOver";
            this.swRequireOperationCommand.BodyNormalStyle = "SwitchBodyNormal";
            this.swRequireOperationCommand.Inverted = false;
            this.swRequireOperationCommand.Location = new Vector(498.6938f, 220.175f);
            this.swRequireOperationCommand.NormalOpacity = 0.7f;
            this.swRequireOperationCommand.OverScaleMultiplier = new Scaling(1.2f, 1f);
            this.swRequireOperationCommand.Position1 = true;
            this.swRequireOperationCommand.Scaling = new Scaling(1.219546f, 1.28793f);
            this.swRequireOperationCommand.Size = new FSize(56.16843f, 29f);
            this.swRequireOperationCommand.SwitchPosChanged += new EventHandler(this.any_SwitchPosChanged);
            // 
            // swRequireControlPin
            // 
            this.swRequireControlPin.BodyMouseDownStyle = "SwitchBodyMouseDown";
            this.swRequireControlPin.BodyMouseOverStyle = "SwitchBodyMouseOver";
            this.swRequireControlPin.BodyNormalStyle = "SwitchBodyNormal";
            this.swRequireControlPin.Inverted = false;
            this.swRequireControlPin.Location = new Vector(440.6938f, 114.175f);
            this.swRequireControlPin.NormalOpacity = 0.7f;
            this.swRequireControlPin.OverScaleMultiplier = new Scaling(1.2f, 1f);
            this.swRequireControlPin.Position1 = true;
            this.swRequireControlPin.Scaling = new Scaling(1.219546f, 1.28793f);
            this.swRequireControlPin.Size = new FSize(56.16843f, 29f);
            this.swRequireControlPin.SwitchPosChanged += new EventHandler(this.any_SwitchPosChanged);
            // 
            // swControlledOn
            // 
            this.swControlledOn.BodyMouseDownStyle = "SwitchBodyMouseDown";
            this.swControlledOn.BodyMouseOverStyle = "SwitchBodyMouseOver";
            this.swControlledOn.BodyNormalStyle = "SwitchBodyNormal";
            this.swControlledOn.Inverted = false;
            this.swControlledOn.Location = new Vector(648.6938f, 142.175f);
            this.swControlledOn.NormalOpacity = 0.7f;
            this.swControlledOn.OverScaleMultiplier = new Scaling(1.2f, 1f);
            this.swControlledOn.Position1 = true;
            this.swControlledOn.Scaling = new Scaling(1.219546f, 1.28793f);
            this.swControlledOn.Size = new FSize(56.16843f, 29f);
            this.swControlledOn.SwitchPosChanged += new EventHandler(this.any_SwitchPosChanged);
            // 
            // Obderen2974OnOffConfig
            // 
            this.Elements.AddRange(new Element[] {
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
                this.path4342,
                this.path4346,
                this.path4348,
                this.path4518,
                this.group4,
                this.txtTitle,
                this.path4512,
                this.swControlledOn,
                this.path4516,
                this.pointText4,
                this.text4490,
                this.path4195,
                this.text4211,
                this.pointText2,
                this.pointText3,
                this.grpControlledOn});
            stroke10.Width = 1.230039f;
            stroke11.Width = 0.5522957f;
            stroke12.Width = 1f;
            stroke13.Width = 2.314048f;
            stroke14.Width = 4.146468f;
            stroke15.Width = 0.5154073f;
            stroke16.Width = 1f;
            stroke17.Width = 0.5154073f;
            stroke18.Width = 0.5154073f;
            stroke19.Width = 0.5154073f;
            stroke20.Width = 1f;
            stroke21.Width = 1f;
            stroke22.Width = 1f;
            stroke23.Width = 1f;
            stroke24.Width = 1f;
            stroke25.Width = 1f;
            stroke26.Width = 1f;
            stroke27.Width = 1f;
            stroke28.Width = 1f;
            stroke29.Width = 1f;
            stroke30.Width = 1f;
            stroke31.Width = 1f;
            stroke32.Width = 1f;
            stroke33.Width = 1f;
            stroke34.Width = 1f;
            stroke35.Width = 1.049893f;
            stroke36.Width = 1f;
            stroke37.Width = 1f;
            stroke38.Width = 1f;
            stroke39.Width = 0.7328296f;
            stroke40.Width = 1f;
            stroke41.Width = 0.7742512f;
            stroke42.Width = 1f;
            stroke43.Width = 1f;
            stroke44.Width = 1f;
            stroke45.Width = 1f;
            stroke46.Width = 5.844104f;
            stroke47.Width = 5.844104f;
            stroke48.Width = 5.844104f;
            stroke49.Width = 0.7742512f;
            this.Styles.Add(new Style("path4271Style", stroke10, new SolidFill(Color.FromArgb(249, 249, 212)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("rect4273Style", stroke11, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4275Style", (Stroke)null, new SolidFill(Color.FromArgb(242, 0, 0, 0)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4279Style", stroke12, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("g4304Style", stroke13, new SolidFill(Color.FromArgb(0, 0, 0)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4306Style", stroke14, new SolidFill(Color.FromArgb(0, 0, 0)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("rect4308Style", stroke15, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4310Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 0)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4314Style", stroke16, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("rect4318Style", stroke17, new SolidFill(Color.FromArgb(176, 221, 255)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4320Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 0)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("rectVinOnStyle", stroke18, new SolidFill(Color.FromArgb(230, 188, 188)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4326Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 0)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("rectVinOffStyle", stroke19, new SolidFill(Color.FromArgb(230, 188, 188)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4332Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 0)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4336Style", stroke20, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4338Style", stroke21, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4342Style", stroke22, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4346Style", stroke23, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4348Style", stroke24, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4518Style", stroke25, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path2164Style", stroke26, new SolidFill(Color.FromArgb(249, 249, 212)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text2605Style", (Stroke)null, new SolidFill(Color.FromArgb(249, 249, 212)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text2609Style", (Stroke)null, new SolidFill(Color.FromArgb(249, 249, 212)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4512Style", stroke27, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4516Style", stroke28, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4490Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 255)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4071Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 255)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4195Style", stroke29, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4197Style", stroke30, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4211Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 255)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4233Style", stroke31, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4344Style", stroke32, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path2884Style", stroke33, new SolidFill(Color.FromArgb(249, 249, 212)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4265Style", stroke34, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("rect4199Style", stroke35, new SolidFill(Color.FromArgb(230, 188, 188)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4201Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 0)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4155Style", stroke36, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("txtControlPinFastOffStyle", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 255)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4157Style", stroke37, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4161Style", stroke38, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("rectTOffDelayStyle", stroke39, new SolidFill(Color.FromArgb(230, 188, 188)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("txtToffDelayStyle", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 0)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("pointText9Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 255)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4159Style", stroke40, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("rect4016Style", stroke41, new SolidFill(Color.FromArgb(176, 221, 255)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4018Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 0)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4022Style", stroke42, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("grpControl0ActiveHiStyle", stroke43, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4245Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 255)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4014Style", stroke44, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path4394Style", stroke45, (Fill)null, (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("group2Style", stroke46, new SolidFill(Color.FromArgb(249, 249, 212)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path1Style", stroke47, new SolidFill(Color.FromArgb(249, 249, 212)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("path2Style", stroke48, new SolidFill(Color.FromArgb(249, 249, 212)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("rect4458Style", stroke49, new SolidFill(Color.FromArgb(176, 221, 255)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("text4460Style", (Stroke)null, new SolidFill(Color.FromArgb(0, 0, 0)), (TextAppearance)null, (RenderAppearance)null));
            this.Styles.Add(new Style("ControlSelectNotSelected", new Stroke(new SolidFill(0.3019608f)), new SolidFill(0.3019608f), new TextAppearance(new SolidFill(0.3019608f)), (RenderAppearance)null));
            ((ISupportInitialize)this.swControl3Polarity).EndInit();
            ((ISupportInitialize)this.swControl2Polarity).EndInit();
            ((ISupportInitialize)this.swControl1Polarity).EndInit();
            ((ISupportInitialize)this.swControl0Polarity).EndInit();
            ((ISupportInitialize)this.swControlPinIsFastOff).EndInit();
            ((ISupportInitialize)this.interactive4PositionSwitch1).EndInit();
            ((ISupportInitialize)this.swRequireOperationCommand).EndInit();
            ((ISupportInitialize)this.swRequireControlPin).EndInit();
            ((ISupportInitialize)this.swControlledOn).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
