namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// The on/off configuration tool of the Obderen2972 family pages; one shared instance.
    /// </summary>
    public class Obderen2972OnOffConfigTool : PageOnOffConfigTool
    {
        private static Obderen2972OnOffConfigTool _instance;

        public static Obderen2972OnOffConfigTool Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Obderen2972OnOffConfigTool();
                }
                return _instance;
            }
        }

        public Obderen2972OnOffConfigTool() : base("Obderen2972 On/Off Configuration")
        {
        }
    }
}
