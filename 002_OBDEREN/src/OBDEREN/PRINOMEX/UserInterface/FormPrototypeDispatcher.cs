using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Main window of the prototype tools, which CltApp hands out as its MainForm: one shared
    /// instance, made on first use and made again once disposed.
    /// </summary>
    public class FormPrototypeDispatcher : Form
    {
        private static FormPrototypeDispatcher _instance;

        public static FormPrototypeDispatcher Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new FormPrototypeDispatcher();
                }
                return _instance;
            }
        }

        private FormPrototypeDispatcher()
        {
            Text = "Prototype";
        }
    }
}
