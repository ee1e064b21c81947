namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
	/// <summary>
	/// Marks fixed texts (pin names, labels and format strings) that are used as written.
	/// </summary>
	public static class FT
	{
		public static string safe(string text)
		{
			return text;
		}
	}
}
