/*
 * Picture subclass that adds nothing of its own; its constructor only runs an empty
 * InitializeComponent.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class LiveVSourcePicture : Picture
	{
        public LiveVSourcePicture()
			// Required for Designer support
			: base()
		{
			InitializeComponent();
		}

		private void InitializeComponent() {

		}
	}
}
