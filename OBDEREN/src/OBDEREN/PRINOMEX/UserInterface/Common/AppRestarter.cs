using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Common
{
    /// <summary>
    /// Closes the program and starts it again, so a newly installed licence or setting is read at
    /// start-up.
    /// </summary>
    public static class AppRestarter
    {
        public static void CloseAndRestart()
        {
            Application.Restart();
        }
    }
}
