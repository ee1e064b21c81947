/*
 * Shows a dialog for an IProjectHierarchy, owned by the given parent window.
 */
using OBDEREN.PRINOMEX.Domain;

using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IComWidget
    {
        void ShowDialog(IProjectHierarchy hierarchy, IWin32Window parent);
    }
}
