#region Using directives

using System;
using System.ComponentModel;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

using Rectangle = Prodige.Drawing.Rectangle;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

#endregion Using directives

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Defines a custom composite element, consisting of a body rectangle, two rectangles that are
    /// drawn using radial gradients as shadow and shine, and a four position switch symbol.
    /// The element is a button: a left mouse button release moves the switch to the next position,
    /// any other button release moves it to the previous position.
    /// </summary>
    public class Interactive4PositionSwitch : Button
    {
        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the Interactive4PositionSwitch class.
        /// </summary>
        public Interactive4PositionSwitch()
        {
            // The hover multiplier starts at (2, 1.0), so hovering and pressing double the width
            // and keep the height unchanged, relative to the scale saved by setOrigScale.
            _overScaleMultiplier = new Scaling(2, 1.0f);
            _normalOpacity = 1;
            _overOpacity = 0.5f;
            _downOpacity = 1;
            // Pressed and hover states share one cached style, while the normal state uses the
            // same style as the body rectangle.
            this.downStyle = Styles.GetCachedStyle("style.DCS2.DCS.button");
            this.overStyle = Styles.GetCachedStyle("style.DCS2.DCS.button");
            this.normalStyle = Styles.GetCachedStyle("style.default.group");
            this.InitializeComponent();
            // The inner symbol's position changes are re-raised from this control, with this
            // control as sender, through SwitchPosChanged.
            this.switch_4position1.SwitchPosChanged += new System.EventHandler(this.switch_spdt1_SwitchPosChanged);
            // Add any constructor code after InitializeComponent call

        }

        #endregion Constructors

        #region Public Properties (5)

        private Scaling _overScaleMultiplier;
        /// <summary>
        /// Gets/sets the amount by which to scale the button when the button is indicated and the
        /// pointer is not pressed.  A value of (1,1) has no observable effect, and (2,2) causes
        /// the button to get twice as large.
        /// </summary>
        public Scaling OverScaleMultiplier
        {
            get { return (_overScaleMultiplier); }
            set { _overScaleMultiplier = value; }
        }


        /// <summary>
        /// Value of Switch Position that is currently Selected - Nodeselected (Node selected)
        /// </summary>
        public int Nodeselected
        {
            get { return switch_4position1.NodeSelected; }
            set
            {
                
                // No range check is made here; whatever the symbol does with values outside its
                // four positions applies to both the ++ and -- steps in OnMouseUp.
                switch_4position1.NodeSelected = value;
            }
        }

        /// <summary>
        /// Gets the body of the button. 
        /// </summary>
        public override Element bodyElement
        {
            get { return body; }
        }


        private float _normalOpacity;
        /// <summary>
        /// Gets/sets the opacity to use when the button is in the normal state.
        /// </summary>
        /// <remarks>
        /// A value of 0 indicates complete transparency and 1 indicates complete opacity.
        /// </remarks>
        public float NormalOpacity
        {
            get { return (_normalOpacity); }
            set { _normalOpacity = value; if (State == ButtonState.Normal) setOpacity(value); }
        }

        /// <summary>
        /// Gets/sets whether the switch is inverted.
        /// </summary>
        public bool Inverted
        {
            get { return _inverted; }
            set { _inverted = value; }
        }

        #endregion Public Properties

        #region Events (1)

        /// <summary>
        /// Switch Position is changed
        /// </summary>
        public event EventHandler SwitchPosChanged;

        #endregion Events

        #region Public Methods (3)

        /// <summary>
        /// Override so the original scale can be saved.
        /// </summary>
        /// <param name="args">InputEventArgs object, which contains information about the mouse
        /// pointer, current modifier key states, and mouse states.</param>
        public override void OnMouseEnter(InputEventArgs args)
        {
            // Let the base button state updates happen first so that the original scale can
            // be saved by setOrigScale.
            base.OnMouseEnter(args);
            // Only the first call records a scale, so the saved value is the scale before any
            // hover or press enlargement is applied.
            setOrigScale();
        }

        private bool _entered = false;
        private bool _inverted = false;
        /// <summary>
        /// Records the mouse buttons pressed while moving over the element.
        /// </summary>
        /// <param name="args">ElementMouseEventArgs object, which contains information about the
        /// mouse pointer, current modifier key states, and mouse states.</param>
        public override void OnMouseMove(ElementMouseEventArgs args)
        {
            base.OnMouseMove(args);
            // Once a button has been seen held during a move, each later move overwrites the exit
            // buttons, so the last buttons seen before leaving are kept.
            if (_entered)
            {
                _exitMouseButtons = args.Button;
            }
            else if (args.Button != MouseButtons.None)
            {
                _entered = true;
                // Only a move with some button held starts tracking; plain hovering leaves
                // _entered false.
                _enterMouseButtons = args.Button;
            }
        }

        public MouseButtons _enterMouseButtons = MouseButtons.None;
        public MouseButtons _exitMouseButtons = MouseButtons.None;

        /// <summary>
        /// Checks for a sweep when the pointer leaves the element.
        /// </summary>
        /// <param name="args">InputEventArgs object, which contains information about the mouse
        /// pointer, current modifier key states, and mouse states.</param>
        public override void OnMouseLeave(InputEventArgs args)
        {
            base.OnMouseLeave(args);
            // The sweep check always clears _entered, so a button held while leaving does not
            // carry tracking into the next entry.
            checkForSweep();
        }

        /// <summary>
        /// Override so the default behavior and that of the base class can be performed.
        /// </summary>
        /// <param name="args">InputEventArgs object, which contains information about the mouse
        /// pointer, current modifier key states, and mouse states.</param>
        public override void OnClick(InputEventArgs args)
        {
            // Let the default behavior and that of base class happen.
            base.OnClick(args);

        }

        /// <summary>
        /// Override so the default behavior and that of the base class can be performed.
        /// </summary>
        /// <param name="args">ElementMouseEventArgs object passed by the parent Graphics object,
        /// which contains information about the mouse pointer relative to the output device,
        /// current modifier keys, states of mouse buttons, and which element had the hit.</param>
        public override void OnMouseDown(ElementMouseEventArgs args)
        {
            // Let the default behavior and that of base class happen.

            base.OnMouseDown(args);
        }

        /// <summary>
        /// Moves the switch to the next position on a left button release, otherwise to the
        /// previous position.
        /// </summary>
        /// <param name="args">ElementMouseEventArgs object passed by the parent Graphics object,
        /// which contains information about the mouse pointer relative to the output device,
        /// current modifier keys, states of mouse buttons, and which element had the hit.</param>
        public override void OnMouseUp(ElementMouseEventArgs args)
        {
            // Let the default behavior and that of base class happen.

            base.OnMouseUp(args);

            // Every non-left release, including right, middle and the extra buttons, steps the
            // switch back by one.
            if (args.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Update symbol orientation
                Nodeselected++;
            }
            else
            {
                // A step back from position 0 passes -1 to the symbol.
                Nodeselected--;
            }
            // Tracking is reset after each release so the next press starts a fresh enter/exit
            // record.
            _entered = false;

        }
        #endregion Public Methods

        #region Protected Methods (3)

        /// <summary>
        /// Sets the opacity value.  This is needed because we also manipulate the opacities of the
        /// individual parts in the drawn symbol.
        /// </summary>
        protected override void OnButtonNormal()
        {
            if (switch_4position1 == null)
                setOpacity(_normalOpacity);
            else
                setOpacity(_normalOpacity);
            // Before the first hover or enter, no original scale exists, so the current scale is
            // left as is rather than overwritten with a default.
            if (_haveSetOrigScale)
            {
                Scaling = _originalScaling;
            }
        }

        /// <summary>
        /// Sets the opacity value.  This is needed because we also manipulate the opacities of the
        /// individual parts in the drawn symbol. Scale up the symbol.
        /// </summary>
        protected override void OnButtonDown()
        {
            setOpacity(_downOpacity);
            if (_haveSetOrigScale)
            {
                // For example, an original scale of (1, 1) with the default multiplier gives (2,
                // 1) while pressed.
                Scaling = Scaling.Multiply(_originalScaling, _overScaleMultiplier);
            }
        }

        /// <summary>
        /// Sets the opacity value used while the pointer is over the button.  Scale up the symbol.
        /// </summary>
        protected override void OnButtonOver()
        {
            setOpacity(_overOpacity);
            // Saving the scale here as well covers reaching the hover state without OnMouseEnter
            // having run first.
            setOrigScale();
            if (_haveSetOrigScale)
            {
                Scaling = Scaling.Multiply(_originalScaling, _overScaleMultiplier);
            }
        }
        #endregion Protected Methods
        #region Private Methods (13)

        private void switch_spdt1_SwitchPosChanged(object sender, System.EventArgs e)
        {
            EventHandler handler = SwitchPosChanged;
            if (handler != null)
            {
                handler(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Saves the element's original scale, which is needed later.
        /// </summary>
        private void setOrigScale()
        {
            // The saved scale is never refreshed, so a Scaling set from outside after the first
            // hover is replaced by the old value on the next return to normal.
            if (!(_haveSetOrigScale))
            {
                // This must run before any enlargement; capturing an already multiplied scale
                // would make the enlargement permanent.
                _originalScaling = Scaling;
                _haveSetOrigScale = true;
            }
        }
        private Scaling _originalScaling;
        private bool _haveSetOrigScale = false;
        /// <summary>
        /// Checks for a sweep and resets the sweep tracking state.
        /// </summary>
        private void checkForSweep()
        {
            // sweeping here indicates that the user entered with the element and had a mouse
            // button down, after which the mouse moved off the element and the same mouse
            // button was released when the mouse pointer was off the element.
            if ((_entered == true)
                && (_exitMouseButtons == _enterMouseButtons)
                && (_exitMouseButtons != MouseButtons.None)
                && (_exitMouseButtons != MouseButtons.Left))
            {
            }
            // Whether or not the condition matched, the tracking flag is cleared here.
            _entered = false;
        }

        /// <summary>
        /// Sets the opacity of the fills of the items in the drawn symbol.
        /// </summary>
        /// <param name="opacity">Value to use to set the opacity of items in the drawn symbol.
        /// </param>
        private void setOpacity(float opacity)
        {
            // Only the three backing rectangles are faded; the switch symbol keeps its own
            // opacity, and each part is checked for null because a missing fill would otherwise
            // throw.
            if ((body != null) && (body.Fill != null))
            {
                body.Fill.Opacity = opacity;
            }
            if ((displayShadow != null) && (displayShadow.Fill != null))
            {
                displayShadow.Fill.Opacity = opacity;
            }
            if ((displayShine != null) && (displayShine.Fill != null))
            {
                displayShine.Fill.Opacity = opacity;
            }
        }

        /// <summary>
        /// Checks for a control flip on mouse events.
        /// </summary>
        /// <param name="args">Input event to check for control flip.</param>
        private void checkControlFlip(ElementMouseEventArgs args)
        {
        }

        /// <summary>
        /// Processes the buttonTest Click event.  This event is raised when a pointer device button is
        /// clicked while the pointer is on the buttonTest Element.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Input event.</param>
        private void buttonTest1_Click(object sender, InputEventArgs e)
        {
        }

        /// <summary>
        /// Processes the switch1 MouseDown event.  This event is raised when a pointer device button is
        /// pressed while the pointer is on the switch1 Element.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Input event.</param>
        private void switch1_MouseDown(object sender, ElementMouseEventArgs e)
        {
        }

        /// <summary>
        /// Processes the switch1 MouseEnter event.  This event is raised when the pointer moves onto
        /// the switch1 Element.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Input event.</param>
        private void switch1_MouseEnter(object sender, InputEventArgs e)
        {
        }


        /// <summary>
        /// Processes the switch1 MouseHover event.  This event is raised when the pointer is stationary
        /// over the switch1 Element for a specific period of time.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Input event.</param>
        private void switch1_MouseHover(object sender, InputEventArgs e)
        {
        }

        /// <summary>
        /// Processes the switch1 MouseLeave event.  This event is raised when the pointer moves away
        /// from the switch1 Element.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Input event.</param>
        private void switch1_MouseLeave(object sender, InputEventArgs e)
        {
        }

        /// <summary>
        /// Processes the displayGroup Click event.  This event is raised when a pointer device button is
        /// clicked while the pointer is on the displayGroup Element.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Input event.</param>
        private void displayGroup_Click(object sender, InputEventArgs e)
        {
        }

        /// <summary>
        /// Helper to call the base onClick event on the button.
        /// </summary>
        /// <param name="args">Button click event arguments.</param>
        private void handleClick(InputEventArgs args)
        {
            // Calls the base handler directly, so any override of OnClick in this class is
            // bypassed.
            base.OnClick(args);
        }
        private void switch_spdt1_Click(object sender, InputEventArgs e)
        {
        }
        #endregion
        #region Interactive4PositionSwitch Component Designer generated code
        private float _overOpacity = 0.5F;
        private float _downOpacity = 1f;
        private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.switch_4position switch_4position1;
        private Rectangle body;
        private Rectangle displayShadow;
        private Rectangle displayShine;
        private Group displayGroup;


        /// <summary>
        /// Required method for symbol support - do not modify the contents of this method with the
        /// code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
            this.body = new Prodige.Drawing.Rectangle();
            this.displayShadow = new Prodige.Drawing.Rectangle();
            this.displayShine = new Prodige.Drawing.Rectangle();
            this.displayGroup = new Prodige.Drawing.Group();
            this.switch_4position1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.switch_4position();
            ((System.ComponentModel.ISupportInitialize)(this.switch_4position1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // body
            // 
            this.body.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.body.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.body.Location = new Prodige.Drawing.Vector(6F, 3F);
            this.body.Size = new Prodige.Drawing.FSize(191F, 323F);
            this.body.Style = Styles.GetCachedStyle("style.default.group");
            Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance();
            textAppearance2.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance2.Trimming = System.Drawing.StringTrimming.None;
            textAppearance2.VerticalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance2.Wrap = false;
            this.body.TextAppearance = textAppearance2;
            // 
            // displayShadow
            // 
            this.displayShadow.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.displayShadow.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill1.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
            pathGradientFill1.EndOpacity = 0F;
            pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F);
            pathGradientFill1.Quality = Prodige.Drawing.Styles.PathGradientQuality.Normal;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            pathGradientFill1.StartOpacity = 0.7764706F;
            this.displayShadow.Fill = pathGradientFill1;
            this.displayShadow.Location = new Prodige.Drawing.Vector(6F, 3F);
            this.displayShadow.Size = new Prodige.Drawing.FSize(191F, 323F);
            // 
            // displayShine
            // 
            this.displayShine.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.displayShine.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill2.BlendFocus = 0F;
            pathGradientFill2.EndOpacity = 0F;
            pathGradientFill2.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F);
            pathGradientFill2.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F);
            pathGradientFill2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill2.StartOpacity = 0.9411765F;
            pathGradientFill2.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
            this.displayShine.Fill = pathGradientFill2;
            this.displayShine.Location = new Prodige.Drawing.Vector(9.979126F, 19.15002F);
            this.displayShine.Size = new Prodige.Drawing.FSize(183.0417F, 72.67507F);
            // 
            // displayGroup
            // 
            this.displayGroup.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.body,
            this.displayShadow,
            this.displayShine});
            this.displayGroup.WindowOperation = Prodige.Drawing.WindowOperation.Normal;
            // 
            // switch_4position1
            // 
            this.switch_4position1.IsInteractive = true;
            this.switch_4position1.Location = new Prodige.Drawing.Vector(25F, 38F);
            this.switch_4position1.NodeSelected = 0;
            this.switch_4position1.Size = new Prodige.Drawing.FSize(141F, 250F);
            // 
            // Interactive4PositionSwitch
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.displayGroup,
            this.switch_4position1});
            this.ThemeReferences.AddRange(new Prodige.Drawing.ThemeReference[] {
            BaseThemes.Reference});
            ((System.ComponentModel.ISupportInitialize)(this.switch_4position1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
