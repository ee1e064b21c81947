using System;
using System.Windows.Forms;

namespace PRINOMEX.Engine
{
    /// <summary>
    /// A 16-bit counter kept under the application's user registry key, so it lasts across runs.
    /// Every read and write goes to the registry; a missing or unreadable value reads as the default.
    /// </summary>
    public class RegistryUInt16
    {
        private readonly string _name;
        private readonly ushort _defaultValue;

        public RegistryUInt16(string name, ushort defaultValue)
        {
            _name = name;
            _defaultValue = defaultValue;
        }

        public ushort Value
        {
            get
            {
                try
                {
                    using (var key = Application.UserAppDataRegistry)
                    {
                        object stored = key == null ? null : key.GetValue(_name);
                        return stored == null ? _defaultValue : Convert.ToUInt16(stored);
                    }
                }
                catch (Exception)
                {
                    return _defaultValue;
                }
            }
            set
            {
                using (var key = Application.UserAppDataRegistry)
                {
                    key.SetValue(_name, (int)value);
                }
            }
        }
    }
}
