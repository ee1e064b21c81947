namespace LorveRia.Plugin
{
    /// <summary>
    /// The name, command code and raw value of a configuration register, as handed to plugins
    /// when a register changes.
    /// </summary>
    public class RegValueInfo : IRegValueInfo
    {
        private string _name;
        private ushort _commandCode;
        private ushort _value;
        public RegValueInfo(string name, ushort commandCode, ushort value)
        {
            _name = name;
            _commandCode = commandCode;
            _value = value;
        }
        public string Name { get { return _name; } }
        public ushort CommandCode { get { return _commandCode; } }
        public ushort Value { get { return _value; } }
    }
}
