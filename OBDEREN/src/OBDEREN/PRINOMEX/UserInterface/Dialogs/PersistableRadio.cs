/*
 * A radio button that saves its checked state as a string under the current user's registry and
 * can restore it. The key path is a fixed base plus each ancestor control's name, and the value is
 * named after the control. Setting Persist to true restores the state, and every checked change
 * writes it, whether or not Persist is set.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class PersistableRadio : RadioButton
    {
        private bool _persist = false;
        public bool Persist
        {
            get
            {
                return _persist;
            }
            set
            {
                _persist = value;
                if (value)
                {
                    Recall();
                }
            }
        }

        private string regKeyName
        {
            get
            {
                string keyName = string.Format(@"Software\Linear Technology\{0}\Shell\DynamicForms\PersistentControls\", Utils.AppRegistryBaseKey);
                

                // Names are appended innermost first, so a button in panel P on form F gets a key
                // ending in P\F\.
                for (Control current = this.Parent; current != null; current = current.Parent)
                {
                    keyName += current.Name + @"\";
                }
                return keyName;
            }
        }

        public void Recall()
        {
            RegistryKey preferenceKey = Registry.CurrentUser.CreateSubKey(regKeyName);
            if (preferenceKey != null)
            {
                try
                {
                    string isTrue = preferenceKey.GetValue(this.Name) as string;
                    // A missing value leaves Checked unchanged, and an unparsable one is swallowed
                    // by the empty catch.
                    if (isTrue != null)
                    {
                        // Setting Checked raises OnCheckedChanged, which writes the same value
                        // back.
                        this.Checked = Boolean.Parse(preferenceKey.GetValue(this.Name) as string);
                    }
                }
                catch 
                {
                   
                }
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);

            persist();
        }

        private void persist()
        {
            RegistryKey preferenceKey = Registry.CurrentUser.CreateSubKey(regKeyName);
            if (preferenceKey != null)
            {
                // This writes "True" or "False", which Recall reads back with Boolean.Parse.
                preferenceKey.SetValue(this.Name, this.Checked.ToString());
            }
        }
    }
}
