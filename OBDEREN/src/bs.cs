public class bs
{
    /// <summary>
    /// These values are public constants, so they are compiled into any assembly that references
    /// them.
    /// </summary>
    public const string REVISION = "1.14.0.0";
    public const string COMPANY_NAME = "Example Company, Inc";
    public const string COPYRIGHT = "Copyright © 2007-2024 Example Company, Inc";
}
