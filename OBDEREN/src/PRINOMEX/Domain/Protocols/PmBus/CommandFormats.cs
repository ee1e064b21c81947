namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// One-letter codes for how a command is read and written; DataFormats.ConvertFromChar turns a
    /// code into the name given with a command's datasheet defaults.
    /// </summary>
    public static class CommandFormats
    {
        public const char ReadByte = 'r';
        public const char WriteByte = 'w';
        public const char ReadWriteByte = 'b';
        public const char ReadWriteWord = 'W';
        public const char ByteArray = 'a';
        public const char WordArray = 'A';
        public const char WriteBlock = 'k';
    }

    public static class DataFormats
    {
        public static string ConvertFromChar(char format)
        {
            switch (format)
            {
                case CommandFormats.ReadByte: return "ReadByte";
                case CommandFormats.WriteByte: return "WriteByte";
                case CommandFormats.ReadWriteByte: return "ReadWriteByte";
                case CommandFormats.ReadWriteWord: return "ReadWriteWord";
                case CommandFormats.ByteArray: return "ByteArray";
                case CommandFormats.WordArray: return "WordArray";
                case CommandFormats.WriteBlock: return "WriteBlock";
                default: return format.ToString();
            }
        }
    }
}
