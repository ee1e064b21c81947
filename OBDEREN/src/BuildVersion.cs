public class BuildVersion
{
    // Format should be major.minor.build.revision
    // Do NOT use leading zeros
    public const string REVISION = "1.14.0.0";

    public const string COMPANY_NAME = "Contoso Electronics Ltd";
    public const string COPYRIGHT = "Copyright © 2007-2024 Contoso Electronics Ltd";
}
