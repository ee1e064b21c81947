public class DevelopmentSharedAssemblyInfo
{
    public const string REVISION = "1.14.0.0";
    public const string COMPANY_NAME = "Example Instruments Corporation";
    public const string COPYRIGHT = "Copyright © 2007-2024 Example Instruments Corporation";
}
