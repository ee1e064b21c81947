/// <summary>
/// These are const values, which are copied into referencing assemblies, so a change needs those
/// assemblies rebuilt.
/// </summary>
public class VersionInfo
{
    public const string REVISION = "1.14.0.0";
    public const string COMPANY_NAME = "Fabrikam Electronics, Inc";
    public const string COPYRIGHT = "Copyright © 2007-2024 Fabrikam Electronics, Inc";
}
