/*
 * Base wizard pane that builds a hidden, bottom-docked ProgrammingWizardControls strip, links the
 * strip back to this pane, offers it as the pane's wizard controls and hides the exit button.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class OrderLTPartsWizardPaneBase : CltWizardPaneBase
    {
        private System.ComponentModel.IContainer components;
        protected ProgrammingWizard.ProgrammingWizardControls programmingWizardControls1;

        #region Constructor, Dispose, InitializeComponent

        public OrderLTPartsWizardPaneBase()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which creates the strip and sets its
            // WizardPane to null.
            programmingWizardControls1.WizardPane = this;
        }

        #endregion

        #region Public Members

        public override Control WizardControls { get { return programmingWizardControls1; } }

        public override bool ShowExitButton { get { return false; } }

        #endregion

        #region Protected Members

        protected override void Dispose(bool disposing)
        {
            // Nothing shown assigns components, so this check keeps Dispose from using null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Members

        /// <summary>
        /// The strip sits at y 501 because the pane's height minus the strip's is 562 - 61 = 501.
        /// </summary>
        private void InitializeComponent()
        {
            this.programmingWizardControls1 = new ProgrammingWizard.ProgrammingWizardControls();
            this.SuspendLayout();
            // 
            // programmingWizardControls1
            // 
            this.programmingWizardControls1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.programmingWizardControls1.Location = new System.Drawing.Point(0, 501);
            this.programmingWizardControls1.Name = "";
            this.programmingWizardControls1.ProgrammingWizard = null;
            this.programmingWizardControls1.Size = new System.Drawing.Size(688, 61);
            this.programmingWizardControls1.TabIndex = 1;
            this.programmingWizardControls1.Visible = false;
            this.programmingWizardControls1.WizardPane = null;
            // 
            // OrderLTPartsWizardPaneBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.programmingWizardControls1);
            this.Name = "";
            this.Size = new System.Drawing.Size(688, 562);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
