using OBDEREN.PRINOMEX.UserInterface.Controls;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Adapter
{
	/// <summary>
	/// Fades drawing elements: sets the opacity of an element's own fill and stroke, and of its
	/// children when it is a group. Elements without a fill or stroke of their own take the opacity
	/// of their style, which is left as it is.
	/// </summary>
	public static class OpacityUtil
	{
		public static void SetOpacity(Element element, float opacity)
		{
			if (element == null)
			{
				return;
			}
			if (element is IOpaqueElement opaque)
			{
				opaque.Opacity = opacity;
				return;
			}
			if (element.Fill != null)
			{
				element.Fill.Opacity = opacity;
			}
			if (element.Stroke != null)
			{
				element.Stroke.Opacity = opacity;
			}
			if (element is Group group)
			{
				foreach (Element child in group.Elements)
				{
					SetOpacity(child, opacity);
				}
			}
			element.Invalidate();
		}
	}
}
