using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command table for the 3882_1 variant. It starts from the 3882 command set and swaps the PWM
    /// mode command for the 3882_1 form; it is the base of Obderen3882_2Commands and
    /// Obderen7883Commands, which edit it further.
    /// </summary>
    public class Obderen3882_1Commands : Obderen3882Commands
    {
        private static Obderen3882_1Commands _instance = new Obderen3882_1Commands();

        public static new Obderen3882_1Commands Instance
        {
            get { return _instance; }
        }

        protected Obderen3882_1Commands()
            : base()
        {
            // Runs after the base constructor has filled _commands; the 3882_1 form takes the
            // place of the 3882 form rather than sitting beside it.
            int index = _commands.IndexOf(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882);
            _commands[index] = CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1;
        }
    }
}
