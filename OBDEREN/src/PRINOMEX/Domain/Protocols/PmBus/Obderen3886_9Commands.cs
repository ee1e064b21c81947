using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command set for the OBDEREN3886-9: the 3886-1 set with a variant-specific IOUT calibration
    /// gain in place of the generic gain commands.
    /// </summary>
    public class Obderen3886_9Commands : Obderen3886_1Commands
    {
        private static Obderen3886_9Commands _instance;

        static Obderen3886_9Commands()
        {
            // Built once by the static constructor; every caller shares this one instance through
            // Instance.
            _instance = new Obderen3886_9Commands();
        }

        protected Obderen3886_9Commands()
        {
            // Runs after the base constructor has built the 3886-1 list, so these edits apply on
            // top of it.
            removeCommand(CltPmbusCommand.IOUT_CAL_GAIN);
            removeCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC);
            addCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN3886_9);

            // OBDEREN3886-9 does not support these address bytes.
            removeCommand(CltPmbusCommand.MFR_ID);		// 0x99
            removeCommand(CltPmbusCommand.MFR_MODEL);	// 0x9A
        }

        public static Obderen3886_9Commands Instance
      {
         get { return _instance; }
      }

        // allows derived classes to override just this method
      protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Base entries go in first so the replacements below overwrite them rather than being
            // overwritten.
            base.myCreateCommandInfo(cmds);

            cmds.replaceDatasheetInfo(0x01, PmBusData.PmbusCommandIdEqv.PG_DELAY, 0x0080);
            cmds.replaceDatasheetInfo(0xE8, PmBusData.PmbusCommandIdEqv.TON_DELAY, 2.0);
            cmds.replaceDatasheetInfo(0xF6, PmBusData.PmbusCommandIdEqv.MFR_IOUT_SENSE_PHASES, 1.0);
            cmds.replaceDatasheetInfo(0xF7, PmBusData.PmbusCommandIdEqv.MFR_VOUT_SENSE_PHASES, 1000.0);
        }
    }
}
