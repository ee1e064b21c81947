using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// A button on the main menu.
    /// </summary>
    public partial class MenuButton : Prodige.Drawing.Picture
    {
        public MenuButton()
        {
            // The stopwatch stays idle until the first animated deselect starts it, so
            // ElapsedMilliseconds reads 0 and no fade runs before then.
            _animationTimer = new Stopwatch();

            this._selectedColor                     = Color.FromArgb(192, 192, 255);
            this._deSelectedColor                   = Color.White;
            this._labelText                         = "Unlabled";
            InitializeComponent();
            // The handler is attached to a library-wide static event, so every tick of the drawing
            // display reaches each button created.
            Prodige.Drawing.Display.Updating += Display_Updating;
            // This sets a shared 50 ms animation tick for the whole display, and each new button
            // sets the same value again.
            Prodige.Drawing.Display.AnimationInterval = 50;
        }

        private Stopwatch                               _animationTimer;
        private bool                                    _disappearing;
        private bool                                    _selected;
        private bool                                    _animateSelection;

        private Color                                   _selectedColor;
        private Color                                   _deSelectedColor;
        private string                                  _labelText;

        /// <summary>
        /// Gets or sets whether this line is selected
        /// </summary>
        public bool Selected
        {
            get => _selected;
            set
            {
                // Assigning the current value does nothing, so a fade already running is not
                // restarted.
                if (value != _selected)
                {
                    if (DesignMode)
                    {
                        this._selected = value;
                    }
                    else if (_animateSelection && !value)
                    {
                        _animationTimer.Stop();
                        _disappearing = true;
                        _animationTimer.Reset();
                        _animationTimer.Start();
                    }
                    else
                    {
                        this._selected = value;
                    }

                    // While a fade runs this repaints with the selected colour, because _selected
                    // has not changed yet.
                    this.updateGui();
                }
            }
        }

        /// <summary>
        /// Gets or sets the text size.
        /// </summary>
        /// <value>The size of the text.</value>
        public float TextSize
        {
            get => labelText.TextAppearance.Size;
            set => labelText.TextAppearance.Size = value;
        }

        /// <summary>
        /// Determines whether the button animates (fades in/out) when is selected status changes.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [animate selection] is set to animate; otherwise, <c>false</c>.
        /// </value>
        public bool AnimateSelection
        {
            get => _animateSelection;
            set => _animateSelection = value;
        }

        /// <summary>
        /// Gets or sets the color of the de-selected.
        /// </summary>
        /// <value>
        /// The color of the de-selected.
        /// </value>
        public Color DeSelectedColor
        {
            get => _deSelectedColor;
            set
            {
                _deSelectedColor = value;
                updateGui();
            }
        }

        /// <summary>
        /// Gets or sets the color of the selected.
        /// </summary>
        /// <value>
        /// The color of the selected.
        /// </value>
        public Color SelectedColor
        {
            get => _selectedColor;
            set
            {
                _selectedColor = value;
                updateGui();
            }
        }

        /// <summary>
        /// Gets or sets the text of the label on this button.
        /// </summary>
        /// <value>
        /// The label text.
        /// </value>
        public string LabelText
        {
            get => _labelText;
            set
            {
                _labelText = value;
                updateGui();
            }
        }

        /// <summary>
        /// Handles the select action.
        /// </summary>
        /// <param name="voidDelegate">The void delegate.</param>
        /// <param name="boolDelegate">The bool delegate.</param>
        /// <param name="msg">The MSG.</param>
        public void HandleSelectAction(ApplicationShell.VoidDelegate voidDelegate, ApplicationShell.BoolDelegate boolDelegate, string msg)
        {
            if (DesignMode)
            {
                return;
            }

            try
            {
                // The finally block always restores the cursor and deselects, even when the check
                // or the action throws.
                Application.UseWaitCursor = true;
                Selected = true;
                // If the check fails, the message is shown and the action is not run, and no click
                // sound plays.
                if (!boolDelegate())
                {
                    MessageBox.Show(msg);
                }
                else
                {
                    Trace.WriteLine($"{Name} Selected");
                    ObjectFactory.GetInstance<IApplicationController>().PlaySound(eSoundEvent.Click);
                    voidDelegate();
                }
            }
            finally
            {
                Application.UseWaitCursor = false;
                Selected = false;
            }
        }

        /// <summary>
        /// Handles the select action if online.
        /// </summary>
        /// <param name="voidDelegate">The void delegate.</param>
        public void HandleSelectActionIfOnline(ApplicationShell.VoidDelegate voidDelegate)
        {
            if (DesignMode)
            {
                return;
            }

            // NumChipsFound > 0 is required so that an empty hierarchy is not taken as every
            // device being found.
            HandleSelectAction(voidDelegate, () => ObjectFactory.GetInstance<IApplicationController>().SystemOnline &&
                                                 ObjectFactory.GetInstance<Domain.IProjectHierarchy>().NumChipsFound > 0 &&
                                                 ObjectFactory.GetInstance<Domain.IProjectHierarchy>().AllFound
                , "Start-up in progress - Please wait.");
        }

        private void Display_Updating(object sender, EventArgs eventArgs)
        {
            if (DesignMode)
            {
                return;
            }

            // The && conditions bind before ||. Before start-up is complete, the fade runs even
            // when the GUI is busy; after that, it waits for GUIIdle.
            if (!Visible ||
                global::PRINOMEX.PropertyStuff.AppPreferences.Instance.StartupComplete &&
                !ObjectFactory.GetInstance<IApplicationController>().GUIIdle)
            {
                return;
            }

            // Opacity falls linearly over 400 ms. For example, at 100 ms it is 1 - 100/400 = 0.75.
            float ms = _animationTimer.ElapsedMilliseconds;
            if (_disappearing && ms < 400)
            {
                float ratio = (ms * 1.0f) / 400.0f;
                (rectOutline.Fill as Prodige.Drawing.Styles.SolidFill).Opacity = 1.0f - ratio;
            }
            else if (_disappearing && ms > 400)
            {
                // At exactly 400 ms neither branch runs, so the fade finishes on the next tick.
                _selected = false;
                _disappearing = false;
                (rectOutline.Fill as Prodige.Drawing.Styles.SolidFill).Opacity = 1.0f;
                // Opacity is set back to full before the repaint, so the next selection shows at
                // full strength in the deselected-then-selected colours.
                updateGui();
            }
        }

        /// <summary>
        /// Updates the GUI.
        /// </summary>
        private void updateGui()
        {
            (rectOutline.Fill as Prodige.Drawing.Styles.SolidFill).Color = _selected ? _selectedColor : _deSelectedColor;
            labelText.Text = _labelText;
        }

        ~MenuButton()
        {
        }
    }
}
