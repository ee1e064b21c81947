/*
 * Draws a configuration diagram for one channel's on/off behaviour, with seven clickable switches,
 * two numeric entry boxes and a title, and exposes each switch position and entry value as a
 * public property. InitializeComponent builds the element tree once, and the switch fields hold
 * all of the diagram's state, since every bool property reads or writes a switch directly. Every
 * switch event goes to any_SwitchPosChanged, which calls updateSwitches to recompute the style of
 * each dependent group from the current positions. SetValues writes the title and the seven
 * switches in one go and then refreshes the styles once. The sections nest: the operation-command
 * and control-pin sections sit inside the controlled-on section, and the control-select parts sit
 * inside the control-pin section.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using Prodige.Drawing.Styles;
    using System.Drawing;
    
    /// <summary>
    /// Diagram of one channel's on/off configuration. Each switch drives a bool property, and
    /// updateSwitches greys out the sections that do not apply to the current switch positions.
    /// </summary>
    public class Obderen2972OnOffConfig : Prodige.Drawing.Picture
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
        /// Entry box behind VinOnLevel, starting at 0 with the label ON. It is added directly to
        /// the picture rather than to any group, so no group style set by updateSwitches covers it.
        /// </summary>
        private PopupEditRectangle rectVinOn;
        private Prodige.Drawing.PointText text4326;
        private PopupEditRectangle rectVinOff;
        private Prodige.Drawing.PointText text4332;
        private Prodige.Drawing.Path path4336;
        private Prodige.Drawing.Path path4338;
        private Prodige.Drawing.Path path4342;
        private Prodige.Drawing.Path path4346;
        private Prodige.Drawing.Path path4348;
        private Prodige.Drawing.Path path4518;
        private Prodige.Drawing.Path path2164;
        private Prodige.Drawing.PointText text2605;
        private Prodige.Drawing.PointText text2609;
        private Prodige.Drawing.Polyline polyline1;
        private Prodige.Drawing.Group group4;
        private Prodige.Drawing.PointText txtTitle;
        private Prodige.Drawing.Path path4512;
        /// <summary>
        /// Top of the nesting. Its Position1 decides the style of groupControlledOn, which holds
        /// the other two require switches and everything drawn beneath them.
        /// </summary>
        private InteractiveSPDTSwitch swControlledOn;
        private Prodige.Drawing.Path path4516;
        private Prodige.Drawing.PointText pointText4;
        private Prodige.Drawing.PointText text4490;
        private Prodige.Drawing.PointText text4071;
        private Prodige.Drawing.Path path4195;
        private Prodige.Drawing.Path path4197;
        private Prodige.Drawing.PointText text4211;
        private Prodige.Drawing.Path path4233;
        private Prodige.Drawing.Path path4344;
        private Prodige.Drawing.Path path2884;
        private InteractiveSPDTSwitch swRequireOperationCommand;
        /// <summary>
        /// Its Position1 styles groupRequireControlPin, which holds the fast-off switch, the
        /// control select switch and both control sections.
        /// </summary>
        private InteractiveSPDTSwitch swRequireControlPin;
        private Prodige.Drawing.Path path4265;
        private Prodige.Drawing.Rectangle rect4199;
        private Prodige.Drawing.PointText text4201;
        private Prodige.Drawing.Group grpRequireOperationCommand;
        private Prodige.Drawing.PointText pointText2;
        private Prodige.Drawing.PointText pointText3;
        /// <summary>
        /// Unlike the other six switches, this one exposes Closed instead of Position1 and raises
        /// SwitchChanged. Closed starts false, and true greys grpControlPinIsSlowOff.
        /// </summary>
        private InteractiveSwitch swControlPinIsFastOff;
        private Prodige.Drawing.Path path4155;
        private Prodige.Drawing.PointText txtControlPinFastOff;
        private Prodige.Drawing.Polyline polyline2;
        private Prodige.Drawing.Path path4157;
        private Prodige.Drawing.Path path4161;
        private Prodige.Drawing.Rectangle rectTOffDelay;
        private Prodige.Drawing.PointText txtToffDelay;
        private Prodige.Drawing.Group grpControlPinIsSlowOff;
        private Prodige.Drawing.Path path4159;
        private Prodige.Drawing.Rectangle rect4016;
        private Prodige.Drawing.PointText text4018;
        private Prodige.Drawing.Path path4022;
        /// <summary>
        /// Declared as a Path rather than a Group, yet updateSwitches styles it the same way as its
        /// Lo counterpart grpControl0ActiveLo, which is a real group of two paths and a symbol.
        /// </summary>
        private Prodige.Drawing.Path grpControl0ActiveHi;
        private Prodige.Drawing.PointText text4245;
        private InteractiveSPDTSwitch swControl0Polarity;
        private Prodige.Drawing.Path path4014;
        private Prodige.Drawing.Path path4394;
        private Prodige.Drawing.Path path1;
        private Prodige.Drawing.Path path2;
        private Prodige.Drawing.Group group2;
        private Prodige.Drawing.Ellipse ellipse2;
        private Prodige.Drawing.Group group3;
        private Prodige.Drawing.Group grpControl0ActiveLo;
        private Prodige.Drawing.Rectangle rect4458;
        private Prodige.Drawing.PointText text4460;
        private Prodige.Drawing.PointText pointText1;
        private Prodige.Drawing.Path path3;
        private Prodige.Drawing.Path grpControl1ActiveHi;
        private InteractiveSPDTSwitch swControl1Polarity;
        private Prodige.Drawing.Path path5;
        private Prodige.Drawing.Path path6;
        private Prodige.Drawing.Path path7;
        private Prodige.Drawing.Path path8;
        private Prodige.Drawing.Group group5;
        private Prodige.Drawing.Ellipse ellipse3;
        private Prodige.Drawing.Group group6;
        private Prodige.Drawing.Group grpControl1ActiveLo;
        private Prodige.Drawing.PointText pointText9;
        /// <summary>
        /// Holds one control section's title box, label, lead line and both polarity branches. It
        /// sits inside groupControl0Selected and gets its style through EnableSubPicture rather
        /// than an inline assignment.
        /// </summary>
        private Prodige.Drawing.Group grpControl0;
        private Prodige.Drawing.Polyline polyline5;
        /// <summary>
        /// Position1 true means control1Selected. It starts true in InitializeComponent, so the
        /// side it marks is chosen until something changes it.
        /// </summary>
        private InteractiveSPDTSwitch swControlSelect;
        /// <summary>
        /// The two selected groups are built differently: this one holds grpControl0 and
        /// swControl0Polarity, while groupControl1Selected holds its title box, lead line, Hi and
        /// Lo branches and swControl1Polarity directly.
        /// </summary>
        private Prodige.Drawing.Group groupControl0Selected;
        private Prodige.Drawing.Group groupControl1Selected;
        private Prodige.Drawing.Group groupRequireControlPin;
        private Prodige.Drawing.Group groupControlledOn;
        
        /// <summary>
        /// No call to updateSwitches follows InitializeComponent, so the group styles are first
        /// assigned when SetValues runs or a switch reports a change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Obderen2972OnOffConfig()
        {
            // Builds every element and registers every style, including "DisableSubPicture", which
            // updateSwitches assigns by name.
            InitializeComponent();
        }
        
        /// <summary>
        /// Like the other bool setters, this changes only the switch. The greyed sections follow
        /// only when the switch raises its change event or when SetValues calls updateSwitches.
        /// </summary>
        public bool ControlledOn
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return swControlledOn.Position1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                swControlledOn.Position1 = value;
            }
        }
        
        public bool RequireControlPin
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return swRequireControlPin.Position1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                swRequireControlPin.Position1 = value;
            }
        }
        
        public bool RequireOperationCommand
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return swRequireOperationCommand.Position1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                swRequireOperationCommand.Position1 = value;
            }
        }
        
        /// <summary>
        /// True means the fast-off switch is closed, which greys the TOff_Delay section. False
        /// leaves that section drawn with its own styles.
        /// </summary>
        public bool ControlPinIsImmediateOff
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return swControlPinIsFastOff.Closed;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                swControlPinIsFastOff.Closed = value;
            }
        }
        
        /// <summary>
        /// The getter reports whether Control1 is selected, while the setter writes the select
        /// switch's Position1 directly. A value written here reads back unchanged.
        /// </summary>
        public bool ControlNSelLo
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return control1Selected;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                swControlSelect.Position1 = value;
            }
        }
        
        /// <summary>
        /// True (Position1) leaves the ACTIVE HI branch of this control drawn normally and greys
        /// its ACTIVE LO branch. False does the reverse.
        /// </summary>
        public bool Control1ActiveHi
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return swControl1Polarity.Position1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                swControl1Polarity.Position1 = value;
            }
        }
        
        public bool Control0ActiveHi
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return swControl0Polarity.Position1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                swControl0Polarity.Position1 = value;
            }
        }
        
        /// <summary>
        /// Starts at 0 until set. Reads and writes the ON entry box directly, with no range check
        /// here.
        /// </summary>
        public float VinOnLevel
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return rectVinOn.Value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                rectVinOn.Value = value;
            }
        }
        
        /// <summary>
        /// Works the same way as VinOnLevel but for the OFF box. The two levels are never compared
        /// with each other here, so OFF may be set above ON.
        /// </summary>
        public float VinOffLevel
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return rectVinOff.Value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                rectVinOff.Value = value;
            }
        }
        
        /// <summary>
        /// Position1 of the select switch means Control1 is the selected input.
        /// </summary>
        protected bool control1Selected
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return swControlSelect.Position1;
            }
        }
        
        /// <summary>
        /// Always the complement of control1Selected, so exactly one control section counts as
        /// selected at any time.
        /// </summary>
        protected bool control0Selected
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return !control1Selected;
            }
        }
        
        /// <summary>
        /// pageName feeds only the title, and the VinOn and VinOff levels are not touched here, so
        /// they must be set through their own properties. For example, requireControl false greys
        /// groupRequireControlPin while the select and polarity switches inside it are still
        /// written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetValues(string pageName, bool controlledOn, bool requireControl, bool requireCommand, bool controlIsFastOff, bool controlnSelLo, bool control1ActiveHi, bool control0ActiveHi)
        {
            // For example, a pageName of "Page0" gives the title "Page0_Configuration".
            this.txtTitle.Text = string.Format("{0}_Configuration", pageName);
            this.swControlledOn.Position1 = controlledOn;
            this.swRequireControlPin.Position1 = requireControl;
            this.swRequireOperationCommand.Position1 = requireCommand;
            // Goes through the property rather than the switch field. For this property both paths
            // end in the same Position1 write.
            this.ControlNSelLo = controlnSelLo;
            this.swControl1Polarity.Position1 = control1ActiveHi;
            this.swControl0Polarity.Position1 = control0ActiveHi;
            // The fifth parameter is written last among the switches. The final styles come from
            // the single updateSwitches call below, so the order of these writes does not change
            // the result.
            this.swControlPinIsFastOff.Closed = controlIsFastOff;
            // The switches are set first and the styles are refreshed once at the end. This way
            // the greyed sections reflect all eight values together, not just the last one
            // written.
            updateSwitches();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EnableSubPicture(Prodige.Drawing.Element e, bool enable)
        {
            // Applies the same enable test as the inline lines in updateSwitches, but to one
            // element passed in: enable true clears the Style, and false writes a style name.
            e.Style = (enable ? null : "DisabledSubPicture");
        }
        
        /// <summary>
        /// Recomputes every group's style from the switch positions alone, with no stored previous
        /// state, so calling it twice gives the same result. For example, with
        /// swControlSelect.Position1 false, control0Selected is true. groupControl0Selected and
        /// grpControl0 then get no override, while groupControl1Selected gets DisableSubPicture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void updateSwitches()
        {
            // A null Style lets each element keep its own style. "DisableSubPicture" replaces it
            // with the registered grey fill, stroke and text, which greys out the whole group.
            this.groupRequireControlPin.Style = (this.swRequireControlPin.Position1 ? null : "DisableSubPicture");
            // Depends only on its own switch, not on the control-pin switch, so the
            // operation-command and control-pin sections can be greyed or active independently of
            // each other.
            this.grpRequireOperationCommand.Style = (this.swRequireOperationCommand.Position1 ? null : "DisableSubPicture");
            this.groupControlledOn.Style = (this.swControlledOn.Position1 ? null : "DisableSubPicture");
            // These two conditions are complements, so exactly one of the Control0 and Control1
            // sections is shown active and the other is greyed.
            this.groupControl0Selected.Style = (this.control0Selected ? null : "DisableSubPicture");
            this.groupControl1Selected.Style = (this.control1Selected ? null : "DisableSubPicture");
            // Each Hi/Lo pair reads the same switch with opposite tests. One branch of the
            // polarity drawing is always greyed, so the drawing shows only the chosen polarity.
            this.grpControl0ActiveHi.Style = (this.swControl0Polarity.Position1 ? null : "DisableSubPicture");
            this.grpControl0ActiveLo.Style = (!this.swControl0Polarity.Position1 ? null : "DisableSubPicture");
            this.grpControl1ActiveHi.Style = (this.swControl1Polarity.Position1 ? null : "DisableSubPicture");
            this.grpControl1ActiveLo.Style = (!this.swControl1Polarity.Position1 ? null : "DisableSubPicture");
            // The TOff_Delay section is shown active only when the fast-off switch is open. With
            // fast off closed, the delay box is greyed.
            this.grpControlPinIsSlowOff.Style = (!this.swControlPinIsFastOff.Closed ? null : "DisableSubPicture");
            // grpControl0 sits inside groupControl0Selected and uses the same control0Selected
            // test, so both are enabled together when Control0 is selected.
            EnableSubPicture(this.grpControl0, this.control0Selected);
        }
        
        /// <summary>
        /// Wired to SwitchPosChanged on the six SPDT switches and to SwitchChanged on the fast-off
        /// switch. Sender and arguments are ignored, and every section's style is recomputed, not
        /// just the one tied to the clicked switch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void any_SwitchPosChanged(object sender, System.EventArgs e)
        {
            updateSwitches();
        }
        
        /// <summary>
        /// Creates every element, sets its geometry and style name, and nests the groups from the
        /// innermost polarity branches out to groupControlledOn, which is the last element added to
        /// the picture. The seven switches and the picture are bracketed by BeginInit and EndInit,
        /// and the change events are subscribed between those two calls. Each SPDT switch starts at
        /// Position1 true and the fast-off switch starts open. Styles are registered after the
        /// elements, with DisableSubPicture added last. Every name that updateSwitches assigns must
        /// match a registered style name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.path4271 = new Prodige.Drawing.Path();
            this.rect4273 = new Prodige.Drawing.Rectangle();
            this.text4275 = new Prodige.Drawing.PointText();
            this.path4279 = new Prodige.Drawing.Path();
            this.path4306 = new Prodige.Drawing.Path();
            this.g4304 = new Prodige.Drawing.Group();
            this.rect4308 = new Prodige.Drawing.Rectangle();
            this.text4310 = new Prodige.Drawing.PointText();
            this.path4314 = new Prodige.Drawing.Path();
            this.rect4318 = new Prodige.Drawing.Rectangle();
            this.text4320 = new Prodige.Drawing.PointText();
            this.rectVinOn = new PopupEditRectangle();
            this.text4326 = new Prodige.Drawing.PointText();
            this.rectVinOff = new PopupEditRectangle();
            this.text4332 = new Prodige.Drawing.PointText();
            this.path4336 = new Prodige.Drawing.Path();
            this.path4338 = new Prodige.Drawing.Path();
            this.path4342 = new Prodige.Drawing.Path();
            this.path4346 = new Prodige.Drawing.Path();
            this.path4348 = new Prodige.Drawing.Path();
            this.path4518 = new Prodige.Drawing.Path();
            this.path2164 = new Prodige.Drawing.Path();
            this.text2605 = new Prodige.Drawing.PointText();
            this.text2609 = new Prodige.Drawing.PointText();
            this.polyline1 = new Prodige.Drawing.Polyline();
            this.group4 = new Prodige.Drawing.Group();
            this.txtTitle = new Prodige.Drawing.PointText();
            this.path4512 = new Prodige.Drawing.Path();
            this.swControlledOn = new InteractiveSPDTSwitch();
            this.path4516 = new Prodige.Drawing.Path();
            this.pointText4 = new Prodige.Drawing.PointText();
            this.text4490 = new Prodige.Drawing.PointText();
            this.text4071 = new Prodige.Drawing.PointText();
            this.path4195 = new Prodige.Drawing.Path();
            this.path4197 = new Prodige.Drawing.Path();
            this.text4211 = new Prodige.Drawing.PointText();
            this.path4233 = new Prodige.Drawing.Path();
            this.path4344 = new Prodige.Drawing.Path();
            this.path2884 = new Prodige.Drawing.Path();
            this.swRequireOperationCommand = new InteractiveSPDTSwitch();
            this.swRequireControlPin = new InteractiveSPDTSwitch();
            this.path4265 = new Prodige.Drawing.Path();
            this.rect4199 = new Prodige.Drawing.Rectangle();
            this.text4201 = new Prodige.Drawing.PointText();
            this.grpRequireOperationCommand = new Prodige.Drawing.Group();
            this.pointText2 = new Prodige.Drawing.PointText();
            this.pointText3 = new Prodige.Drawing.PointText();
            this.swControlPinIsFastOff = new InteractiveSwitch();
            this.path4155 = new Prodige.Drawing.Path();
            this.txtControlPinFastOff = new Prodige.Drawing.PointText();
            this.polyline2 = new Prodige.Drawing.Polyline();
            this.path4157 = new Prodige.Drawing.Path();
            this.path4161 = new Prodige.Drawing.Path();
            this.rectTOffDelay = new Prodige.Drawing.Rectangle();
            this.txtToffDelay = new Prodige.Drawing.PointText();
            this.grpControlPinIsSlowOff = new Prodige.Drawing.Group();
            this.path4159 = new Prodige.Drawing.Path();
            this.rect4016 = new Prodige.Drawing.Rectangle();
            this.text4018 = new Prodige.Drawing.PointText();
            this.path4022 = new Prodige.Drawing.Path();
            this.grpControl0ActiveHi = new Prodige.Drawing.Path();
            this.text4245 = new Prodige.Drawing.PointText();
            this.swControl0Polarity = new InteractiveSPDTSwitch();
            this.path4014 = new Prodige.Drawing.Path();
            this.path4394 = new Prodige.Drawing.Path();
            this.path1 = new Prodige.Drawing.Path();
            this.path2 = new Prodige.Drawing.Path();
            this.group2 = new Prodige.Drawing.Group();
            this.ellipse2 = new Prodige.Drawing.Ellipse();
            this.group3 = new Prodige.Drawing.Group();
            this.grpControl0ActiveLo = new Prodige.Drawing.Group();
            this.rect4458 = new Prodige.Drawing.Rectangle();
            this.text4460 = new Prodige.Drawing.PointText();
            this.pointText1 = new Prodige.Drawing.PointText();
            this.path3 = new Prodige.Drawing.Path();
            this.grpControl1ActiveHi = new Prodige.Drawing.Path();
            this.swControl1Polarity = new InteractiveSPDTSwitch();
            this.path5 = new Prodige.Drawing.Path();
            this.path6 = new Prodige.Drawing.Path();
            this.path7 = new Prodige.Drawing.Path();
            this.path8 = new Prodige.Drawing.Path();
            this.group5 = new Prodige.Drawing.Group();
            this.ellipse3 = new Prodige.Drawing.Ellipse();
            this.group6 = new Prodige.Drawing.Group();
            this.grpControl1ActiveLo = new Prodige.Drawing.Group();
            this.pointText9 = new Prodige.Drawing.PointText();
            this.grpControl0 = new Prodige.Drawing.Group();
            this.polyline5 = new Prodige.Drawing.Polyline();
            this.swControlSelect = new InteractiveSPDTSwitch();
            this.groupControl0Selected = new Prodige.Drawing.Group();
            this.groupControl1Selected = new Prodige.Drawing.Group();
            this.groupRequireControlPin = new Prodige.Drawing.Group();
            this.groupControlledOn = new Prodige.Drawing.Group();
            ((System.ComponentModel.ISupportInitialize)(this.swControlledOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swRequireOperationCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swRequireControlPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControlPinIsFastOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControlSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControl0Polarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControl1Polarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // path4271
            // 
            this.path4271.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(741.2308F, 147.8566F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(741.2308F, 150.4991F),
                        new Prodige.Drawing.PathPoint(741.2308F, 219.2037F),
                        new Prodige.Drawing.PathPoint(741.2308F, 221.8463F),
                        new Prodige.Drawing.PathPoint(743.3188F, 221.8463F),
                        new Prodige.Drawing.PathPoint(771.1634F, 221.8463F),
                        new Prodige.Drawing.PathPoint(787.6351F, 221.8463F, Prodige.Drawing.PointType.Control1),
                        new Prodige.Drawing.PathPoint(800.4002F, 205.1976F, Prodige.Drawing.PointType.Control2),
                        new Prodige.Drawing.PathPoint(800.4002F, 184.851F),
                        new Prodige.Drawing.PathPoint(800.4002F, 164.5042F, Prodige.Drawing.PointType.Control1),
                        new Prodige.Drawing.PathPoint(787.6351F, 147.8566F, Prodige.Drawing.PointType.Control2),
                        new Prodige.Drawing.PathPoint(771.1634F, 147.8566F),
                        new Prodige.Drawing.PathPoint(771.1634F, 147.8566F, Prodige.Drawing.PointType.Control1),
                        new Prodige.Drawing.PathPoint(771.1634F, 147.8566F, Prodige.Drawing.PointType.Control2),
                        new Prodige.Drawing.PathPoint(743.3188F, 147.8566F),
                        new Prodige.Drawing.PathPoint(741.2308F, 147.8566F)});
            this.path4271.Style = "Black";
            // 
            // rect4273
            // 
            this.rect4273.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rect4273.Location = new Prodige.Drawing.Vector(777.565F, 227.3702F);
            this.rect4273.Size = new Prodige.Drawing.FSize(73.06044F, 20.36332F);
            this.rect4273.Style = "negativeFill";
            // 
            // text4275
            // 
            this.text4275.Location = new Prodige.Drawing.Vector(771.7505F, 263.7969F);
            this.text4275.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4275.Style = "p2TextStyle";
            this.text4275.Text = "OPERATION";
            TextAppearance text4275_ta0 = new TextAppearance();
            text4275_ta0.FaceName = "Helvetica";
            text4275_ta0.FontStyle = FontStyle.Bold;
            text4275_ta0.Size = 7.742512F;
            text4275_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4275.TextAppearance = text4275_ta0;
            this.text4275.Translation = new Prodige.Drawing.Vector(42.1012F, -24.77335F);
            // 
            // path4279
            // 
            this.path4279.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4279.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(801.485F, 182.1246F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(849.1931F, 182.1246F)});
            this.path4279.Style = "negativeStroke";
            // 
            // path4306
            // 
            this.path4306.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(405.3082F, 142.8316F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(405.3082F, 161.7671F, Prodige.Drawing.PointType.Control1),
                        new Prodige.Drawing.PathPoint(389.958F, 177.1173F, Prodige.Drawing.PointType.Control2),
                        new Prodige.Drawing.PathPoint(371.0225F, 177.1173F),
                        new Prodige.Drawing.PathPoint(352.087F, 177.1173F, Prodige.Drawing.PointType.Control1),
                        new Prodige.Drawing.PathPoint(336.7368F, 161.7671F, Prodige.Drawing.PointType.Control2),
                        new Prodige.Drawing.PathPoint(336.7368F, 142.8316F),
                        new Prodige.Drawing.PathPoint(336.7368F, 123.8961F, Prodige.Drawing.PointType.Control1),
                        new Prodige.Drawing.PathPoint(352.087F, 108.5459F, Prodige.Drawing.PointType.Control2),
                        new Prodige.Drawing.PathPoint(371.0225F, 108.5459F),
                        new Prodige.Drawing.PathPoint(389.958F, 108.5459F, Prodige.Drawing.PointType.Control1),
                        new Prodige.Drawing.PathPoint(405.3082F, 123.8961F, Prodige.Drawing.PointType.Control2),
                        new Prodige.Drawing.PathPoint(405.3082F, 142.8316F)});
            this.path4306.Scaling = new Prodige.Drawing.Scaling(0.558077F, 0.558077F);
            this.path4306.Style = "standardFillWhite";
            this.path4306.Translation = new Prodige.Drawing.Vector(-79.98112F, -93.70699F);
            // 
            // g4304
            // 
            this.g4304.Elements.Add(this.path4306);
            this.g4304.Scaling = new Prodige.Drawing.Scaling(0.2190743F, 0.2190753F);
            this.g4304.Style = "p30GroupStyle";
            this.g4304.Translation = new Prodige.Drawing.Vector(558.7668F, 133.3498F);
            // 
            // rect4308
            // 
            this.rect4308.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rect4308.Location = new Prodige.Drawing.Vector(719.4665F, 303.3523F);
            this.rect4308.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
            this.rect4308.Style = "p30TextBoxStyle";
            // 
            // text4310
            // 
            this.text4310.Location = new Prodige.Drawing.Vector(711.7769F, 341.9084F);
            this.text4310.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4310.Style = "p2TextStyle4310";
            this.text4310.Text = "SEQ_ON";
            TextAppearance text4310_ta0 = new TextAppearance();
            text4310_ta0.FaceName = "Helvetica";
            text4310_ta0.FontStyle = FontStyle.Bold;
            text4310_ta0.Size = 7.742512F;
            text4310_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4310.TextAppearance = text4310_ta0;
            this.text4310.Translation = new Prodige.Drawing.Vector(39.23242F, -28.79623F);
            // 
            // path4314
            // 
            this.path4314.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4314.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(728.3106F, 303.3178F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(728.3106F, 210.0878F),
                        new Prodige.Drawing.PathPoint(741.0811F, 210.0878F),
                        new Prodige.Drawing.PathPoint(741.0811F, 210.0878F)});
            this.path4314.Style = "negativeStroke4314";
            // 
            // rect4318
            // 
            this.rect4318.Location = new Prodige.Drawing.Vector(301.3646F, 280.3586F);
            this.rect4318.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
            this.rect4318.Style = "p40EntryBoxStyle";
            // 
            // text4320
            // 
            this.text4320.Location = new Prodige.Drawing.Vector(318.8344F, 318.9578F);
            this.text4320.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4320.Style = "p2TextStyle4320";
            this.text4320.Text = "VinLevel";
            TextAppearance text4320_ta0 = new TextAppearance();
            text4320_ta0.FaceName = "Helvetica";
            text4320_ta0.FontStyle = FontStyle.Bold;
            text4320_ta0.Size = 7.742512F;
            text4320_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4320.TextAppearance = text4320_ta0;
            this.text4320.Translation = new Prodige.Drawing.Vector(13.66101F, -26.83963F);
            // 
            // rectVinOn
            // 
            this.rectVinOn.Label = "ON";
            this.rectVinOn.Location = new Prodige.Drawing.Vector(301.3646F, 318.498F);
            this.rectVinOn.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
            this.rectVinOn.Style = "p50NumberEntryBoxStyle";
            this.rectVinOn.Text = "ON";
            TextAppearance rectVinOn_ta0 = new TextAppearance();
            rectVinOn_ta0.FontStyle = FontStyle.Bold;
            rectVinOn_ta0.Size = 6.8F;
            this.rectVinOn.TextAppearance = rectVinOn_ta0;
            this.rectVinOn.Value = 0F;
            // 
            // text4326
            // 
            this.text4326.Location = new Prodige.Drawing.Vector(320.1991F, 359.0878F);
            this.text4326.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4326.Style = "p2TextStyle4326";
            this.text4326.Text = "ON";
            TextAppearance text4326_ta0 = new TextAppearance();
            text4326_ta0.FaceName = "Helvetica";
            text4326_ta0.FontStyle = FontStyle.Bold;
            text4326_ta0.Size = 7.742512F;
            text4326_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4326.TextAppearance = text4326_ta0;
            this.text4326.Translation = new Prodige.Drawing.Vector(13.06468F, -28.82996F);
            this.text4326.Visible = false;
            // 
            // rectVinOff
            // 
            this.rectVinOff.Label = "OFF";
            this.rectVinOff.Location = new Prodige.Drawing.Vector(301.3646F, 348.4868F);
            this.rectVinOff.Size = new Prodige.Drawing.FSize(63.47164F, 20.41309F);
            this.rectVinOff.Style = "p50NumberEntryBoxStyleOff";
            this.rectVinOff.Text = "OFF";
            TextAppearance rectVinOff_ta0 = new TextAppearance();
            rectVinOff_ta0.FontStyle = FontStyle.Bold;
            rectVinOff_ta0.Size = 6.8F;
            this.rectVinOff.TextAppearance = rectVinOff_ta0;
            this.rectVinOff.Value = 0F;
            // 
            // text4332
            // 
            this.text4332.Location = new Prodige.Drawing.Vector(322.3396F, 389.6414F);
            this.text4332.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4332.Style = "p2TextStyle4332";
            this.text4332.Text = "OFF";
            TextAppearance text4332_ta0 = new TextAppearance();
            text4332_ta0.FaceName = "Helvetica";
            text4332_ta0.FontStyle = FontStyle.Bold;
            text4332_ta0.Size = 7.742512F;
            text4332_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4332.TextAppearance = text4332_ta0;
            this.text4332.Translation = new Prodige.Drawing.Vector(12.91812F, -30.39493F);
            this.text4332.Visible = false;
            // 
            // path4336
            // 
            this.path4336.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4336.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(364.7815F, 358.8358F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(381.8899F, 358.8358F),
                        new Prodige.Drawing.PathPoint(381.8899F, 329.077F),
                        new Prodige.Drawing.PathPoint(364.7815F, 329.077F),
                        new Prodige.Drawing.PathPoint(424.0587F, 329.077F)});
            this.path4336.Style = "negativeStroke4336";
            // 
            // path4338
            // 
            this.path4338.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4338.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(424.0587F, 289.9203F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(364.7815F, 289.9203F)});
            this.path4338.Style = "negativeStroke4338";
            // 
            // path4342
            // 
            this.path4342.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4342.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(490F, 310F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(700F, 310F),
                        new Prodige.Drawing.PathPoint(700F, 180F),
                        new Prodige.Drawing.PathPoint(740F, 180F)});
            this.path4342.Style = "negativeStroke4342";
            // 
            // path4346
            // 
            this.path4346.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4346.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(262.5744F, 336.0589F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(280.6468F, 336.0589F),
                        new Prodige.Drawing.PathPoint(280.6468F, 322.0824F),
                        new Prodige.Drawing.PathPoint(296.3095F, 322.0824F)});
            this.path4346.Style = "negativeStroke4346";
            // 
            // path4348
            // 
            this.path4348.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4348.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(258.7675F, 351.7688F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(276.8396F, 351.7688F),
                        new Prodige.Drawing.PathPoint(276.8396F, 365.7446F),
                        new Prodige.Drawing.PathPoint(292.5025F, 365.7446F)});
            this.path4348.Style = "negativeStroke4348";
            // 
            // path4518
            // 
            this.path4518.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4518.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(692.2659F, 156.445F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(741.508F, 156.445F)});
            this.path4518.Style = "negativeStroke4518";
            // 
            // path2164
            // 
            this.path2164.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(412.7318F, 274.4601F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(412.7318F, 346.1597F),
                        new Prodige.Drawing.PathPoint(502.6408F, 310.3099F),
                        new Prodige.Drawing.PathPoint(412.7318F, 274.4601F)});
            this.path2164.Scaling = new Prodige.Drawing.Scaling(0.7496362F, 0.9369095F);
            this.path2164.Style = "ON";
            // 
            // text2605
            // 
            this.text2605.Location = new Prodige.Drawing.Vector(431.9774F, 294.8161F);
            this.text2605.Scaling = new Prodige.Drawing.Scaling(0.7496362F, 0.9369095F);
            this.text2605.Style = "TEXT";
            this.text2605.Text = "ON";
            TextAppearance text2605_ta0 = new TextAppearance();
            text2605_ta0.FaceName = "Arial, Helvetica";
            text2605_ta0.FontStyle = FontStyle.Bold;
            text2605_ta0.Size = 16F;
            text2605_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text2605.TextAppearance = text2605_ta0;
            // 
            // text2609
            // 
            this.text2609.Location = new Prodige.Drawing.Vector(431.4768F, 323.6712F);
            this.text2609.Scaling = new Prodige.Drawing.Scaling(0.7496362F, 0.9369095F);
            this.text2609.Style = "TEXT2609";
            this.text2609.Text = "OFF";
            TextAppearance text2609_ta0 = new TextAppearance();
            text2609_ta0.FaceName = "Arial, Helvetica";
            text2609_ta0.FontStyle = FontStyle.Bold;
            text2609_ta0.Size = 16F;
            text2609_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text2609.TextAppearance = text2609_ta0;
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
                        new Prodige.Drawing.Vector(432.528F, 318.5001F),
                        new Prodige.Drawing.Vector(446.528F, 318.5001F),
                        new Prodige.Drawing.Vector(456.528F, 302.5001F),
                        new Prodige.Drawing.Vector(464.528F, 302.5001F),
                        new Prodige.Drawing.Vector(450.528F, 302.5001F),
                        new Prodige.Drawing.Vector(440.528F, 318.5001F)});
            Prodige.Drawing.Styles.Stroke polyline1_st0 = new Prodige.Drawing.Styles.Stroke();
            polyline1_st0.Width = 1F;
            this.polyline1.Stroke = polyline1_st0;
            // 
            // group4
            // 
            this.group4.Elements.Add(this.path2164);
            this.group4.Elements.Add(this.text2605);
            this.group4.Elements.Add(this.text2609);
            this.group4.Elements.Add(this.polyline1);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new Prodige.Drawing.Vector(414.7676F, -5.20377F);
            this.txtTitle.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.txtTitle.Style = "p2TextStyle4310";
            this.txtTitle.Text = "Page0_Config";
            TextAppearance txtTitle_ta0 = new TextAppearance();
            txtTitle_ta0.FaceName = "Helvetica";
            txtTitle_ta0.FontStyle = FontStyle.Bold;
            txtTitle_ta0.HorizontalAlignment = StringAlignment.Center;
            txtTitle_ta0.Size = 12F;
            txtTitle_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.txtTitle.TextAppearance = txtTitle_ta0;
            this.txtTitle.Translation = new Prodige.Drawing.Vector(39.23242F, -28.79623F);
            // 
            // path4512
            // 
            this.path4512.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4512.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(667.629F, 171.0839F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(667.629F, 207.2284F),
                        new Prodige.Drawing.PathPoint(676.69F, 207.2284F),
                        new Prodige.Drawing.PathPoint(659.2441F, 207.2284F)});
            this.path4512.Style = "negativeStroke4512";
            // 
            // swControlledOn
            // 
            this.swControlledOn.BodyMouseDownStyle = "Yellow";
            this.swControlledOn.BodyMouseOverStyle = "Red";
            this.swControlledOn.BodyNormalStyle = "Blue";
            this.swControlledOn.Inverted = false;
            this.swControlledOn.Location = new Prodige.Drawing.Vector(648.6938F, 142.175F);
            this.swControlledOn.NormalOpacity = 0.7F;
            this.swControlledOn.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swControlledOn.Position1 = true;
            this.swControlledOn.Scaling = new Prodige.Drawing.Scaling(1.219546F, 1.28793F);
            this.swControlledOn.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swControlledOn.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // path4516
            // 
            this.path4516.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4516.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(628.528F, 146F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(664.528F, 146F)});
            this.path4516.Style = "negativeStroke4516";
            // 
            // pointText4
            // 
            this.pointText4.Location = new Prodige.Drawing.Vector(680F, 208F);
            this.pointText4.Text = "o";
            TextAppearance pointText4_ta0 = new TextAppearance();
            pointText4_ta0.FontStyle = FontStyle.Bold;
            this.pointText4.TextAppearance = pointText4_ta0;
            // 
            // text4490
            // 
            this.text4490.Location = new Prodige.Drawing.Vector(607.3885F, 129.6858F);
            this.text4490.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4490.Style = "p2TextStyle4490";
            this.text4490.Text = "Controlled on?";
            TextAppearance text4490_ta0 = new TextAppearance();
            text4490_ta0.FaceName = "Helvetica";
            text4490_ta0.FontStyle = FontStyle.Bold;
            text4490_ta0.HorizontalAlignment = StringAlignment.Near;
            text4490_ta0.Size = 7.742512F;
            text4490_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4490.TextAppearance = text4490_ta0;
            this.text4490.Translation = new Prodige.Drawing.Vector(37.13947F, -17.68578F);
            // 
            // text4071
            // 
            this.text4071.Location = new Prodige.Drawing.Vector(411.7153F, 103.9729F);
            this.text4071.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4071.Style = "p2TextStyle4071";
            this.text4071.Text = "Require operation command?";
            TextAppearance text4071_ta0 = new TextAppearance();
            text4071_ta0.FaceName = "Helvetica";
            text4071_ta0.FontStyle = FontStyle.Bold;
            text4071_ta0.HorizontalAlignment = StringAlignment.Near;
            text4071_ta0.Size = 7.742512F;
            text4071_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4071.TextAppearance = text4071_ta0;
            this.text4071.Translation = new Prodige.Drawing.Vector(25.81265F, -16.47281F);
            // 
            // path4195
            // 
            this.path4195.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4195.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(460.0208F, 143.2437F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(460.0208F, 179.3886F),
                        new Prodige.Drawing.PathPoint(469.0815F, 179.3886F),
                        new Prodige.Drawing.PathPoint(451.6354F, 179.3886F)});
            this.path4195.Style = "negativeStroke4195";
            // 
            // path4197
            // 
            this.path4197.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4197.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(483F, 127.5001F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(601F, 127.5001F)});
            this.path4197.Style = "negativeStroke4197";
            // 
            // text4211
            // 
            this.text4211.Location = new Prodige.Drawing.Vector(458.3333F, 213.2785F);
            this.text4211.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4211.Style = "p2TextStyle4211";
            this.text4211.Text = "Require control pin?";
            TextAppearance text4211_ta0 = new TextAppearance();
            text4211_ta0.FaceName = "Helvetica";
            text4211_ta0.FontStyle = FontStyle.Bold;
            text4211_ta0.HorizontalAlignment = StringAlignment.Near;
            text4211_ta0.Size = 7.742512F;
            text4211_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4211.TextAppearance = text4211_ta0;
            this.text4211.Translation = new Prodige.Drawing.Vector(30.1947F, -21.27859F);
            // 
            // path4233
            // 
            this.path4233.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4233.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(517.528F, 245.5001F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(517.528F, 279.5F),
                        new Prodige.Drawing.PathPoint(525.528F, 279.5F),
                        new Prodige.Drawing.PathPoint(509.528F, 279.5F)});
            this.path4233.Style = "negativeStroke4233";
            // 
            // path4344
            // 
            this.path4344.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4344.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(537.528F, 233.5001F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(575.528F, 233.5001F),
                        new Prodige.Drawing.PathPoint(574.8884F, 161.4155F),
                        new Prodige.Drawing.PathPoint(601.528F, 161.5001F)});
            this.path4344.Style = "negativeStroke4344";
            // 
            // path2884
            // 
            this.path2884.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(582.1369F, 116.4827F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(582.1369F, 118.5521F),
                        new Prodige.Drawing.PathPoint(582.1369F, 172.3552F),
                        new Prodige.Drawing.PathPoint(582.1369F, 174.4245F),
                        new Prodige.Drawing.PathPoint(583.9F, 174.4245F),
                        new Prodige.Drawing.PathPoint(607.3997F, 174.4245F),
                        new Prodige.Drawing.PathPoint(621.3028F, 174.4245F, Prodige.Drawing.PointType.Control1),
                        new Prodige.Drawing.PathPoint(632.0744F, 161.3878F, Prodige.Drawing.PointType.Control2),
                        new Prodige.Drawing.PathPoint(632.0744F, 145.4537F),
                        new Prodige.Drawing.PathPoint(632.0744F, 129.5198F, Prodige.Drawing.PointType.Control1),
                        new Prodige.Drawing.PathPoint(621.3028F, 116.4827F, Prodige.Drawing.PointType.Control2),
                        new Prodige.Drawing.PathPoint(607.3997F, 116.4827F),
                        new Prodige.Drawing.PathPoint(607.3997F, 116.4827F, Prodige.Drawing.PointType.Control1),
                        new Prodige.Drawing.PathPoint(607.3997F, 116.4827F, Prodige.Drawing.PointType.Control2),
                        new Prodige.Drawing.PathPoint(583.9F, 116.4827F),
                        new Prodige.Drawing.PathPoint(582.1369F, 116.4827F)});
            this.path2884.Style = "standardFillWhite2884";
            // 
            // swRequireOperationCommand
            // 
            this.swRequireOperationCommand.BodyMouseDownStyle = "Yellow";
            this.swRequireOperationCommand.BodyMouseOverStyle = "Red";
            this.swRequireOperationCommand.BodyNormalStyle = "Blue";
            this.swRequireOperationCommand.Inverted = false;
            this.swRequireOperationCommand.Location = new Prodige.Drawing.Vector(497.6938F, 219.6749F);
            this.swRequireOperationCommand.NormalOpacity = 0.7F;
            this.swRequireOperationCommand.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swRequireOperationCommand.Position1 = true;
            this.swRequireOperationCommand.Scaling = new Prodige.Drawing.Scaling(1.219546F, 1.28793F);
            this.swRequireOperationCommand.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swRequireOperationCommand.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // swRequireControlPin
            // 
            this.swRequireControlPin.BodyMouseDownStyle = "Yellow";
            this.swRequireControlPin.BodyMouseOverStyle = "Red";
            this.swRequireControlPin.BodyNormalStyle = "Blue";
            this.swRequireControlPin.Inverted = false;
            this.swRequireControlPin.Location = new Prodige.Drawing.Vector(439.6938F, 113.675F);
            this.swRequireControlPin.NormalOpacity = 0.7F;
            this.swRequireControlPin.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swRequireControlPin.Position1 = true;
            this.swRequireControlPin.Scaling = new Prodige.Drawing.Scaling(1.219546F, 1.28793F);
            this.swRequireControlPin.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swRequireControlPin.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // path4265
            // 
            this.path4265.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4265.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(513.528F, 223.5F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(431F, 223.5001F)});
            this.path4265.Style = "negativeStroke4265";
            // 
            // rect4199
            // 
            this.rect4199.Location = new Prodige.Drawing.Vector(283.526F, 208.0864F);
            this.rect4199.Size = new Prodige.Drawing.FSize(159.6842F, 33.66786F);
            this.rect4199.Style = "standardFillRed";
            // 
            // text4201
            // 
            this.text4201.Location = new Prodige.Drawing.Vector(342.9799F, 250.2525F);
            this.text4201.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4201.Style = "p2TextStyle4201";
            this.text4201.Text = "Required for ON/OFF";
            TextAppearance text4201_ta0 = new TextAppearance();
            text4201_ta0.FaceName = "Helvetica";
            text4201_ta0.FontStyle = FontStyle.Bold;
            text4201_ta0.Size = 7.742512F;
            text4201_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4201.TextAppearance = text4201_ta0;
            this.text4201.Translation = new Prodige.Drawing.Vector(20.1774F, -23.87839F);
            // 
            // grpRequireOperationCommand
            // 
            this.grpRequireOperationCommand.Elements.Add(this.path4265);
            this.grpRequireOperationCommand.Elements.Add(this.rect4199);
            this.grpRequireOperationCommand.Elements.Add(this.text4201);
            // 
            // pointText2
            // 
            this.pointText2.Location = new Prodige.Drawing.Vector(531F, 280F);
            this.pointText2.Text = "o";
            TextAppearance pointText2_ta0 = new TextAppearance();
            pointText2_ta0.FontStyle = FontStyle.Bold;
            this.pointText2.TextAppearance = pointText2_ta0;
            // 
            // pointText3
            // 
            this.pointText3.Location = new Prodige.Drawing.Vector(474F, 179F);
            this.pointText3.Text = "o";
            TextAppearance pointText3_ta0 = new TextAppearance();
            pointText3_ta0.FontStyle = FontStyle.Bold;
            this.pointText3.TextAppearance = pointText3_ta0;
            // 
            // path4155
            // 
            this.path4155.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4155.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(222.5002F, 123.5001F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(264.9169F, 123.5001F),
                        new Prodige.Drawing.PathPoint(265.1775F, 78.7496F),
                        new Prodige.Drawing.PathPoint(318.1895F, 78.7496F),
                        new Prodige.Drawing.PathPoint(313.3704F, 78.7496F)});
            this.path4155.Style = "standardLine4155";
            // 
            // swControlPinIsFastOff
            // 
            this.swControlPinIsFastOff.BodyMouseDownStyle = "Yellow";
            this.swControlPinIsFastOff.BodyMouseOverStyle = "Red";
            this.swControlPinIsFastOff.BodyNormalStyle = "Blue";
            this.swControlPinIsFastOff.Closed = false;
            this.swControlPinIsFastOff.Location = new Prodige.Drawing.Vector(289.0283F, 63.50041F);
            this.swControlPinIsFastOff.NormalOpacity = 1F;
            this.swControlPinIsFastOff.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swControlPinIsFastOff.Size = new Prodige.Drawing.FSize(80.97205F, 27.5041F);
            this.swControlPinIsFastOff.SwitchChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // txtControlPinFastOff
            // 
            this.txtControlPinFastOff.Location = new Prodige.Drawing.Vector(269.521F, 53.78891F);
            this.txtControlPinFastOff.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.txtControlPinFastOff.Style = "p2TextStyleFastOff";
            this.txtControlPinFastOff.Text = "Control pin is fast off";
            TextAppearance txtControlPinFastOff_ta0 = new TextAppearance();
            txtControlPinFastOff_ta0.FaceName = "Helvetica";
            txtControlPinFastOff_ta0.FontStyle = FontStyle.Bold;
            txtControlPinFastOff_ta0.HorizontalAlignment = StringAlignment.Near;
            txtControlPinFastOff_ta0.Size = 7.742512F;
            txtControlPinFastOff_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.txtControlPinFastOff.TextAppearance = txtControlPinFastOff_ta0;
            this.txtControlPinFastOff.Translation = new Prodige.Drawing.Vector(19.50723F, -14.28862F);
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
                        new Prodige.Drawing.Vector(114.4999F, 176.4995F),
                        new Prodige.Drawing.Vector(197.5F, 176.4995F),
                        new Prodige.Drawing.Vector(196.5F, 133.5001F)});
            Prodige.Drawing.Styles.Stroke polyline2_st0 = new Prodige.Drawing.Styles.Stroke();
            polyline2_st0.Width = 1F;
            this.polyline2.Stroke = polyline2_st0;
            // 
            // path4157
            // 
            this.path4157.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4157.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(265.0974F, 117.1332F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(265.0974F, 161.9452F),
                        new Prodige.Drawing.PathPoint(287.5582F, 161.8597F)});
            this.path4157.Style = "p40BackgroundStyle";
            // 
            // path4161
            // 
            this.path4161.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4161.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(401.0282F, 117.5002F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(401.0282F, 161.5001F),
                        new Prodige.Drawing.PathPoint(388.5002F, 161.5001F)});
            this.path4161.Style = "p40BackgroundStyle4161";
            // 
            // rectTOffDelay
            // 
            this.rectTOffDelay.Location = new Prodige.Drawing.Vector(281.8001F, 150.3763F);
            this.rectTOffDelay.Size = new Prodige.Drawing.FSize(107.0999F, 24.45707F);
            this.rectTOffDelay.Style = "p40EntryBoxStyleTOff";
            // 
            // txtToffDelay
            // 
            this.txtToffDelay.Location = new Prodige.Drawing.Vector(315.1907F, 184.9932F);
            this.txtToffDelay.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.txtToffDelay.Style = "p2TextStyleTOff";
            this.txtToffDelay.Text = "TOff_Delay";
            TextAppearance txtToffDelay_ta0 = new TextAppearance();
            txtToffDelay_ta0.FaceName = "Helvetica";
            txtToffDelay_ta0.FontStyle = FontStyle.Bold;
            txtToffDelay_ta0.Size = 7.742512F;
            txtToffDelay_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.txtToffDelay.TextAppearance = txtToffDelay_ta0;
            this.txtToffDelay.Translation = new Prodige.Drawing.Vector(18.67624F, -20.98889F);
            // 
            // grpControlPinIsSlowOff
            // 
            this.grpControlPinIsSlowOff.Elements.Add(this.path4157);
            this.grpControlPinIsSlowOff.Elements.Add(this.path4161);
            this.grpControlPinIsSlowOff.Elements.Add(this.rectTOffDelay);
            this.grpControlPinIsSlowOff.Elements.Add(this.txtToffDelay);
            // 
            // path4159
            // 
            this.path4159.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4159.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(454.5F, 117.5001F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(401.0282F, 117.5001F),
                        new Prodige.Drawing.PathPoint(401.0282F, 79.50009F),
                        new Prodige.Drawing.PathPoint(345.0283F, 79.50009F)});
            this.path4159.Style = "standardLine4159";
            // 
            // rect4016
            // 
            this.rect4016.Location = new Prodige.Drawing.Vector(-47.98709F, -468.6172F);
            this.rect4016.Scaling = new Prodige.Drawing.Scaling(1.349401F, -1.349405F);
            this.rect4016.Size = new Prodige.Drawing.FSize(88.79718F, 18.08289F);
            this.rect4016.Style = "p70SectionTitleStyle";
            this.rect4016.Translation = new Prodige.Drawing.Vector(0F, 680.5519F);
            // 
            // text4018
            // 
            this.text4018.Location = new Prodige.Drawing.Vector(-6.711758F, 246.6777F);
            this.text4018.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4018.Style = "p2TextStyle4018";
            this.text4018.Text = "Control1";
            TextAppearance text4018_ta0 = new TextAppearance();
            text4018_ta0.FaceName = "Helvetica";
            text4018_ta0.FontStyle = FontStyle.Bold;
            text4018_ta0.Size = 7.742512F;
            text4018_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4018.TextAppearance = text4018_ta0;
            this.text4018.Translation = new Prodige.Drawing.Vector(5.253441F, -24.14749F);
            // 
            // path4022
            // 
            this.path4022.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4022.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(-57.32953F, 209.2027F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(-57.49997F, 176.4995F),
                        new Prodige.Drawing.PathPoint(-27.50009F, 176.4995F)});
            this.path4022.Style = "negativeStroke4022";
            // 
            // grpControl0ActiveHi
            // 
            this.grpControl0ActiveHi.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.grpControl0ActiveHi.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(-27.50006F, 176.7695F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(-27.50006F, 166.77F),
                        new Prodige.Drawing.PathPoint(89.61719F, 166.4999F)});
            this.grpControl0ActiveHi.Style = "standardLineActiveHi";
            // 
            // text4245
            // 
            this.text4245.Location = new Prodige.Drawing.Vector(60.79988F, 231.9521F);
            this.text4245.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4245.Style = "p2TextStyle4245";
            this.text4245.Text = "ACTIVE HI";
            TextAppearance text4245_ta0 = new TextAppearance();
            text4245_ta0.FaceName = "Helvetica";
            text4245_ta0.FontStyle = FontStyle.Bold;
            text4245_ta0.HorizontalAlignment = StringAlignment.Near;
            text4245_ta0.Size = 7.742512F;
            text4245_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4245.TextAppearance = text4245_ta0;
            this.text4245.Translation = new Prodige.Drawing.Vector(5.700035F, -19.45258F);
            // 
            // swControl0Polarity
            // 
            this.swControl0Polarity.BodyMouseDownStyle = "Yellow";
            this.swControl0Polarity.BodyMouseOverStyle = "Red";
            this.swControl0Polarity.BodyNormalStyle = "Blue";
            this.swControl0Polarity.Inverted = false;
            this.swControl0Polarity.Location = new Prodige.Drawing.Vector(69.6797F, 161.6749F);
            this.swControl0Polarity.NormalOpacity = 1F;
            this.swControl0Polarity.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swControl0Polarity.Position1 = true;
            this.swControl0Polarity.Scaling = new Prodige.Drawing.Scaling(1.236852F, 1.28793F);
            this.swControl0Polarity.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swControl0Polarity.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // path4014
            // 
            this.path4014.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4014.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(-27.50006F, 176.5002F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(-27.50006F, 188.5002F),
                        new Prodige.Drawing.PathPoint(19.35429F, 187.1975F)});
            this.path4014.Style = "negativeStroke4014";
            // 
            // path4394
            // 
            this.path4394.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4394.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(20.50002F, 186.5002F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(90.5F, 186.5002F)});
            this.path4394.Style = "negativeStroke4394";
            // 
            // path1
            // 
            this.path1.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(-25.40736F, -26.82062F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(87.87329F, 52.42905F),
                        new Prodige.Drawing.PathPoint(-25.40736F, 131.6791F),
                        new Prodige.Drawing.PathPoint(-25.40736F, -26.82062F)});
            this.path1.Style = "standardFillBlue";
            // 
            // path2
            // 
            this.path2.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(132.0631F, 52.27304F, Prodige.Drawing.PointType.Start)});
            this.path2.Style = "TRANSPARENT";
            this.path2.Translation = new Prodige.Drawing.Vector(-2.82842F, 0.156093F);
            // 
            // group2
            // 
            this.group2.Elements.Add(this.path1);
            this.group2.Elements.Add(this.path2);
            this.group2.Scaling = new Prodige.Drawing.Scaling(0.2320801F, 0.2297257F);
            this.group2.Style = "standardLine";
            this.group2.Translation = new Prodige.Drawing.Vector(-48.42311F, 135.0143F);
            // 
            // ellipse2
            // 
            this.ellipse2.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(212))))));
            this.ellipse2.Location = new Prodige.Drawing.Vector(12.5F, 182.3501F);
            this.ellipse2.Size = new Prodige.Drawing.FSize(10F, 10F);
            Prodige.Drawing.Styles.Stroke ellipse2_st0 = new Prodige.Drawing.Styles.Stroke();
            ellipse2_st0.Width = 1F;
            this.ellipse2.Stroke = ellipse2_st0;
            // 
            // group3
            // 
            this.group3.Elements.Add(this.group2);
            this.group3.Elements.Add(this.ellipse2);
            // 
            // grpControl0ActiveLo
            // 
            this.grpControl0ActiveLo.Elements.Add(this.path4014);
            this.grpControl0ActiveLo.Elements.Add(this.path4394);
            this.grpControl0ActiveLo.Elements.Add(this.group3);
            // 
            // rect4458
            // 
            this.rect4458.Location = new Prodige.Drawing.Vector(-44.98712F, -390.062F);
            this.rect4458.Scaling = new Prodige.Drawing.Scaling(1.349401F, -1.349405F);
            this.rect4458.Size = new Prodige.Drawing.FSize(88.79718F, 18.08289F);
            this.rect4458.Style = "p70SectionTitleStyle4458";
            this.rect4458.Translation = new Prodige.Drawing.Vector(0F, 500.5519F);
            // 
            // text4460
            // 
            this.text4460.Location = new Prodige.Drawing.Vector(-5.711819F, 137.895F);
            this.text4460.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.text4460.Style = "p2TextStyle4460";
            this.text4460.Text = "Control0";
            TextAppearance text4460_ta0 = new TextAppearance();
            text4460_ta0.FaceName = "Helvetica";
            text4460_ta0.FontStyle = FontStyle.Bold;
            text4460_ta0.Size = 7.742512F;
            text4460_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.text4460.TextAppearance = text4460_ta0;
            this.text4460.Translation = new Prodige.Drawing.Vector(5.253441F, -17.80974F);
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(59.79997F, 123.9531F);
            this.pointText1.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.pointText1.Style = "p2TextStyle4245";
            this.pointText1.Text = "ACTIVE HI";
            TextAppearance pointText1_ta0 = new TextAppearance();
            pointText1_ta0.FaceName = "Helvetica";
            pointText1_ta0.FontStyle = FontStyle.Bold;
            pointText1_ta0.HorizontalAlignment = StringAlignment.Near;
            pointText1_ta0.Size = 7.742512F;
            pointText1_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.pointText1.TextAppearance = pointText1_ta0;
            this.pointText1.Translation = new Prodige.Drawing.Vector(5.700035F, -19.45258F);
            // 
            // path3
            // 
            this.path3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path3.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(-54.32953F, 107.2037F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(-54.49997F, 74.50043F),
                        new Prodige.Drawing.PathPoint(-24.50012F, 74.50043F)});
            this.path3.Style = "negativeStroke4022";
            // 
            // grpControl1ActiveHi
            // 
            this.grpControl1ActiveHi.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.grpControl1ActiveHi.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(-24.50009F, 74.50043F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(-24.50009F, 64.50043F),
                        new Prodige.Drawing.PathPoint(92.61713F, 64.23041F)});
            Prodige.Drawing.Styles.Stroke grpControl1ActiveHi_st0 = new Prodige.Drawing.Styles.Stroke();
            grpControl1ActiveHi_st0.Width = 1F;
            this.grpControl1ActiveHi.Stroke = grpControl1ActiveHi_st0;
            // 
            // swControl1Polarity
            // 
            this.swControl1Polarity.BodyMouseDownStyle = "Yellow";
            this.swControl1Polarity.BodyMouseOverStyle = "Red";
            this.swControl1Polarity.BodyNormalStyle = "Blue";
            this.swControl1Polarity.Inverted = false;
            this.swControl1Polarity.Location = new Prodige.Drawing.Vector(72.67979F, 59.67534F);
            this.swControl1Polarity.NormalOpacity = 1F;
            this.swControl1Polarity.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swControl1Polarity.Position1 = true;
            this.swControl1Polarity.Scaling = new Prodige.Drawing.Scaling(1.236852F, 1.28793F);
            this.swControl1Polarity.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swControl1Polarity.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // path5
            // 
            this.path5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path5.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(-24.50009F, 74.50015F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(-24.50009F, 86.50015F),
                        new Prodige.Drawing.PathPoint(22.35423F, 85.19742F)});
            this.path5.Style = "negativeStroke4014";
            // 
            // path6
            // 
            this.path6.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path6.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(23.49995F, 84.50015F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(92.50833F, 84.80496F)});
            this.path6.Style = "negativeStroke4394";
            // 
            // path7
            // 
            this.path7.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(-22.4073F, -128.8205F, Prodige.Drawing.PointType.Start),
                        new Prodige.Drawing.PathPoint(90.87337F, -49.57095F),
                        new Prodige.Drawing.PathPoint(-22.4073F, 29.67892F),
                        new Prodige.Drawing.PathPoint(-22.4073F, -128.8205F)});
            this.path7.Style = "standardFillBlue";
            // 
            // path8
            // 
            this.path8.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                        new Prodige.Drawing.PathPoint(135.0631F, -49.72696F, Prodige.Drawing.PointType.Start)});
            this.path8.Style = "TRANSPARENT";
            this.path8.Translation = new Prodige.Drawing.Vector(-2.82842F, 0.156093F);
            // 
            // group5
            // 
            this.group5.Elements.Add(this.path7);
            this.group5.Elements.Add(this.path8);
            this.group5.Scaling = new Prodige.Drawing.Scaling(0.2320801F, 0.2297257F);
            this.group5.Style = "standardLine";
            this.group5.Translation = new Prodige.Drawing.Vector(-48.42311F, 135.0143F);
            // 
            // ellipse3
            // 
            this.ellipse3.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(212))))));
            this.ellipse3.Location = new Prodige.Drawing.Vector(15.49971F, 80.35025F);
            this.ellipse3.Size = new Prodige.Drawing.FSize(10F, 10F);
            Prodige.Drawing.Styles.Stroke ellipse3_st0 = new Prodige.Drawing.Styles.Stroke();
            ellipse3_st0.Width = 1F;
            this.ellipse3.Stroke = ellipse3_st0;
            // 
            // group6
            // 
            this.group6.Elements.Add(this.group5);
            this.group6.Elements.Add(this.ellipse3);
            // 
            // grpControl1ActiveLo
            // 
            this.grpControl1ActiveLo.Elements.Add(this.path5);
            this.grpControl1ActiveLo.Elements.Add(this.path6);
            this.grpControl1ActiveLo.Elements.Add(this.group6);
            // 
            // pointText9
            // 
            this.pointText9.Location = new Prodige.Drawing.Vector(162.6908F, 56.23422F);
            this.pointText9.Scaling = new Prodige.Drawing.Scaling(1.444425F, 1.260634F);
            this.pointText9.Style = "p2TextStyleText9";
            this.pointText9.Text = "ACTIVE LO";
            TextAppearance pointText9_ta0 = new TextAppearance();
            pointText9_ta0.FaceName = "Helvetica";
            pointText9_ta0.FontStyle = FontStyle.Bold;
            pointText9_ta0.HorizontalAlignment = StringAlignment.Near;
            pointText9_ta0.Size = 7.742512F;
            pointText9_ta0.SizeUnit = GraphicsUnit.Pixel;
            this.pointText9.TextAppearance = pointText9_ta0;
            this.pointText9.Translation = new Prodige.Drawing.Vector(15.08707F, -14.06729F);
            // 
            // grpControl0
            // 
            this.grpControl0.Elements.Add(this.rect4016);
            this.grpControl0.Elements.Add(this.text4018);
            this.grpControl0.Elements.Add(this.path4022);
            this.grpControl0.Elements.Add(this.grpControl0ActiveHi);
            this.grpControl0.Elements.Add(this.text4245);
            this.grpControl0.Elements.Add(this.grpControl0ActiveLo);
            // 
            // polyline5
            // 
            this.polyline5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new Prodige.Drawing.Vector[] {
                        new Prodige.Drawing.Vector(196.375F, 112.1255F),
                        new Prodige.Drawing.Vector(196.125F, 73.62543F),
                        new Prodige.Drawing.Vector(113.5F, 73.50043F)});
            Prodige.Drawing.Styles.Stroke polyline5_st0 = new Prodige.Drawing.Styles.Stroke();
            polyline5_st0.Width = 1F;
            this.polyline5.Stroke = polyline5_st0;
            // 
            // swControlSelect
            // 
            this.swControlSelect.BodyMouseDownStyle = "Yellow";
            this.swControlSelect.BodyMouseOverStyle = "Red";
            this.swControlSelect.BodyNormalStyle = "Blue";
            this.swControlSelect.Inverted = false;
            this.swControlSelect.Location = new Prodige.Drawing.Vector(177.1938F, 107.6747F);
            this.swControlSelect.NormalOpacity = 0.7F;
            this.swControlSelect.OverScaleMultiplier = new Prodige.Drawing.Scaling(1.2F, 1F);
            this.swControlSelect.Position1 = true;
            this.swControlSelect.Scaling = new Prodige.Drawing.Scaling(1.219546F, 1.28793F);
            this.swControlSelect.Size = new Prodige.Drawing.FSize(56.16843F, 29F);
            this.swControlSelect.SwitchPosChanged += new System.EventHandler(this.any_SwitchPosChanged);
            // 
            // groupControl0Selected
            // 
            this.groupControl0Selected.Elements.Add(this.polyline2);
            this.groupControl0Selected.Elements.Add(this.grpControl0);
            this.groupControl0Selected.Elements.Add(this.swControl0Polarity);
            // 
            // groupControl1Selected
            // 
            this.groupControl1Selected.Elements.Add(this.polyline5);
            this.groupControl1Selected.Elements.Add(this.swControl1Polarity);
            this.groupControl1Selected.Elements.Add(this.pointText1);
            this.groupControl1Selected.Elements.Add(this.rect4458);
            this.groupControl1Selected.Elements.Add(this.text4460);
            this.groupControl1Selected.Elements.Add(this.path3);
            this.groupControl1Selected.Elements.Add(this.grpControl1ActiveHi);
            this.groupControl1Selected.Elements.Add(this.grpControl1ActiveLo);
            // 
            // groupRequireControlPin
            // 
            this.groupRequireControlPin.Elements.Add(this.swControlPinIsFastOff);
            this.groupRequireControlPin.Elements.Add(this.path4155);
            this.groupRequireControlPin.Elements.Add(this.txtControlPinFastOff);
            this.groupRequireControlPin.Elements.Add(this.grpControlPinIsSlowOff);
            this.groupRequireControlPin.Elements.Add(this.path4159);
            this.groupRequireControlPin.Elements.Add(this.pointText9);
            this.groupRequireControlPin.Elements.Add(this.swControlSelect);
            this.groupRequireControlPin.Elements.Add(this.groupControl0Selected);
            this.groupRequireControlPin.Elements.Add(this.groupControl1Selected);
            // 
            // groupControlledOn
            // 
            this.groupControlledOn.Elements.Add(this.text4071);
            this.groupControlledOn.Elements.Add(this.path4197);
            this.groupControlledOn.Elements.Add(this.path4233);
            this.groupControlledOn.Elements.Add(this.path4344);
            this.groupControlledOn.Elements.Add(this.path2884);
            this.groupControlledOn.Elements.Add(this.swRequireOperationCommand);
            this.groupControlledOn.Elements.Add(this.swRequireControlPin);
            this.groupControlledOn.Elements.Add(this.grpRequireOperationCommand);
            this.groupControlledOn.Elements.Add(this.groupRequireControlPin);
            // 
            // Obderen2972OnOffConfig
            // 
            this.Elements.Add(this.path4271);
            this.Elements.Add(this.rect4273);
            this.Elements.Add(this.text4275);
            this.Elements.Add(this.path4279);
            this.Elements.Add(this.g4304);
            this.Elements.Add(this.rect4308);
            this.Elements.Add(this.text4310);
            this.Elements.Add(this.path4314);
            this.Elements.Add(this.rect4318);
            this.Elements.Add(this.text4320);
            this.Elements.Add(this.rectVinOn);
            this.Elements.Add(this.text4326);
            this.Elements.Add(this.rectVinOff);
            this.Elements.Add(this.text4332);
            this.Elements.Add(this.path4336);
            this.Elements.Add(this.path4338);
            this.Elements.Add(this.path4342);
            this.Elements.Add(this.path4346);
            this.Elements.Add(this.path4348);
            this.Elements.Add(this.path4518);
            this.Elements.Add(this.group4);
            this.Elements.Add(this.txtTitle);
            this.Elements.Add(this.path4512);
            this.Elements.Add(this.swControlledOn);
            this.Elements.Add(this.path4516);
            this.Elements.Add(this.pointText4);
            this.Elements.Add(this.text4490);
            this.Elements.Add(this.path4195);
            this.Elements.Add(this.text4211);
            this.Elements.Add(this.pointText2);
            this.Elements.Add(this.pointText3);
            this.Elements.Add(this.groupControlledOn);
            // 
            // Styles
            // 
            Prodige.Drawing.Styles.Stroke strokeBlack = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeBlack.Width = 1.230039F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Black", strokeBlack, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212)), null, null));
            Prodige.Drawing.Styles.Stroke strokeNegativeFill = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(118, 118, 118));
            strokeNegativeFill.Width = 0.5522957F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeFill", strokeNegativeFill, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(242, 0, 0, 0)), null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4279 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4279.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke", strokeNegative4279, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeP30Group = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeP30Group.Width = 2.314048F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p30GroupStyle", strokeP30Group, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0)), null, null));
            Prodige.Drawing.Styles.Stroke strokeFillWhite = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeFillWhite.Width = 4.146468F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("standardFillWhite", strokeFillWhite, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0)), null, null));
            Prodige.Drawing.Styles.Stroke strokeP30TextBox = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeP30TextBox.Width = 0.5154073F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p30TextBoxStyle", strokeP30TextBox, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle4310", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0)), null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4314 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4314.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4314", strokeNegative4314, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeP40EntryBox = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeP40EntryBox.Width = 0.5154073F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p40EntryBoxStyle", strokeP40EntryBox, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(176, 221, 255)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle4320", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0)), null, null));
            Prodige.Drawing.Styles.Stroke strokeVinOn = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeVinOn.Width = 0.5154073F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p50NumberEntryBoxStyle", strokeVinOn, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(230, 188, 188)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle4326", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0)), null, null));
            Prodige.Drawing.Styles.Stroke strokeVinOff = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeVinOff.Width = 0.5154073F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p50NumberEntryBoxStyleOff", strokeVinOff, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(230, 188, 188)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle4332", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0)), null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4336 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4336.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4336", strokeNegative4336, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4338 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4338.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4338", strokeNegative4338, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4342 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4342.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4342", strokeNegative4342, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4346 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4346.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4346", strokeNegative4346, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4348 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4348.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4348", strokeNegative4348, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4518 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4518.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4518", strokeNegative4518, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeOn = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeOn.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("ON", strokeOn, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("TEXT", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("TEXT2609", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212)), null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4512 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4512.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4512", strokeNegative4512, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4516 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4516.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4516", strokeNegative4516, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle4490", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle4071", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255)), null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4195 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4195.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4195", strokeNegative4195, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4197 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4197.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4197", strokeNegative4197, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle4211", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255)), null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4233 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4233.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4233", strokeNegative4233, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4344 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4344.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4344", strokeNegative4344, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeFillWhite2884 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeFillWhite2884.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("standardFillWhite2884", strokeFillWhite2884, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212)), null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4265 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4265.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4265", strokeNegative4265, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeFillRed = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeFillRed.Width = 1.049893F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("standardFillRed", strokeFillRed, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(230, 188, 188)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle4201", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0)), null, null));
            Prodige.Drawing.Styles.Stroke strokeLine4155 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeLine4155.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("standardLine4155", strokeLine4155, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyleFastOff", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255)), null, null));
            Prodige.Drawing.Styles.Stroke strokeBackground4157 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeBackground4157.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p40BackgroundStyle", strokeBackground4157, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeBackground4161 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeBackground4161.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p40BackgroundStyle4161", strokeBackground4161, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeTOffDelay = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeTOffDelay.Width = 0.7328296F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p40EntryBoxStyleTOff", strokeTOffDelay, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(230, 188, 188)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyleTOff", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyleText9", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255)), null, null));
            Prodige.Drawing.Styles.Stroke strokeLine4159 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeLine4159.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("standardLine4159", strokeLine4159, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeSectionTitle = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeSectionTitle.Width = 0.7742512F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p70SectionTitleStyle", strokeSectionTitle, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(176, 221, 255)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle4018", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0)), null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4022 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4022.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4022", strokeNegative4022, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeLineActiveHi = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeLineActiveHi.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("standardLineActiveHi", strokeLineActiveHi, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle4245", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 255)), null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4014 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4014.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4014", strokeNegative4014, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeNegative4394 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeNegative4394.Width = 1F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("negativeStroke4394", strokeNegative4394, null, null, null));
            Prodige.Drawing.Styles.Stroke strokeLine = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeLine.Width = 5.844104F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("standardLine", strokeLine, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212)), null, null));
            Prodige.Drawing.Styles.Stroke strokeFillBlue = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeFillBlue.Width = 5.844104F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("standardFillBlue", strokeFillBlue, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212)), null, null));
            Prodige.Drawing.Styles.Stroke strokeTransparent = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeTransparent.Width = 5.844104F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("TRANSPARENT", strokeTransparent, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(249, 249, 212)), null, null));
            Prodige.Drawing.Styles.Stroke strokeSectionTitle4458 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            strokeSectionTitle4458.Width = 0.7742512F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p70SectionTitleStyle4458", strokeSectionTitle4458, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(176, 221, 255)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("p2TextStyle4460", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(0, 0, 0)), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("DisableSubPicture", new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.3019608F)), new Prodige.Drawing.Styles.SolidFill(0.3019608F), new Prodige.Drawing.Styles.TextAppearance(new Prodige.Drawing.Styles.SolidFill(0.3019608F)), null));
            ((System.ComponentModel.ISupportInitialize)(this.swControlledOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swRequireOperationCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swRequireControlPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControlPinIsFastOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControlSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControl0Polarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swControl1Polarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
