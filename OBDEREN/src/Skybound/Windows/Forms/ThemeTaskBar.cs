namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the taskbar as defined by the system theme.
	/// </summary>
	internal class ThemeTaskBar
	{
		/// <summary>
		/// Renders a bottom oriented taskbar background within a system theme, or
		/// when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer BackgroundBottom = new ThemeRenderer(4865);
        
		/// <summary>
		/// Renders a right oriented taskbar background within a system theme, or
		/// when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer BackgroundRight = new ThemeRenderer(4866);
        
		/// <summary>
		/// Renders a top oriented taskbar background within a system theme, or
		/// when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer BackgroundTop = new ThemeRenderer(4867);
        
		/// <summary>
		/// Renders a left oriented taskbar background within a system theme, or
		/// when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer BackgroundLeft = new ThemeRenderer(4868);
        
		/// <summary>
		/// Renders a bottom oriented taskbar resize grip bar within a system 
		/// theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer SizingBarBottom = new ThemeRenderer(4869);
        
		/// <summary>
		/// Renders a right oriented taskbar resize grip bar within a system
		/// theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer SizingBarRight = new ThemeRenderer(4870);
        
		/// <summary>
		/// Renders a top oriented taskbar resize grip bar within a system
		/// theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer SizingBarTop = new ThemeRenderer(4871);
        
		/// <summary>
		/// Renders a left oriented taskbar resize grip bar within a system
		/// theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer SizingBarLeft = new ThemeRenderer(4872);

		/// <summary>
		/// Provided for the sake of consistency; renders the same part as BackgroundBottom.
		/// </summary>
		public static readonly ThemeRenderer Empty = new ThemeRenderer(4865);
	}
}
