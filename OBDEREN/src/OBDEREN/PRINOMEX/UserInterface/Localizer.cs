namespace OBDEREN.PRINOMEX.UserInterface
{
	/// <summary>
	/// Looks up display texts by key. The translated texts are not part of the code base: every
	/// key stands for itself.
	/// </summary>
	public class Localizer
	{
		private static readonly Localizer _instance = new Localizer();

		public static Localizer Instance
		{
			get { return _instance; }
		}

		public StringTable Strings { get; } = new StringTable();

		public class StringTable
		{
			public string this[string key]
			{
				get { return key; }
			}
		}
	}
}
