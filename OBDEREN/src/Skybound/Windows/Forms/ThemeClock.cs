namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the clock control as defined by the system theme.
	/// </summary>
	internal class ThemeClock
	{
		/// <summary>
		/// The clock is routinely updated as needed.
		/// </summary>
		public const int TimeNormal = 1;

		/// <summary>
		/// Renders a time clock within a system provided theme, or when available, using
		/// custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Time = new ThemeRenderer(513);
	}
}
