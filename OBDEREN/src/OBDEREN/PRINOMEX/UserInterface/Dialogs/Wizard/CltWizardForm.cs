using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using OBDEREN.PRINOMEX.UserInterface.Graphics;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public partial class CltWizardForm : Form, IAdvance
    {
        private delegate void VoidDelegate();
        int mCurrentIndex = 0;
        IWizardPane mCurrentStep = null;
        IWizardPane mLastStep = null;
        System.Windows.Forms.Control _parent = null;
        List<IWizardPane> mWizardPages = new List<IWizardPane>();
        private eWizardCancelReason _cancelReason;
        string _welcomeMessage = "Welcome to the LorveRia DC1613B demo";

        public CltWizardForm(System.Windows.Forms.Control parent)
        {
            _parent = parent;
            InitializeComponent();

            mImageList.Images.Clear();
            string resourceFolder = "OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.Resources.";
            AlphaImageList.AddEmbeddedResource( resourceFolder + "img_step_incomplete.png", mImageList);
            AlphaImageList.AddEmbeddedResource( resourceFolder + "img_step_current.png", mImageList);
            AlphaImageList.AddEmbeddedResource( resourceFolder + "img_step_completed.png", mImageList);
            // WorkOffline is the default, so closing by any path that does not set a reason
            // reports WorkOffline.
            this.CancelReason = eWizardCancelReason.WorkOffline;
            this.Load += new EventHandler(CltWizardForm_Load);
        }

        public List<IWizardPane> WizardPages
        {
            get    { return mWizardPages; }
            // Assigning pages resets the index and the step list but shows no step.
            // InitializeState must follow to display the first page.
            set
            {
                mWizardPages = value;
                mSetupPages();
            }
        }
     

        /// <summary>
        /// Sets the wizard titles (main titles on wizard form and 
        /// form title is same value)
        /// </summary>
        public string WizardTitle
        {
            get { return label1.Text; }
            set 
            {
                label1.Text = value;
                this.Text = value;
            }
        }

        public int WizardTitleHeight
        {
            get { return panel3.Height; }
            set { panel3.Height = value; }
        }

        public string Subtitle
        {
            get { return _welcomeMessage; }
            set 
            {
                _welcomeMessage = value;
                mStepTitle2.Text = _welcomeMessage ;
            }
        }
        /// <summary>
        /// Indicates why the wizard was cancelled.  Will be valid after 
        /// DialogResult = eDialogResult.Cancel 
        /// </summary>
        public eWizardCancelReason CancelReason
        {
            get { return _cancelReason; }
            private set { _cancelReason = value; }
        }

        public void ShowWriteFirmwareButton(bool show)
        {

            // The delegate body is empty. The call only forces a synchronous round trip to the UI
            // thread, and the show argument is not used.
            VoidDelegate del = delegate()
            {
            };
            if (_parent != null)
            {
                _parent.Invoke(del);
            }
            else
            {
                this.Invoke(del);
            }
        }

        public void ShowExitButton(bool b)
        {
            btnExitProgram.Visible = b;
        }

        public void EnableSelectButtons(bool enableButtons) 
        {
            // Only the two connect page types accept this. Passing false does nothing, so this can
            // enable the buttons but never disable them.
            if (mCurrentStep != null && enableButtons)
            {
                if (mCurrentStep.GetType() == typeof(ConnectionWizard.CltWizardPageConnectDemoBoard))
                {
                    ConnectionWizard.CltWizardPageConnectDemoBoard page = (ConnectionWizard.CltWizardPageConnectDemoBoard)mCurrentStep;
                    page.EnableSelectButtons(enableButtons);
                }
                else if (mCurrentStep.GetType() == typeof(CltWizardPageConnectDc590))
                {
                    CltWizardPageConnectDc590 page = (CltWizardPageConnectDc590)mCurrentStep;
                    page.EnableSelectButtons(enableButtons);
                }
            }
        }

        public void ShowDefaultControls(bool b)
        {
            panelBottomControls.Visible = b;
        }

        public void Back()
        {
            MessageBox.Show("Back");
        }

        public void Finish()
        {
            this.Next(mCurrentStep);
        }

        public void ExitProgram()
        {
            // Abort marks a full program exit, separate from the Cancel results that carry a
            // CancelReason.
            this.DialogResult = DialogResult.Abort;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown (e);
            Update();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }


        internal DialogResult ShowWizard()
        {
            // Without a current step, that is before InitializeState or with no pages, the dialog
            // is not shown and Cancel is returned.
            DialogResult r = System.Windows.Forms.DialogResult.Cancel;
            if (mCurrentStep != null)
            {
                this.Update();
                // TopMost is set only while the dialog opens. The Load handler clears it after
                // bringing the form forward.
                TopMost = true;
                r = this.ShowDialog();
            }
            return r;
        }

        // Sets the control used for the Control.Invoke calls, resets the
        // step list and shows the first step.
        // The _parent can be null, in which case this form is used for
        // the Control.Invoke calls.
        internal void InitializeState(Control parent)
        {
            this._parent = parent;
            mSetupPages();
            mStepTitle.Visible = true;
            mStepTitle2.Text = this._welcomeMessage;
            this.BringToFront();
            mShowNext();
        }

        internal void OpenProject()
        {
            CancelReason = eWizardCancelReason.OpenProject;
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        internal void SelectChipManually()
        {
            CancelReason = eWizardCancelReason.WorkOffline;
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void CltWizardForm_Load(object sender, EventArgs e)
        {
            this.BringToFront(); Activate(); 
            this.Focus();
            this.TopMost = false;
        }

        void mSetupPages()
        {
            mCurrentIndex        = 0;
            mCurrentStep         = null;
            mLastStep            = null;

            mStepGuideList.BeginUpdate();
            try
            {
                mStepGuideList.Items.Clear();
                int i = 1;
                // Every page gets this form as its advance callback here. Pages that are swapped
                // in later without going through WizardPages or InitializeState have no callback.
                foreach (IWizardPane p in mWizardPages)
                {
                    // Step numbers are 1-based, and the format matches the step title set in
                    // mShowNext. For example, the third page becomes "3.  <Title>".
                    string title = string.Format("{0}.  {1}", i, p.Title);
                    ListViewItem item = new ListViewItem(title);
                    item.ImageIndex = (int)eWizardImageIndex.IncompleteItem ;
                    mStepGuideList.Items.Add(item);
                    {
                        p.SetAdvanceCallback(this);
                        i++;
                    }
                }
                // The first item is marked current up front, because mGetNextPane only restyles
                // items when it runs.
                if (mStepGuideList.Items.Count > 0)
                {
                    mStepGuideList.Items[0].ImageIndex = (int)eWizardImageIndex.CurrentItem;
                }
            }
            finally
            {
                mStepGuideList.EndUpdate();
            }
        }

        /// <summary>
        /// Gets the next pane.  
        /// </summary>
        /// <returns>
        /// This sets mCurrentStep to the next pane in the sequence and then returns it.
        /// </returns>
        private IWizardPane mGetNextPane()
        {
            IWizardPane r = null;
            // A null current step means a fresh start at index 0. mSetupPages clears it, so a
            // restart always begins at the first page.
            if (mCurrentStep == null)
            {
                mCurrentIndex = 0;
            }
            else
            {
                // Keep the outgoing pane so the next pane's Initialize can read state from the
                // step before it.
                mLastStep = mCurrentStep;
                mCurrentIndex++;
            }

            if (mCurrentIndex < mWizardPages.Count)
            {
                mCurrentStep = mWizardPages[mCurrentIndex];
                r = mCurrentStep;
            }
            // Uses <= rather than <, so the pass that runs off the end still repaints the list.
            // Then every step shows as completed and none as current, since no item index equals
            // Count.
            if (mCurrentIndex <= mWizardPages.Count)
            {
                // Update the graphics lists
                int count = 0;
                foreach (ListViewItem item in mStepGuideList.Items)
                {
                    if (mCurrentIndex == count)
                    {
                        mStepGuideList.Items[count].ImageIndex = (int)eWizardImageIndex.CurrentItem;
                    }
                    else if (count <  mCurrentIndex)
                    {
                        mStepGuideList.Items[count].ImageIndex = (int)eWizardImageIndex.CompleteItem;
                    }
                    count++;
                }
            }

            // Past the last page the wizard closes itself with OK. An empty page list reaches here
            // on the first call. A page that calls Next from its final step therefore ends the
            // dialog instead of showing a blank step.
            if (mCurrentIndex >= mWizardPages.Count)
            {
                // Remove the content control from the current content pane
                mCurrentStep = null;
                mCurrentContentPane.Controls.Clear();
                
                // Create a panel to hold the done label inside the
                // content pane.
                Panel wizardDonePnl = new Panel();
                wizardDonePnl.AutoSize = true;
                wizardDonePnl.Dock = DockStyle.Fill;
                wizardDonePnl.Controls.Add(this.mLabelWizardDone);
                
                mCurrentContentPane.Controls.Add(wizardDonePnl);

                // Reposition the done label within the 
                // panel.
                this.mLabelWizardDone.Dock = DockStyle.Fill;
                mLabelWizardDone.BringToFront();
                
                // Update for visual change
                mCurrentContentPane.Update();
                mLabelWizardDone.Update();                 
                
                // Change the title and hide the step title
                mStepTitle2.Text = 
                    "In the DC115B HW Manager window -- select the chip type -- or other another demo board from the dropdown menu box.";
                mStepTitle.Visible = false;
                                 
                // Signal that the form is complete.
                this.Update();
                // Pump messages so the done label is painted before the dialog result closes the
                // form.
                Application.DoEvents();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            // A null result means the wizard has finished, so only a real pane gets its
            // back-reference to this form.
            if(r != null) r.WizardForm = this;
            return r;
        }


        /// <summary>
        /// Gets next pane and updates UI for user
        /// </summary>
        private void mShowNext()
        {
            // Advance to the next panel in the sequence
            mCurrentStep = mGetNextPane();
            mShowCurrentStep();
            this.Update();
        }

        /// <summary>
        /// Shows the current step, if any: its bottom buttons, exit button, title and content,
        /// then runs its DoStep.
        /// </summary>
        private void mShowCurrentStep()
        {
            if (mCurrentStep != null)
            {
                // Each step supplies its own bottom button control. The previous one is removed so
                // only one is docked at a time.
                panelBottomControls.Controls.Clear();
                // Show the buttons on this form that are unique
                // to the step currently being displayed.
                Control uc = mCurrentStep.WizardControls;
                panelBottomControls.Controls.Add(uc);
                uc.Visible = true;
                uc.Dock = DockStyle.Fill;
                
                // Hide the "exit" button if the step sets it up that way
                btnExitProgram.Visible = mCurrentStep.ShowExitButton;

                // Initialize runs before the title is read, so a title that changes during
                // Initialize is the one shown.
                mCurrentStep.Initialize(mLastStep);

                // Update the title in case a step changed
                // state in a way that would change the title
                // The step number is added here..
                mStepTitle.Text = string.Format("{0}.  {1}", mCurrentIndex + 1, mCurrentStep.Title);

                mCurrentContentPane.Controls.Clear();
                // Pages are expected to be UserControls. Any other IWizardPane leaves the content
                // pane empty.
                mCurrentContentPane.Controls.Add(mCurrentStep as UserControl);
                mCurrentStep.DoStep();
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the exit hard button click and exits the program hard
        /// </summary>
        private void btnExitProgram_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
        }

        private void panel3_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The current step can call this method to pass a percentage of completion value
        /// (Not currently used.)
        /// </summary>
        /// <param name="percent"></param>
        private void ReportProgressCallback(float percent)
        {
        }

        /// <summary>
        /// The main window GUI performs this operation.  
        /// This is not a resizeable form.
        /// </summary>        
        private void CltWizardForm_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        #region "IAdvance interface implementation"
        // Current strategy:
        // Called by multiple threads...
        public void Next(IWizardPane referrer)
        {
            VoidDelegate del = mShowNext;
            // Before the handle exists BeginInvoke would throw, so requests made then are dropped
            // rather than queued.
            if (this.IsHandleCreated == false) { return; }
            if (_parent != null)
            {
                _parent.BeginInvoke(del);
            }
            else
            {
                this.BeginInvoke(del);
            }
        }


        /// <summary>
        /// Skips from the current location to the location after the last
        /// instance of the step with the type specified, i.e.,
        /// the type of the class of the object with the specified type
        /// at the next open location after the referrer as long as the 
        /// referrer is the current step.
        /// </summary>
        /// <param name="t"></param>
        /// <param name="referrer"></param>
        public void SkipTo(Type t, IWizardPane referrer)
        {
            VoidDelegate del = delegate ()
            {
                mSkipTo(t, referrer);
            };

            // Unlike Next, this blocks the caller until the skip has run. It also has no handle
            // check, so calling it before the form is shown will throw.
            if (_parent != null)
            {
                _parent.Invoke(del);
            }
            else
            {
                this.Invoke(del);
            }
        }
        #endregion

        public bool ShowStepGuide 
        {
            get { return panelStepGuide.Visible; } 
            set { panelStepGuide.Visible = value; }
        }

        public enum eWizardImageIndex
        {
            IncompleteItem, CurrentItem, CompleteItem
        }

        public Control WizardControls 
        { 
            get { return panelDefaultControls; }
        }

 


        /// <summary>
        /// Skips from the current location to the location after the last
        /// instance of the step with the type specified, i.e.,
        /// the type of the class of the object with the specified type
        /// at the next open location after the referrer as long as the 
        /// referrer is the current step.
        /// Used in selecting the next step.  Especially for branching
        /// that the linear framework isn't built to support well by
        /// default.
        /// </summary>
        private void mSkipTo(Type t, IWizardPane referer)
        {
            // Advances at least once, so a referrer that is itself of type t is skipped over. The
            // search only looks forward. If no later page has the type, mGetNextPane runs off the
            // end and the wizard closes with OK.
            mCurrentStep = mGetNextPane();
            do
            {
                // A null step here means the end was reached and the form closed, so the loop ends
                // without touching any controls.
                if (mCurrentStep != null)
                {
                    if (mCurrentStep.GetType() == t)
                    {
                        // This path shows the step in the same way as mShowNext.
                        mShowCurrentStep();
                        break;
                    }
                    else
                    {
                        mCurrentStep = mGetNextPane();
                    }
                }
            } while (mCurrentStep != null);
            this.Update();
        }

        public void StartOver()
        {
            VoidDelegate del = delegate()
            {
                this.InitializeState(_parent);
            };
            // A restart requested before the handle exists is ignored. InitializeState is normally
            // called directly in that case.
            if (this.IsHandleCreated == false) { return; }
            if (_parent != null)
            {
                _parent.Invoke(del);
            }
            else
            {
                this.Invoke(del);
            }
        }
    }
}
