using System.ComponentModel;
using Itchin.Winforms.Controls_F2;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// The navigation bar of the demo pages, added to the container of the form that holds it.
    /// </summary>
    public class MyNavbar : NavigationBar
    {
        public MyNavbar(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
