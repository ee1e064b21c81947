using System.Windows.Forms;

namespace Linear.Common.Gocx
{
    /// <summary>
    /// Debug window of the DC590 library; DC590Library only creates it.
    /// </summary>
    public class CltDC590DebugForm : Form
    {
    }
}
