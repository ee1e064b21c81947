namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the toolbar control as defined by the system theme.
	/// </summary>
	internal class ThemeToolBar
	{
		/// <summary>
		/// A toolbar button at rest.
		/// </summary>
		public const int Normal = 1;

		/// <summary>
		/// The mouse is hovering over a toolbar button.
		/// </summary>
		public const int Hot = 2;

		/// <summary>
		/// A toolbar button has been pressed on.
		/// </summary>
		public const int Pressed = 3;
		
		/// <summary>
		/// The toolbar is disabled.
		/// </summary>
		public const int Disabled = 4;
		
		/// <summary>
		/// A toolbar is checked.
		/// </summary>
		public const int Checked = 5;
		
		/// <summary>
		/// A toolbar button is checked and the mouse is hovering over the button.
		/// </summary>
		public const int HotChecked = 6;
        
		/// <summary>
		/// Renders a toolbar button within a system theme, or when available, with
		/// custom paramters.
		/// </summary>
		public static readonly ThemeRenderer Button = new ThemeRenderer(5121);
        
		/// <summary>
		/// Renders a toolbar button within a system theme, or when available, with
		/// custom paramters.
		/// </summary>
		public static readonly ThemeRenderer DropDownButton = new ThemeRenderer(5122);
        
		/// <summary>
		/// Renders a toolbar button within a system theme, or when available, with
		/// custom paramters.
		/// </summary>
		public static readonly ThemeRenderer SplitButton = new ThemeRenderer(5123);
        
		/// <summary>
		/// Renders a toolbar button within a system theme, or when available, with
		/// custom paramters.
		/// </summary>
		public static readonly ThemeRenderer SplitButtonDropDown = new ThemeRenderer(5124);
        
		/// <summary>
		/// Renders a toolbar separator within a system theme, or when available, with
		/// custom paramters.
		/// </summary>
		public static readonly ThemeRenderer Separator = new ThemeRenderer(5125);
        
		/// <summary>
		/// Renders a vertical toolbar separator within a system theme, or when available,
		/// with custom paramters.
		/// </summary>
		public static readonly ThemeRenderer SeparatorVert = new ThemeRenderer(5126);
	}
}
