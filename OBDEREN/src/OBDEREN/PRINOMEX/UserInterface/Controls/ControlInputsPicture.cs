using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Picture with no elements of its own. Its initializer only brackets an empty
	/// BeginInit/EndInit pair, so it draws nothing until elements are added.
	/// </summary>
	public class ControlInputsPicture : global::Prodige.Drawing.Picture
	{
		public ControlInputsPicture()
		{
			//
			// Required for Prodige designer support
			//
			this.InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Prodige designer support - do not modify
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
