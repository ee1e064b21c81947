namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Names of the shared button styles. A picture that holds no style of this name draws the
	/// element with its own fill and stroke.
	/// </summary>
	public static class BaseStyles
	{
		public const string Normal = "Normal";
	}
}
