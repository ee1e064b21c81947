/*
 * Plain TreeView subclass; its empty constructor adds nothing beyond the base.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    internal partial class PmbusTreeViewer : TreeView
    {
        public PmbusTreeViewer()
        {
        }
    }
}
