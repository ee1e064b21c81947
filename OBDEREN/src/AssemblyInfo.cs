#region Using directives

using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#endregion

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Privelio")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyCopyright("2015")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]		

// This sets the default COM visibility of types in the assembly to invisible.
// If you need to expose a type to COM, use [ComVisible(true)] on that type.
[assembly: ComVisible(false)]

// The assembly version has following format :
//
// Major.Minor.Build.Revision
//
// You can specify all values by your own or you can build default build and revision 
// numbers with the '*' character (the default):
[assembly: AssemblyVersion("1.2.163.0")]

[assembly: AssemblyKeyFile("Privelio.Shell.snk")]
