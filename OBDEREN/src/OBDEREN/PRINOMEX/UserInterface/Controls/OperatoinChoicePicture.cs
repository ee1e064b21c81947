/*
 * Draws a menu of up to five operation buttons (margin high, margin low, sequence on, sequence
 * off, immediate off) and records which one the user picks. Each visibility property calls
 * updatGui, which stacks the visible button groups from the top down and resizes the outline
 * rectangle to fit them. A click is matched against each button's group, the matching operation is
 * stored in _operation, and every button's highlight is redrawn. OperationChanged is raised only
 * through the chosen button's HandleSelectActionIfOnline callback. InitializeComponent must run
 * before updatGui, because the layout reads headerLabel and rectMenuOutline.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class OperatoinChoicePicture : Picture
    {
        /// <summary>
        /// Current operation. The constructor sets it to On, and the Operation setter or a matched
        /// click can overwrite it.
        /// </summary>
        eOperation _operation;
        bool _showMarginButtons;
        bool _showSequenceOnButton;
        bool _showSequenceOffButton;
        bool _showImmediateOffButton;
        bool _showMarginHighButton;
        bool _showMarginLowButton;
        Timer _clearTimer;
        public OperatoinChoicePicture() : base()
        {
            // The margin flags are not set here, so they stay false and a new control shows only
            // the three sequence buttons.
            _operation = eOperation.On;
            _showSequenceOnButton = true;
            _showSequenceOffButton = true;
            _showImmediateOffButton = true;
            _clearTimer = new Timer();

            //
            // This call is needed by the Designer.
            //
            InitializeComponent();

            // This call must come after InitializeComponent, because updatGui reads headerLabel
            // and rectMenuOutline, which are created there.
            updatGui();
        }

        public bool ShowSequenceOnButton
        {
            get { return _showSequenceOnButton; }
            // Each visibility setter re-runs the layout at once, so toggling a flag moves the
            // remaining groups up or down.
            set { _showSequenceOnButton = value; updatGui(); }
        }

        public bool ShowSequenceOffButton
        {
            get { return _showSequenceOffButton; }
            set { _showSequenceOffButton = value; updatGui(); }
        }
        public bool ShowImmediateOffButton
        {
            get { return _showImmediateOffButton; }
            set { _showImmediateOffButton = value; updatGui(); }
        }
        public bool ShowMarginHighButton
        {
            get { return _showMarginHighButton; }
            set { _showMarginHighButton = value; updatGui(); }
        }
        public bool ShowMarginLowButton
        {
            get { return _showMarginLowButton; }
            set { _showMarginLowButton = value; updatGui(); }
        }

        public eOperation Operation
        {
            get { return _operation; }
            // Only the stored value and the layout change here; no button's Selected flag is
            // touched.
            set { _operation = value; updatGui(); }
        }

        public eOperation OperationSelected
        {
            get
            {
                return _operation;
            }
        }

        /// <summary>
        /// The yield order sets the top-to-bottom order of visible buttons in updatGui: HI, LO, On,
        /// Off, Immediate OFF.
        /// </summary>
        protected IEnumerable<MenuButton> buttons
        {
            get
            {
                yield return btnMarginHigh;
                yield return btnMarginLow;
                yield return btnOn;
                yield return btnOff;
                yield return btnImmediateOff;
            }
        }

        /// <summary>
        /// A new list is built on every read, filtered by shouldShowButton.
        /// </summary>
        private List<MenuButton> visibleButtons
        {
            get
            {
                List<MenuButton> res = new List<MenuButton>();
                foreach (MenuButton btn in buttons)
                {
                    if (shouldShowButton(btn)) res.Add(btn);
                }
                return res;
            }
        }

        public override void OnClick(InputEventArgs e)
        {
            MenuButton selected = null;

            // The hit test uses the button's group rather than the button, so clicking its
            // connector lines or power indicator also counts. If no group matches, selected stays
            // null, _operation is unchanged, every button is deselected and no event fires.
            if (e.AffectedElements.Contains(buttonGroup(btnMarginHigh)))
            {
                selected = btnMarginHigh;
                _operation = eOperation.MarginHigh;
            }
            else if (e.AffectedElements.Contains(buttonGroup(btnMarginLow)))
            {
                selected = btnMarginLow;
                _operation = eOperation.MarginLow;
            }
            else if (e.AffectedElements.Contains(buttonGroup(btnOff)))
            {
                selected = btnOff;
                _operation = eOperation.SoftOff;
            }
            else if (e.AffectedElements.Contains(buttonGroup(btnImmediateOff)))
            {
                selected = btnImmediateOff;
                _operation = eOperation.ImmediateOff;
            }
            else if (e.AffectedElements.Contains(buttonGroup(btnOn)))
            {
                selected = btnOn;
                _operation = eOperation.On;
            }

            // At most one button stays highlighted, because each one is compared against the
            // single selected reference.
            foreach (MenuButton btn in buttons)
            {
                btn.Selected = (btn == selected);
                btn.AnimationUpdate();
                btn.Invalidate();
            }

            GetCanvas().Update();

            // Selection changed event:
            if (selected != null)
            {
                // The event is raised only if MenuButton runs this callback, so a click can change
                // _operation without notifying listeners.
                selected.HandleSelectActionIfOnline(delegate
                {
                    OnSelectionChanged(selected);
                });
            }
        }

        public event EventHandler OperationChanged;

        /// <summary>
        /// Only the Selected flags are cleared; _operation and the drawing are not updated here.
        /// </summary>
        public void ClearSelection()
        {
            foreach (MenuButton btn in buttons)
            {
                btn.Selected = false;
            }
        }

        /// <summary>
        /// Any element that is not one of the five buttons is reported as hidden.
        /// </summary>
        private bool shouldShowButton(MenuButton btn)
        {

            if (btn == btnImmediateOff)
            {
                return _showImmediateOffButton;
            }
            if (btn == btnMarginHigh)
            {
                return _showMarginHighButton;
            }
            if (btn == btnMarginLow)
            {
                return _showMarginLowButton;
            }
            if (btn == btnOff)
            {
                return _showSequenceOffButton;
            }
            if (btn == btnOn)
            {
                return _showSequenceOnButton;
            }
            return false;
        }

        private void updatGui()
        {
            List<MenuButton> visible = visibleButtons;

            float buttonWidth = 59;
            int visibleCount = 0;
            foreach (MenuButton btn in buttons)
            {
                bool isVisible = visible.Contains(btn);
                Group grp = buttonGroup(btn);
                grp.Visible = isVisible;
                // Each slot is 59 + 8 = 67 units tall. With header bottom B, the first visible
                // group sits at B+16, the second at B+83 and the third at B+150. Hidden groups are
                // parked at the outline's top and made invisible. X is fixed at 78 for all groups.
                float y = isVisible ? (visibleCount * (buttonWidth + 8) + headerLabel.Bottom + 16) : rectMenuOutline.Top;
                grp.Location = new Vector(78, y);
                if (isVisible)
                {
                    visibleCount++;
                }
            }

            // Worked example with three visible buttons: 3*67 + 16 + header height + 24 = 241 +
            // header height. The width stays at 299.
            float newHeight = visible.Count * (buttonWidth + 8) + 16 + headerLabel.Height + 24;
            rectMenuOutline.Size = new FSize(299, newHeight);

        }

        /// <summary>
        /// Returns the group that updatGui moves and OnClick hit-tests for each button, or null for
        /// anything else.
        /// </summary>
        private Group buttonGroup(MenuButton btn)
        {
            if (btn == btnImmediateOff) return groupImmediateOff;
            if (btn == btnMarginHigh) return groupMarginHigh;
            if (btn == btnMarginLow) return groupMarginLow;
            if (btn == btnOff) return groupSequenceOff;
            if (btn == btnOn) return groupOn;
            return null;
        }

        private void OnSelectionChanged(MenuButton selected)
        {
            // The null check skips raising the event when there are no subscribers.
            if (OperationChanged != null)
            {
                OperationChanged(this, new EventArgs());
            }
        }

        #region Component Designer generated code

        private Rectangle rectMenuOutline;
        private Polyline polyline1;
        private PointText headerLabel;
        private MenuButton btnMarginHigh;
        private Polyline polyline8;
        private MenuButton btnMarginLow;
        private MenuButton btnOn;
        private MenuButton btnOff;
        private PowerIndicator powerIndicator1;
        private PowerIndicator powerIndicator2;
        private MenuButton btnImmediateOff;
        private PowerIndicator powerIndicator3;
        private Polyline polyline2;
        private Polyline polyline3;
        private Polyline polyline5;
        private Polyline polyline6;
        private Polyline polyline7;
        private Polyline polyline9;
        private Polyline polyline10;
        private Group group1;
        private Group group2;
        private Polyline polyline11;
        private Polyline polyline12;
        private Polyline polyline13;
        private Polyline polyline14;
        private Polyline polyline15;
        private Polyline polyline16;
        /// <summary>
        /// These five groups are the units that updatGui moves and hides, so the lines and
        /// indicators inside each one follow its button.
        /// </summary>
        private Group groupOn;
        private Group groupSequenceOff;
        private Group groupImmediateOff;
        private Group groupMarginLow;
        private Group groupMarginHigh;

        /// <summary>
        /// Required method for Designer support.
        /// Do not modify the contents of this method with
        /// the code editor.
        /// </summary>
        
        private void InitializeComponent()
        {
            PathGradientFill pathGradientFill1 = new PathGradientFill(GradientType.Custom);
            Stroke stroke1 = new Stroke(global::System.Drawing.Color.Gray);
            Stroke stroke2 = new Stroke(global::System.Drawing.Color.Black);
            TextAppearance textAppearance1 = new TextAppearance();
            Stroke stroke3 = new Stroke(global::System.Drawing.Color.Black);
            Stroke stroke4 = new Stroke(global::System.Drawing.Color.Black);
            Stroke stroke5 = new Stroke(global::System.Drawing.Color.Blue);
            Stroke stroke6 = new Stroke(global::System.Drawing.Color.Black);
            Stroke stroke7 = new Stroke(global::System.Drawing.Color.Blue);
            Stroke stroke8 = new Stroke(global::System.Drawing.Color.Blue);
            Stroke stroke9 = new Stroke(global::System.Drawing.Color.Blue);
            Stroke stroke10 = new Stroke(global::System.Drawing.Color.Black);
            Stroke stroke11 = new Stroke(global::System.Drawing.Color.Blue);
            Stroke stroke12 = new Stroke(global::System.Drawing.Color.Black);
            Stroke stroke13 = new Stroke(global::System.Drawing.Color.Black);
            Stroke stroke14 = new Stroke(global::System.Drawing.Color.Blue);
            Stroke stroke15 = new Stroke(global::System.Drawing.Color.Black);
            Stroke stroke16 = new Stroke(global::System.Drawing.Color.Black);
            this.rectMenuOutline = new global::Prodige.Drawing.Rectangle();
            this.polyline1 = new global::Prodige.Drawing.Polyline();
            this.headerLabel = new global::Prodige.Drawing.PointText();
            this.polyline8 = new global::Prodige.Drawing.Polyline();
            this.polyline2 = new global::Prodige.Drawing.Polyline();
            this.polyline3 = new global::Prodige.Drawing.Polyline();
            this.polyline5 = new global::Prodige.Drawing.Polyline();
            this.polyline6 = new global::Prodige.Drawing.Polyline();
            this.polyline7 = new global::Prodige.Drawing.Polyline();
            this.polyline9 = new global::Prodige.Drawing.Polyline();
            this.polyline10 = new global::Prodige.Drawing.Polyline();
            this.group1 = new global::Prodige.Drawing.Group();
            this.group2 = new global::Prodige.Drawing.Group();
            this.polyline11 = new global::Prodige.Drawing.Polyline();
            this.polyline12 = new global::Prodige.Drawing.Polyline();
            this.polyline13 = new global::Prodige.Drawing.Polyline();
            this.polyline14 = new global::Prodige.Drawing.Polyline();
            this.polyline15 = new global::Prodige.Drawing.Polyline();
            this.polyline16 = new global::Prodige.Drawing.Polyline();
            this.groupOn = new global::Prodige.Drawing.Group();
            this.btnOn = new OBDEREN.PRINOMEX.UserInterface.Controls.MenuButton();
            this.powerIndicator1 = new OBDEREN.PRINOMEX.UserInterface.Controls.PowerIndicator();
            this.groupSequenceOff = new global::Prodige.Drawing.Group();
            this.btnOff = new OBDEREN.PRINOMEX.UserInterface.Controls.MenuButton();
            this.powerIndicator2 = new OBDEREN.PRINOMEX.UserInterface.Controls.PowerIndicator();
            this.groupImmediateOff = new global::Prodige.Drawing.Group();
            this.btnImmediateOff = new OBDEREN.PRINOMEX.UserInterface.Controls.MenuButton();
            this.powerIndicator3 = new OBDEREN.PRINOMEX.UserInterface.Controls.PowerIndicator();
            this.groupMarginLow = new global::Prodige.Drawing.Group();
            this.btnMarginLow = new OBDEREN.PRINOMEX.UserInterface.Controls.MenuButton();
            this.groupMarginHigh = new global::Prodige.Drawing.Group();
            this.btnMarginHigh = new OBDEREN.PRINOMEX.UserInterface.Controls.MenuButton();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnOn)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.powerIndicator1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnOff)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.powerIndicator2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnImmediateOff)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.powerIndicator3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnMarginLow)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnMarginHigh)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectMenuOutline
            // 
            this.rectMenuOutline.CornerRadii = new global::Prodige.Drawing.Radii(10F);
            pathGradientFill1.EndColor = global::System.Drawing.Color.FromArgb(((global::System.Byte)(180)), ((global::System.Byte)(240)), ((global::System.Byte)(240)), ((global::System.Byte)(240)));
            pathGradientFill1.EndOpacity = 0.7058824F;
            pathGradientFill1.FocusScaling = new global::Prodige.Drawing.Scaling(0.92F, 0.92F);
            pathGradientFill1.StartColor = global::System.Drawing.Color.Black;
            this.rectMenuOutline.Fill = pathGradientFill1;
            this.rectMenuOutline.Location = new global::Prodige.Drawing.Vector(64F, 134F);
            this.rectMenuOutline.Size = new global::Prodige.Drawing.FSize(299F, 410F);
            stroke1.Width = 4F;
            this.rectMenuOutline.Stroke = stroke1;
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(117F, 267.75F),
            new global::Prodige.Drawing.Vector(149F, 267.75F),
            new global::Prodige.Drawing.Vector(165F, 283F),
            new global::Prodige.Drawing.Vector(205F, 283F)});
            stroke2.EndCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke2.StartCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke2.Width = 6F;
            this.polyline1.Stroke = stroke2;
            // 
            // headerLabel
            // 
            this.headerLabel.Location = new global::Prodige.Drawing.Vector(217F, 157F);
            this.headerLabel.Text = "Margin States";
            textAppearance1.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance1.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            this.headerLabel.TextAppearance = textAppearance1;
            // 
            // polyline8
            // 
            this.polyline8.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline8.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(117F, 202.75F),
            new global::Prodige.Drawing.Vector(149F, 202.75F),
            new global::Prodige.Drawing.Vector(171F, 186F),
            new global::Prodige.Drawing.Vector(209F, 186F)});
            stroke3.EndCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke3.StartCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke3.Width = 6F;
            this.polyline8.Stroke = stroke3;
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(105F, 420F),
            new global::Prodige.Drawing.Vector(144.125F, 419.625F),
            new global::Prodige.Drawing.Vector(164.375F, 449.625F),
            new global::Prodige.Drawing.Vector(195F, 450F)});
            stroke4.EndCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke4.StartCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke4.Width = 6F;
            this.polyline2.Stroke = stroke4;
            // 
            // polyline3
            // 
            this.polyline3.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline3.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(107F, 432F),
            new global::Prodige.Drawing.Vector(119F, 432F),
            new global::Prodige.Drawing.Vector(133F, 450F),
            new global::Prodige.Drawing.Vector(195F, 450F)});
            stroke5.EndCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke5.StartCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke5.Width = 6F;
            this.polyline3.Stroke = stroke5;
            // 
            // polyline5
            // 
            this.polyline5.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(107F, 493F),
            new global::Prodige.Drawing.Vector(135F, 493F),
            new global::Prodige.Drawing.Vector(139.875F, 501.125F),
            new global::Prodige.Drawing.Vector(147.875F, 509.125F),
            new global::Prodige.Drawing.Vector(157.875F, 513.625F),
            new global::Prodige.Drawing.Vector(172.375F, 518.625F),
            new global::Prodige.Drawing.Vector(197F, 523F)});
            stroke6.EndCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke6.StartCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke6.Width = 6F;
            this.polyline5.Stroke = stroke6;
            // 
            // polyline6
            // 
            this.polyline6.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline6.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(109F, 505F),
            new global::Prodige.Drawing.Vector(134.625F, 504.875F),
            new global::Prodige.Drawing.Vector(137.375F, 511.625F),
            new global::Prodige.Drawing.Vector(142.375F, 517.125F),
            new global::Prodige.Drawing.Vector(150.875F, 519.625F),
            new global::Prodige.Drawing.Vector(157.875F, 521.125F),
            new global::Prodige.Drawing.Vector(163.875F, 521.625F),
            new global::Prodige.Drawing.Vector(197F, 523F)});
            stroke7.EndCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke7.StartCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke7.Width = 6F;
            this.polyline6.Stroke = stroke7;
            // 
            // polyline7
            // 
            this.polyline7.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline7.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(135.375F, 481.375F),
            new global::Prodige.Drawing.Vector(135.875F, 525.875F)});
            stroke8.Width = 2F;
            this.polyline7.Stroke = stroke8;
            // 
            // polyline9
            // 
            this.polyline9.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline9.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(121.375F, 409.875F),
            new global::Prodige.Drawing.Vector(121.875F, 454.375F)});
            stroke9.Width = 2F;
            this.polyline9.Stroke = stroke9;
            // 
            // polyline10
            // 
            this.polyline10.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline10.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(144.375F, 410.375F),
            new global::Prodige.Drawing.Vector(144.875F, 454.875F)});
            stroke10.Width = 2F;
            this.polyline10.Stroke = stroke10;
            // 
            // group1
            // 
            this.group1.Elements.AddRange(new global::Prodige.Drawing.Element[] {
            this.polyline10,
            this.polyline9,
            this.polyline2,
            this.polyline3});
            // 
            // group2
            // 
            this.group2.Elements.AddRange(new global::Prodige.Drawing.Element[] {
            this.polyline7,
            this.polyline5,
            this.polyline6});
            // 
            // polyline11
            // 
            this.polyline11.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline11.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(147.125F, 339F),
            new global::Prodige.Drawing.Vector(147.125F, 384F)});
            stroke11.Width = 2F;
            this.polyline11.Stroke = stroke11;
            // 
            // polyline12
            // 
            this.polyline12.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline12.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(124.625F, 339F),
            new global::Prodige.Drawing.Vector(124.625F, 384F)});
            stroke12.Width = 2F;
            this.polyline12.Stroke = stroke12;
            // 
            // polyline13
            // 
            this.polyline13.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline13.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(104.375F, 378.375F),
            new global::Prodige.Drawing.Vector(125.375F, 377.875F),
            new global::Prodige.Drawing.Vector(138.875F, 343.375F),
            new global::Prodige.Drawing.Vector(176.75F, 343.5F)});
            stroke13.EndCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke13.StartCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke13.Width = 6F;
            this.polyline13.Stroke = stroke13;
            // 
            // polyline14
            // 
            this.polyline14.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline14.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(103.375F, 378.375F),
            new global::Prodige.Drawing.Vector(146.875F, 377.375F),
            new global::Prodige.Drawing.Vector(154.875F, 360.375F),
            new global::Prodige.Drawing.Vector(175.75F, 360.5F)});
            stroke14.EndCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke14.StartCap = global::System.Drawing.Drawing2D.LineCap.Round;
            stroke14.Width = 6F;
            this.polyline14.Stroke = stroke14;
            // 
            // polyline15
            // 
            this.polyline15.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline15.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(119F, 203.75F),
            new global::Prodige.Drawing.Vector(211F, 203.75F)});
            stroke15.DashStyle = global::System.Drawing.Drawing2D.DashStyle.Dash;
            stroke15.Width = 1F;
            this.polyline15.Stroke = stroke15;
            // 
            // polyline16
            // 
            this.polyline16.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline16.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(118F, 266.75F),
            new global::Prodige.Drawing.Vector(210F, 266.75F)});
            stroke16.DashStyle = global::System.Drawing.Drawing2D.DashStyle.Dash;
            stroke16.Width = 1F;
            this.polyline16.Stroke = stroke16;
            // 
            // groupOn
            // 
            this.groupOn.Elements.AddRange(new global::Prodige.Drawing.Element[] {
            this.btnOn,
            this.polyline11,
            this.polyline12,
            this.polyline13,
            this.polyline14,
            this.powerIndicator1});
            // 
            // btnOn
            // 
            this.btnOn.AnimateSelection = true;
            this.btnOn.DeSelectedColor = global::System.Drawing.Color.White;
            this.btnOn.LabelText = "Sequence\r\nON";
            this.btnOn.Location = new global::Prodige.Drawing.Vector(75F, 332F);
            this.btnOn.Selected = false;
            this.btnOn.SelectedColor = global::System.Drawing.Color.FromArgb(((global::System.Byte)(255)), ((global::System.Byte)(128)), ((global::System.Byte)(0)));
            this.btnOn.TextSize = 11F;
            // 
            // powerIndicator1
            // 
            this.powerIndicator1.IsInteractive = false;
            this.powerIndicator1.IsOn = true;
            this.powerIndicator1.Location = new global::Prodige.Drawing.Vector(190.3162F, 347.75F);
            this.powerIndicator1.OffColor = global::System.Drawing.Color.DimGray;
            this.powerIndicator1.OnColor = global::System.Drawing.Color.Black;
            this.powerIndicator1.Size = new global::Prodige.Drawing.FSize(25F, 25F);
            // 
            // groupSequenceOff
            // 
            this.groupSequenceOff.Elements.AddRange(new global::Prodige.Drawing.Element[] {
            this.btnOff,
            this.powerIndicator2,
            this.group1});
            // 
            // btnOff
            // 
            this.btnOff.AnimateSelection = true;
            this.btnOff.DeSelectedColor = global::System.Drawing.Color.White;
            this.btnOff.LabelText = "Sequence\r\nOFF";
            this.btnOff.Location = new global::Prodige.Drawing.Vector(75F, 403F);
            this.btnOff.Selected = false;
            this.btnOff.SelectedColor = global::System.Drawing.Color.FromArgb(((global::System.Byte)(255)), ((global::System.Byte)(128)), ((global::System.Byte)(0)));
            this.btnOff.TextSize = 11F;
            // 
            // powerIndicator2
            // 
            this.powerIndicator2.IsInteractive = false;
            this.powerIndicator2.IsOn = false;
            this.powerIndicator2.Location = new global::Prodige.Drawing.Vector(193.3162F, 420.2456F);
            this.powerIndicator2.OffColor = global::System.Drawing.Color.DimGray;
            this.powerIndicator2.OnColor = global::System.Drawing.Color.White;
            this.powerIndicator2.Size = new global::Prodige.Drawing.FSize(25F, 25F);
            // 
            // groupImmediateOff
            // 
            this.groupImmediateOff.Elements.AddRange(new global::Prodige.Drawing.Element[] {
            this.btnImmediateOff,
            this.powerIndicator3,
            this.group2});
            // 
            // btnImmediateOff
            // 
            this.btnImmediateOff.AnimateSelection = true;
            this.btnImmediateOff.DeSelectedColor = global::System.Drawing.Color.White;
            this.btnImmediateOff.LabelText = "Immediate \r\nOFF";
            this.btnImmediateOff.Location = new global::Prodige.Drawing.Vector(75F, 474F);
            this.btnImmediateOff.Selected = false;
            this.btnImmediateOff.SelectedColor = global::System.Drawing.Color.FromArgb(((global::System.Byte)(255)), ((global::System.Byte)(128)), ((global::System.Byte)(0)));
            this.btnImmediateOff.TextSize = 11F;
            // 
            // powerIndicator3
            // 
            this.powerIndicator3.IsInteractive = false;
            this.powerIndicator3.IsOn = false;
            this.powerIndicator3.Location = new global::Prodige.Drawing.Vector(193.3162F, 494.5F);
            this.powerIndicator3.OffColor = global::System.Drawing.Color.DimGray;
            this.powerIndicator3.OnColor = global::System.Drawing.Color.White;
            this.powerIndicator3.Size = new global::Prodige.Drawing.FSize(25F, 25F);
            // 
            // groupMarginLow
            // 
            this.groupMarginLow.Elements.AddRange(new global::Prodige.Drawing.Element[] {
            this.btnMarginLow,
            this.polyline1,
            this.polyline16});
            // 
            // btnMarginLow
            // 
            this.btnMarginLow.AnimateSelection = true;
            this.btnMarginLow.DeSelectedColor = global::System.Drawing.Color.White;
            this.btnMarginLow.LabelText = "Margin LO";
            this.btnMarginLow.Location = new global::Prodige.Drawing.Vector(75F, 237F);
            this.btnMarginLow.Selected = false;
            this.btnMarginLow.SelectedColor = global::System.Drawing.Color.FromArgb(((global::System.Byte)(255)), ((global::System.Byte)(128)), ((global::System.Byte)(0)));
            this.btnMarginLow.TextSize = 11F;
            // 
            // groupMarginHigh
            // 
            this.groupMarginHigh.Elements.AddRange(new global::Prodige.Drawing.Element[] {
            this.btnMarginHigh,
            this.polyline8,
            this.polyline15});
            // 
            // btnMarginHigh
            // 
            this.btnMarginHigh.AnimateSelection = true;
            this.btnMarginHigh.DeSelectedColor = global::System.Drawing.Color.White;
            this.btnMarginHigh.LabelText = "Margin HI";
            this.btnMarginHigh.Location = new global::Prodige.Drawing.Vector(75F, 170F);
            this.btnMarginHigh.Selected = false;
            this.btnMarginHigh.SelectedColor = global::System.Drawing.Color.FromArgb(((global::System.Byte)(255)), ((global::System.Byte)(128)), ((global::System.Byte)(0)));
            this.btnMarginHigh.TextSize = 11F;
            this.Elements.AddRange(new global::Prodige.Drawing.Element[] {
                                this.rectMenuOutline,
                                this.headerLabel,
                                this.groupOn,
                                this.groupSequenceOff,
                                this.groupImmediateOff,
                                this.groupMarginLow,
                                this.groupMarginHigh });
            this.Styles.Add(new Style("#Gui_2",
                        (Stroke)null,
                        new SolidFill(global::System.Drawing.Color.FromArgb(((global::System.Byte)(224)), ((global::System.Byte)(224)), ((global::System.Byte)(224)))),
                        (TextAppearance)null,
                        (RenderAppearance)null));
            this.Styles.Add(new Style("Gui"));
            ((global::System.ComponentModel.ISupportInitialize)(this.btnOn)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.powerIndicator1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnOff)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.powerIndicator2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnImmediateOff)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.powerIndicator3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnMarginLow)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnMarginHigh)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
