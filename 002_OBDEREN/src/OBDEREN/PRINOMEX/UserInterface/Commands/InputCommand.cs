using System;
using System.Drawing;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    /// <summary>
    /// Dialog content that asks for one value: the property name above a text box that starts with
    /// the initial value. Editing raises OnChange; Enter or the OK button raises OnDone.
    /// </summary>
    public class InputCommand : UserControl, IInputCommand
    {
        private readonly Label _label;
        private readonly TextBox _textBox;
        private readonly System.Windows.Forms.Button _okButton;

        public event VoidHandler OnChange;
        public event VoidHandler OnDone;

        public InputCommand()
        {
            Size = new Size(300, 60);

            _label = new Label();
            _label.Dock = DockStyle.Top;
            _label.Height = 20;

            _textBox = new TextBox();
            _textBox.Dock = DockStyle.Top;
            _textBox.TextChanged += delegate { if (OnChange != null) OnChange(); };
            _textBox.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    done();
                }
            };

            _okButton = new System.Windows.Forms.Button();
            _okButton.Text = "OK";
            _okButton.Click += delegate { done(); };

            Controls.Add(_textBox);
            Controls.Add(_label);
        }

        public string PropertyName
        {
            set { _label.Text = value; }
        }

        public string PropertyValue
        {
            get { return _textBox.Text; }
        }

        public string InitialValue
        {
            set { _textBox.Text = value; }
        }

        public Control BottomRightControl
        {
            get { return _okButton; }
        }

        public void InitDisplay()
        {
            _textBox.SelectAll();
            _textBox.Focus();
        }

        private void done()
        {
            if (OnDone != null)
            {
                OnDone();
            }
        }
    }
}
