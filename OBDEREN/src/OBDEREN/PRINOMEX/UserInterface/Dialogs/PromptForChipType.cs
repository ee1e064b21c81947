using System;
using System.Drawing;
using System.Windows.Forms;
using Linear.Common.Interfaces;
using global::PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Asked when the user works offline: which chip type to add to the project. OK stores the
    /// choice as the preferred chip type.
    /// </summary>
    public class PromptForChipType : Form
    {
        private readonly ComboBox _chipTypes;

        public PromptForChipType()
        {
            Text = "Select chip type";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 110);

            Label label = new Label();
            label.Text = "Chip type to work with offline:";
            label.Location = new Point(12, 12);
            label.AutoSize = true;

            _chipTypes = new ComboBox();
            _chipTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            _chipTypes.Location = new Point(12, 36);
            _chipTypes.Size = new Size(336, 21);

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(192, 74);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(273, 74);

            Controls.Add(label);
            Controls.Add(_chipTypes);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The chosen chip type; None until one is chosen.
        /// </summary>
        public eMfrType SingleSupportedMfrType
        {
            get { return _chipTypes.SelectedItem is eMfrType ? (eMfrType)_chipTypes.SelectedItem : eMfrType.None; }
        }

        /// <summary>
        /// Fills the list with every chip type and selects the one last chosen.
        /// </summary>
        public void ComputeVisible()
        {
            _chipTypes.Items.Clear();
            foreach (eMfrType t in Enum.GetValues(typeof(eMfrType)))
            {
                if (t != eMfrType.None)
                {
                    _chipTypes.Items.Add(t);
                }
            }
            eMfrType last = AppPreferences.Instance.SingleSupportedMfrType;
            _chipTypes.SelectedItem = _chipTypes.Items.Contains(last) ? (object)last : null;
            if (_chipTypes.SelectedIndex < 0 && _chipTypes.Items.Count > 0)
            {
                _chipTypes.SelectedIndex = 0;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult == DialogResult.OK && SingleSupportedMfrType != eMfrType.None)
            {
                AppPreferences.Instance.SingleSupportedMfrType = SingleSupportedMfrType;
            }
        }
    }
}
