/// <summary>
/// Version and company information of the product.
/// </summary>
public class VersionInfo
{
	/// <summary>
	/// Public constants are copied into every assembly that uses them. Referencing assemblies keep
	/// the old value until they are rebuilt.
	/// </summary>
	public const string REVISION = "1.14.0.0";
	public const string COMPANY_NAME = "Example Corp";
	public const string COPYRIGHT = "Copyright © 2007-2024 Example Corp";
}

/// <summary>
/// Version and company information of the configuration component.
/// </summary>
public class ConfigVersionInfo
{
	/// <summary>
	/// These constants are kept separate from VersionInfo so the configuration component can carry
	/// its own revision.
	/// </summary>
	public const string REVISION = "1.14.0.0";
	public const string COMPANY_NAME = "Example Corp";
	public const string COPYRIGHT = "Copyright © 2007-2024 Example Corp";
}
