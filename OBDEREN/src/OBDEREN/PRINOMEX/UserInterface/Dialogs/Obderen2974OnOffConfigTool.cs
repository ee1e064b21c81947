namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// The on/off configuration tool of the Obderen2974 family pages; one shared instance.
    /// </summary>
    public class Obderen2974OnOffConfigTool : PageOnOffConfigTool
    {
        private static Obderen2974OnOffConfigTool _instance;

        public static Obderen2974OnOffConfigTool Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Obderen2974OnOffConfigTool();
                }
                return _instance;
            }
        }

        public Obderen2974OnOffConfigTool() : base("Obderen2974 On/Off Configuration")
        {
        }
    }
}
