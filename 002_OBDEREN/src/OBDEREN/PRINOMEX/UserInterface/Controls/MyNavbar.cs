using System.ComponentModel;
using Itchin.Winforms.Controls_F2;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// The demo panes' navigation bar; it belongs to its owner's component container.
    /// </summary>
    public class MyNavbar : NavigationBar
    {
        public MyNavbar(IContainer container)
        {
            container.Add(this);
        }
    }
}
