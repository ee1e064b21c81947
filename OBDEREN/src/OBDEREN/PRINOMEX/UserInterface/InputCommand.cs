using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Content of a one-value dialog: the property's name and a text box holding its new value. Enter ends it.
    /// </summary>
    public class InputCommand : UserControl, IInputCommand
    {
        private readonly Label _name = new Label { AutoSize = true, Dock = DockStyle.Top };
        private readonly TextBox _value = new TextBox { Dock = DockStyle.Top };
        private string _initialValue = string.Empty;

        public event VoidHandler OnChange;
        public event VoidHandler OnDone;

        public InputCommand()
        {
            Size = new System.Drawing.Size(260, 60);
            Controls.Add(_value);
            Controls.Add(_name);
            _value.TextChanged += delegate { if (OnChange != null) OnChange(); };
            _value.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && OnDone != null)
                {
                    OnDone();
                }
            };
        }

        public string PropertyName
        {
            set { _name.Text = value; }
        }

        public string PropertyValue
        {
            get { return _value.Text; }
        }

        public string InitialValue
        {
            set { _initialValue = value ?? string.Empty; }
        }

        public Control BottomRightControl
        {
            get { return _value; }
        }

        public void InitDisplay()
        {
            _value.Text = _initialValue;
            _value.SelectAll();
        }
    }
}
