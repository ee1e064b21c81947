using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Menus;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Programs the chips on a programming board: a project is opened, then written to every chip and stored
    /// in their non-volatile memory, through the same commands as the system tree.
    /// </summary>
    public class DeviceProgrammer : Form
    {
        private readonly Label _state = new Label { AutoSize = true };

        public DeviceProgrammer()
        {
            Text = "Device Programmer";
            Width = 420;
            Height = 180;
            StartPosition = FormStartPosition.CenterParent;
            var body = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            var open = new System.Windows.Forms.Button { Text = "Open project...", AutoSize = true };
            var program = new System.Windows.Forms.Button { Text = "Write and store to NVM", AutoSize = true };
            var close = new System.Windows.Forms.Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };
            open.Click += delegate
            {
                if (ObjectFactory.GetInstance<IApplicationController>().UserOpenProject())
                {
                    _state.Text = "Project opened.";
                }
            };
            program.Click += delegate
            {
                MenuRegistry.ExecuteCommandForHierarchy<WriteAllCommand>();
                MenuRegistry.ExecuteCommandForHierarchy<StoreUserAllCommand>();
                _state.Text = "Written and stored.";
            };
            body.Controls.AddRange(new Control[] { open, program, close, _state });
            Controls.Add(body);
            CancelButton = close;
        }
    }
}
