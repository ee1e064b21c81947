// This file holds version information
public class bq
{
    public const string REVISION = "1.14.0.0";
    public const string COMPANY_NAME = "Contoso Instruments, Inc";
    public const string COPYRIGHT = "Copyright © 2007-2024 Contoso Instruments, Inc";
}
