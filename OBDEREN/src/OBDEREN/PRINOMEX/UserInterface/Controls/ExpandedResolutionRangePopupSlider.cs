using System.Windows.Forms;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// An empty control so far: it only sets up the designer container and paints like a plain
    /// Control.
    /// </summary>
    public class ExpandedResolutionRangePopupSlider : System.Windows.Forms.Control
    {
        #region user code

        public ExpandedResolutionRangePopupSlider()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

       }
  
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        #endregion

        #region auto-generated

        // Required for the Windows.Forms Class Composition Designer support
        private System.ComponentModel.IContainer components;

        // Required by the Visual Designer - clean disposal
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only from an explicit Dispose, not from the
            // finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
