using global::System;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;

/// <summary>
/// Holds the product version and company strings as compile-time constants.
/// </summary>
public class VersionInfo
{
	/// <summary>
	/// Because this is a const, its value is copied into referencing assemblies when they are
	/// built. Those assemblies must be rebuilt to see a change.
	/// </summary>
	public const string REVISION = "1.14.0.0";

	public const string COMPANY_NAME = "Northwind Circuits Ltd";

	public const string COPYRIGHT = "Copyright © 2007-2024 Northwind Circuits Ltd";

	[MethodImpl(MethodImplOptions.NoInlining)]
	public VersionInfo()
	{
	}
}
