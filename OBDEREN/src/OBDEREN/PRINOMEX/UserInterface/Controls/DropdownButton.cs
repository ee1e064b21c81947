/*
 * A Picture subclass whose constructor calls an empty InitializeComponent, so it adds no elements
 * or styles of its own.
 */
using System.Windows.Forms;

using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class DropdownButton : Prodige.Drawing.Picture
    {
        public DropdownButton()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
    }
}
