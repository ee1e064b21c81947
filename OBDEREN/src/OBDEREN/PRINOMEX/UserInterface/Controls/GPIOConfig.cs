/*
 * Lays out a drawing control with labeled rows of toggle switches, an OR-gate symbol and an MCU
 * box, and reports the switch positions to callers. InitializeComponent wires every switch's
 * SwitchChanged to anyswitch_Changed, which raises ChangedFromGUI through OnGuiChange. A listener
 * can then call GetOVMap or GetUVMap to read the current Closed states as six-entry lists.
 * Hovering shows or hides a gradient shadow rectangle, and Title mirrors its value into the
 * textTitle element.
 */
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class GPIOConfig : Picture, IHoverable
    {
        #region Hovering -----------------------------------------------------------
        /// <summary>
        /// Set once in the constructor to 1.3 by 1.3; there is no setter, so the hover scale is
        /// fixed per instance.
        /// </summary>
        private Scaling _hoverScaling;
        public Scaling HoverScaling
        {
            get { return _hoverScaling; }
        }

        /// <summary>
        /// rectangleShadow starts with Visible = false, so the shadow appears only while hovering
        /// is true.
        /// </summary>
        public void DoHoverState(bool hovering)
        {
            rectangleShadow.Visible = hovering;
        }
        #endregion ------------------------------------------------------------------

        #region Title --------------------------------------------------------------
        private string _title;

        public string Title
        {
            get { return _title; }
            // Writes both the backing field and textTitle.Text so the two stay in step.
            set { _title = value; textTitle.Text = value; }
        }
        #endregion ------------------------------------------------------------------

        #region Changed from GUI ---------------------------------------------------
        /// <summary>
        /// Raised for a change on any of the sixteen switches, with this control as sender and
        /// empty EventArgs, so handlers cannot tell which switch changed and must re-read the maps.
        /// </summary>
        public event EventHandler ChangedFromGUI;

        public void UpdateComparatorStates(List<bool> mapOV, List<bool> mapUV)
        {
        }


        /// <summary>
        /// Entry i holds switchPropagateOV(i+1).Closed; for example, with only OV3 closed the
        /// result is [false, false, true, false, false, false]. A new list is built on each call.
        /// </summary>
        public List<bool> GetOVMap()
        {
            List<bool> result = new List<bool>();
            InteractiveSwitch[] switches = new InteractiveSwitch[]{
                switchPropagateOV1,
                switchPropagateOV2,
                switchPropagateOV3,
                switchPropagateOV4,
                switchPropagateOV5,
                switchPropagateOV6};

            // The bound of 6 is fixed and must match the array length; a seventh switch added to
            // the array would be ignored.
            for (int i = 0; i < 6; i++)
            {
                result.Add(switches[i].Closed);
            }

            return result;
        }

        /// <summary>
        /// Same scheme as GetOVMap for the UV switches; interactiveSwitch13 to interactiveSwitch16
        /// are read by neither map.
        /// </summary>
        public List<bool> GetUVMap()
        {
            List<bool> result = new List<bool>();
            InteractiveSwitch[] switches = new InteractiveSwitch[]{
                switchPropagateUV1,
                switchPropagateUV2,
                switchPropagateUV3,
                switchPropagateUV4,
                switchPropagateUV5,
                switchPropagateUV6};

            for (int i = 0; i < 6; i++)
            {
                result.Add(switches[i].Closed);
            }

            return result;
        }





        /// <summary>
        /// The null check keeps the call from throwing when no handler is subscribed.
        /// </summary>
        protected void OnGuiChange()
        {
            if ((ChangedFromGUI != null))
            {
                ChangedFromGUI(this, new EventArgs());
            }
        }

        /// <summary>
        /// Shared handler for all sixteen switches, so every toggle raises ChangedFromGUI.
        /// </summary>
        private void anyswitch_Changed(object sender, EventArgs e)
        {
            OnGuiChange();
        }
        #endregion ------------------------------------------------------------------

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GPIOConfig()
        {
            // Must run first because it creates every element field; Title and DoHoverState would
            // dereference null otherwise.
            InitializeComponent();

            this._hoverScaling = new Scaling(1.3, 1.3);
            // Assigned directly, not through the setter, and matches the "Title" text already
            // given to textTitle in InitializeComponent.
            this._title = "Title";
        }






        #region Element Variable Declarations

        private Rectangle rectangle1;
        private PointText pointText33;
        private Polyline polyline81;
        private Polyline polyline80;
        private PointText pointText34;
        private Polyline polyline82;
        private Polyline polyline83;
        private PointText pointText35;
        private Polyline polyline84;
        private Polyline polyline85;
        private PointText pointText36;
        private Polyline polyline86;
        private Polyline polyline87;
        private PointText pointText37;
        private Polyline polyline88;
        private Polyline polyline89;
        private PointText pointText38;
        private Polyline polyline90;
        private Polyline polyline91;
        private PointText pointText39;
        private Polyline polyline92;
        private Polyline polyline93;
        private PointText pointText40;
        private Polyline polyline94;
        private Polyline polyline95;
        private PointText pointText41;
        private Polyline polyline96;
        private Polyline polyline97;
        private PointText pointText42;
        private Polyline polyline98;
        private Polyline polyline99;
        private PointText pointText43;
        private Polyline polyline100;
        private Polyline polyline101;
        private PointText pointText44;
        private Polyline polyline102;
        private Polyline polyline103;
        private PointText pointText45;
        private Polyline polyline104;
        private Polyline polyline105;
        private PointText pointText46;
        private Polyline polyline106;
        private Polyline polyline107;
        private PointText pointText47;
        private Polyline polyline108;
        private Polyline polyline109;
        private PointText pointText48;
        private Polyline polyline110;
        private Polyline polyline111;
        private Symbols.gate_or gate_or2;
        private Rectangle rectangle18;
        /// <summary>
        /// The six UV switches sit at y from about 32 to 113, beside the "Channel 1" to "Channel 6"
        /// labels.
        /// </summary>
        private InteractiveSwitch switchPropagateUV1;
        private InteractiveSwitch switchPropagateUV2;
        private InteractiveSwitch switchPropagateUV3;
        private InteractiveSwitch switchPropagateUV4;
        private InteractiveSwitch switchPropagateUV5;
        private InteractiveSwitch switchPropagateUV6;
        /// <summary>
        /// The six OV switches sit at y from about 165 to 245, beside the "OVEN 1" to "OVEN 3" and
        /// "GPIO 1" to "GPIO 3" labels.
        /// </summary>
        private InteractiveSwitch switchPropagateOV1;
        private InteractiveSwitch switchPropagateOV2;
        private InteractiveSwitch switchPropagateOV3;
        private InteractiveSwitch switchPropagateOV4;
        private InteractiveSwitch switchPropagateOV5;
        private InteractiveSwitch switchPropagateOV6;
        /// <summary>
        /// These four switches sit beside the "Hot Share", "Loop Fault", "Warning Pin" and
        /// "Shutdown Pin" labels; they raise ChangedFromGUI, but no method here reads their state.
        /// </summary>
        private InteractiveSwitch interactiveSwitch13;
        private InteractiveSwitch interactiveSwitch14;
        private InteractiveSwitch interactiveSwitch15;
        private InteractiveSwitch interactiveSwitch16;
        /// <summary>
        /// Kept in step by the Title setter.
        /// </summary>
        private PointText textTitle;
        /// <summary>
        /// Filled with a circular gradient that runs from transparent to black; shown only through
        /// DoHoverState.
        /// </summary>
        private Rectangle rectangleShadow;
        #endregion

        /// <summary>
        /// This method is required for Windows Forms designer support. Do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.TextAppearance textAppearance3 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance4 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance5 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance6 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance7 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance8 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance9 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance10 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance11 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance12 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance13 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance14 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance15 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance16 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance17 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance18 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance19 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance20 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular);
            Prodige.Drawing.Styles.TextAppearance textAppearance23 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.HatchFill hatchFill1 = new Prodige.Drawing.Styles.HatchFill();
            Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(hatchFill1);
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.pointText33 = new Prodige.Drawing.PointText();
            this.polyline81 = new Prodige.Drawing.Polyline();
            this.polyline80 = new Prodige.Drawing.Polyline();
            this.pointText34 = new Prodige.Drawing.PointText();
            this.polyline82 = new Prodige.Drawing.Polyline();
            this.polyline83 = new Prodige.Drawing.Polyline();
            this.pointText35 = new Prodige.Drawing.PointText();
            this.polyline84 = new Prodige.Drawing.Polyline();
            this.polyline85 = new Prodige.Drawing.Polyline();
            this.pointText36 = new Prodige.Drawing.PointText();
            this.polyline86 = new Prodige.Drawing.Polyline();
            this.polyline87 = new Prodige.Drawing.Polyline();
            this.pointText37 = new Prodige.Drawing.PointText();
            this.polyline88 = new Prodige.Drawing.Polyline();
            this.polyline89 = new Prodige.Drawing.Polyline();
            this.pointText38 = new Prodige.Drawing.PointText();
            this.polyline90 = new Prodige.Drawing.Polyline();
            this.polyline91 = new Prodige.Drawing.Polyline();
            this.pointText39 = new Prodige.Drawing.PointText();
            this.polyline92 = new Prodige.Drawing.Polyline();
            this.polyline93 = new Prodige.Drawing.Polyline();
            this.pointText40 = new Prodige.Drawing.PointText();
            this.polyline94 = new Prodige.Drawing.Polyline();
            this.polyline95 = new Prodige.Drawing.Polyline();
            this.pointText41 = new Prodige.Drawing.PointText();
            this.polyline96 = new Prodige.Drawing.Polyline();
            this.polyline97 = new Prodige.Drawing.Polyline();
            this.pointText42 = new Prodige.Drawing.PointText();
            this.polyline98 = new Prodige.Drawing.Polyline();
            this.polyline99 = new Prodige.Drawing.Polyline();
            this.pointText43 = new Prodige.Drawing.PointText();
            this.polyline100 = new Prodige.Drawing.Polyline();
            this.polyline101 = new Prodige.Drawing.Polyline();
            this.pointText44 = new Prodige.Drawing.PointText();
            this.polyline102 = new Prodige.Drawing.Polyline();
            this.polyline103 = new Prodige.Drawing.Polyline();
            this.pointText45 = new Prodige.Drawing.PointText();
            this.polyline104 = new Prodige.Drawing.Polyline();
            this.polyline105 = new Prodige.Drawing.Polyline();
            this.pointText46 = new Prodige.Drawing.PointText();
            this.polyline106 = new Prodige.Drawing.Polyline();
            this.polyline107 = new Prodige.Drawing.Polyline();
            this.pointText47 = new Prodige.Drawing.PointText();
            this.polyline108 = new Prodige.Drawing.Polyline();
            this.polyline109 = new Prodige.Drawing.Polyline();
            this.pointText48 = new Prodige.Drawing.PointText();
            this.polyline110 = new Prodige.Drawing.Polyline();
            this.polyline111 = new Prodige.Drawing.Polyline();
            this.rectangle18 = new Prodige.Drawing.Rectangle();
            this.textTitle = new Prodige.Drawing.PointText();
            this.rectangleShadow = new Prodige.Drawing.Rectangle();
            this.gate_or2 = new Symbols.gate_or();
            this.switchPropagateUV1 = new InteractiveSwitch();
            this.switchPropagateUV2 = new InteractiveSwitch();
            this.switchPropagateUV3 = new InteractiveSwitch();
            this.switchPropagateUV4 = new InteractiveSwitch();
            this.switchPropagateUV5 = new InteractiveSwitch();
            this.switchPropagateUV6 = new InteractiveSwitch();
            this.switchPropagateOV1 = new InteractiveSwitch();
            this.switchPropagateOV2 = new InteractiveSwitch();
            this.switchPropagateOV3 = new InteractiveSwitch();
            this.switchPropagateOV4 = new InteractiveSwitch();
            this.switchPropagateOV5 = new InteractiveSwitch();
            this.switchPropagateOV6 = new InteractiveSwitch();
            this.interactiveSwitch13 = new InteractiveSwitch();
            this.interactiveSwitch14 = new InteractiveSwitch();
            this.interactiveSwitch15 = new InteractiveSwitch();
            this.interactiveSwitch16 = new InteractiveSwitch();
            ((System.ComponentModel.ISupportInitialize)(this.gate_or2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interactiveSwitch13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interactiveSwitch14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interactiveSwitch15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interactiveSwitch16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle1.Location = new Prodige.Drawing.Vector(10F, 21.47171F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(423.5642F, 375.5283F);
            // 
            // pointText33
            // 
            this.pointText33.Location = new Prodige.Drawing.Vector(58.18994F, 43.02641F);
            this.pointText33.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText33.Style = "vector2_text";
            this.pointText33.Text = "Channel 1";
            textAppearance3.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText33.TextAppearance = textAppearance3;
            // 
            // polyline81
            // 
            this.polyline81.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline81.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(129.2067F, 43.02641F),
            new Prodige.Drawing.Vector(212.905F, 43.02641F)});
            this.polyline81.Style = "vector2_text";
            // 
            // polyline80
            // 
            this.polyline80.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline80.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(60.72626F, 43.02641F),
            new Prodige.Drawing.Vector(106.3799F, 43.02641F)});
            this.polyline80.Style = "vector2_text";
            // 
            // pointText34
            // 
            this.pointText34.Location = new Prodige.Drawing.Vector(58.18994F, 59.19245F);
            this.pointText34.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText34.Style = "vector2_text";
            this.pointText34.Text = "Channel 2";
            textAppearance4.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText34.TextAppearance = textAppearance4;
            // 
            // polyline82
            // 
            this.polyline82.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline82.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(129.2067F, 59.19245F),
            new Prodige.Drawing.Vector(212.905F, 59.19245F)});
            this.polyline82.Style = "vector2_text";
            // 
            // polyline83
            // 
            this.polyline83.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline83.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(60.72626F, 59.19245F),
            new Prodige.Drawing.Vector(106.3799F, 59.19245F)});
            this.polyline83.Style = "vector2_text";
            // 
            // pointText35
            // 
            this.pointText35.Location = new Prodige.Drawing.Vector(58.18994F, 75.35849F);
            this.pointText35.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText35.Style = "vector2_text";
            this.pointText35.Text = "Channel 3";
            textAppearance5.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText35.TextAppearance = textAppearance5;
            // 
            // polyline84
            // 
            this.polyline84.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline84.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(129.2067F, 75.35849F),
            new Prodige.Drawing.Vector(212.905F, 75.35849F)});
            this.polyline84.Style = "vector2_text";
            // 
            // polyline85
            // 
            this.polyline85.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline85.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(60.72626F, 75.35849F),
            new Prodige.Drawing.Vector(106.3799F, 75.35849F)});
            this.polyline85.Style = "vector2_text";
            // 
            // pointText36
            // 
            this.pointText36.Location = new Prodige.Drawing.Vector(58.18994F, 91.52452F);
            this.pointText36.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText36.Style = "vector2_text";
            this.pointText36.Text = "Channel 4";
            textAppearance6.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText36.TextAppearance = textAppearance6;
            // 
            // polyline86
            // 
            this.polyline86.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline86.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(129.2067F, 91.52452F),
            new Prodige.Drawing.Vector(212.905F, 91.52452F)});
            this.polyline86.Style = "vector2_text";
            // 
            // polyline87
            // 
            this.polyline87.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline87.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(60.72626F, 91.52452F),
            new Prodige.Drawing.Vector(106.3799F, 91.52452F)});
            this.polyline87.Style = "vector2_text";
            // 
            // pointText37
            // 
            this.pointText37.Location = new Prodige.Drawing.Vector(58.18994F, 107.6906F);
            this.pointText37.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText37.Style = "vector2_text";
            this.pointText37.Text = "Channel 5";
            textAppearance7.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText37.TextAppearance = textAppearance7;
            // 
            // polyline88
            // 
            this.polyline88.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline88.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(129.2067F, 107.6906F),
            new Prodige.Drawing.Vector(212.905F, 107.6906F)});
            this.polyline88.Style = "vector2_text";
            // 
            // polyline89
            // 
            this.polyline89.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline89.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(60.72626F, 107.6906F),
            new Prodige.Drawing.Vector(106.3799F, 107.6906F)});
            this.polyline89.Style = "vector2_text";
            // 
            // pointText38
            // 
            this.pointText38.Location = new Prodige.Drawing.Vector(58.18994F, 123.8566F);
            this.pointText38.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText38.Style = "vector2_text";
            this.pointText38.Text = "Channel 6";
            textAppearance8.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText38.TextAppearance = textAppearance8;
            // 
            // polyline90
            // 
            this.polyline90.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline90.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(129.2067F, 123.8566F),
            new Prodige.Drawing.Vector(212.905F, 123.8566F)});
            this.polyline90.Style = "vector2_text";
            // 
            // polyline91
            // 
            this.polyline91.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline91.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(60.72626F, 123.8566F),
            new Prodige.Drawing.Vector(106.3799F, 123.8566F)});
            this.polyline91.Style = "vector2_text";
            // 
            // pointText39
            // 
            this.pointText39.Location = new Prodige.Drawing.Vector(54.18994F, 175.4113F);
            this.pointText39.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText39.Style = "vector2_text";
            this.pointText39.Text = "OVEN 1";
            textAppearance9.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText39.TextAppearance = textAppearance9;
            // 
            // polyline92
            // 
            this.polyline92.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline92.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(125.2067F, 175.4113F),
            new Prodige.Drawing.Vector(208.905F, 175.4113F)});
            this.polyline92.Style = "vector2_text";
            // 
            // polyline93
            // 
            this.polyline93.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline93.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(56.72626F, 175.4113F),
            new Prodige.Drawing.Vector(102.3799F, 175.4113F)});
            this.polyline93.Style = "vector2_text";
            // 
            // pointText40
            // 
            this.pointText40.Location = new Prodige.Drawing.Vector(54.18994F, 191.5774F);
            this.pointText40.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText40.Style = "vector2_text";
            this.pointText40.Text = "OVEN 2";
            textAppearance10.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText40.TextAppearance = textAppearance10;
            // 
            // polyline94
            // 
            this.polyline94.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline94.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(125.2067F, 191.5774F),
            new Prodige.Drawing.Vector(208.905F, 191.5774F)});
            this.polyline94.Style = "vector2_text";
            // 
            // polyline95
            // 
            this.polyline95.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline95.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(56.72626F, 191.5774F),
            new Prodige.Drawing.Vector(102.3799F, 191.5774F)});
            this.polyline95.Style = "vector2_text";
            // 
            // pointText41
            // 
            this.pointText41.Location = new Prodige.Drawing.Vector(54.18994F, 207.7434F);
            this.pointText41.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText41.Style = "vector2_text";
            this.pointText41.Text = "OVEN 3";
            textAppearance11.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText41.TextAppearance = textAppearance11;
            // 
            // polyline96
            // 
            this.polyline96.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline96.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(125.2067F, 207.7434F),
            new Prodige.Drawing.Vector(208.905F, 207.7434F)});
            this.polyline96.Style = "vector2_text";
            // 
            // polyline97
            // 
            this.polyline97.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline97.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(56.72626F, 207.7434F),
            new Prodige.Drawing.Vector(102.3799F, 207.7434F)});
            this.polyline97.Style = "vector2_text";
            // 
            // pointText42
            // 
            this.pointText42.Location = new Prodige.Drawing.Vector(54.18994F, 223.9094F);
            this.pointText42.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText42.Style = "vector2_text";
            this.pointText42.Text = "GPIO 1";
            textAppearance12.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText42.TextAppearance = textAppearance12;
            // 
            // polyline98
            // 
            this.polyline98.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline98.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(125.2067F, 223.9094F),
            new Prodige.Drawing.Vector(208.905F, 223.9094F)});
            this.polyline98.Style = "vector2_text";
            // 
            // polyline99
            // 
            this.polyline99.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline99.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(56.72626F, 223.9094F),
            new Prodige.Drawing.Vector(102.3799F, 223.9094F)});
            this.polyline99.Style = "vector2_text";
            // 
            // pointText43
            // 
            this.pointText43.Location = new Prodige.Drawing.Vector(54.18994F, 240.0755F);
            this.pointText43.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText43.Style = "vector2_text";
            this.pointText43.Text = "GPIO 2";
            textAppearance13.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText43.TextAppearance = textAppearance13;
            // 
            // polyline100
            // 
            this.polyline100.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline100.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(125.2067F, 240.0755F),
            new Prodige.Drawing.Vector(208.905F, 240.0755F)});
            this.polyline100.Style = "vector2_text";
            // 
            // polyline101
            // 
            this.polyline101.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline101.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(56.72626F, 240.0755F),
            new Prodige.Drawing.Vector(102.3799F, 240.0755F)});
            this.polyline101.Style = "vector2_text";
            // 
            // pointText44
            // 
            this.pointText44.Location = new Prodige.Drawing.Vector(54.18994F, 256.2415F);
            this.pointText44.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText44.Style = "vector2_text";
            this.pointText44.Text = "GPIO 3";
            textAppearance14.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText44.TextAppearance = textAppearance14;
            // 
            // polyline102
            // 
            this.polyline102.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline102.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(125.2067F, 256.2415F),
            new Prodige.Drawing.Vector(208.905F, 256.2415F)});
            this.polyline102.Style = "vector2_text";
            // 
            // polyline103
            // 
            this.polyline103.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline103.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(56.72626F, 256.2415F),
            new Prodige.Drawing.Vector(102.3799F, 256.2415F)});
            this.polyline103.Style = "vector2_text";
            // 
            // pointText45
            // 
            this.pointText45.Location = new Prodige.Drawing.Vector(54.18994F, 305.1849F);
            this.pointText45.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText45.Style = "vector2_text";
            this.pointText45.Text = "Hot Share";
            textAppearance15.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText45.TextAppearance = textAppearance15;
            // 
            // polyline104
            // 
            this.polyline104.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline104.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(125.2067F, 305.1849F),
            new Prodige.Drawing.Vector(208.905F, 305.1849F)});
            this.polyline104.Style = "vector2_text";
            // 
            // polyline105
            // 
            this.polyline105.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline105.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(56.72626F, 305.1849F),
            new Prodige.Drawing.Vector(102.3799F, 305.1849F)});
            this.polyline105.Style = "vector2_text";
            // 
            // pointText46
            // 
            this.pointText46.Location = new Prodige.Drawing.Vector(54.18994F, 321.351F);
            this.pointText46.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText46.Style = "vector2_text";
            this.pointText46.Text = "Loop Fault";
            textAppearance16.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText46.TextAppearance = textAppearance16;
            // 
            // polyline106
            // 
            this.polyline106.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline106.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(125.2067F, 321.351F),
            new Prodige.Drawing.Vector(208.905F, 321.351F)});
            this.polyline106.Style = "vector2_text";
            // 
            // polyline107
            // 
            this.polyline107.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline107.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(56.72626F, 321.351F),
            new Prodige.Drawing.Vector(102.3799F, 321.351F)});
            this.polyline107.Style = "vector2_text";
            // 
            // pointText47
            // 
            this.pointText47.Location = new Prodige.Drawing.Vector(52.18994F, 361.6F);
            this.pointText47.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText47.Style = "vector1_text";
            this.pointText47.Text = "Warning Pin";
            textAppearance17.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText47.TextAppearance = textAppearance17;
            // 
            // polyline108
            // 
            this.polyline108.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline108.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(123.2067F, 361.6F),
            new Prodige.Drawing.Vector(206.905F, 361.6F)});
            this.polyline108.Style = "vector1_text";
            // 
            // polyline109
            // 
            this.polyline109.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline109.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(54.72626F, 361.6F),
            new Prodige.Drawing.Vector(100.3799F, 361.6F)});
            this.polyline109.Style = "vector1_text";
            // 
            // pointText48
            // 
            this.pointText48.Location = new Prodige.Drawing.Vector(52.18994F, 377.7661F);
            this.pointText48.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText48.Style = "vector1_text";
            this.pointText48.Text = "Shutdown Pin";
            textAppearance18.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText48.TextAppearance = textAppearance18;
            // 
            // polyline110
            // 
            this.polyline110.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline110.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(123.2067F, 377.7661F),
            new Prodige.Drawing.Vector(206.905F, 377.7661F)});
            this.polyline110.Style = "vector1_text";
            // 
            // polyline111
            // 
            this.polyline111.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline111.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(54.72626F, 377.7661F),
            new Prodige.Drawing.Vector(100.3799F, 377.7661F)});
            this.polyline111.Style = "vector1_text";
            // 
            // rectangle18
            // 
            this.rectangle18.Location = new Prodige.Drawing.Vector(352.1856F, 191.2405F);
            this.rectangle18.Size = new Prodige.Drawing.FSize(69.11452F, 35.86839F);
            this.rectangle18.Text = "MCU";
            textAppearance19.Size = 6F;
            this.rectangle18.TextAppearance = textAppearance19;
            // 
            // textTitle
            // 
            this.textTitle.Location = new Prodige.Drawing.Vector(149.4972F, 8F);
            this.textTitle.Text = "Title";
            textAppearance20.FontStyle = System.Drawing.FontStyle.Bold;
            this.textTitle.TextAppearance = textAppearance20;
            // 
            // rectangleShadow
            // 
            this.rectangleShadow.CornerRadii = new Prodige.Drawing.Radii(20F);
            this.rectangleShadow.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill1.BlendFocus = 1F;
            pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = System.Drawing.Color.Black;
            pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.67F, 0.67F);
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            pathGradientFill1.StartOpacity = 0F;
            pathGradientFill1.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
            this.rectangleShadow.Fill = pathGradientFill1;
            this.rectangleShadow.Location = new Prodige.Drawing.Vector(23.94972F, 38.64811F);
            this.rectangleShadow.Size = new Prodige.Drawing.FSize(440.0503F, 326.3519F);
            this.rectangleShadow.Style = "TaiJi112";
            textAppearance23.Size = 8F;
            this.rectangleShadow.TextAppearance = textAppearance23;
            this.rectangleShadow.Visible = false;
            // 
            // gate_or2
            // 
            this.gate_or2.InputsVisible = false;
            this.gate_or2.Location = new Prodige.Drawing.Vector(159.6425F, 29.55472F);
            this.gate_or2.Size = new Prodige.Drawing.FSize(190.2234F, 363.4453F);
            // 
            // switchPropagateUV1
            // 
            this.switchPropagateUV1.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateUV1.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateUV1.BodyNormalStyle = "Taiji96";
            this.switchPropagateUV1.Closed = false;
            this.switchPropagateUV1.Location = new Prodige.Drawing.Vector(93.69833F, 32.24907F);
            this.switchPropagateUV1.NormalOpacity = 1F;
            this.switchPropagateUV1.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateUV1.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateUV1.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // switchPropagateUV2
            // 
            this.switchPropagateUV2.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateUV2.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateUV2.BodyNormalStyle = "Taiji96";
            this.switchPropagateUV2.Closed = false;
            this.switchPropagateUV2.Location = new Prodige.Drawing.Vector(93.69833F, 48.41509F);
            this.switchPropagateUV2.NormalOpacity = 1F;
            this.switchPropagateUV2.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateUV2.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateUV2.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // switchPropagateUV3
            // 
            this.switchPropagateUV3.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateUV3.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateUV3.BodyNormalStyle = "Taiji96";
            this.switchPropagateUV3.Closed = false;
            this.switchPropagateUV3.Location = new Prodige.Drawing.Vector(93.69833F, 64.58113F);
            this.switchPropagateUV3.NormalOpacity = 1F;
            this.switchPropagateUV3.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateUV3.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateUV3.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // switchPropagateUV4
            // 
            this.switchPropagateUV4.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateUV4.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateUV4.BodyNormalStyle = "Taiji96";
            this.switchPropagateUV4.Closed = false;
            this.switchPropagateUV4.Location = new Prodige.Drawing.Vector(93.69833F, 80.74718F);
            this.switchPropagateUV4.NormalOpacity = 1F;
            this.switchPropagateUV4.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateUV4.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateUV4.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // switchPropagateUV5
            // 
            this.switchPropagateUV5.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateUV5.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateUV5.BodyNormalStyle = "Taiji96";
            this.switchPropagateUV5.Closed = false;
            this.switchPropagateUV5.Location = new Prodige.Drawing.Vector(93.69833F, 96.91322F);
            this.switchPropagateUV5.NormalOpacity = 1F;
            this.switchPropagateUV5.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateUV5.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateUV5.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // switchPropagateUV6
            // 
            this.switchPropagateUV6.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateUV6.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateUV6.BodyNormalStyle = "Taiji96";
            this.switchPropagateUV6.Closed = false;
            this.switchPropagateUV6.Location = new Prodige.Drawing.Vector(93.69833F, 113.0793F);
            this.switchPropagateUV6.NormalOpacity = 1F;
            this.switchPropagateUV6.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateUV6.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateUV6.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // switchPropagateOV1
            // 
            this.switchPropagateOV1.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateOV1.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateOV1.BodyNormalStyle = "Taiji96";
            this.switchPropagateOV1.Closed = false;
            this.switchPropagateOV1.Location = new Prodige.Drawing.Vector(89.69833F, 164.634F);
            this.switchPropagateOV1.NormalOpacity = 1F;
            this.switchPropagateOV1.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateOV1.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateOV1.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // switchPropagateOV2
            // 
            this.switchPropagateOV2.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateOV2.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateOV2.BodyNormalStyle = "Taiji96";
            this.switchPropagateOV2.Closed = false;
            this.switchPropagateOV2.Location = new Prodige.Drawing.Vector(89.69833F, 180.8F);
            this.switchPropagateOV2.NormalOpacity = 1F;
            this.switchPropagateOV2.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateOV2.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateOV2.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // switchPropagateOV3
            // 
            this.switchPropagateOV3.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateOV3.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateOV3.BodyNormalStyle = "Taiji96";
            this.switchPropagateOV3.Closed = false;
            this.switchPropagateOV3.Location = new Prodige.Drawing.Vector(89.69833F, 196.966F);
            this.switchPropagateOV3.NormalOpacity = 1F;
            this.switchPropagateOV3.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateOV3.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateOV3.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // switchPropagateOV4
            // 
            this.switchPropagateOV4.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateOV4.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateOV4.BodyNormalStyle = "Taiji96";
            this.switchPropagateOV4.Closed = false;
            this.switchPropagateOV4.Location = new Prodige.Drawing.Vector(89.69833F, 213.1321F);
            this.switchPropagateOV4.NormalOpacity = 1F;
            this.switchPropagateOV4.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateOV4.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateOV4.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // switchPropagateOV5
            // 
            this.switchPropagateOV5.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateOV5.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateOV5.BodyNormalStyle = "Taiji96";
            this.switchPropagateOV5.Closed = false;
            this.switchPropagateOV5.Location = new Prodige.Drawing.Vector(89.69833F, 229.2981F);
            this.switchPropagateOV5.NormalOpacity = 1F;
            this.switchPropagateOV5.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateOV5.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateOV5.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // switchPropagateOV6
            // 
            this.switchPropagateOV6.BodyMouseDownStyle = "Taiji188";
            this.switchPropagateOV6.BodyMouseOverStyle = "Taiji146";
            this.switchPropagateOV6.BodyNormalStyle = "Taiji96";
            this.switchPropagateOV6.Closed = false;
            this.switchPropagateOV6.Location = new Prodige.Drawing.Vector(89.69833F, 245.4642F);
            this.switchPropagateOV6.NormalOpacity = 1F;
            this.switchPropagateOV6.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.switchPropagateOV6.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.switchPropagateOV6.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // interactiveSwitch13
            // 
            this.interactiveSwitch13.BodyMouseDownStyle = "Taiji188";
            this.interactiveSwitch13.BodyMouseOverStyle = "Taiji146";
            this.interactiveSwitch13.BodyNormalStyle = "Taiji96";
            this.interactiveSwitch13.Closed = false;
            this.interactiveSwitch13.Location = new Prodige.Drawing.Vector(89.69833F, 294.4075F);
            this.interactiveSwitch13.NormalOpacity = 1F;
            this.interactiveSwitch13.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.interactiveSwitch13.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.interactiveSwitch13.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // interactiveSwitch14
            // 
            this.interactiveSwitch14.BodyMouseDownStyle = "Taiji188";
            this.interactiveSwitch14.BodyMouseOverStyle = "Taiji146";
            this.interactiveSwitch14.BodyNormalStyle = "Taiji96";
            this.interactiveSwitch14.Closed = false;
            this.interactiveSwitch14.Location = new Prodige.Drawing.Vector(89.69833F, 310.5736F);
            this.interactiveSwitch14.NormalOpacity = 1F;
            this.interactiveSwitch14.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.interactiveSwitch14.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.interactiveSwitch14.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // interactiveSwitch15
            // 
            this.interactiveSwitch15.BodyMouseDownStyle = "Taiji188";
            this.interactiveSwitch15.BodyMouseOverStyle = "Taiji146";
            this.interactiveSwitch15.BodyNormalStyle = "Taiji96";
            this.interactiveSwitch15.Closed = false;
            this.interactiveSwitch15.Location = new Prodige.Drawing.Vector(87.69833F, 350.8226F);
            this.interactiveSwitch15.NormalOpacity = 1F;
            this.interactiveSwitch15.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.interactiveSwitch15.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.interactiveSwitch15.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // interactiveSwitch16
            // 
            this.interactiveSwitch16.BodyMouseDownStyle = "Taiji188";
            this.interactiveSwitch16.BodyMouseOverStyle = "Taiji146";
            this.interactiveSwitch16.BodyNormalStyle = "Taiji96";
            this.interactiveSwitch16.Closed = false;
            this.interactiveSwitch16.Location = new Prodige.Drawing.Vector(87.69833F, 366.9887F);
            this.interactiveSwitch16.NormalOpacity = 1F;
            this.interactiveSwitch16.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.interactiveSwitch16.Size = new Prodige.Drawing.FSize(52.26833F, 18.86038F);
            this.interactiveSwitch16.SwitchChanged += new System.EventHandler(this.anyswitch_Changed);
            // 
            // Elements
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangleShadow,
            this.rectangle1,
            this.pointText33,
            this.polyline81,
            this.polyline80,
            this.pointText34,
            this.polyline82,
            this.polyline83,
            this.pointText35,
            this.polyline84,
            this.polyline85,
            this.pointText36,
            this.polyline86,
            this.polyline87,
            this.pointText37,
            this.polyline88,
            this.polyline89,
            this.pointText38,
            this.polyline90,
            this.polyline91,
            this.pointText39,
            this.polyline92,
            this.polyline93,
            this.pointText40,
            this.polyline94,
            this.polyline95,
            this.pointText41,
            this.polyline96,
            this.polyline97,
            this.pointText42,
            this.polyline98,
            this.polyline99,
            this.pointText43,
            this.polyline100,
            this.polyline101,
            this.pointText44,
            this.polyline102,
            this.polyline103,
            this.pointText45,
            this.polyline104,
            this.polyline105,
            this.pointText46,
            this.polyline106,
            this.polyline107,
            this.pointText47,
            this.polyline108,
            this.polyline109,
            this.pointText48,
            this.polyline110,
            this.polyline111,
            this.gate_or2,
            this.rectangle18,
            this.switchPropagateUV1,
            this.switchPropagateUV2,
            this.switchPropagateUV3,
            this.switchPropagateUV4,
            this.switchPropagateUV5,
            this.switchPropagateUV6,
            this.switchPropagateOV1,
            this.switchPropagateOV2,
            this.switchPropagateOV3,
            this.switchPropagateOV4,
            this.switchPropagateOV5,
            this.switchPropagateOV6,
            this.interactiveSwitch13,
            this.interactiveSwitch14,
            this.interactiveSwitch15,
            this.interactiveSwitch16,
            this.textTitle});
            hatchFill1.BackgroundColor = System.Drawing.Color.Blue;
            hatchFill1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
            stroke3.Width = 2F;
            linearGradientFill1.Angle = 360F;
            linearGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            linearGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("vector2_text"));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("text_title", stroke3, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("vector1_text", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Silver), null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("TaiJi112", null, linearGradientFill1, null, null));
            ((System.ComponentModel.ISupportInitialize)(this.gate_or2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateUV6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPropagateOV6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interactiveSwitch13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interactiveSwitch14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interactiveSwitch15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interactiveSwitch16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
