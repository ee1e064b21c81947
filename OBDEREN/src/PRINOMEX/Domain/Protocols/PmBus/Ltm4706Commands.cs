/*
 * Adapts the Obderen3889Commands command set: the constructor swaps inherited commands for
 * part-specific ones, and the command-info hook then overrides a few datasheet values. Outside
 * code reaches it through Instance, since the constructor is protected.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Ltm4706Commands : Obderen3889Commands
    {

        protected Ltm4706Commands()
            : base(false)
        {
            // Each removal pairs with the add that follows. Here two inherited gain commands give
            // way to one LTM4706-specific command.
            removeCommand(CltPmbusCommand.IOUT_CAL_GAIN);
            removeCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC);
            addCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4706);

            removeCommand(CltPmbusCommand.MFR_RVIN);
            addCommand(CltPmbusCommand.MFR_RVIN_READONLY);

            removeCommand(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X);
            addCommand(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3886_1);
            // Removed with no replacement, so this part's set lacks MFR_MODEL.
            removeCommand(CltPmbusCommand.MFR_MODEL);
        }

        /// <summary>
        /// Built through the protected constructor, so the swaps above run once and are shared by
        /// all users of Instance.
        /// </summary>
        private static readonly Ltm4706Commands _instance = new Ltm4706Commands();
        public static new Ltm4706Commands Instance { get { return _instance; } }

        // IMPORTANT! derived classes must create their own.
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            base.myCreateCommandInfo(cmds);

            cmds.replaceDatasheetInfo((byte)0x01, "vOutMode.dataFormat", (ushort)128);
            cmds.replaceDatasheetInfo((byte)0x38, "ivcClampSense.significantBitsTypVolts", 2d);
            cmds.replaceDatasheetInfo((byte)0xD0, "dacClampSense.significantBitsTypVolts", (ushort)61);
            cmds.replaceDatasheetInfo((byte)0xF6, "ividVoutLowLimit.significantBitsTypVolts", 2d);
            cmds.replaceDatasheetInfo((byte)0xF7, "ividVmarginLow.significantBitsTypVolts", (ushort)1000);

        }
    }
}
