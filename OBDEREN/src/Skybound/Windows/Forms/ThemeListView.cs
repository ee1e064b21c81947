namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the listview control as defined by the system theme.
	/// </summary>
	internal class ThemeListView
	{
		/// <summary>
		/// The list item has focus, but no information has been provided to render the focus outline.
		/// </summary>
		public const int ListItemNormal = 1;
		
		/// <summary>
		/// The mouse is hovering over the list item.
		/// </summary>
		public const int ListItemHot = 2;
        
		/// <summary>
		/// The list item is selected.
		/// </summary>
		public const int ListItemSelected = 3;
		
		/// <summary>
		/// The list item is disabled.
		/// </summary>
		public const int ListItemDisabled = 4;
		
		/// <summary>
		/// The list item is selected. The mouse pointer is not over the list item and the 
		/// listview is not focused. 
		/// </summary>
		public const int ListItemSelectedNotFocus = 5;
		
		/// <summary>
		/// Renders a listview item within a system theme, or when available, with custom
		/// parameters.
		/// </summary>
		public static readonly ThemeRenderer ListItem = new ThemeRenderer(1793);
        
		/// <summary>
		/// Renders a group header within a listview of a system provided theme.
		/// </summary>
		public static readonly ThemeRenderer ListGroup = new ThemeRenderer(1794);
        
		/// <summary>
		/// Renders a detail listview header within a system provided theme.
		/// </summary>
		public static readonly ThemeRenderer ListDetail = new ThemeRenderer(1795);
        
		/// <summary>
		/// Renders a sorted detail listview header within a system provided theme.
		/// </summary>
		public static readonly ThemeRenderer ListSortedDetail = new ThemeRenderer(1796);

		/// <summary>
		/// Renders the empty text message within a listview with a system theme.
		/// </summary>
		public static readonly ThemeRenderer EmptyText = new ThemeRenderer(1797);
	}
}
