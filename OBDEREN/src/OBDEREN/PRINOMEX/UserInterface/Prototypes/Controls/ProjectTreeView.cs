#region

using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls {

	/// <summary>
	/// Tree view that owns a components container and disposes it with itself.
	/// </summary>
	public class ProjectTreeView : TreeView {

		private IContainer components;

		public ProjectTreeView() {
			InitializeComponent();
		}

		public ProjectTreeView(IContainer container) {
			// Registering with the container lets the container dispose this control.
			container.Add(this);

			InitializeComponent();
		}

		/// <summary>
		///    Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		///    Required method for Designer support - do not modify
		///    the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
		}

		#endregion

	}
}
