/*
 * Builds a Windows Forms user control: the constructor runs the designer layout, with a canvas
 * showing a screen picture above a bottom panel of nine telemetry icons (eight in the panel, one
 * added straight to the control) and a plot, and then calls setupPlots. Dispose releases the
 * designer's component container before base disposal.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public partial class OBDEREN2978DemoControl : System.Windows.Forms.UserControl
	{
		//*******************************************************************************************************
        //*******************************************************************************************************
        // constructor
        //*******************************************************************************************************
        //*******************************************************************************************************
		public 	OBDEREN2978DemoControl()	
		{
			// Runs first so the designer-created fields exist before setupPlots can use them; the
			// 742-pixel-high control docks the 326-pixel panel at the bottom and the canvas fills
			// the remaining 416.
			InitializeComponent();
            setupPlots();
        }
        //*******************************************************************************************************
        //*******************************************************************************************************
        // setup and favorites ploting 
        //*******************************************************************************************************
        //*******************************************************************************************************
        void setupPlots()
		{
		}
		//*******************************************************************************************************
        //*******************************************************************************************************
        // Dispose
        //*******************************************************************************************************
        //*******************************************************************************************************
        protected override void Dispose( bool disposing )
        {
            // Managed cleanup only happens on explicit disposal, and the null check skips it when
            // no container was created.
            if( disposing && (components != null) )
                components.Dispose();
            // The base call disposes the child controls in Controls, including the canvas and
            // panel.
            base.Dispose( disposing );
        }
	}
}
