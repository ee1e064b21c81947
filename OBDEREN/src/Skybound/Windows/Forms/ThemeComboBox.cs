namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the combobox control as defined by the system theme.
	/// </summary>
	internal class ThemeComboBox
	{
		/// <summary>
		/// The drop down button at rest.
		/// </summary>
		public const int DropDownButtonNormal = 1;

		/// <summary>
		/// The drop down button while being hover by the mouse.
		/// </summary>
		public const int DropDownButtonHot = 2;

		/// <summary>
		/// The drop down button is in a pressed state.
		/// </summary>
		public const int DropDownButtonPressed = 3;

		/// <summary>
		/// The drop down button is disabled, the combobox isn't accepting input.
		/// </summary>
		public const int DropDownButtonDisabled = 4;
		
		/// <summary>
		/// Renders a drop down button within a systm theme, or when available, with custom
		/// parameters.
		/// </summary>
		public static readonly ThemeRenderer DropDownButton = new ThemeRenderer(769);
	}
}
