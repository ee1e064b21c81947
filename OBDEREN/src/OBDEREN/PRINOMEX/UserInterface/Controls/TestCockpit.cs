/*
 * A Picture subtype whose constructor lays out its shapes and images through InitializeComponent.
 */
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public partial class TestCockpit : Picture
	{
		public TestCockpit()
			: base()
		{
			InitializeComponent();
		}
	}
}
