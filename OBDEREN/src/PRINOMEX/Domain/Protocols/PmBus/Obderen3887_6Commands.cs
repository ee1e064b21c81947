/*
 * Builds the command set for one device variant on top of the 3887 set. The static constructor
 * creates the single shared instance, which callers reach through Instance. The constructor swaps
 * the generic IOUT calibration gain for a variant command and drops MFR_MODEL. The overrides then
 * give that gain a variant default computed from the property bag, fix the high-range VOUT limits,
 * and apply variant datasheet values on top of the table the 3887 base builds.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    // Separated from 3887 in case any command details change in the future.
    public class Obderen3887_6Commands : Obderen3887Commands
    {
        /// <summary>
        /// Set once by the static constructor, which runs before Instance is first read, so every
        /// caller gets this same object.
        /// </summary>
        private static Obderen3887_6Commands _instance;
        private RegularCommandsWithXmlDatasheetInfo _datasheetInfo;

        static Obderen3887_6Commands()
        {
            _instance = new Obderen3887_6Commands();
        }

        /// <summary>
        /// Protected so outside code cannot build a second set, while derived variants can still
        /// start from this one. The base constructor runs first, so the calls below edit the
        /// command list it has already filled.
        /// </summary>
        protected Obderen3887_6Commands()
        {
            // Per the address comments both commands sit at 0x38, so the variant gain takes the
            // place of the generic one instead of sitting beside it.
            removeCommand(CltPmbusCommand.IOUT_CAL_GAIN);	// 0x38
            addCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN);	// 0x38

            // OBDEREN3887-6 does not support these address bytes.
            removeCommand(CltPmbusCommand.MFR_MODEL);	// 0x9A
        }

        public static Obderen3887_6Commands Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Both limit properties return the same single-precision value cast from a double literal;
        /// change them together or they will disagree.
        /// </summary>
        public override float maxHiRangeVout
        {
            get
            {
                return (float)3.6000977;
            }
        }

        public override float maxHiRangeVoutMax
        {
            get
            {
                return (float)3.6000977;
            }
        }

        /// <summary>
        /// Only MFR_IOUT_CAL_GAIN_OBDEREN gets a variant default; every other command falls back
        /// to the 3887 default.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand cmd)
        {
            // 0x38, MFR_IOUT_CAL_GAIN
            if (cmd.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN))
            {
                // Looks up the nominal DCR for the bag's MfrType and encodes it in PMBus Linear
                // format (5-bit exponent, 11-bit mantissa). Only this branch reads bag here; for
                // any other command it is handed to the base as is.
                return PmBusDataValue.CreateLinearFloat5_11(ChipInfo.GetNomDCRForMfrType(bag.MfrType));
            }
            else
            {
                // Every command other than the variant gain, whatever it is, gets its default from
                // the 3887 implementation.
                return base.getDefaultValue(bag, cmd);
            }
        }

        // allows derived classes to override just this method
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // The inherited datasheet table is built first, and each call below runs after it, so
            // where an address is set by both, the value given here is the one set last.
            base.myCreateCommandInfo(cmds);
            // Rows pass either integer literals or doubles, and the call receives the literal's
            // own type, so keep a row's literal form when changing its value.
            cmds.replaceDatasheetInfo(0x02, PmBusData.PmbusCommandIdEqv.PG_DELAY, 0x001F);
            cmds.replaceDatasheetInfo(0x21, PmBusData.PmbusCommandIdEqv.VOUT_MAX, 1.2);
            cmds.replaceDatasheetInfo(0x25, PmBusData.PmbusCommandIdEqv.VOUT_OV_FAULT_LIMIT, 1.26);
            cmds.replaceDatasheetInfo(0x26, PmBusData.PmbusCommandIdEqv.VOUT_OV_WARN_LIMIT, 1.14);
            cmds.replaceDatasheetInfo(0x33, PmBusData.PmbusCommandIdEqv.IOUT_CAL_GAIN_TC_OBDEREN3887, 500.0);
            cmds.replaceDatasheetInfo(0x35, PmBusData.PmbusCommandIdEqv.VIN_ON, 5.5);
            cmds.replaceDatasheetInfo(0x36, PmBusData.PmbusCommandIdEqv.VIN_OFF, 5.25);
            cmds.replaceDatasheetInfo(0x40, PmBusData.PmbusCommandIdEqv.IOUT_OC_FAULT_LIMIT, 1.32);
            cmds.replaceDatasheetInfo(0x41, PmBusData.PmbusCommandIdEqv.IOUT_OC_FAULT_RESPONSE, 0x80);
            cmds.replaceDatasheetInfo(0x42, PmBusData.PmbusCommandIdEqv.IOUT_OC_WARN_LIMIT, 1.29);
            cmds.replaceDatasheetInfo(0x43, PmBusData.PmbusCommandIdEqv.IOUT_UC_FAULT_LIMIT, 1.11);
            cmds.replaceDatasheetInfo(0x44, PmBusData.PmbusCommandIdEqv.IOUT_UC_FAULT_RESPONSE, 1.08);
            cmds.replaceDatasheetInfo(0x46, PmBusData.PmbusCommandIdEqv.OT_FAULT_LIMIT, 18.8125);
            cmds.replaceDatasheetInfo(0x4A, PmBusData.PmbusCommandIdEqv.OT_WARN_LIMIT, 14.40625);
            cmds.replaceDatasheetInfo(0x4F, PmBusData.PmbusCommandIdEqv.TON_MAX_FAULT_RESPONSE, 128.0);
            cmds.replaceDatasheetInfo(0x51, PmBusData.PmbusCommandIdEqv.VOUT_UV_FAULT_RESPONSE, 125.0);
            cmds.replaceDatasheetInfo(0x53, PmBusData.PmbusCommandIdEqv.IIN_CAL_GAIN_OBDEREN3887, -45.0);
            cmds.replaceDatasheetInfo(0x54, PmBusData.PmbusCommandIdEqv.IIN_CAL_GAIN_TC_OBDEREN3887, 0x80);
            cmds.replaceDatasheetInfo(0x55, PmBusData.PmbusCommandIdEqv.PIN_OP_WARN_LIMIT, 17.4375);
            cmds.replaceDatasheetInfo(0x58, PmBusData.PmbusCommandIdEqv.PIN_OP_WARN_LIMIT_TC, 5.296875);
            cmds.replaceDatasheetInfo(0x5D, PmBusData.PmbusCommandIdEqv.TOFF_DELAY, 8.5);
            cmds.replaceDatasheetInfo(0x61, PmBusData.PmbusCommandIdEqv.POWER_GOOD_OFF, 2.0);
            cmds.replaceDatasheetInfo(0x65, PmBusData.PmbusCommandIdEqv.VIN_OV_FAULT_RESPONSE, 2.5);
            cmds.replaceDatasheetInfo(0x66, PmBusData.PmbusCommandIdEqv.VIN_OV_WARN_LIMIT, 200.0);
            cmds.replaceDatasheetInfo(0x7D, PmBusData.PmbusCommandIdEqv.ON_MAX_FAULT_RESPONSE, 0);
            cmds.replaceDatasheetInfo(0x80, PmBusData.PmbusCommandIdEqv.STATUS_CML,           0x11);
            cmds.replaceDatasheetInfo(0xD0, PmBusData.PmbusCommandIdEqv.MFR_VIN_MIN,          0x1D);
            cmds.replaceDatasheetInfo(0xD1, PmBusData.PmbusCommandIdEqv.MFR_VIN_MAX,          0x09);
            cmds.replaceDatasheetInfo(0xD2, PmBusData.PmbusCommandIdEqv.MFR_IOUT_MIN,         0x7993);
            cmds.replaceDatasheetInfo(0xD4, PmBusData.PmbusCommandIdEqv.MFR_IOUT_MAX,         0x00C3);
            cmds.replaceDatasheetInfo(0xD5, PmBusData.PmbusCommandIdEqv.MFR_TAMBIENT_MIN,     0x0000);
            // These two rows go through addDatasheetInfo while the rest of the list uses
            // replaceDatasheetInfo; keep the same call when editing a row.
            cmds.addDatasheetInfo(0xD6, PmBusData.PmbusCommandIdEqv.MFR_TAMBIENT_MAX,         0x00C0);
            cmds.addDatasheetInfo(0xD8, PmBusData.PmbusCommandIdEqv.MFR_TJ_MIN,               0x0000);
            cmds.replaceDatasheetInfo(0xDB, PmBusData.PmbusCommandIdEqv.MFR_TJ_MAX,          350.0);
            cmds.replaceDatasheetInfo(0xDC, PmBusData.PmbusCommandIdEqv.MFR_VOUT_MIN,        200.0);
            cmds.replaceDatasheetInfo(0xE6, PmBusData.PmbusCommandIdEqv.MFR_PWM_CONFIG,      0x4F);
            cmds.replaceDatasheetInfo(0xE9, PmBusData.PmbusCommandIdEqv.MFR_IIN_CAL_GAIN,    0x8BC9);
            cmds.replaceDatasheetInfo(0xF5, PmBusData.PmbusCommandIdEqv.MFR_READ_IIN_EXT,    0x10);
            cmds.replaceDatasheetInfo(0xF6, PmBusData.PmbusCommandIdEqv.MFR_PIN_ACCURACY,    0x0F14);
            cmds.replaceDatasheetInfo(0xF8, PmBusData.PmbusCommandIdEqv.MFR_VIN_LPF,         0x3FAE);
            cmds.replaceDatasheetInfo(0xFA, PmBusData.PmbusCommandIdEqv.MFR_READ_EIN_EXT,    0x0080);
        }
    }
}
