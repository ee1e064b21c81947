/*
 * Builds the third Ltp8800 variant directly on Ltp8800Commands, not on Ltp8800_1Commands. It
 * therefore repeats most Ltp8800_1 voltage, timing and response entries line for line instead of
 * inheriting them. It differs from Ltp8800_1 in the current and power limits and the NTC derating
 * ratio. It also writes one set of temperature gain and offset values plus two replacement EEPROM
 * entries. As in the sibling classes, the base setup runs first, and Instance returns a single
 * read-only object created at type initialization.
 */
using Linear.Common.Interfaces;
using System;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    using PMBus = Linear.Common.Protocols.Pmbus.ePmbusCommand;
    public class Ltp8800_3Commands : Ltp8800Commands
    {
        private static readonly Ltp8800_3Commands _instance = new Ltp8800_3Commands();
        public static Ltp8800_3Commands Instance { get => _instance; }

        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            base.myCreateCommandInfo(cmds);
            // Apart from the two current limits, the entries from ON_OFF_CONFIG to
            // TON_MAX_FAULT_RESPONSE match Ltp8800_1Commands value for value, strings included. A
            // change to one of them must be made in both files.
            cmds.replaceDatasheetInfo((byte)PMBus.ON_OFF_CONFIG                         , "59964;Table 9 PowerODrivers Set Address 0x17 support all the voltage adjustment features above", 31);
            cmds.addDatasheetInfo((byte)PMBus.VOUT_MODE                                 , "60144;Absolute Maximum of VIN", 18); 
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_COMMAND                          , "60166;2.75 V/-2.0 V and 3.0", 0.75);
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_MAX                              , "60194;Table 7.Minimum Recommended Capacitance", 1.099976);
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_TRANSITION_RATE                  , "251846;VTRIM Step Direction For", 39731); 
            cmds.replaceDatasheetInfo((byte)PMBus.VIN_ON                                , "60284;Maximum programmable V_out", 40.0); 
            cmds.replaceDatasheetInfo((byte)PMBus.VIN_OFF                               , "60300;91% - 119% of V_out", 38.0); 
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_OV_FAULT_LIMIT                   , "60318;1.200012", 1.200012);
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_OV_FAULT_RESPONSE                , "60360;Range:.185", 185); 
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_OV_WARN_LIMIT                    , "60408;30V / (1.2V*1.1 + 38mV)", 1.099976);
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_UV_WARN_LIMIT                    , "60448;DIE_DCR_COMP_DISABLE", 0.400391);
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_UV_FAULT_LIMIT                   , "60488;MFR_ADC_COEFFICIENTS = 0x0113", 0.216614);
            cmds.replaceDatasheetInfo((byte)PMBus.VOUT_UV_FAULT_RESPONSE                , "60530;MFR_ADC_COEFFICIENTS = 0x0113", 58);
            // These are higher than Ltp8800_1's 210.0 and 160.0: the fault is 250.0 and the
            // warning is 180.0.
            cmds.replaceDatasheetInfo((byte)PMBus.IOUT_OC_FAULT_LIMIT                   , "153734;ADC MONITORING", 250.0);
            cmds.replaceDatasheetInfo((byte)PMBus.IOUT_OC_WARN_LIMIT                    , "153836;ADC MONITORING", 180.0);
            cmds.replaceDatasheetInfo((byte)PMBus.OT_WARN_LIMIT                         , "60648;Step Time* Based", 120.25);
            cmds.replaceDatasheetInfo((byte)PMBus.VIN_OV_FAULT_LIMIT                    , "60778;PSP/N Per g44 doc", 65.0);
            cmds.replaceDatasheetInfo((byte)PMBus.VIN_OV_FAULT_RESPONSE                 , "60818;LC Pin", 189); 
            cmds.replaceDatasheetInfo((byte)PMBus.IIN_OC_FAULT_LIMIT                    , "153876;READ_IOUT*", 49.375);
            cmds.replaceDatasheetInfo((byte)PMBus.TON_RISE                              , "61110;I1_TRIP* = RSENSE (IOUT_CAL_GAIN + 24mV)/Rsense", 10.0); 
            cmds.replaceDatasheetInfo((byte)PMBus.TON_MAX_FAULT_LIMIT                   , "61130;I2_TRIP* = RSENSE (IOUT_CAL_GAIN + 24mV)/Rsense", 20.0);
            cmds.replaceDatasheetInfo((byte)PMBus.TON_MAX_FAULT_RESPONSE                , "61172;I2_TRIP* = RSENSE (IOUT_CAL_GAIN + 15mV )/Rsense IOUT_CAL_GAIN is set by BGA", 56);
            // This is 1536.0, against 1598.0 in Ltp8800_1Commands.
            cmds.replaceDatasheetInfo((byte)PMBus.POUT_OP_FAULT_LIMIT                   , "159324;15% of MFR_CLA_DEEPCROWBAR", 1536.0);
            // Only the first gain and offset set is written here; this method does not touch the
            // second and third sets.
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_INTERNAL_TEMP_GAIN, "253732;I1_ADC_INT_GAIN", 5);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_INTERNAL_TEMP_OFFSET, "253788;I1_ADC_INT_OFFSET (quad)", 243);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_GAIN, "253838;I1_ADC_EXT_GAIN", 163);
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_EXTERNAL_TEMP_OFFSET, "253888;I1_ADC_EXT_OFFSET", 18);
            // The primary and secondary codes get the same values as in Ltp8800_1Commands (85 and
            // 129), but the NTC derating ratio is 66 here against 3 there.
            cmds.addDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_BECOME_PRIMARY, "270984;Become Primary", 85); 
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_BECOME_SECONDARY, "254514;BECOMESECONDARY31", 129); 
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_NTC_DERATING_RATIO, "254566;70%", 66); 
            // These two replacement entries appear in no other class in these files.
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_I2_TRIP_GAIN_REPLACEMENT, "254578;Optional Calibration of IOUT ", 38); 
            cmds.replaceDatasheetInfo((ushort)OTP_EEPROM_CODE.EE_FREQ_SWITCH_LIMITS_REPLACEMENT, "254640;Table 7", 16); 
        }
    }
}
