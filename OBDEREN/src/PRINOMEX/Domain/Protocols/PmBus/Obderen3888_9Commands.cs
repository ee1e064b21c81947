using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command set for the OBDEREN3888-9: the 3888 set with a variant-specific IOUT calibration
    /// gain and no MFR_MODEL.
    /// </summary>
    public class Obderen3888_9Commands : Obderen3888Commands
    {
        private static Obderen3888_9Commands _instance;

        public static Obderen3888_9Commands Instance
        {
            get { return _instance; }
        }

        static Obderen3888_9Commands()
        {
            // Built once here; Instance always returns this object.
            _instance = new Obderen3888_9Commands();
        }

        protected Obderen3888_9Commands()
        {
            removeCommand(CltPmbusCommand.IOUT_CAL_GAIN);
            addCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN3888);

            // OBDEREN3888-9 does not support these address bytes.
            removeCommand(CltPmbusCommand.MFR_MODEL);	// 0x9A
        }

        // allows derived classes to override just this method
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Base datasheet entries are built first; this class only adds one more.
            base.myCreateCommandInfo(cmds);

            // Uses add, not replace, so MFR_IOUT_SENSE_PHASES is a new entry for this variant.
            cmds.addDatasheetInfo(0xF6, PmBusData.PmbusCommandIdEqv.MFR_IOUT_SENSE_PHASES, 51840);
        }
    }
}
