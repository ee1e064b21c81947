/*
 * Builds a single shared command set for the Ltm4664 that reuses its parent's datasheet table and
 * then adjusts it. The static constructor creates the instance before Instance can return it. The
 * override runs the parent's population first, then replaces two entries and adds one
 * calibration-gain entry whose value comes from ChipInfo for eMfrType.Ltm4664.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Ltm4664Commands : Obderen3884_G44Commands
    {
        #region Private Members

        private static Ltm4664Commands _instance;

        #endregion

        #region Constructors

        static Ltm4664Commands()
        {
            _instance = new Ltm4664Commands();
        }

        public static Ltm4664Commands Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The base call comes first so that the two replacements act on entries the parent has
        /// already put in the table, rather than running ahead of them.
        /// </summary>
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            //Pull initialization from parent
            base.myCreateCommandInfo(cmds);

            //Replace new info with old
            cmds.replaceDatasheetInfo((byte)CltPmbusCommand.VOUT_MAX, "VOUT_MAX = 0xD876 (1.8V)", 1.8);
            cmds.replaceDatasheetInfo((byte)CltPmbusCommand.VIN_UV_WARN_LIMIT, "IOUT_OC_WARN_LIMIT_LINEAR = 0xB30E (4.68)", 4.68);

            //Add Features
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678, "MFR_IOUT_CAL_GAIN_TC = 0xBC1F", (double)ChipInfo.GetNomDCRForMfrType(eMfrType.Ltm4664));
        }

        #endregion
    }
}
