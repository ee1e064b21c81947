 
 /// <summary>
 /// Consts are compiled into callers, so changes need their rebuild too.
 /// </summary>
 public class AssInfo
 {
     public const string REVISION = "1.14.0.0";
     public const string COMPANY_NAME = "Example Instruments, Inc";
     public const string COPYRIGHT = "Copyright © 2007-2024 Example Instruments, Inc";
 }
