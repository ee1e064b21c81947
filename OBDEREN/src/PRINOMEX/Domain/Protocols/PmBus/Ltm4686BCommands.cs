/*
 * Adapts the command set inherited from Obderen3887_6Commands by overriding selected datasheet
 * entries. A single shared instance is exposed through Instance. The command-info hook first
 * builds the base entries, then replaces individual values keyed by command code and a dotted
 * field path.
 */
namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Ltm4686BCommands : Obderen3887_6Commands
    {
        /// <summary>
        /// Created once, when the type is first initialized, so Instance returns the same object on
        /// every call.
        /// </summary>
        private static Ltm4686BCommands _instance = new Ltm4686BCommands();
        /// <summary>
        /// The new modifier hides the base Instance, so code typed as Ltm4686BCommands gets this
        /// subclass's singleton.
        /// </summary>
        public static new Ltm4686BCommands Instance { get { return _instance; } }

        // IMPORTANT! derived classes must create their own.
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Runs first so the base entries exist before the lines below replace them.
            base.myCreateCommandInfo(cmds);

            cmds.replaceDatasheetInfo(0x21, "loadlineReference.significantBitsTypPercent", 1d);
            cmds.replaceDatasheetInfo(0x25, "overshootPredictionActionArray0.significantBitsTypVolts", 1.05);
            cmds.replaceDatasheetInfo(0x26, "overshootPredictionActionArray1.significantBitsTypVolts", 0.95);
            cmds.replaceDatasheetInfo(0x27, "undershootPredictionActionArray2.significantBitsTypVolts", 0.025);
            cmds.replaceDatasheetInfo(0x33, "ividModePredictionTableArray.significantBitsTypAmperes", 1000d);
            cmds.replaceDatasheetInfo(0x35, "vinVoutPredictionArray0.significantBitsTypVolts", 4.25);
            cmds.replaceDatasheetInfo(0x36, "vinVoutPredictionArray1.significantBitsTypVolts", 4d);
            cmds.replaceDatasheetInfo(0x40, "softStartActiveLoadArray0.Volts", 1.1);
            cmds.replaceDatasheetInfo(0x42, "minVoutArray0.significantBitsTypVolts", 1.075);
            cmds.replaceDatasheetInfo(0x43, "minVoutArray1.significantBitsTypVolts", 0.925);
            cmds.replaceDatasheetInfo(0x44, "enablePinControlVoutOffArray0.significantBitsTypVolts", 0.9);
            cmds.replaceDatasheetInfo(0x46, "ivVTemperatureArray.significantBitsTypDegreesC", 36d);
            cmds.replaceDatasheetInfo(0x4A, "ivInTemperatureArray.significantBitsTypDegreesC", 20.5);
            // This line and the last pass ushort values, while the others pass doubles; each
            // literal's suffix or cast fixes that type.
            cmds.replaceDatasheetInfo(0x50, "frequencyCompenationRampAndPlimit.SlewRatePer10mSecs", (ushort)128);
            cmds.replaceDatasheetInfo(0x55, "ivdVin.significantBitsTypVolts", 6d);
            cmds.replaceDatasheetInfo(0x58, "slowAveragingDvInDtArray1.significantBitsTypPercent", 4.09375);
            cmds.replaceDatasheetInfo(0x5D, "vOutDroopCorrection.Volts", 30d);
            cmds.replaceDatasheetInfo(0xE9, "decodeMaskArray.DEFAULT_VALUE", (ushort)0x9315);
        }
    }
}
