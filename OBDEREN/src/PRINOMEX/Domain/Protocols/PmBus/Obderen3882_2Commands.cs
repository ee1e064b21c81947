/*
 * Describes one device variant's PMBus command set by specialising the Obderen3882_1Commands
 * description. One shared object is built by the static field initializer and exposed through
 * Instance, so every caller reads the same command list and datasheet table. The constructor edits
 * the inherited _commands collection: it swaps one frequency-switch command for its variant and
 * drops two others. createCommandInfo registers, per command code, a datasheet description and a
 * default value through addDatasheetInfo.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Inherits the command list and behaviour of Obderen3882_1Commands, so only the differences
    /// from that variant are written here.
    /// </summary>
    public class Obderen3882_2Commands : Obderen3882_1Commands
    {
        // Singleton Instance
        private static Obderen3882_2Commands _instance = new Obderen3882_2Commands();

        // Properties.
        public static Obderen3882_2Commands Instance
        {
            // Returns the object made once by the static initializer, so repeated calls give the
            // same reference.
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Protected rather than private so derived variants can chain to it, while code outside
        /// the hierarchy has to use Instance; the base constructor has already run, so _commands
        /// holds the inherited entries.
        /// </summary>
        protected Obderen3882_2Commands()
        {

            // Removing the inherited frequency-switch command before adding its variant leaves the
            // collection with only the variant, not both.
            _commands.Remove(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3882);
            _commands.Add(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3882_2);
            // These two inherited commands are dropped with nothing added in their place, so they
            // are absent from this variant's list.
            _commands.Remove(CltPmbusCommand.MFR_ROM_CRC_FENVANIX);
            _commands.Remove(CltPmbusCommand.MFR_REVISION);
        }

        /// <summary>
        /// Each call pairs a one-byte command code with an upper-case description and a default; a
        /// (UInt16) argument carries a raw register word, while a floating-point literal carries a
        /// value in the unit the description names, such as volts, amps, degrees C or milliseconds.
        /// </summary>
        protected override void createCommandInfo()
        {
            addDatasheetInfo(0x01,  "OPERATION: OPERATING MODE CONTROLS.", (UInt16)0x80);
            addDatasheetInfo(0x02, "ON_OFF_CONFIG: CHANNEL On/Off CONFIGURATION.", (UInt16)0x1E);
            addDatasheetInfo(0x10,  "WRITE_PROTECT: LEVEL OF PROTECTION PROVIDED BY THE DEVICE AGAINST ACCIDENTAL CHANGES.", (UInt16)0x0);
            // Output-voltage defaults nest around the 1.0 V command: UV fault 0.9 < UV warn 0.925
            // < margin low 0.95 < 1.0 < margin high 1.05 < OV warn 1.075 < OV fault 1.1, with
            // VOUT_MAX 2.75 above all of them.
            addDatasheetInfo(0x21,  "VOUT_COMMAND: CHANNEL OUTPUT VOLTAGE COMMAND.",1.0);
            addDatasheetInfo(0x24,  "VOUT_MAX: MAXIMUM CHANNEL OUTPUT VOLTAGE COMMAND.",2.75);
            addDatasheetInfo(0x25,  "VOUT_MARGIN_HIGH: MARGIN HIGH OUTPUT VOLTAGE PREDEFINED COMMAND.",1.05);
            addDatasheetInfo(0x26,  "VOUT_MARGIN_LOW: MARGIN LOW OUTPUT VOLTAGE PREDEFINED COMMAND.",0.95);
            addDatasheetInfo(0x27,  "VOUT_TRANSITION_RATE: RATE OF CHANGE OF THE OUTPUT VOLTAGE WHEN TRANSITIONING BETWEEN TWO VOLTAGE LEVELS.",0.25);
            addDatasheetInfo(0x33,  "FREQUENCY_SWITCH: INDIVIDUAL CHANNEL PWM FREQUENCY IN kHz.", 500.0);
            // VIN_ON 6.5 sits 0.5 V above VIN_OFF 6.0, and the VIN_UV_WARN_LIMIT of 6.3 falls
            // inside that gap.
            addDatasheetInfo(0x35,  "VIN_ON: INPUT VOLTAGE AT WHICH THE UNIT SHOULD START POWER CONVERSION.",6.5);
            addDatasheetInfo(0x36,  "VIN_OFF: INPUT VOLTAGE AT WHICH THE UNIT SHOULD STOP POWER CONVERSION.",6.0);
            addDatasheetInfo(0x38,  "IOUT_CAL_GAIN: GAIN OF THE CHANNEL'S OUTPUT CURRENT SENSE ELEMENT EXPRESSED IN MILLIOHMS.",0.63);
            addDatasheetInfo(0x40,  "VOUT_OV_FAULT_LIMIT: CHANNEL OVERVOLTAGE FAULT THRESHOLD.",1.1);
            addDatasheetInfo(0x41,  "VOUT_OV_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN OVERVOLTAGE FAULT IS DETECTED.", (UInt16)0xB8);
            addDatasheetInfo(0x42,  "VOUT_OV_WARN_LIMIT: CHANNEL OVERVOLTAGE WARNING THRESHOLD.",1.075);
            addDatasheetInfo(0x43,  "VOUT_UV_WARN_LIMIT: CHANNEL UNDERVOLTAGE WARNING THRESHOLD.",0.925);
            addDatasheetInfo(0x44,  "VOUT_UV_FAULT_LIMIT: CHANNEL UNDERVOLTAGE FAULT THRESHOLD.", 0.9);
            addDatasheetInfo(0x45,  "VOUT_UV_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN UNDERVOLTAGE FAULT IS DETECTED.",(UInt16)0xB8);
            // The 20.0 A warning limit set at 0x4A lies 9.75 A below this 29.75 A fault limit.
            addDatasheetInfo(0x46,  "IOUT_OC_FAULT_LIMIT: CHANNEL OVER CURRENT FAULT THRESHOLD IN AMPS.",29.75);
            addDatasheetInfo(0x47,  "IOUT_OC_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN OVER CURENT FAULT IS DETECTED.", (UInt16)0x0);
            addDatasheetInfo(0x4A,  "IOUT_OC_WARN_LIMIT: CHANNEL OVER CURRENT WARNING THRESHOLD IN AMPS.",20.0);
            // Temperature defaults warn at 85 before the 100 fault, with the under-temperature
            // fault at -40.
            addDatasheetInfo(0x4F,  "OT_FAULT_LIMIT: OVER TEMPERATURE FAULT THRESHOLD IN DEGREES C.",100.0);
            addDatasheetInfo(0x50,  "OT_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN OVER TEMPERATURE FAULT IS DETECTED.", (UInt16)0xB8);
            addDatasheetInfo(0x51,  "OT_WARN_LIMIT: OVER TEMPERATURE WARNING THRESHOLD IN DEGREES C.",85.0);
            addDatasheetInfo(0x53,  "UT_FAULT_LIMIT: UNDER TEMPERATURE FAULT THRESHOLD IN DEGREES C.", -40.0);
            addDatasheetInfo(0x54,  "UT_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN UNDER TEMPERATURE FAULT IS DETECTED.",(UInt16)0xB8);
            addDatasheetInfo(0x55,  "VIN_OV_FAULT_LIMIT: INPUT OVER VOLTAGE FAULT THRESHOLD IN VOLTS.",15.5);
            addDatasheetInfo(0x56,  "VIN_OV_FAULT_RESPONSE: CONTROLS CHANNEL BEHAVIOR WHEN INPUT OVER VOLTAGE FAULT IS DETECTED.", (UInt16)0x80);
            addDatasheetInfo(0x58,  "VIN_UV_WARN_LIMIT: INPUT UNDER VOLTAGE WARNING THRESHOLD IN VOLTS.", 6.3);
            // Start and stop delays are 0 ms, rise and fall times are 8 ms each, and the 10 ms
            // turn-on fault limit leaves 2 ms beyond the rise time.
            addDatasheetInfo(0x60,  "TON_DELAY: TIME FROM START CONDITION (AFTER T ) TO THE INIITAL RISE OF THE OUTPUT VOLTAGE (AND LAST VOLTAGE UPDATE) IN msec.",0.0);
            addDatasheetInfo(0x61,  "TON_RISE: SPECIFIES THE TIME FROM WHEN THE OUTPUT STAGE IS ENABLED UNTIL THE VOLTAGE  ENTERS THE OUTPUT VOLTAGE REGULATION BAND MILLISECONDS.", 8.0);
            addDatasheetInfo(0x62,  "TON_MAX_FAULT_LIMIT: SPECIFIES THE MAXIMUM TIME IN MILLISECONDS BETWEEN WHEN THE OUTPUT STAGE IS ENABLED AND WHEN THE OUTPUT VOLTAGE SHOULD REACH 10% OF THE CONFIGURED TURN ON THRESHOLD; ALSO THE TIME BETWEEN EXITING HIGH CURRENT LIMIT AND THE TOFF_PWR_GOOD_OFF TIME.", 10.0);
            addDatasheetInfo(0x63,  "TON_MAX_FAULT_RESPONSE: DETERMINES THE REASPONSE OF A TURN ON TIMEOUT FAULT.", (UInt16)0xB8);
            addDatasheetInfo(0x64,  "TOFF_DELAY: TIME TO DELAY THE OUTPUT VOLTAGE TRANSITION TO 0 FOLLOWING RECEIPT OF AN OFF COMMAND, OR AFTER CLEARING OF A POWER SUPPLY MARGINAL LOW STATUS condition in msec.",0.0);
            addDatasheetInfo(0x65,  "TOFF_FALL: SPECIFIES THE TIME FROM THE VOLTAGE FALLING EDGE FROM 90% of V ( EXITING OUTOUT REGULATION) to 10% of V.",8.0);
            addDatasheetInfo(0x66,  "TOFF_MAX_WARN_LIMIT: SPECIFIES THE MAXIMUM ALLOWED TIME IN msec BETWEEN EXITING OUTPUT REGULATION BAND (90% OF V) AS DEFINED IN TOFF_FALL AND WHEN THE OUTPUT STAGE IS DISABLED.",150.0);
            // Codes 0x7A to 0x80 share a generic description form; their defaults are zero except
            // 0x80, which is 0x11.
            addDatasheetInfo(0x7A,  "COMMAND 0x7A: SEE DATASHEET.", (UInt16)0x0);
            addDatasheetInfo(0x7B,  "COMMAND 0x7B: SEE DATASHEET.", (UInt16)0x0);
            addDatasheetInfo(0x7C,  "COMMAND 0x7C: SEE DATASHEET.", (UInt16)0x0);
            addDatasheetInfo(0x7D,  "COMMAND 0x7D: SEE DATASHEET.", (UInt16)0x0);
            addDatasheetInfo(0x7E,  "COMMAND 0x7E: SEE DATASHEET.", (UInt16)0x0);
            addDatasheetInfo(0x80,  "COMMAND 0x80: SEE DATASHEET.", (UInt16)0x11);
            // The five USER_DATA words at 0xB0 to 0xB4 all default to zero.
            addDatasheetInfo(0xB0,  "USER_DATA_00: ROM STORAGE CONFIGURATION DATA.", (UInt16)0x0);
            addDatasheetInfo(0xB1,  "USER_DATA_01: ROM STORAGE CONFIGURATION ", (UInt16)0x0);
            addDatasheetInfo(0xB2,  "USER_DATA_02: ROM STORAGE CONFIGURATION", (UInt16)0x0);
            addDatasheetInfo(0xB3,  "USER_DATA_03: ROM STORAGE CONFIGURATION", (UInt16)0x0);
            addDatasheetInfo(0xB4,  "USER_DATA_04: ROM STORAGE CONFIGURATION", (UInt16)0x0);
            // 0xB9 and 0xBA pass 0.0 as a double rather than a (UInt16) word, so they go through
            // the floating-point form of addDatasheetInfo, as 0xD3 and 0xF9 do too.
            addDatasheetInfo(0xB9,  "MFR_PWM_CONFIG: System Configuration register. This Command is Used to Configure the PWM Control Characteristics of Each Channel.", 0.0);
            addDatasheetInfo(0xBA,  "MFR_PWM_MODE: SYSTEM CONFIGURATION REGISTER. THIS COMMAND IS USED TO CONFIGURE THE PWM CONTROL CHARACTERISTICS OF EACH CHANNEL.", 0.0);
            addDatasheetInfo(0xD0,  "CHIP_SUPERVISORY_IC_IN_USE: AREA OF EXPANDABLE PMBAL BLOCK COMMAND OVER WHICH ALL EXISTING PMBUS COMMANDS CAN BE MAPPED", (UInt16)0x1D);
            addDatasheetInfo(0xD1,  "GLOBAL_EEPROM_CONFIGURE: THIS IS A MANUFACTURER SPECIFIC COMMAND USED TO SELECT PAGE 15 AS THE BLOCK COMMAND.", (UInt16)0x21);
            addDatasheetInfo(0xD2,  "PAGE_RAM_CONFIGURE: THIS IS A MANUFACTURER SPECIFIC COMMAND USED TO SELECT PAGE 16 AS THE BLOCK COMMAND.", (UInt16)0x6993);
            addDatasheetInfo(0xD3,  "GLOBAL_EEPROM_UPDATE: THIS IS A MANUFACTURER SPECIFIC COMMAND USED TO CONTROL WRITING AND RE-WRITING OF ROM CONTENTS FROM WITHIN A MULTI-BYTE BLOCK COMMAND SEQUENCE.", 0.0);
            addDatasheetInfo(0xD4,  "COMMAND 0xD4: SEE DATASHEET.", (UInt16)0xC8);
            addDatasheetInfo(0xD5,  "PHASE_ADJUSTMENT: THIS COMMAND IS USED TO ESTABLISH THE PHASE FOR MULTI-DEVICE, MULTI-PHASE APPLICATIONS. PHASE IS ADJUSTED IN 22.5DEGREE INCREMENTS, SO THAT DEVICES COULD BE PHASE INTERLEAVED IN SYSTEM.", (UInt16)0xC0);
            addDatasheetInfo(0xDB,  "MFR_PGOOD_OFF: Delay in Milliseconds from the Condiiton When Vout is outside  the Timing Threshold to the Power Good Event Being Disabled.", 350.0);
            addDatasheetInfo(0xDC,  "MFR_LINEARITY_TEST: AGILE METHOD TO TEST QUICK CURRENT INCREMENT FOR ACCURACY.", 500.0);
            addDatasheetInfo(0xE6,  "COMMAND 0xE6: SEE DATASHEET.", (UInt16)0x4F);
            addDatasheetInfo(0xF5,  "COMMAND 0xF5: SEE DATASHEET.", (UInt16)0x14);
            addDatasheetInfo(0xF6,  "COMMAND 0xF6: SEE DATASHEET.", (UInt16)0xF3C);
            addDatasheetInfo(0xF8,  "NVM_CHECKSUM: 16-bit NVM CHECKSUM CONTENTS", (UInt16)0x4000);
            addDatasheetInfo(0xF9,  "COMMAND 0xF9: SEE DATASHEET.", 0.0);
            addDatasheetInfo(0xFA,  "READ_PIN: THIS COMMAND IS USED TO ESTABLISH THE PHASE FOR MULTI-DEVICE, MULTI-PHASE APPLICATIONS.", (UInt16)0x80);

        }
    }
}
