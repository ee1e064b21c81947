/*
 * Builds the command table for eMfrType.Ltm4678. It runs the Obderen3884_G44Commands setup and
 * then adds an MFR_POUT_MAX default computed from ChipInfo.
 */
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    using PMBus = Linear.Common.Protocols.Pmbus.ePmbusCommand;
    public class Ltm4678Commands : Obderen3884_G44Commands
    {
        private static Ltm4678Commands _instance = new Ltm4678Commands(); public Ltm4678Commands() : base() { }
        public static Ltm4678Commands Instance { get => _instance; }

        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Runs first, so the added entry goes into a table the base has already filled.
            base.myCreateCommandInfo(cmds);
            cmds.addDatasheetInfo((byte)PMBus.MFR_POUT_MAX,   "253632;Nominal PIN − POUT*",   (double)ChipInfo.GetNomDCRForMfrType(eMfrType.Ltm4678));

        }
    }
}
