/*
 * Derives the Ltp8802A table from Ltp8802Commands. After the base setup it raises VOUT_COMMAND to
 * 3.25 and gives VOUT_SCALE_LOOP and VOUT_SCALE_MONITOR the same value. It then rewrites
 * temperature calibration for two of the three sets, plus the NTC derating ratio.
 */
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    using PMBus = Linear.Common.Protocols.Pmbus.ePmbusCommand;
    public class Ltp8802ACommands : Ltp8802Commands
    {
        private static readonly Ltp8802ACommands _instance = new Ltp8802ACommands();
        public static Ltp8802ACommands Instance { get => _instance; }

        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            base.myCreateCommandInfo(cmds);
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_COMMAND, "60166;2.75 V/-2.0 V and 3.0 V/-2.0 V are adjustable to 2.0 V/-2.0 V and 3.6 V/-2.0 V with the MFR_BECOME_PRIMAR EEPROM parameters", 3.25);
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_SCALE_LOOP                       , "252414;MFR_RAIL_ADDRESS", 41581); 
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_SCALE_MONITOR                    , "252448;These devices will stretch turn - on time" , 41581); 
            // Sets one and three get identical values: internal offset 230, external gain 173 and
            // external offset 8. The internal gains and the whole second set are not written by
            // this method.
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_INTERNAL_TEMP_OFFSET   , "253788;PLUS 1 OR 3% ERROR AT 5A.", 230); 
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_GAIN     , "253838;PLUS 2 OR 3% ERROR AT 5A.", 173); 
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_OFFSET   , "253888;PLUS 3 OR 2% ERROR AT 5A.", 8); 
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_INTERNAL_TEMP_OFFSET3  , "254220;CLEAR 4 OR 1% ERROR AT 8B.", 230); 
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_GAIN3    , "254270;CLEAR 3 OR 2% ERROR AT 8B.", 173); 
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_OFFSET3  , "254320;CLEAR 2 OR 3% ERROR AT 8B.", 8); 
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_NTC_DERATING_RATIO     , "254566;70%", 2); 
        }
    }
}
