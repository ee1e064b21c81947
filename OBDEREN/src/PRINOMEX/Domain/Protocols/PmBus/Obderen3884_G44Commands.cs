/*
 * Adapts the Obderen3884Commands description for another device group by changing its command
 * list, its high-range output-voltage ceilings and its datasheet defaults. The class is abstract,
 * so its constructor and overrides take effect only through concrete subclasses.
 * myCreateCommandInfo fills the shared XmlDrivenCommandsBase table through the base implementation
 * and then overwrites selected entries with replaceDatasheetInfo.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public abstract class Obderen3884_G44Commands : Obderen3884Commands
    {
       

        /// <summary>
        /// Runs after the Obderen3884Commands constructor, so it edits the inherited set. Each
        /// removal is paired with its replacement, so a command code never appears twice.
        /// </summary>
        public Obderen3884_G44Commands()
        {
            removeCommand(CltPmbusCommand.IOUT_CAL_GAIN);
            addCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678);
            removeCommand(CltPmbusCommand.MFR_RVIN);
            addCommand(CltPmbusCommand.MFR_RVIN_READONLY);
            // MFR_MODEL is removed with no command added after it, so it is simply absent here.
            removeCommand(CltPmbusCommand.MFR_MODEL);

        }

        /// <summary>
        /// Overrides the inherited ceiling; maxHiRangeVoutMax below returns the same 3.633789, so
        /// commanded and maximum output voltage share one upper bound in the high range.
        /// </summary>
        public override float maxHiRangeVout => 3.633789f;

        public override float maxHiRangeVoutMax => 3.633789f;

        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Base entries are written first, so each replaceDatasheetInfo call below overwrites
            // whatever the base registered for that code; reversing the order would let base
            // values win.
            base.myCreateCommandInfo(cmds);
            cmds.replaceDatasheetInfo(0x1, "OPERATION: OPERATING MODE CONTROLS.", (UInt16)0x80);
            cmds.replaceDatasheetInfo(0x24, "VOUT_MAX: MAXIMUM CHANNEL OUTPUT VOLTAGE COMMAND.", 2.75);
            // VIN_ON 4.75 stays above VIN_OFF 4.50, and the VIN_UV_WARN_LIMIT of 4.65 set below
            // falls between them.
            cmds.replaceDatasheetInfo(0x35, "VIN_ON: INPUT VOLTAGE AT WHICH THE UNIT SHOULD START POWER CONVERSION.", 4.75);
            cmds.replaceDatasheetInfo(0x36, "VIN_OFF: INPUT VOLTAGE AT WHICH THE UNIT SHOULD STOP POWER CONVERSION.", 4.50);
            // The current warning of 30 A stays 10 A under this 40 A fault limit, and the
            // temperature warning of 125 stays 3 under the 128 fault.
            cmds.replaceDatasheetInfo(0x46, "IOUT_OC_FAULT_LIMIT: CHANNEL OVER CURRENT FAULT THRESHOLD IN AMPS.", 40.0);
            cmds.replaceDatasheetInfo(0x4A, "IOUT_OC_WARN_LIMIT: CHANNEL OVER CURRENT WARNING THRESHOLD IN AMPS.", 30.0);
            cmds.replaceDatasheetInfo(0x4F, "OT_FAULT_LIMIT: OVER TEMPERATURE FAULT THRESHOLD IN DEGREES C.", 128.0);
            cmds.replaceDatasheetInfo(0x51, "OT_WARN_LIMIT: OVER TEMPERATURE WARNING THRESHOLD IN DEGREES C.", 125.0);
            cmds.replaceDatasheetInfo(0x53, "UT_FAULT_LIMIT: UNDER TEMPERATURE FAULT THRESHOLD IN DEGREES C.", -45.0);
            cmds.replaceDatasheetInfo(0x58, "VIN_UV_WARN_LIMIT: INPUT UNDER VOLTAGE WARNING THRESHOLD IN VOLTS.", 4.65);
            // Rise and fall times drop to 3 ms and the turn-on fault limit to 5 ms, keeping the
            // same 2 ms margin as the 8 ms and 10 ms pair in Obderen3882_2Commands.
            cmds.replaceDatasheetInfo(0x61, "TON_RISE: SPECIFIES THE TIME FROM WHEN THE OUTPUT STAGE IS ENABLED UNTIL THE VOLTAGE ENTERS THE OUTPUT VOLTAGE REGULATION BAND MILLISECONDS.", 3.0);
            cmds.replaceDatasheetInfo(0x62, "TON_MAX_FAULT_LIMIT: SPECIFIES THE MAXIMUM TIME IN MILLISECONDS BETWEEN WHEN THE OUTPUT STAGE IS ENABLED AND WHEN THE OUTPUT VOLTAGE SHOULD REACH 10% OF THE CONFIGURED TURN ON THRESHOLD; ALSO THE TIME BETWEEN EXITING HIGH CURRENT LIMIT AND THE TOFF_PWR_GOOD_OFF TIME.", 5.0);
            cmds.replaceDatasheetInfo(0x65, "TOFF_FALL: SPECIFIES THE TIME FROM THE VOLTAGE FALLING EDGE FROM 90% of V (EXITING OUTOUT REGULATION) to 10% of V.", 3.0);
            cmds.replaceDatasheetInfo(0x66, "TOFF_MAX_WARN_LIMIT: SPECIFIES THE MAXIMUM ALLOWED TIME IN msec BETWEEN EXITING OUTPUT REGULATION BAND (90% OF V) AS DEFINED IN TOFF_FALL AND WHEN THE OUTPUT STAGE IS DISABLED.", 0.0);
            // Decimal 33 is the same word as hex 0x21; the next entry passes 40 as a (UInt16) word
            // rather than a floating-point value.
            cmds.replaceDatasheetInfo(0xD1, "GLOBAL_EEPROM_CONFIGURE: THIS IS A MANUFACTURER SPECIFIC COMMAND USED TO SELECT PAGE 15 AS THE BLOCK COMMAND.", (UInt16)33);
            cmds.replaceDatasheetInfo(0xD3, "GLOBAL_EEPROM_UPDATE: THIS IS A MANUFACTURER SPECIFIC COMMAND USED TO CONTROL WRITING AND RE-WRITING OF ROM CONTENTS FROM WITHIN A MULTI-BYTE BLOCK COMMAND SEQUENCE.", (UInt16)40);
            cmds.replaceDatasheetInfo(0xDB, "MFR_PGOOD_OFF: DELAY IN MILLISECONDS FROM THE CONDITON WHEN Vout IS WITHIN THE TIMING THRESHOLD TO THE POWER GOOD EVENT BEING DISABLED.", 250.0);
            cmds.replaceDatasheetInfo(0xDC, "MFR_LINEARITY_TEST: AGILE METHOD TO TEST QUICK CURRENT INCREMENT FOR ACCURACY.", 150.0);
            cmds.replaceDatasheetInfo(0xE8, "COMMAND 0xE8: SEE DATASHEET.", 2.0);
            cmds.replaceDatasheetInfo(0xF7, "COMMAND 0xF7: SEE DATASHEET.", 1000.0);
            cmds.replaceDatasheetInfo(0xF8, "NVM_CHECKSUM: 16-BIT NVM CHECKSUM CONTENTS", (UInt16)16302);
        }
    }
}
