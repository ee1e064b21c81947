using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// The resistor selection tool window: one instance, hosting the feedback trim and margin
    /// resistor selection control.
    /// </summary>
    public class Obderen297xResistorSelectionTool : Form
    {
        private static Obderen297xResistorSelectionTool _instance;

        /// <summary>
        /// A closed window is made again, so the tool keeps no state between openings.
        /// </summary>
        public static Obderen297xResistorSelectionTool Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new Obderen297xResistorSelectionTool();
                }
                return _instance;
            }
        }

        private Obderen297xResistorSelectionTool()
        {
            Text = "Resistor Selection Tool";
            StartPosition = FormStartPosition.CenterParent;
            Obderen297xResistorSelectionControl control = new Obderen297xResistorSelectionControl();
            ClientSize = new Size(control.Width, control.Height);
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
        }

        public DialogResult ShowModal(IWin32Window owner)
        {
            return ShowDialog(owner);
        }
    }
}
