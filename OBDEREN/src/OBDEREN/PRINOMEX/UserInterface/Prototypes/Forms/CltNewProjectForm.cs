/*
 * Dialog that lists the available project templates in a tree and lets the user create a project
 * from one of them. The constructor adds one node per template and stores the template in the
 * node's Tag. Each selection change refreshes the description label and enables OK only while a
 * template is selected. OK sets DialogResult.OK, runs the chosen template's wizard straight
 * through to FinishProject using a temporary file path, and closes the form; Cancel sets
 * DialogResult.Cancel and closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Shows a list of available project types to open.  Returns from ShowDialog DialogResult.OK or DialogResult.Canceled if successful
    /// or not.
    /// </summary>
    public class CltNewProjectForm : Form
    {
        public CltNewProjectForm()
        {
            InitializeComponent();
            // ProjectTypes.Templates builds a new list on every read, so the form keeps its own
            // instances for the lifetime of the dialog.
            this.mTemplates = ProjectTypes.Templates;
            foreach (IProjectTemplate template in mTemplates)
            {
                TreeNode node = new TreeNode(template.Name);
                node.Tag = template;
                treeviewProjectType.Nodes.Add(node);
            }
        }

        private void treeviewProjectType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            mUPdateGUI();
        }

        /// <summary>
        /// Reads the template back from the selected node's Tag, which the constructor set, and
        /// keeps mSelectedTemplate, the description text and the OK button's enabled state in step
        /// with each other.
        /// </summary>
        private void mUPdateGUI()
        {
            if (treeviewProjectType.SelectedNode != null)
            {
                mSelectedTemplate = treeviewProjectType.SelectedNode.Tag as IProjectTemplate;
                this.labelProjectDescription.Text = mSelectedTemplate.Description;
            }
            else
            {
                mSelectedTemplate = null;
                this.labelProjectDescription.Text = LocalizationStrings.RssNoProjectTypeSelected;
            }
            btnOK.Enabled = mSelectedTemplate != null;
        }
        #region GUI drive code - added, unedited
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Guards against a click while nothing is selected, because the OK button's enabled
            // state is only updated after a selection event.
            if (mSelectedTemplate == null)
                return;
            DialogResult = DialogResult.OK;
            // The wizard gets a fresh temporary file name and the fixed project name "New
            // Project", and FinishProject is called right away, since these wizards have no steps
            // to show.
            mSelectedTemplate.StartCreationWizard(System.IO.Path.GetTempFileName(), "New Project").FinishProject();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeviewProjectType = new System.Windows.Forms.TreeView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelProjectDescription = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeviewProjectType
            // 
            this.treeviewProjectType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeviewProjectType.Location = new System.Drawing.Point(4, 17);
            this.treeviewProjectType.Name = "treeviewProjectType";
            this.treeviewProjectType.Size = new System.Drawing.Size(577, 314);
            this.treeviewProjectType.TabIndex = 0;
            this.treeviewProjectType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeviewProjectType_AfterSelect);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(426, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(507, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Project types found:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(4, 331);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(577, 32);
            this.panel1.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.labelProjectDescription);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(4, 264);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.panel2.Size = new System.Drawing.Size(577, 67);
            this.panel2.TabIndex = 8;
            // 
            // labelProjectDescription
            // 
            this.labelProjectDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelProjectDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelProjectDescription.ForeColor = System.Drawing.Color.Maroon;
            this.labelProjectDescription.Location = new System.Drawing.Point(0, 4);
            this.labelProjectDescription.Margin = new System.Windows.Forms.Padding(3);
            this.labelProjectDescription.Name = "labelProjectDescription";
            this.labelProjectDescription.Size = new System.Drawing.Size(577, 59);
            this.labelProjectDescription.TabIndex = 3;
            // 
            // CltNewProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 367);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.treeviewProjectType);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "CltProjectCreationForm";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Text = "Create new project";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Fields

        /// <summary>
        /// Templates from ProjectTypes, in the same order as the tree nodes; each one is also
        /// stored in a node's Tag.
        /// </summary>
        private List<IProjectTemplate> mTemplates;
        /// <summary>
        /// Template of the currently selected node, or null when no node is selected; the OK button
        /// acts on this value.
        /// </summary>
        private IProjectTemplate mSelectedTemplate;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeviewProjectType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelProjectDescription;

        #endregion
    }
}
