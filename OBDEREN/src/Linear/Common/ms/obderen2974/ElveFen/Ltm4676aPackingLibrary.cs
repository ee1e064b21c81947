/*
 * Registers this chip's NVM block commands through the base class's addNvmCommand, which looks
 * each one up by name and keeps it only if it is a VariableSizeCommand, marking it as EEPROM and
 * setting its paging flag. Kept commands sit in a SortedDictionary keyed by command code, so
 * AllNvmBlockCommands yields them in code order, and a code registered twice makes Add throw.
 */
namespace Linear.Common.ms.obderen2974.ElveFen
{
    using System.Collections.Generic;
    using Linear.common.mh.LabInterfaces;

    /// <summary>
    ///    Class Ltm4676aPackingLibrary packages the NVM bytes of the LTM4676A.
    /// </summary>
    public class Ltm4676aPackingLibrary : ExplicitGxEccPackingLibraryBase
    {
        #region Constants and Fields
        private List<CommandInfo> _myPrivateCommands;
        #endregion

        #region Public Methods

        /// <summary>
        /// Builds the NVM commands.
        /// </summary>
        protected override void buildNvmCommands()
        {
            // Static Section
            this.addNvmCommand(0xd1, PMBusDataType.BYTE, "ADC_CONTROL", true);
            // Entries are ordered by code, not by call order. For example, 0xd2 (SS_DELAY) is
            // yielded before this 0xd8 entry.
            this.addNvmCommand(0xd8, PMBusDataType.BYTE, "GPIO_TRK_CFG", true);
            this.addNvmCommand(0xdd, PMBusDataType.BYTE, "GPIO_Alarm_Clear_on_Reset", true);
            this.addNvmCommand(0xde, PMBusDataType.BYTE, "GPIO_Alarm_Config", true);
            this.addNvmCommand(0xdf, PMBusDataType.BYTE, "STAY_ON_ON_FAULT_CTRL", true);
            this.addNvmCommand(0xd2, PMBusDataType.LINEAR_11, "SS_DELAY", true);
            this.addNvmCommand(0xda, PMBusDataType.LINEAR_11, "GPIO_ALARM_UV_NEG_LIMIT", true);
            this.addNvmCommand(0xdb, PMBusDataType.LINEAR_11, "GPIO_ALARM_OV_POS_LIMIT", true);
          
            // User NVM
            this.addNvmCommand(0x15, PMBusDataType.VARIABLE_INT, "STORE_USER_ALL", false);
            // Unlike the static section, store and restore are registered with paging off.
            this.addNvmCommand(0x16, PMBusDataType.VARIABLE_INT, "RESTORE_USER_ALL", false);

            // Private NVM
            this.addNvmCommand(0xd3, PMBusDataType.VARIABLE_INT, "NVM_UNLOCK", false);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the commands.
        /// </summary>
        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                // The iterator runs on each enumeration, so every read of the list walks it again.
                foreach (var command in this._myPrivateCommands)
                {
                    yield return command;
                }
            }
        }
        #endregion
    }
}
