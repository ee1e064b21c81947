/*
 * Tool panel with one link that opens the system task wizard; InitializeComponent builds the link
 * and wires its click handler, which works through the wizard's shared Instance instead of
 * creating a new wizard.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.SystemTaskWizard;

namespace OBDEREN.PRINOMEX.UserInterface.Controls;

public class TaskPane : AdjustableToolPanel
{
	private IContainer components;

	private LinkLabel lblCreateSystem;

	public TaskPane()
	{
		InitializeComponent();
	}

	private void TaskPane_Load(object sender, EventArgs e)
	{
	}

	private void lblCreateSystem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		// A click shows the single wizard instance with this pane as its owner, or brings it forward if already visible.
		if (SystemTaskWizard.Instance.Visible)
		{
			SystemTaskWizard.Instance.Activate();
			return;
		}
		SystemTaskWizard.Instance.Show(this);
	}

	protected override void Dispose(bool disposing)
	{
		// The components container is released only on an explicit dispose; the base class then
		// releases its own resources.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(TaskPane));
		lblCreateSystem = new System.Windows.Forms.LinkLabel();
		SuspendLayout();
		lblCreateSystem.AutoSize = true;
		lblCreateSystem.Location = new System.Drawing.Point(13, 13);
		lblCreateSystem.Name = "lblCreateSystem";
		lblCreateSystem.Size = new System.Drawing.Size(94, 13);
		lblCreateSystem.TabIndex = 0;
		lblCreateSystem.TabStop = true;
		lblCreateSystem.Text = "Create new system";
		lblCreateSystem.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lblCreateSystem_LinkClicked);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(284, 262);
		base.Controls.Add(lblCreateSystem);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		base.Name = "TaskPane";
		base.Text = "TaskPane";
		base.Load += new System.EventHandler(TaskPane_Load);
		ResumeLayout(false);
		PerformLayout();
	}
}
