using System.ComponentModel;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Persistable text box for hex input: when the user leaves it the text is replaced by the
    /// form doValidate gives, and the error provider marks text that changed that way.
    /// </summary>
    public abstract class PersistableHexTextboxBase : PersistableTextbox
    {
        protected PersistableHexTextboxBase()
        {
        }

        /// <summary>
        /// Byte length of the value; null for no limit.
        /// </summary>
        public int? NumBytes { get; set; }

        public ErrorProvider ErrorProvider { get; set; }

        /// <summary>
        /// Returns the corrected text for input.
        /// </summary>
        protected abstract string doValidate(string input, int? numBytes);

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            DoValidate();
        }

        /// <summary>
        /// Corrects the text now, as leaving the box does.
        /// </summary>
        public void DoValidate()
        {
            string coerced = doValidate(Text, NumBytes);
            if (ErrorProvider != null)
            {
                ErrorProvider.SetError(this, coerced == Text ? string.Empty : string.Format("'{0}' was read as '{1}'.", Text, coerced));
            }
            Text = coerced;
        }
    }
}
