namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    partial class CltWizardForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnExitProgram;
        private System.Windows.Forms.Panel panelBottomControls;
        private System.Windows.Forms.Panel panelStepGuide;
        private System.Windows.Forms.ListView mStepGuideList;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label mStepTitle2;
        private System.Windows.Forms.Panel mCurrentContentPane;
        private System.Windows.Forms.ImageList mImageList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label mStepTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label mLabelWizardDone;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panelDefaultControls;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CltWizardForm));
            this.btnExitProgram = new System.Windows.Forms.Button();
            this.panelBottomControls = new System.Windows.Forms.Panel();
            this.panelDefaultControls = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panelStepGuide = new System.Windows.Forms.Panel();
            this.mStepGuideList = new System.Windows.Forms.ListView();
            this.mImageList = new System.Windows.Forms.ImageList(this.components);
            this.mCurrentContentPane = new System.Windows.Forms.Panel();
            this.mLabelWizardDone = new System.Windows.Forms.Label();
            this.mStepTitle2 = new System.Windows.Forms.Label();
            this.mStepTitle = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelBottomControls.SuspendLayout();
            this.panelDefaultControls.SuspendLayout();
            this.panelStepGuide.SuspendLayout();
            this.mCurrentContentPane.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExitProgram
            // 
            this.btnExitProgram.Location = new System.Drawing.Point(284, 8);
            this.btnExitProgram.Margin = new System.Windows.Forms.Padding(2);
            this.btnExitProgram.Name = "btnExitProgram";
            this.btnExitProgram.Size = new System.Drawing.Size(101, 35);
            this.btnExitProgram.TabIndex = 2;
            this.btnExitProgram.Text = "Exit Program";
            this.btnExitProgram.UseVisualStyleBackColor = true;
            this.btnExitProgram.Click += new System.EventHandler(this.btnExitProgram_Click);
            // 
            // panelBottomControls
            // 
            this.panelBottomControls.Controls.Add(this.panelDefaultControls);
            this.panelBottomControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottomControls.Location = new System.Drawing.Point(0, 282);
            this.panelBottomControls.Margin = new System.Windows.Forms.Padding(2);
            this.panelBottomControls.Name = "panelBottomControls";
            this.panelBottomControls.Size = new System.Drawing.Size(577, 54);
            this.panelBottomControls.TabIndex = 4;
            this.panelBottomControls.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panelDefaultControls
            // 
            this.panelDefaultControls.Controls.Add(this.button1);
            this.panelDefaultControls.Controls.Add(this.btnExitProgram);
            this.panelDefaultControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDefaultControls.Location = new System.Drawing.Point(0, 0);
            this.panelDefaultControls.Name = "panelDefaultControls";
            this.panelDefaultControls.Size = new System.Drawing.Size(577, 54);
            this.panelDefaultControls.TabIndex = 5;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(11, 8);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(101, 35);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // panelStepGuide
            // 
            this.panelStepGuide.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelStepGuide.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelStepGuide.Controls.Add(this.mStepGuideList);
            this.panelStepGuide.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelStepGuide.Location = new System.Drawing.Point(0, 55);
            this.panelStepGuide.Margin = new System.Windows.Forms.Padding(2);
            this.panelStepGuide.Name = "panelStepGuide";
            this.panelStepGuide.Size = new System.Drawing.Size(128, 227);
            this.panelStepGuide.TabIndex = 5;
            // 
            // mStepGuideList
            // 
            this.mStepGuideList.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.mStepGuideList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mStepGuideList.Enabled = false;
            this.mStepGuideList.HideSelection = false;
            this.mStepGuideList.LargeImageList = this.mImageList;
            this.mStepGuideList.Location = new System.Drawing.Point(0, 0);
            this.mStepGuideList.Margin = new System.Windows.Forms.Padding(2);
            this.mStepGuideList.Name = "mStepGuideList";
            this.mStepGuideList.Size = new System.Drawing.Size(124, 223);
            this.mStepGuideList.TabIndex = 0;
            this.mStepGuideList.UseCompatibleStateImageBehavior = false;
            // 
            // mImageList
            // 
            this.mImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.mImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.mImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mCurrentContentPane
            // 
            this.mCurrentContentPane.AutoSize = true;
            this.mCurrentContentPane.BackColor = System.Drawing.Color.LightSteelBlue;
            this.mCurrentContentPane.Controls.Add(this.mLabelWizardDone);
            this.mCurrentContentPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCurrentContentPane.Location = new System.Drawing.Point(0, 54);
            this.mCurrentContentPane.Margin = new System.Windows.Forms.Padding(3, 50, 3, 3);
            this.mCurrentContentPane.Name = "mCurrentContentPane";
            this.mCurrentContentPane.Size = new System.Drawing.Size(445, 169);
            this.mCurrentContentPane.TabIndex = 7;
            // 
            // mLabelWizardDone
            // 
            this.mLabelWizardDone.BackColor = System.Drawing.Color.LightSteelBlue;
            this.mLabelWizardDone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mLabelWizardDone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLabelWizardDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelWizardDone.Location = new System.Drawing.Point(0, 0);
            this.mLabelWizardDone.Name = "mLabelWizardDone";
            this.mLabelWizardDone.Size = new System.Drawing.Size(445, 169);
            this.mLabelWizardDone.TabIndex = 1;
            this.mLabelWizardDone.Text = "The wizard is complete.";
            this.mLabelWizardDone.Visible = false;
            // 
            // mStepTitle2
            // 
            this.mStepTitle2.BackColor = System.Drawing.Color.Black;
            this.mStepTitle2.Dock = System.Windows.Forms.DockStyle.Top;
            this.mStepTitle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mStepTitle2.ForeColor = System.Drawing.Color.White;
            this.mStepTitle2.Location = new System.Drawing.Point(128, 55);
            this.mStepTitle2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mStepTitle2.Name = "mStepTitle2";
            this.mStepTitle2.Size = new System.Drawing.Size(449, 25);
            this.mStepTitle2.TabIndex = 0;
            this.mStepTitle2.Text = "Welcome";
            this.mStepTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mStepTitle
            // 
            this.mStepTitle.BackColor = System.Drawing.Color.Maroon;
            this.mStepTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.mStepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mStepTitle.ForeColor = System.Drawing.Color.White;
            this.mStepTitle.Location = new System.Drawing.Point(0, 0);
            this.mStepTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mStepTitle.Name = "mStepTitle";
            this.mStepTitle.Size = new System.Drawing.Size(445, 26);
            this.mStepTitle.TabIndex = 1;
            this.mStepTitle.Text = "Step";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(577, 55);
            this.panel3.TabIndex = 6;
            this.panel3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseUp);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Maroon;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(280, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(297, 55);
            this.label1.TabIndex = 1;
            this.label1.Text = "Wizard";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DimGray;
            this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(280, 55);
            this.panel6.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.LightSlateGray;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(4);
            this.label2.Size = new System.Drawing.Size(91, 25);
            this.label2.TabIndex = 8;
            this.label2.Text = "Instructions";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 26);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(445, 28);
            this.panel4.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.AutoSize = true;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.mCurrentContentPane);
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Controls.Add(this.mStepTitle);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(128, 55);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(449, 227);
            this.panel5.TabIndex = 2;
            // 
            // CltWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(577, 336);
            this.Controls.Add(this.mStepTitle2);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panelStepGuide);
            this.Controls.Add(this.panelBottomControls);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CltWizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wizard";
            this.ResizeEnd += new System.EventHandler(this.CltWizardForm_ResizeEnd);
            this.panelBottomControls.ResumeLayout(false);
            this.panelDefaultControls.ResumeLayout(false);
            this.panelStepGuide.ResumeLayout(false);
            this.mCurrentContentPane.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
