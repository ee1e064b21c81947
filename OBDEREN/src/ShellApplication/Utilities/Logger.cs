namespace ShellApplication.Utilities
{
    /// <summary>
    /// The dongle's log. UbeDongle keeps a field of this type but writes nothing to it yet, so the
    /// class has no members.
    /// </summary>
    public class Logger
    {
    }
}
