/*
 * Extends the parent command set with three more commands and exposes one shared instance made by
 * the static constructor. createCommandInfo calls the parent version first, so these additions go
 * on top of the inherited list.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen2974Rev11Commands : Obderen2974Rev10Commands
    {
        private static Obderen2974Rev11Commands _instance;

        static Obderen2974Rev11Commands()
        {
            _instance = new Obderen2974Rev11Commands();
        }

        protected Obderen2974Rev11Commands() : base()
        {
        }

        /// <summary>
        /// Hides the parent's Instance with new, so the static type used to reach Instance decides
        /// which singleton comes back.
        /// </summary>
        new public static Obderen2974Rev11Commands Instance
        {
            get
            {
                return _instance;
            }
        }

        protected override void createCommandInfo()
        {
            base.createCommandInfo();
            _commands.Add(CltPmbusCommand.MFR_T_SELF_HEAT);
            _commands.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TAU_INV);
            _commands.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_THETA);
        }
    }
}
