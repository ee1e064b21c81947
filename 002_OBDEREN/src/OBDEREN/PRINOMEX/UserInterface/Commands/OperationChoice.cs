using System;
using System.Drawing;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    /// <summary>
    /// Dialog content for choosing a group operation, one radio button per operation (On first).
    /// The Apply button raises OnDone; during an off-then-on cycle UpdateCycleStep shows which step
    /// runs.
    /// </summary>
    public class OperationChoice : UserControl, IOperationChoiceCommand
    {
        private static readonly eGroupOperation[] Operations =
        {
            eGroupOperation.On,
            eGroupOperation.SoftOff,
            eGroupOperation.ImmediateOff,
            eGroupOperation.CycleOffThenOn,
            eGroupOperation.MarginHigh,
            eGroupOperation.MarginLow,
            eGroupOperation.MarginHighIgnoreFaults,
            eGroupOperation.MarginLowIgnoreFaults,
        };

        private readonly System.Windows.Forms.RadioButton[] _choices;
        private readonly Label _stepLabel;
        private readonly System.Windows.Forms.Button _applyButton;
        private eGroupOperation _operation = eGroupOperation.On;

        public event VoidHandler OnChange;
        public event VoidHandler OnDone;

        public OperationChoice()
        {
            _stepLabel = new Label();
            _stepLabel.Dock = DockStyle.Top;
            _stepLabel.Height = 20;

            _choices = new System.Windows.Forms.RadioButton[Operations.Length];
            for (int i = Operations.Length - 1; i >= 0; i--)
            {
                eGroupOperation operation = Operations[i];
                System.Windows.Forms.RadioButton choice = new System.Windows.Forms.RadioButton();
                choice.Text = operation.ToString();
                choice.Dock = DockStyle.Top;
                choice.Height = 22;
                choice.Checked = operation == _operation;
                choice.CheckedChanged += delegate
                {
                    if (choice.Checked)
                    {
                        _operation = operation;
                        if (OnChange != null) OnChange();
                    }
                };
                _choices[i] = choice;
                Controls.Add(choice);
            }
            Controls.Add(_stepLabel);

            _applyButton = new System.Windows.Forms.Button();
            _applyButton.Text = "Apply";
            _applyButton.Click += delegate { if (OnDone != null) OnDone(); };

            Size = new Size(260, 22 * Operations.Length + 24);
        }

        public eGroupOperation Operation
        {
            get { return _operation; }
        }

        public Control BottomRightControl
        {
            get { return _applyButton; }
        }

        /// <summary>
        /// Step 2 is the wait after the off, step 3 the on.
        /// </summary>
        public void UpdateCycleStep(int i)
        {
            _stepLabel.Text = string.Format("Cycle step {0} of 3", i);
            _stepLabel.Refresh();
        }

        public void InitDisplay()
        {
            _stepLabel.Text = string.Empty;
        }
    }
}
