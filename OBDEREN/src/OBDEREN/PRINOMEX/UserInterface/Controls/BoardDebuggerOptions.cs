using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Options of the board debugger: the preferences dialog showing those of topic "Board Debugger".
    /// </summary>
    public class BoardDebuggerOptions : ApplicationPreferences
    {
        private BoardDebuggerOptions() : base("Board Debugger Options", "Board Debugger")
        {
            MinimizeBox = false;
            ShowInTaskbar = false;
        }

        public static new void ShowTheDialog(IWin32Window owner)
        {
            showTheDialog(new BoardDebuggerOptions(), owner);
        }
    }
}
