using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class PopupPolarityMenu 
    {

    }
}
