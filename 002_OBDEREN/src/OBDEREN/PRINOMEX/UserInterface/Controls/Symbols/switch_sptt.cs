using OBDEREN.PRINOMEX.UserInterface.Adapter;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using Prodige.Drawing.Utility;
using Prodige.Drawing.Windows;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
	/// <summary>
	/// SPTT Switch
	/// </summary>
	public class switch_sptt : Picture
	{
		#region Ctor
                /// <summary>
                /// InitializeComponent adds no elements, so this symbol draws nothing.
                /// </summary>
                public switch_sptt()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Prodige Generated
        private void InitializeComponent()
        {
        }

        #endregion
    }
}
