/*
 * A Rectangle subtype that adds nothing beyond calling the base constructor.
 */
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class SelectableRectangle : Rectangle
	{
		public SelectableRectangle()
			: base()
		{
		}
	}
}
