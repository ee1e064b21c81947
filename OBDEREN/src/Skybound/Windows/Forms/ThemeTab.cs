namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the tab control as defined by the system theme.
	/// </summary>
	internal class ThemeTab
	{
		/// <summary>
		/// A tab at rest.
		/// </summary>
		public const int ItemNormal = 1;

		/// <summary>
		/// The mouse is hovering over a tab.
		/// </summary>
		public const int ItemHot = 2;
		
		/// <summary>
		/// A tab that is selected.
		/// </summary>
		public const int ItemSelected = 3;
		
		/// <summary>
		/// A tab that is disabled.
		/// </summary>
		public const int ItemDisabled = 4;
		
		/// <summary>
		/// A tab with focus.  Equivalent to ItemSelected with no outline information.
		/// </summary>
		public const int ItemFocused = 5;
		
		/// <summary>
		/// Renders a tab within a system theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Item = new ThemeRenderer(4353);
        
		/// <summary>
		/// Renders a tab positioned at the left of the page within a system
		/// theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer ItemLeftEdge = new ThemeRenderer(4354);
        
		/// <summary>
		/// Renders a tab positioned at the right of the page within a system
		/// theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer ItemRightEdge = new ThemeRenderer(4355);
        
		/// <summary>
		/// Renders a status at at the far right and left of the page within a
		/// system theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer ItemBothEdge = new ThemeRenderer(4356);
        
		/// <summary>
		/// Renders a top oriented tab within a system theme, or when
		/// available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer TopTabItem = new ThemeRenderer(4357);
        
		/// <summary>
		/// Renders a top oriented tab at the left of the page within a system
		/// theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer TopTabItemLeftEdge = new ThemeRenderer(4358);
        
		/// <summary>
		/// Renders a top oriented tab positioned at the right of the page
		/// within a system theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer TopTabItemRightEdge = new ThemeRenderer(4359);
        
		/// <summary>
		/// Renders a top oriented tab at the far left and right of the page
		/// within a system them, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer TopTabItemBothEdge = new ThemeRenderer(4360);
        
		/// <summary>
		/// Renders the outer border of tab control within a system theme, or when
		/// available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Pane = new ThemeRenderer(4361);
        
		/// <summary>
		/// Renders the inner border of tab control within a system theme, or when
		/// available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Body = new ThemeRenderer(4362);
	}
}
