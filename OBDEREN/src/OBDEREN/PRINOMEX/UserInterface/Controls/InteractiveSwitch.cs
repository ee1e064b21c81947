/*
 * Wraps a Switch symbol and a layered rounded-rectangle display in a Button, so that mouse input
 * sets or toggles the switch and its changes are raised again as SwitchChanged. A plain release
 * toggles Closed. A Ctrl-press with the left button closes the switch and with the right button
 * opens it. Entering with a button held and leaving with that same button closes it (left) or
 * opens it (right). The button-state overrides change the opacity of the display fills and rescale
 * the control relative to a scaling captured on the first enter or hover.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;

using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;

using Prodige.Drawing;

using Prodige.Drawing.Styles;


namespace OBDEREN.PRINOMEX.UserInterface.Controls
{   
    public class InteractiveSwitch : Button
    {    
        /// <summary>
        /// Combined with the captured original scaling through Scaling.Multiply while the button is
        /// over or down.
        /// </summary>
        private Scaling _overScaleMultiplier = new Scaling(2,1);
        /// <summary>
        /// Guards _originalScaling, so that the scaling is captured once and later state changes
        /// scale from that baseline rather than compounding.
        /// </summary>
        private bool _haveSetOrigScale = false;
        private Scaling _originalScaling;

        private float _closedOpacity = 1.0f;
        private float _normalOpacity = 1.0f;
        private float _overOpacity = 0.5f;
        private float _downOpacity = 1.0f;
        /// <summary>
        /// Button held when the pointer first moved inside while pressed; compared with
        /// _exitMouseButtons to detect a sweep.
        /// </summary>
        public MouseButtons _enterMouseButtons;
        public MouseButtons _exitMouseButtons;
        /// <summary>
        /// True once a move with a button held has been seen inside; cleared on leave and on
        /// release.
        /// </summary>
        private bool _entered = false;
        /// <summary>
        /// Set when a sweep or Ctrl-press has already set the switch, which makes checkControlFlip
        /// ignore further presses until the next leave clears it.
        /// </summary>
        private bool _didControlFlip = false;

        private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch1;
        private Prodige.Drawing.Rectangle body;
        private Prodige.Drawing.Rectangle displayShadow;
        private Prodige.Drawing.Rectangle displayShine;
        private Prodige.Drawing.Group displayGroup;
		
		public InteractiveSwitch()
        {
            downStyle = BaseStyles.Normal;
            overStyle = BaseStyles.Normal;
            normalStyle = BaseStyles.Normal;


			InitializeComponent();
		}


        public Scaling OverScaleMultiplier
        {
            get { return _overScaleMultiplier; }
            set { _overScaleMultiplier = value; }
        }

        /// <summary>
        /// Passes straight through to the inner switch, so setting it here also raises
        /// SwitchChanged through switch1_SwitchChanged.
        /// </summary>
        public bool Closed
        {
            get { return this.switch1.Closed; }
            set { this.switch1.Closed = value; }
        }

        public override Element bodyElement
        {
            get
            {
                return body;
            }
        }

        public float NormalOpacity
        {
            get { return _normalOpacity; }
            set { _normalOpacity = value; }
        }

        #region OnMouse Events...
        public override void OnMouseEnter(InputEventArgs args)
        {
            base.OnMouseEnter(args);
            setOrigScale();
        }

        public override void OnMouseMove(ElementMouseEventArgs args)
        {
            base.OnMouseMove(args);
            // After entry, every move overwrites the exit button, so the value that counts is the
            // one from the last move before leaving.
            if (_entered)
            {
                _exitMouseButtons = args.Button;
            }
            else if (args.Button != MouseButtons.None)
            {
                //then the mouseEnter event just happened...
                _entered = true;
                _enterMouseButtons = args.Button;
            }
        }

        public override void OnMouseLeave(InputEventArgs args)
        {
            base.OnMouseLeave(args);
            // Cleared before checkForSweep, so a sweep on this leave can set it again.
            _didControlFlip = false;
            checkForSweep();
        }


        public override void OnClick(InputEventArgs args)
        {
            base.OnClick(args);
        }

       


        public override void OnMouseDown(ElementMouseEventArgs args)
        {
            // Runs before the base handler, so Closed is already set when the base press logic and
            // any restyling happen.
            checkControlFlip(args);
            base.OnMouseDown(args);
        }

        public override void OnMouseUp(ElementMouseEventArgs args)
        {
            base.OnMouseUp(args);
            // A Ctrl-click with left or right is handled on the press and does not toggle.
            if (!((Control.ModifierKeys & Keys.Control) == Keys.Control && (args.Button == MouseButtons.Left || args.Button == MouseButtons.Right)))
            {
                this.switch1.Closed = !this.switch1.Closed;
            }
            // Ends the current sweep, so a release inside the control cannot later count as a
            // sweep exit.
            _entered = false;
        }

        #endregion



        protected override void OnButtonNormal()
        {
            if (switch1 != null)
            {
                // A closed switch uses _closedOpacity; both that and _normalOpacity default to
                // 1.0, so by default the two states look the same.
                setOpacity(Closed ? _closedOpacity : _normalOpacity);
            }
            else
            {
                setOpacity(_normalOpacity);
            }

            // Restores the baseline only if one was captured; before the first enter or hover the
            // scaling is left as it is.
            if (_haveSetOrigScale)
            {
                this.Scaling = _originalScaling;
            }
        }

        protected override void OnButtonDown()
        {
            setOpacity(_downOpacity);

            if (_haveSetOrigScale)
            {
                this.Scaling = Prodige.Drawing.Scaling.Multiply(_originalScaling, _overScaleMultiplier);
            }
        }

        protected override void OnButtonOver()
        {
            setOpacity(_overOpacity);
            setOrigScale();

            if (_haveSetOrigScale)
            {
                this.Scaling = Prodige.Drawing.Scaling.Multiply(_originalScaling, _overScaleMultiplier);
            }
        }

        /// <summary>
        /// Snapshots the current Scaling as the baseline on the first call only.
        /// </summary>
        private void setOrigScale()
        {
            if (!_haveSetOrigScale)
            {
                _originalScaling = this.Scaling;
                _haveSetOrigScale = true;
            }
        }

        private void checkForSweep()
        {
            // A sweep needs an entry with a button held and an exit with that same, non-None
            // button. Example: left held in and out sets Closed to true, while left in and right
            // out does nothing.
            if (_entered && (_exitMouseButtons == _enterMouseButtons) && (_exitMouseButtons != MouseButtons.None))
            {
                if (_exitMouseButtons == MouseButtons.Left)
                {
                    switch1.Closed = true;
                    _didControlFlip = true;
                }
                else if (_exitMouseButtons == MouseButtons.Right)
                {
                    switch1.Closed = false;
                    _didControlFlip = true;
                }
            }
            
            // Reset in every case, so each leave ends the sweep tracking.
            _entered = false;
        }

        /// <summary>
        /// Only the three display shapes are faded; the switch symbol keeps its own look.
        /// </summary>
        private void setOpacity(float opacity)
        {
            if (body != null && body.Fill != null) body.Fill.Opacity = opacity;
            if (displayShadow != null && displayShadow.Fill != null) displayShadow.Fill.Opacity = opacity;
            if (displayShine != null && displayShine.Fill != null) displayShine.Fill.Opacity = opacity;
        }

        private void checkControlFlip(ElementMouseEventArgs args)
        {
            if (_didControlFlip) return;

            // Buttons other than left or right leave the switch unchanged even with Ctrl held.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (args.Button == MouseButtons.Left)
                {
                    switch1.Closed = true;
                    _didControlFlip = true;
                }
                
                else if (args.Button == MouseButtons.Right)
                {
                    switch1.Closed = false;
                    _didControlFlip = true;
                }
            }
        }

		/// <summary>
		/// Required method for Designer support. Do not change the contents
		/// of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Prodige.Drawing.Styles.TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
			this.switch1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
			this.body = new Prodige.Drawing.Rectangle();
			this.displayShadow = new Prodige.Drawing.Rectangle();
			this.displayShine = new Prodige.Drawing.Rectangle();
			this.displayGroup = new Prodige.Drawing.Group();
			
			((System.ComponentModel.ISupportInitialize)(this.switch1 )).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this )).BeginInit();
			// 
			// switch1
			// 
			this.switch1.Closed = false;
			this.switch1.IsInteractive = false;
			this.switch1.Location = new Prodige.Drawing.Vector(33.00f, 30.00f);
			this.switch1.MouseEnter += new Prodige.Drawing.InputEventHandler(this.switch1_MouseEnter);
			this.switch1.SwitchChanged += new System.EventHandler(this.switch1_SwitchChanged);
			this.switch1.Click += new Prodige.Drawing.InputEventHandler(this.switch1_Click);
			this.switch1.MouseDown += new Prodige.Drawing.ElementMouseEventHandler(this.switch1_MouseDown);
			this.switch1.MouseLeave += new Prodige.Drawing.InputEventHandler(this.switch1_MouseLeave);
			
			// 
			// body
			// 
			this.body.CornerRadii = new Prodige.Drawing.Radii(10.00f);



			this.body.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.body.Location = new Prodige.Drawing.Vector(10.00f, 14.00f);
			this.body.Size = new Prodige.Drawing.FSize(368.00f, 125.00f);
			this.body.Style = BaseStyles.Normal;


			textAppearance1.HorizontalAlignment = StringAlignment.Center;
			textAppearance1.Trimming = StringTrimming.None;
			textAppearance1.VerticalAlignment = StringAlignment.Center;
			textAppearance1.Wrap = false;
			this.body.TextAppearance = textAppearance1;
			
			
			// 
			// displayShadow
			// 
			this.displayShadow.CornerRadii = new Prodige.Drawing.Radii(10.00f);
            
			

            this.displayShadow.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill1.Bounds = new Prodige.Drawing.FRectangle(-0.01f, -0.01f, 1.02f, 1.02f);
			pathGradientFill1.EndOpacity = 0.00f;
			pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.91f, 0.75f);
			pathGradientFill1.Quality = Prodige.Drawing.Styles.PathGradientQuality.Normal;
			pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(198, 0, 0, 64);
			pathGradientFill1.StartOpacity = 0.77647060f;
			this.displayShadow.Fill = pathGradientFill1;
			
			this.displayShadow.Location = new Prodige.Drawing.Vector(10.00f, 14.00f);
			this.displayShadow.Size = new Prodige.Drawing.FSize(368.00f, 125.00f);
			
			// 
			// displayShine
			// 
			this.displayShine.CornerRadii = new Prodige.Drawing.Radii(10.00f, 5.00f);

			
			this.displayShine.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill2.BlendFocus = 0.00f;
			pathGradientFill2.EndOpacity = 0.00f;
			pathGradientFill2.FocusPoint = new Prodige.Drawing.Vector(0.50f, 0.30f);
			pathGradientFill2.FocusScaling = new Prodige.Drawing.Scaling(0.91f, 0.00f);
			
			pathGradientFill2.StartColor = System.Drawing.Color.FromArgb(240, 255, 255, 255);
			pathGradientFill2.StartOpacity = 0.94117650f;
			pathGradientFill2.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
			this.displayShine.Fill = pathGradientFill2;
            
			

            this.displayShine.Location = new Prodige.Drawing.Vector(17.66663f, 20.24999f);
			this.displayShine.Size = new Prodige.Drawing.FSize(352.6667f, 28.12502f);


			// 
			// displayGroup
			// 
			this.displayGroup.Elements.AddRange(new Prodige.Drawing.Element[] {
																				this.body,
																				this.displayShadow,
																				this.displayShine});
			this.displayGroup.WindowOperation = Prodige.Drawing.WindowOperation.Open;
			this.displayGroup.Click += new Prodige.Drawing.InputEventHandler(this.displayGroup_Click);
			
			// 
			// InteractiveSwitch
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
																  this.displayGroup,
																  this.switch1
																 });


			this.ThemeReferences.AddRange(new Prodige.Drawing.ThemeReference[] {
																					BaseThemes.Reference
																				});
			
			((System.ComponentModel.ISupportInitialize)(this.switch1 )).EndInit();
			((System.ComponentModel.ISupportInitialize)(this )).EndInit();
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
        /// Raises the base click, then toggles, so a click on the inner switch flips it just as a
        /// release on the control does.
        /// </summary>
        private void handleClick(InputEventArgs args)
        {
            base.OnClick(args);
            this.switch1.Closed = !this.switch1.Closed;
        }

        private void switch1_Click(object sender, InputEventArgs args)
        {
            handleClick(args);
        }

        private void switch1_SwitchChanged(object sender, EventArgs e)
        {
            // Raised with this control as the sender, so listeners see the InteractiveSwitch and
            // not the inner symbol.
            if (SwitchChanged != null)
            {
                SwitchChanged(this, new EventArgs());
            }
        }

        public event EventHandler SwitchChanged;
    }
}
