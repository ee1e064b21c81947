using System.Windows.Forms;
using Microsoft.Win32;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Text box whose text is kept in the registry beside the other persistent controls (see
    /// PersistableRadio), under a key named after its parents.
    /// </summary>
    public class PersistableTextbox : TextBox
    {
        private bool _persist = false;

        public bool Persist
        {
            get { return _persist; }
            set { _persist = value; }
        }

        private string regKeyName
        {
            get
            {
                string keyName = string.Format(@"Software\Linear Technology\{0}\Shell\DynamicForms\PersistentControls\", Utils.AppRegistryBaseKey);
                for (Control current = this.Parent; current != null; current = current.Parent)
                {
                    keyName += current.Name + @"\";
                }
                return keyName;
            }
        }

        /// <summary>
        /// Puts back the saved text; nothing changes when Persist is off or nothing was saved.
        /// </summary>
        public void Recall()
        {
            if (!_persist)
            {
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(regKeyName))
            {
                string saved = key == null ? null : key.GetValue(this.Name) as string;
                if (saved != null)
                {
                    this.Text = saved;
                }
            }
        }

        public void PersistSetting()
        {
            if (!_persist)
            {
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(regKeyName))
            {
                if (key != null)
                {
                    key.SetValue(this.Name, this.Text);
                }
            }
        }
    }
}
