using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Content of the "add chip" dialog: it tells what is added; the dialog's Create button adds it.
    /// </summary>
    public class AddItemChoice : UserControl, IDialogControl
    {
        private readonly Label _message = new Label { Dock = DockStyle.Fill };
        private readonly Panel _corner = new Panel { Dock = DockStyle.Bottom, Height = 1 };

        public event VoidHandler OnChange;
        public event VoidHandler OnDone;

        public AddItemChoice()
        {
            Size = new System.Drawing.Size(300, 80);
            Controls.Add(_message);
            Controls.Add(_corner);
        }

        /// <summary>
        /// The OK and Create buttons are placed against this control.
        /// </summary>
        public Control BottomRightControl
        {
            get { return _corner; }
        }

        public void InitDisplay()
        {
            _message.Text = Text;
            if (OnChange != null)
            {
                OnChange();
            }
        }

        protected void done()
        {
            if (OnDone != null)
            {
                OnDone();
            }
        }
    }
}
