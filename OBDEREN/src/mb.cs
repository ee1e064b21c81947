public class mb {
    public const string REVISION = "1.14.0.0";
    public const string COMPANY_NAME = "Sample Power Systems Corp";
    public const string COPYRIGHT = "Copyright © 2007-2024 Sample Power Systems Corp";
}
