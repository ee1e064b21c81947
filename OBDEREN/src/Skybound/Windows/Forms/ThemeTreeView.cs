namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the treeview control as defined by the system theme.
	/// </summary>
	internal class ThemeTreeView
	{
		/// <summary>
		/// The expansion widget of a treeview is in a collapsed state.
		/// </summary>
		public const int GlyphClosed = 1;

		/// <summary>
		/// The expansion widget of the treeview is in an expanded state.
		/// </summary>
		public const int GlyphOpened = 2;
		
		/// <summary>
		/// Renders a treeview item within a system theme, or when available, with
		/// custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Item = new ThemeRenderer(6145);
        
		/// <summary>
		/// Renders the expansion widget within a system provided theme, or when available,
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Glyph = new ThemeRenderer(6146);
        
		/// <summary>
		/// Renders the treeview branch lines in a system provided theme, or when
		/// available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Branch = new ThemeRenderer(6147);
	}
}
