using System;
using System.Globalization;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// A number kept under the application's user registry key, so it lasts across runs. Every read and write
    /// goes to the registry; a missing or unreadable value reads as the default.
    /// </summary>
    public class RegistryDouble
    {
        private readonly string _name;
        private readonly double _defaultValue;

        public RegistryDouble(string name, double defaultValue)
        {
            _name = name;
            _defaultValue = defaultValue;
        }

        public double Value
        {
            get
            {
                try
                {
                    using (var key = Application.UserAppDataRegistry)
                    {
                        object stored = key == null ? null : key.GetValue(_name);
                        return stored == null ? _defaultValue : Convert.ToDouble(stored, CultureInfo.InvariantCulture);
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
                    key.SetValue(_name, value.ToString(CultureInfo.InvariantCulture));
                }
            }
        }
    }
}
