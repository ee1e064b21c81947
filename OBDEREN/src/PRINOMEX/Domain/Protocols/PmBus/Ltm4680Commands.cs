/*
 * Gives eMfrType.Ltm4680 its command table through a static instance whose myCreateCommandInfo
 * adds its own entries on top of the base table.
 */
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    using PMBus = Linear.Common.Protocols.Pmbus.ePmbusCommand;
    /// <summary>
    /// Starts from the Obderen3884_G44Commands table, overrides one current warning limit and adds
    /// an MFR_POUT_MAX default.
    /// </summary>
    public class Ltm4680Commands : Obderen3884_G44Commands
    {
        private static Ltm4680Commands _instance = new Ltm4680Commands(); public Ltm4680Commands() : base() { }
        public static Ltm4680Commands Instance { get => _instance; }

        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            base.myCreateCommandInfo(cmds);
            // Only the warning limit becomes 35.0; this method leaves IOUT_OC_FAULT_LIMIT as the
            // base table sets it.
            cmds.replaceDatasheetInfo((byte)PMBus.IOUT_OC_WARN_LIMIT, "153836;TEMPERATURE*    ", 35.0); 
            // The value is not a literal. It is looked up from ChipInfo for eMfrType.Ltm4680
            // whenever this method runs, and cast to double.
            cmds.addDatasheetInfo((byte)PMBus.MFR_POUT_MAX,   "253632;Nominal PIN − POUT*",   (double)ChipInfo.GetNomDCRForMfrType(eMfrType.Ltm4680));
        }
    }
}
