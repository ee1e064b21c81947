using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Tab control whose SelectedTabSafe returns null instead of
	/// the selected tab when the selected index is out of range.
	/// </summary>
	public class SafeTabControl : TabControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SafeTabControl()
		{
		}

		/// <summary>
		/// Returns null rather than SelectedTab when SelectedIndex is at or beyond TabCount, e.g.
		/// after pages are removed.
		/// </summary>
		public TabPage SelectedTabSafe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return SelectedIndex < TabCount ? SelectedTab : null;
			}
		}
	}
}
