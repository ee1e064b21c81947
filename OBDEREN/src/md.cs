public class md
{
	#region Constants

	/// <summary>
	/// Revision string with four dot-separated numeric fields.
	/// </summary>
	public const string REVISION = "1.14.0.0";

	public const string COMPANY_NAME = "Contoso Corp";

	public const string COPYRIGHT = "Copyright © 2007-2024 Contoso Corp";

	#endregion
}
