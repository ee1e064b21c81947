namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the toolbar control as defined by the system theme.
	/// </summary>
	internal class ThemeRebar
	{
		/// <summary>
		/// The overflow chevron is in a normal state.
		/// </summary>
		public const int ChevronNormal = 1;

		/// <summary>
		/// The overflow chevron is hovered on by the mouse.
		/// </summary>
		public const int ChevronHot = 2;
		
		/// <summary>
		/// The overflow chevron is in a pressed state.
		/// </summary>
		public const int ChevronPressed = 3;
		
		/// <summary>
		/// Renders a toolbar gripper bar within a system provided theme, or when available,
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Gripper = new ThemeRenderer(3073);
        
		/// <summary>
		/// Renders a toolbar gripper bar within a system provided theme, or when available,
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer GripperVert = new ThemeRenderer(3074);
        
		/// <summary>
		/// Renders a toolbar band within a system provided theme, or when available, with
		/// custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Band = new ThemeRenderer(3075);
        
		/// <summary>
		/// Renders a toolbar chevron within a system provided theme, or when available,
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Chevron = new ThemeRenderer(3076);
        
		/// <summary>
		/// Renders a vertical toolbar chevron within a system provided theme, or when
		/// available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer ChevronVert = new ThemeRenderer(3077);
	}
}
