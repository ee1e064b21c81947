using System;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Content of the group-operation dialog: a list of the operations; choosing one ends the dialog. During an
    /// off-then-on cycle it shows the step reached.
    /// </summary>
    public class OperationChoice : UserControl, IOperationChoiceCommand
    {
        private readonly ListBox _operations = new ListBox { Dock = DockStyle.Fill };
        private readonly Label _step = new Label { Dock = DockStyle.Bottom, Height = 20 };

        public event VoidHandler OnChange;
        public event VoidHandler OnDone;

        public OperationChoice()
        {
            Size = new System.Drawing.Size(260, 160);
            foreach (eGroupOperation operation in Enum.GetValues(typeof(eGroupOperation)))
            {
                _operations.Items.Add(operation);
            }
            _operations.SelectedIndex = 0;
            _operations.SelectedIndexChanged += delegate { if (OnChange != null) OnChange(); };
            _operations.DoubleClick += delegate { if (OnDone != null) OnDone(); };
            Controls.Add(_operations);
            Controls.Add(_step);
        }

        public eGroupOperation Operation
        {
            get { return (eGroupOperation)_operations.SelectedItem; }
        }

        public Control BottomRightControl
        {
            get { return _step; }
        }

        public void InitDisplay()
        {
            _step.Text = string.Empty;
        }

        public void UpdateCycleStep(int i)
        {
            _step.Text = string.Format("Step {0}", i);
            _step.Refresh();
        }
    }
}
