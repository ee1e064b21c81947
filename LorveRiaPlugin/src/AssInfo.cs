public class AssInfo
{
    /// <summary>
    /// These constants are compile-time values, so referencing assemblies embed them at build.
    /// </summary>
    public const string REVISION = "1.14.0.0";
    public const string COMPANY_NAME = "Example Corp";
    public const string COPYRIGHT = "Copyright © 2007-2024 Example Corp";
}
