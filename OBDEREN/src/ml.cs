using System.Windows.Forms;

public class ml
{
    /// <summary>
    /// Product version string; keep it matching the version folder these files sit under.
    /// </summary>
    public const string REVISION = "1.14.0.0";
    public const string COMPANY_NAME = "Example Instruments Corp";
    public const string COPYRIGHT="Copyright © 2007-2024 Example Instruments Corp";

    public ml()
    {
    }
}
