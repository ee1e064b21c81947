/*
 * Wraps a single-pole double-throw switch symbol in a glossy button that changes opacity and scale
 * on hover and press, and turns mouse input into switch positions. A plain release toggles the
 * switch. Ctrl with left or right sets the position on the press instead. Leaving the control
 * while holding the same single button that was held on entry sets the position by that button.
 * The mouse handlers share _entered, the recorded entry and exit buttons, the _didControlFlip
 * latch and the first captured scale. The symbol's SwitchPosChanged events are re-raised from this
 * control.
 */
using System;
using System.Collections.Generic;
using Prodige.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class InteractiveSPDTSwitch : Button
    {
        /// <summary>
        /// Multiplied with the captured original scale in OnButtonOver and OnButtonDown. The
        /// enlargement is therefore based on the untouched scale each time and does not compound.
        /// </summary>
        Scaling _overScaleMultiplier=new Scaling(2,1);

        /// <summary>
        /// This member describes the scale multiplier for switches while the control is being pointed at.
        /// </summary>
        public Scaling OverScaleMultiplier { get { return _overScaleMultiplier; }set{ _overScaleMultiplier=value; } }

        /// <summary>
        /// Logical position adjusted for a 180 degree rotation. At 180 the symbol stores the
        /// inverted value, and both the getter and setter flip it, so a written value reads back
        /// unchanged. For example, at 180 writing true stores false in the symbol, and reading that
        /// false returns true.
        /// </summary>
        public bool Position1 { 
            get 
            {
                bool val = switch_spdt1.Position1;
                if (Rotation == 180) val = !val;
                return val;
            } 
            set 
            { 
                bool val=value;
                if (Rotation == 180) val = !val;
                switch_spdt1.Position1 = val; 
            }
        }

        public override Element bodyElement { get { return body; } }

        /// <summary>
        /// Captured once, on the first enter or hover, so later hover and press scaling always
        /// starts from the base scale.
        /// </summary>
        bool _haveSetOrigScale=false;
        Scaling _originalScaling;

        float _normalOpacity = 1.0f;
        float _overOpacity = 0.5f;
        float _downOpacity = 1.0f;

        public float NormalOpacity { get { return _normalOpacity; } set { _normalOpacity = value; if (State == ButtonState.Normal) setOpacity(value); } }

        
        public MouseButtons _enterMouseButtons;   // Left mouse button == 1048576; Right mouse button == 2097152, Left+Right == 3145728 (C# only, not VB)
        public MouseButtons _exitMouseButtons;
        /// <summary>
        /// _entered is cleared on release and on every leave. _didControlFlip allows one Ctrl flip
        /// until the pointer leaves.
        /// </summary>
        bool _entered=false;
        bool _didControlFlip=false;

        bool _inverted=false;
        public bool Inverted
        {
            get { return _inverted; }
            set { _inverted = value; }
        }

        public event EventHandler SwitchPosChanged;

        private Prodige.Drawing.Rectangle body;
        private Prodige.Drawing.Rectangle displayShadow;
        private Prodige.Drawing.Rectangle displayShine;
        private Group displayGroup;
        private Symbols.switch_spdt switch_spdt1;
    
        public InteractiveSPDTSwitch()
        {
            downStyle = "Body.Down";
            overStyle = "Body.Over";
            normalStyle = "Body.Normal";

            InitializeComponent();
            switch_spdt1.SwitchPosChanged+=new EventHandler(switch_spdt1_SwitchPosChanged);
        }

         public override void OnMouseEnter(InputEventArgs args)
        {
            base.OnMouseEnter(args);
            setOrigScale();
        }




        public override void OnMouseMove(ElementMouseEventArgs args)
        {
            base.OnMouseMove(args);

            // While tracking, the current buttons are overwritten on each move, so checkForSweep
            // compares the buttons held on the last move before leaving. A bare hover with no
            // button held never starts tracking.
            if (_entered)
            {
                _exitMouseButtons = args.Button;
            }
            else
            {
                if (args.Button != MouseButtons.None)
                {
                    _entered = true;	// this counts as an enter even though we didn't get an OnMouseEnter event.
                    _enterMouseButtons = args.Button;
                }
            }
        }


        public override void OnMouseLeave(InputEventArgs args)
        {
            base.OnMouseLeave(args);
            // The Ctrl-flip latch is reset before the sweep check, so a press after re-entering
            // can flip again.
            _didControlFlip = false;
            checkForSweep();
        }

        public override void OnClick(InputEventArgs args)
        {
            base.OnClick(args);
        }

        public override void OnMouseDown(ElementMouseEventArgs args)
        {
            // The Ctrl flip runs before base.OnMouseDown.
            checkControlFlip(args);
            base.OnMouseDown(args);
        }

        public override void OnMouseUp(ElementMouseEventArgs args)
        {
            base.OnMouseUp(args);
            // Uses the rotation-aware property. Inverting it in both directions leaves the net
            // effect a plain toggle. A Ctrl-click with left or right is handled on the press and
            // does not toggle.
            if (!((Control.ModifierKeys & Keys.Control) == Keys.Control && (args.Button == MouseButtons.Left || args.Button == MouseButtons.Right)))
            {
                Position1 = !Position1;
            }
            // A release ends tracking, so a later leave after this press is not treated as a
            // sweep.
            _entered = false;
        }

        protected override void OnButtonNormal()
        {
            if (switch_spdt1 == null)
            {
                setOpacity(_normalOpacity);
            }
            else
            {
                setOpacity(_normalOpacity);
            }
            // With no recorded scale there is nothing to restore, so Scaling is left as it is.
            if (_haveSetOrigScale)
            {
                Scaling = _originalScaling;
            }
        }

        protected override void OnButtonDown()
        {
            setOpacity(_downOpacity);
            if (_haveSetOrigScale)
            {
                Scaling = Scaling.Multiply(_originalScaling, _overScaleMultiplier);
            }
        }

        protected override void OnButtonOver()
        {
            setOpacity(_overOpacity);

            // Hover can arrive without OnMouseEnter, so the base scale is captured here as well.
            setOrigScale();
            if (_haveSetOrigScale)
            {
                Scaling = Scaling.Multiply(_originalScaling, _overScaleMultiplier);
            }
        }

        void switch_spdt1_SwitchPosChanged(object sender, EventArgs e)
        {
            // Re-raised with this control as the sender.
            if (SwitchPosChanged != null) SwitchPosChanged(this, new EventArgs());

        }


        void setOrigScale()
        {
            if (!_haveSetOrigScale)
            {
                _originalScaling = Scaling;
                _haveSetOrigScale = true;
            }
        }

        void checkForSweep()
        {
            // A sweep needs a tracked entry and the same non-empty buttons on exit as on entry.
            // For example, entering with Left held and leaving still holding only Left sets
            // position 1. Left+Right matches but is neither case, so nothing changes.
            if (_entered && (_exitMouseButtons == _enterMouseButtons) && (_exitMouseButtons != MouseButtons.None))
            {
                if (_exitMouseButtons == MouseButtons.Left)
                {
                    // This writes the symbol directly, so unlike the Ctrl flip it is not adjusted
                    // for a 180 degree rotation.
                    switch_spdt1.Position1 = true;
                    _didControlFlip = true;
                }
                else if (_exitMouseButtons == MouseButtons.Right)
                {
                    switch_spdt1.Position1 = false;
                    _didControlFlip = true;
                }
            }
            // Tracking ends on every leave, whether or not a sweep happened.
            _entered = false;
        }

        /// <summary>
        /// Each shape and its fill are checked separately, so a missing one is skipped and the
        /// others still change.
        /// </summary>
        void setOpacity(float opacity)
        {
            if (body != null && body.Fill != null)
            {
                body.Fill.Opacity = opacity;
            }
            if (displayShadow != null && displayShadow.Fill != null)
            {
                displayShadow.Fill.Opacity = opacity;
            }
            if (displayShine != null && displayShine.Fill != null)
            {
                displayShine.Fill.Opacity = opacity;
            }

        }


        
        void checkControlFlip(ElementMouseEventArgs args)
        {
            // Only one Ctrl flip is allowed per visit, and OnMouseLeave clears the latch.
            if (_didControlFlip) return;
            
            // Left sets logical position 1 and Right sets position 2, through the rotation-aware
            // property. Any other button does nothing and leaves the latch open.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (args.Button == MouseButtons.Left)
                {
                    Position1 = true;
                    _didControlFlip = true;
                }
                else if (args.Button == MouseButtons.Right)
                {
                    Position1 = false;
                    _didControlFlip = true;
                }
            }
        }

        private void buttonTest1_Click(object sender, InputEventArgs e)
        {
        }

        private void switch1_MouseDown(object sender, ElementMouseEventArgs e)
        {
        }

        private void switch1_MouseEnter(object sender, InputEventArgs e)
        {
        }

        private void switch1_MouseHover(object sender, InputEventArgs e)
        {
        }

        private void switch1_MouseLeave(object sender, InputEventArgs e)
        {
        }


        private void displayGroup_Click(object sender, InputEventArgs e)
        {
        }

        /// <summary>
        /// base.OnClick here skips this class's own OnClick override. The toggle then writes the
        /// symbol's raw position, with no rotation adjustment.
        /// </summary>
        private void handleClick(InputEventArgs args)
        {
            base.OnClick(args);
            switch_spdt1.Position1 = !switch_spdt1.Position1;
        }

        private void switch_spdt1_Click(object sender, InputEventArgs e)
        {
            handleClick(e);
        }

        private void InitializeComponent()
        {
            TextAppearance textAppearance1 = new TextAppearance();
            PathGradientFill pathGradientFill1 = new PathGradientFill(GradientType.Ellipse);
            PathGradientFill pathGradientFill2 = new PathGradientFill(GradientType.Ellipse);
            this.body = new Prodige.Drawing.Rectangle();
            this.displayShadow = new Prodige.Drawing.Rectangle();
            this.displayShine = new Prodige.Drawing.Rectangle();
            this.displayGroup = new Group();
            this.switch_spdt1 = new Symbols.switch_spdt();
            ((ISupportInitialize)(this.switch_spdt1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // body
            // 
            this.body.CornerRadii = new Radii(10F);
            this.body.DrawAction = ShapeDrawAction.Fill;
            this.body.Location = new Vector(10F, 8F);
            this.body.Size = new FSize(368F, 190F);
            this.body.Style = "Body.Normal";
            textAppearance1.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance1.Trimming = System.Drawing.StringTrimming.None;
            textAppearance1.VerticalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance1.Wrap = false;
            this.body.TextAppearance = textAppearance1;
            // 
            // displayShadow
            // 
            this.displayShadow.CornerRadii = new Radii(10F);
            this.displayShadow.DrawAction = ShapeDrawAction.Fill;
            pathGradientFill1.Bounds = new FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
            pathGradientFill1.EndOpacity = 0F;
            pathGradientFill1.FocusScaling = new Scaling(0.91F, 0.75F);
            pathGradientFill1.Quality = PathGradientQuality.Low;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(198, 0, 0, 64);
            pathGradientFill1.StartOpacity = 0.7764706F;
            this.displayShadow.Fill = pathGradientFill1;
            this.displayShadow.Location = new Vector(10F, 8F);
            this.displayShadow.Size = new FSize(368F, 190F);
            // 
            // displayShine
            // 
            this.displayShine.CornerRadii = new Radii(10F, 5F);
            this.displayShine.DrawAction = ShapeDrawAction.Fill;
            pathGradientFill2.BlendFocus = 0F;
            pathGradientFill2.EndOpacity = 0F;
            pathGradientFill2.FocusPoint = new Vector(0.5F, 0.3F);
            pathGradientFill2.FocusScaling = new Scaling(0.91F, 0F);
            pathGradientFill2.StartColor = System.Drawing.Color.FromArgb(240, 255, 255, 255);
            pathGradientFill2.StartOpacity = 0.9411765F;
            pathGradientFill2.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
            this.displayShine.Fill = pathGradientFill2;
            this.displayShine.Location = new Vector(17.66663F, 17.5F);
            this.displayShine.Size = new FSize(352.6667F, 42.75001F);
            // 
            // displayGroup
            // 
            this.displayGroup.Elements.AddRange(new Element[] {
                this.body,
                this.displayShadow,
                this.displayShine});
            this.displayGroup.WindowOperation = WindowOperation.Clip;
            this.displayGroup.Click += new InputEventHandler(this.displayGroup_Click);
            // 
            // switch_spdt1
            // 
            this.switch_spdt1.IsInteractive = false;
            this.switch_spdt1.Location = new Vector(122F, 26F);
            this.switch_spdt1.Position1 = true;
            this.switch_spdt1.Click += new InputEventHandler(this.switch_spdt1_Click);
            // 
            // InteractiveSPDTSwitch
            // 
            this.Elements.AddRange(new Element[] {
                this.displayGroup,
                this.switch_spdt1});
            this.ThemeReferences.AddRange(new ThemeReference[] {
                BaseThemes.Reference});
            ((ISupportInitialize)(this.switch_spdt1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
