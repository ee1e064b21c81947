using System;
using System.Reflection;

//
// General Information about an assembly is controlled through the following 
// set of attributes. Change these attributes to modify the information
// associated with an assembly.
//
[assembly: AssemblyTitle("LorveRia.Shell")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Contoso Corporation")]
[assembly: AssemblyProduct("powerPlay")]
[assembly: AssemblyCopyright("Copyright © 2007-2024 Contoso Corporation")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("1.14.0.0")]

//
// Use the attributes below to control which key is used for signing. 
// If no key is specified, the assembly is not signed.
//
[assembly: AssemblyDelaySign(false)]
[assembly: AssemblyKeyFile("")]
[assembly: AssemblyKeyName("")]

/// <summary>
/// Version and company details of this assembly.
/// </summary>
public class VersionInfo
{
	public const string REVISION = "1.14.0.0";
	public const string COMPANY_NAME = "Contoso Corporation";
	public const string COPYRIGHT = "Copyright © 2007-2024 Contoso Corporation";
}
