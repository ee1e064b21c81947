using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
	public partial class CltLowLevelPropertyGrid
	{
		/// <summary>
		/// Expands (or collapses) the rows that hold exactly one bitfield, leaving the others as they are.
		/// </summary>
		public void ExpandSingleBitfieldProperties(bool expand)
		{
			BeginUpdate();
			try
			{
				PropertyEnumerator deepe = FirstProperty.GetDeepEnumerator();
				while (deepe != deepe.RightBound)
				{
					int count = 0;
					for (PropertyEnumerator child = deepe.Children; child != child.RightBound && count < 2; child.MoveNext())
					{
						count++;
					}
					if (count == 1)
					{
						ExpandProperty(deepe, expand);
					}
					deepe.MoveNext();
				}
			}
			finally
			{
				EndUpdate();
			}
		}
	}
}
