using Linear.Common;
using System.Runtime.CompilerServices;

public class VersionInfo
{
    public const string REVISION = "1.14.0.0";
    public const string COMPANY_NAME = @"Contoso Corporation";
    public const string COPYRIGHT = @"Copyright © 2007-2024 Contoso Corporation";
}
