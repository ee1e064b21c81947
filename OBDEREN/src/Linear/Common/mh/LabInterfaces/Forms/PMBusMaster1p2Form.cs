/*
 * Hosts one PMBusMaster1p2Control at the form's origin and keeps the form's client area the same
 * size as that control. The size is copied once the designer code has built the control, and again
 * each time the control raises SizeChanged. The Master property passes straight through to the
 * hosted control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces.Forms
{
	public class PMBusMaster1p2Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private Controls.PMBusMaster1p2Control controlMaster;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PMBusMaster1p2Form()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Overrides the designer's 351x135 client size so the form fits the control's actual
            // size exactly.
            ClientSize = new Size(this.controlMaster.Width,this.controlMaster.Height);

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnControlSizeChange(object sender, EventArgs e)
        {
            // Runs on every SizeChanged of the hosted control, so the form grows and shrinks with
            // it.
            ClientSize = new Size(this.controlMaster.Width, this.controlMaster.Height);
        }

        public IPMBusMaster1p2 Master
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The form keeps no value of its own; reads and writes go to the hosted control.
                return controlMaster.Master;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                controlMaster.Master = value;
            }
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
		{
            this.controlMaster = new Linear.common.mh.LabInterfaces.Controls.PMBusMaster1p2Control();
            this.SuspendLayout();
            // 
            // controlMaster
            // 
            this.controlMaster.Command = 0;
            this.controlMaster.Location = new System.Drawing.Point(0, 0);
            this.controlMaster.Master = null;
            this.controlMaster.Name = "controlMaster";
            this.controlMaster.Size = new System.Drawing.Size(344, 130);
            this.controlMaster.SlaveAddress = ((byte)(91));
            this.controlMaster.TabIndex = 0;
            this.controlMaster.SizeChanged += new System.EventHandler(this.OnControlSizeChange);
            // 
            // PMBusMaster1p2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 135);
            this.Controls.Add(this.controlMaster);
            this.Name = "PMBusMaster1p2Form";
            this.Text = "PMBusMaster1p2Form";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
