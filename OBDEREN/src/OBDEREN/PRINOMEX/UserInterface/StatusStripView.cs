using System.ComponentModel;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// The main window's status bar; it belongs to the window's component container.
    /// </summary>
    public class StatusStripView : StatusStrip
    {
        public StatusStripView(IContainer container)
        {
            container.Add(this);
        }
    }
}
