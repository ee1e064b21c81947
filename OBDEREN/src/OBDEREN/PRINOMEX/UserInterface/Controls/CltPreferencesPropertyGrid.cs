/*
 * A property grid for editing an AppPreferences object; assigning AppPreferences selects the
 * object and refreshes the grid. Each property passes through OnPropertyPreFilterOut, which hides
 * it using its attributes: LTOnly properties need Utils.HasAnalogEmail, and a non-empty Topic
 * keeps only properties whose TopicAttribute matches it. When a value fails validation and the
 * grid keeps focus on invalid values, a visual tip with the error message appears over the
 * in-place editor. Only the container constructor styles the separate help and error tip
 * providers.
 */
using System;
using VisualHint.SmartPropertyGrid;
using Skybound.VisualTips;
using Skybound.VisualTips.Rendering;
using Linear.Common.Utilities;

using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Resources;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class CltPreferencesPropertyGrid : VisualHint.SmartPropertyGrid.PropertyGrid
    {
        #region Private Member Variables
        /// <summary>
        /// Shows validation tips. It is created with this.components, so it is disposed with them.
        /// </summary>
        private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
        VisualTipProvider mHelpVtp = new VisualTipProvider();
        VisualTip mHelpVisualTip = new VisualTip();
        VisualTipProvider mErrorVtp = new VisualTipProvider();
        VisualTip mErrorVisualTip = new VisualTip();

        OBDEREN.PRINOMEX.Domain.IPmbusProject mPmbusProject = null;
        /// <summary>
        /// When null or empty, properties are not filtered by topic.
        /// </summary>
        string _topic = null;

        /// <summary>
        /// One tip instance is reused, and each validation failure overwrites its text and title.
        /// </summary>
        VisualTip mValidationError = new VisualTip();

        private global::PRINOMEX.PropertyStuff.AppPreferences _appPreferences;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Constructors and Destructors
        public CltPreferencesPropertyGrid()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // This must follow InitializeComponent, which creates this.components.
            this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
        }
        /// <summary>
        /// Only this constructor configures the help and error tip
        /// providers. Adding the grid to the container ties its disposal to the owner's.
        /// </summary>
        public CltPreferencesPropertyGrid(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            //
            // This call is required by the Windows.Forms Designer.
            //
            InitializeComponent();

            // InitializeComponent does not set this provider, so it is created here inside the
            // same container.
            if (visualTipProvider1 == null)
            {
                this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
            }

            // The errorImage title image is read from the MainResources set in the executing
            // assembly.
            ResourceManager resources1 = new ResourceManager("OBDEREN.PRINOMEX.UserInterface.MainResources", Assembly.GetExecutingAssembly());

            //
            //HELP
            // 
            VisualTipOfficeRenderer renderer = new VisualTipOfficeRenderer();
            renderer.Preset = VisualTipOfficePreset.DeepBlue;
            renderer.BackgroundEffect = VisualTipOfficeBackgroundEffect.Glass;
            this.mHelpVtp.Renderer = renderer;
            // Help tips appear only when help is asked for, drawn with the glass-effect renderer.
            this.mHelpVtp.DisplayMode = VisualTipDisplayMode.HelpRequested;
            this.mHelpVtp.Opacity = 1;
            //
            //ERROR
            //
            this.mErrorVisualTip.TitleImage = ((Image)(resources1.GetObject("errorImage")));
            // A separate renderer, so the error provider does not share the help provider's glass
            // background.
            renderer = new VisualTipOfficeRenderer();
            renderer.Preset = VisualTipOfficePreset.DeepBlue;
            this.mErrorVtp.Renderer = renderer;
            // In Manual mode the error tips appear only when code shows them.
            this.mErrorVtp.DisplayMode = VisualTipDisplayMode.Manual;
            this.mErrorVtp.Opacity = 1;
        }
        
        #endregion

        public OBDEREN.PRINOMEX.Domain.IPmbusProject PmbusProject
        {
			get { return this.mPmbusProject; }
			set { this.mPmbusProject = value; }
		}

        public string Topic
        {
            get { return this._topic; }
            set { this._topic = value; }
        }

        public global::PRINOMEX.PropertyStuff.AppPreferences AppPreferences
        {
            get { return this._appPreferences; }
            set
            {
                _appPreferences = value;
                // Assigning SelectedObject and refreshing makes each property pass through
                // OnPropertyPreFilterOut again.
                this.SelectedObject = value;
                this.RefreshProperties();
            }
        }

        public void ReSyncPropertiesFromGUISelection()
        {
        }

        #region PropertyGrid Stuff
        /// <summary>
        /// Pre-Screen each property-item, some application rules
        /// are applied here
        /// </summary>
        /// <param name="e">Provides data for the PropertyPreFilterOut event.</param>
        /// <remarks>Properties are filtered out by attributes and by the selected topic.</remarks>
        protected override void OnPropertyPreFilterOut(PropertyPreFilterOutEventArgs e)
        {
            base.OnPropertyPreFilterOut(e);


            // enable hide properties by attributes
            bool isLTOnly = false;
            string topic = null;
            // An LTOnlyAttribute ends the loop at once, so a TopicAttribute after it is not read
            // and topic stays null. topic also stays null when the property has no TopicAttribute.
            foreach (Attribute attr in e.PropertyDescriptor.Attributes)
            {
                if (attr is global::PRINOMEX.PropertyStuff.AppPreferences.LTOnlyAttribute)
                {
                    isLTOnly = true;
                    break;
                }
                else if (attr is global::PRINOMEX.PropertyStuff.AppPreferences.TopicAttribute)
                {
                    topic = ((global::PRINOMEX.PropertyStuff.AppPreferences.TopicAttribute)attr).Topic;
                }
            }

            bool hideBecauseNoAnalog = false;
            
            // With hideBecauseNoAnalog false, an LTOnly property is hidden exactly when
            // Utils.HasAnalogEmail is false.
            if (isLTOnly && !hideBecauseNoAnalog && !Utils.HasAnalogEmail)
            {
                e.FilterOut = PropertyPreFilterOutEventArgs.FilterModes.FilterOut;
            }

            // Example: with Topic set to A, a property tagged A stays. One tagged B, or one whose
            // topic is null, is filtered out, because Equals(null) returns false.
            if (!string.IsNullOrEmpty(this._topic) && !this._topic.Equals(topic))
            {
                e.FilterOut = PropertyPreFilterOutEventArgs.FilterModes.FilterOut;
            }
        }

        protected override void OnValueValidation(ValueValidationEventArgs e)
        {
            base.OnValueValidation(e);
            // The result is a flag value, so the ErrorCode bits are tested with a mask.
            if ((e.ValueValidationResult & PropertyValue.ValueValidationResult.ErrorCode) != 0)
            {
                // A tip is shown only in KeepFocus mode, and only when none is already displayed.
                if (this.ValueNotValidBehaviorMode == ValueNotValidBehaviorModes.KeepFocus
                    && !visualTipProvider1.IsTipDisplayed)
                {

                    // The editor's TextBox is preferred. If it has none, the in-place control
                    // itself is used when it is a TextBoxBase; otherwise no tip is shown.
                    Control txtbox = (this.InPlaceControl as IInPlaceControl).TextBox;
                    if (txtbox == null)
                    {
                        txtbox = this.InPlaceControl as TextBoxBase;
                    }
                    if (txtbox != null)
                    {
                        this.mValidationError.Text = e.Message;
                        this.mValidationError.FooterText = LioResources.TypeAValidValue;
                        // This copies the tip's current font with the Regular style.
                        this.mValidationError.Font = new Font(this.mValidationError.Font, FontStyle.Regular);
                        this.mValidationError.Title = e.PropertyEnum.Property.DisplayName;
                        // The tip is bound to the failing property's enumerator before it is
                        // shown.
                        this.visualTipProvider1.SetVisualTip(
                            e.PropertyEnum, this.mValidationError);
                        //
                        Rectangle screenBounds = txtbox.RectangleToScreen(this.InPlaceControl.ClientRectangle);
                        // Typing, clicking, focus loss or a text change hides the tip, and Escape
                        // is still passed to the editor.
                        VisualTipDisplayOptions options =
                            VisualTipDisplayOptions.HideOnKeyDown |
                            VisualTipDisplayOptions.HideOnKeyPress |
                            VisualTipDisplayOptions.HideOnMouseDown |
                            VisualTipDisplayOptions.HideOnLostFocus |
                            VisualTipDisplayOptions.HideOnTextChanged |
                            VisualTipDisplayOptions.ForwardEscapeKey;
                        this.visualTipProvider1.ShowTip(
                            this.mValidationError,
                            screenBounds, txtbox, options);
                    }
                }
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // This disposes the container, including visualTipProvider1.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.components = new System.ComponentModel.Container();
            // 
            // CltPreferencesPropertyGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CltPreferencesPropertyGrid";
            this.Size = new System.Drawing.Size(707, 483);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
