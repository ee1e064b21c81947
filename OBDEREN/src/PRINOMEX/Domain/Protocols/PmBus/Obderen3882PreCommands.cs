using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command table for the pre-production 3882. It starts from the 3882 command set and swaps the
    /// PWM configuration command for the pre-production form.
    /// </summary>
    public class Obderen3882PreCommands : Obderen3882Commands
    {
        private static Obderen3882PreCommands _instance = new Obderen3882PreCommands();

        public static new Obderen3882PreCommands Instance
        {
            get { return _instance; }
        }

        protected Obderen3882PreCommands()
            : base()
        {
            int index = _commands.IndexOf(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882);
            _commands[index] = CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882PRE;
        }
    }
}
