/*
 * An empty Picture subclass whose setup adds no elements.
 */
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class RadioButton : Picture
	{
		public RadioButton()
		{
			InitializeComponent();
		}
		private void InitializeComponent()
		{

		}
	}
}
