/*
 * Provides a popup built on the translucent form, kept out of the taskbar and placed manually by
 * its caller, with purple as the transparency key.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class TransucentPopupForm : Prodige.Drawing.TranslucentForm
	{
		private System.ComponentModel.Container components = null;

		public TransucentPopupForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if (disposing && components != null) {
				components.Dispose();
                components = null;
            }
            base.Dispose( disposing );
		}

		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// TransucentPopupForm
			// 
			this.ClientSize = new System.Drawing.Size(377, 206);
			this.Name = "TransucentPopupForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "TransucentPopupForm";
			this.TransparencyKey = System.Drawing.Color.Purple;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
