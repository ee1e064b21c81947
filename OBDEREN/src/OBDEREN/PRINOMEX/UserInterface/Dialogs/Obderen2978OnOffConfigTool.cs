namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// The on/off configuration tool of the Obderen2978 family pages; one shared instance.
    /// </summary>
    public class Obderen2978OnOffConfigTool : PageOnOffConfigTool
    {
        private static Obderen2978OnOffConfigTool _instance;

        public static Obderen2978OnOffConfigTool Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Obderen2978OnOffConfigTool();
                }
                return _instance;
            }
        }

        public Obderen2978OnOffConfigTool() : base("Obderen2978 On/Off Configuration")
        {
        }
    }
}
