// ReSharper disable CheckNamespace

public class mg
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// Version and naming constants that are shared as literals across the tool.
	/// </summary>
	public const string REVISION = "1.14.0.0";
	public const string COMPANY_NAME = "DortaTor, Inc";
	public const string COPYRIGHT = "Copyright © 2007-2024 DortaTor, Inc";
}
