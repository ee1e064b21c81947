/*
 * Multi-select tree view that paints double-buffered and opaque, draws node text itself, and
 * filters two window messages before the standard handling sees them.
 */
using System.Windows.Forms;

using Linear.Common.Widgets;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class StoryTellerTreeView : TreeViewMultiSelect
    {
        public StoryTellerTreeView()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.Opaque, true);
            this.SetStyle(ControlStyles.ResizeRedraw, false);

            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }
       

        protected override void WndProc(ref Message messg)
        {
            if (messg.Msg == 20)
            {
                // The base still runs, but it receives message 0 instead of 20.
                messg.Msg = 0;
            }
            base.WndProc(ref messg);

        }

        protected override void DefWndProc(ref Message m)
        {
            // Returning here skips default handling for this message only.
            if (m.Msg == 0x0203)
                return;
            base.DefWndProc(ref m);
        }
    }
}
