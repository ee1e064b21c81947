/*
 * Shows a header label above a bracket drawn by two nested panels. The outer panel's colour shows
 * only through its 2-pixel padding on the left, top and right of the inner panel, so the bracket
 * is open at the bottom.
 */
using System;
using System.Windows.Forms;
using Linear.Common;
using System.ComponentModel;
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
	public class BracketHeader : UserControl
	{
		private IContainer components;
		private Panel panel6;
		private Panel panel7;
		private Label lblHeader;

		public BracketHeader()
		{
			InitializeComponent();
		}

		public string HeaderText
		{
			get { return lblHeader.Text; }
			set{ lblHeader.Text = value; }
		}

		public Color BracketLineColor
		{
			get { return panel6.BackColor; }
			// The label text and the bracket lines share one colour. The getter reads it back from
			// the outer panel only.
			set
			{
				panel6.BackColor = value;
				lblHeader.ForeColor = value;
			}
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged( e );
			// The inner panel copies the control's background so that only the padding strip shows
			// the bracket colour.
			panel7.BackColor = BackColor;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.panel6 = new Panel();
			this.panel7 = new Panel();
			this.lblHeader = new Label();
			this.panel6.SuspendLayout();
			this.SuspendLayout();
			//
			// panel6
			//
			this.panel6.BackColor = Color.Blue;
			this.panel6.Controls.Add( this.panel7 );
			this.panel6.Dock = DockStyle.Fill;
			this.panel6.Location = new Point( 0, 20 );
			this.panel6.Name = "panel6";
			this.panel6.Padding = new Padding( 2, 2, 2, 0 );
			this.panel6.Size = new Size( 272, 30 );
			this.panel6.TabIndex = 49;
			//
			// panel7
			//
			this.panel7.BackColor = SystemColors.Control;
			this.panel7.Dock = DockStyle.Fill;
			this.panel7.Location = new Point( 2, 2 );
			this.panel7.Name = "panel7";
			this.panel7.Size = new Size( 268, 28 );
			this.panel7.TabIndex = 0;
			//
			// lblHeader
			//
			this.lblHeader.Dock = DockStyle.Top;
			this.lblHeader.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblHeader.ForeColor = Color.Blue;
			this.lblHeader.Location = new Point( 0, 0 );
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new Size( 272, 20 );
			this.lblHeader.TabIndex = 48;
			this.lblHeader.Text = "Header";
			this.lblHeader.TextAlign = ContentAlignment.TopCenter;
			//
			// BracketHeader
			//
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add( this.panel6 );
			this.Controls.Add( this.lblHeader );
			this.Name = "BracketHeader";
			this.Size = new Size( 272, 50 );
			this.panel6.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	}
}
