namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the textbox control as defined by the system theme.
	/// </summary>
	internal class ThemeEdit
	{
		/// <summary>
		/// The textbox is at rest.
		/// </summary>
		public const int TextNormal = 1;

		/// <summary>
		/// The textbox is mouse is hovering over the control.
		/// </summary>
		public const int TextHot = 2;
		
		/// <summary>
		/// There is a selection in the current textbox.
		/// </summary>
		public const int TextSelected = 3;
		
		/// <summary>
		/// The textbox is disabled and is no longer accepting user input.
		/// </summary>
		public const int TextDisabled = 4;
		
		/// <summary>
		/// The textbox has the input focus.
		/// </summary>
		public const int TextFocused = 5;
		
		/// <summary>
		/// The textbox is read only, can only receive input focus, not accept text input.
		/// </summary>
		public const int TextReadOnly = 6;
		
		/// <summary>
		/// The textbox user input is limited by property settings.
		/// </summary>
		public const int TextAssist = 7;
		
		/// <summary>
		/// Renders a text input control within a system provided theme.  Or when available,
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Text = new ThemeRenderer(1025);
		
		/// <summary>
		/// Renders the caret control for a text input control within a system provided theme.
		/// Or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Caret = new ThemeRenderer(1026);
	}
}
