namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the updown control as defined by the system theme.
	/// </summary>
	internal class ThemeSpin
	{
		/// <summary>
		/// The updown buttons at rest.
		/// </summary>
		public const int Normal = 1;

		/// <summary>
		/// The mouse is hovering over an updown button.
		/// </summary>
		public const int Hot = 2;
		
		/// <summary>
		/// An updown has been pressed on.
		/// </summary>
		public const int Pressed = 3;
		
		/// <summary>
		/// The updown control is disabled.
		/// </summary>
		public const int Disabled = 4;
		
		/// <summary>
		/// The up button in a theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Up = new ThemeRenderer(3585);
        
		/// <summary>
		/// The down button in a theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Down = new ThemeRenderer(3586);
        
		/// <summary>
		/// The left button in a theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer UpHorz = new ThemeRenderer(3587);
        
		/// <summary>
		/// The right button in a theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer DownHorz = new ThemeRenderer(3588);
	}
}
