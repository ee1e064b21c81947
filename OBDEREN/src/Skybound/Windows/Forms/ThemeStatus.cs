namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the status control as defined by the system theme.
	/// </summary>
	internal class ThemeStatus
	{
		/// <summary>
		/// A visible status pane.
		/// </summary>
		public static readonly ThemeRenderer Pane = new ThemeRenderer(4097);

		/// <summary>
		/// Renders the gripper pane within a system provided theme, or when available,
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer GripperPane = new ThemeRenderer(4098);
        
		/// <summary>
		/// Renders the status gripper within a system provided theme, or when
		/// available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Gripper = new ThemeRenderer(4099);
	}
}
