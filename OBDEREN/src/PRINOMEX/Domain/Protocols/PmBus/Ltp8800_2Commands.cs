/*
 * Builds the second Ltp8800 variant's table by extending Ltp8800_1Commands rather than
 * Ltp8800Commands. The base call therefore applies both the Ltp8800Commands setup and every
 * Ltp8800_1 entry before the changes here. This class lowers the output maximum and the current
 * and power limits. It then sets the internal and external temperature gain and offset for three
 * sets, and the write-protection byte.
 */
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    using PMBus = Linear.Common.Protocols.Pmbus.ePmbusCommand;
    public class Ltp8800_2Commands : Ltp8800_1Commands
    {
        private static readonly Ltp8800_2Commands _instance = new Ltp8800_2Commands();
        public static Ltp8800_2Commands Instance { get => _instance; }

        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            base.myCreateCommandInfo(cmds);
            // Replaces the 1.099976 inherited from Ltp8800_1Commands with 1.0. VOUT_OV_WARN_LIMIT
            // is not touched here and keeps 1.099976.
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_MAX, "60194;Table 7. Minimum Recommended Capacitance for 2-Phase Operation", 1.0);
            // Trace for the current limits: Ltp8800_1 sets the fault to 210.0 and the warning to
            // 160.0, and these two replacements leave the final table at 170.0 and 144.0.
            cmds.replaceDatasheetInfo((byte)PMBus.IOUT_OC_FAULT_LIMIT, "153734;TEMPERATURE_FN", 170.0); 
            cmds.replaceDatasheetInfo((byte)PMBus.IOUT_OC_WARN_LIMIT, "153836;LC Pin", 144.0); 
            // The power fault limit drops from the inherited 1598.0 to 504.0.
            cmds.replaceDatasheetInfo((byte)PMBus.POUT_OP_FAULT_LIMIT, "159324;DEEP CROWBAR FUNCTION", 504.0); 
            // Each of the three gain and offset sets gets the same four values: internal gain 6,
            // internal offset 214, external gain 143 and external offset 23.
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_INTERNAL_TEMP_GAIN, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 6);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_INTERNAL_TEMP_OFFSET, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 214);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_GAIN, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 143);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_OFFSET, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 23);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_INTERNAL_TEMP_GAIN2, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 6);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_INTERNAL_TEMP_OFFSET2, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 214);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_GAIN2, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 143);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_OFFSET2, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 23);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_INTERNAL_TEMP_GAIN3, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 6);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_INTERNAL_TEMP_OFFSET3, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 214);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_GAIN3, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 143);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_OFFSET3, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 23);
            // Of the classes in these files, only this one replaces EE_WRITE_PROTECTION.
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_WRITE_PROTECTION, "* See eeprom_reg_spec.xlsx for complete details including bit-level changes.", 96);
        }
    }
}
