/*
 * A form, 664 by 555 at design size, that ShowMovie displays and then maximizes. It is owned by
 * the given parent form, or unowned when the parent is null.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class PresentationWatcher : System.Windows.Forms.Form
	{
		int zeroIndexBasedNumberOfSlides = 14;

		private System.ComponentModel.IContainer components;

		public PresentationWatcher()
		{
			InitializeComponent();

			this.Load += new EventHandler(onFormLoad);


		}

		public void ShowMovie(System.Windows.Forms.Form parent, string pathToSwf)
		{
			if (parent != null)
				this.Show(parent);
			else
				this.Show();

			this.WindowState = FormWindowState.Maximized;
		}

		private void onFormLoad(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The components container is disposed only when disposing is true, then the base form
		/// releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresentationWatcher));
			// 
			// PresentationWatcher
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(664, 555);
			this.Name = "Presentation";
			this.Text = "Presentation";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
