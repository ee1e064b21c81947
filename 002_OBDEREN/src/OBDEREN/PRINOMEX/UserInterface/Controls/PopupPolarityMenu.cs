using Prodige.Drawing;
using System.Windows.Forms;
using PmSharp;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class PopupPolarityMenu 
    {

    }
}
