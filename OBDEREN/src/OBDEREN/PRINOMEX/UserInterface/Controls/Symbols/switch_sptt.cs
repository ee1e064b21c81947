using Prodige.Drawing;
using Prodige.Drawing.Styles;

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
