using System.Runtime.CompilerServices;

/// <summary>
/// Program-wide Constants that need to be maintained in one place
/// </summary>
public class VersionInfo
{
    /// <summary>
    /// IMPORTANT Whenever a release is made, the revision number must
    /// be updated here.
    /// </summary>
    public const string REVISION = "1.14.0.0";

    public const string COMPANY_NAME = "DortaTor, Inc";

    public const string COPYRIGHT = "Copyright © 2007-2024 DortaTor, Inc";

    [MethodImpl(MethodImplOptions.NoInlining)]
    public VersionInfo()
    {
       
    }
}
