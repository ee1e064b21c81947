/*
 * Describes the NVM command table for one packing library, keyed by PMBus command code, and
 * exposes it both to the base class and through IProvideNvmBlockCommandInfo. The constructor fills
 * a sorted dictionary through buildNvmCommands and hands it to the base as CommandList.
 * AllNvmBlockCommands then enumerates the single private command first, followed by the table
 * entries in ascending code order. Entries are added once at construction and not changed
 * afterwards by the code shown.
 */
#region

using System.Collections.Generic;
using Linear.common.mh.LabInterfaces;

#endregion

namespace Linear.Common.ObderenPackingLibrary
{
    public class Ltm4686PackingLibrary : GxEccPackingLibraryBase, IProvideNvmBlockCommandInfo
    {
        /// <summary>
        /// Keyed by command code, so enumerating Values yields ascending codes whatever the
        /// insertion order. For example, 0x01 OPERATION is added after 0xF5 COMP_OTA but is
        /// returned first.
        /// </summary>
        private readonly SortedDictionary<int, CommandInfo> _nvmCommands;
        /// <summary>
        /// The list created in the constructor is replaced each time privateCommands is enumerated.
        /// </summary>
        private List<CommandInfo> _myPrivateCommands;

        /// <summary>
        /// The base constructor runs before this body, so _nvmCommands is still null while it
        /// executes and is only filled afterwards.
        /// </summary>
        public Ltm4686PackingLibrary(int nPages, ushort packingCode, bool justInit, byte privateInit) :
            base(null, nPages, packingCode, justInit,
                privateInit)
        {
            _nvmCommands = new SortedDictionary<int, CommandInfo>();
            _myPrivateCommands = new List<CommandInfo>();
            buildNvmCommands();
            // Assigned only after buildNvmCommands has finished, so the base sees the complete
            // table.
            CommandList = _nvmCommands;
        }

        /// <summary>
        /// Lazy iterator: nothing is read until a caller enumerates it, and each new enumeration
        /// walks both sources again.
        /// </summary>
        public IEnumerable<CommandInfo> AllNvmBlockCommands
        {
            get
            {
                foreach (var command in privateCommands)
                {
                    yield return command;
                }

                foreach (var cmd in _nvmCommands.Values)
                {
                    yield return cmd;
                }
            }
        }

        /// <summary>
        /// Because this is an iterator, the list is rebuilt when enumeration starts, not when the
        /// property is read. Every pass yields the same single 0x28 Word entry as a new CommandInfo
        /// instance.
        /// </summary>
        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                _myPrivateCommands = new List<CommandInfo>();
                _myPrivateCommands.Add(new CommandInfo(0x28, PMBusDataType.Word, true));
                foreach (var command in _myPrivateCommands)
                {
                    yield return command;
                }
            }
        }

        /// <summary>
        /// The byte code is widened to an int key. SortedDictionary.Add throws ArgumentException if
        /// the code is already present, so each code can be registered only once.
        /// </summary>
        private void addNvmCommand(byte cmd, PMBusDataType type, string name, bool paged)
        {
            _nvmCommands.Add(cmd, new CommandInfo(cmd, type, name, paged));
        }

        /// <summary>
        /// Same as addNvmCommand, but the entry is built with CommandInfo.CreateHidden, and it
        /// shares the same key space and the same duplicate-code rule.
        /// </summary>
        private void addPrivateNvmCommand(byte cmd, PMBusDataType type, string name, bool paged)
        {
            _nvmCommands.Add(cmd, CommandInfo.CreateHidden(cmd, type, name, paged));
        }



        /// <summary>
        /// Called once from the constructor. Adding any code a second time would throw there and
        /// abort construction of the library.
        /// </summary>
        private void buildNvmCommands()
        {
            // Entries in this first group are registered with paged set to false.
            addNvmCommand(0x10, PMBusDataType.Byte, "VOUT_COMMAND"  , false);
            addNvmCommand(0x1B, PMBusDataType.Block, "SMBALERT_MASK"  , false);
            addNvmCommand(0x33, PMBusDataType.Word, "FREQUENCY_SWITCH"  , false);
            addNvmCommand(0x35, PMBusDataType.Word, "VIN_ON"  , false);
            addNvmCommand(0x36, PMBusDataType.Word, "VIN_OFF"  , false);
            addNvmCommand(0x55, PMBusDataType.Word, "VOUT_OV_FAULT_LIMIT"  , false);
            addNvmCommand(0x58, PMBusDataType.Word, "VOUT_UV_FAULT_LIMIT"  , false);
            addNvmCommand(0x5D, PMBusDataType.Word, "PRODUCT_ID"  , false);
            addNvmCommand(0xB0, PMBusDataType.Word, "USER_DATA_00"  , false);
            addNvmCommand(0xB2, PMBusDataType.Word, "USER_DATA_01"  , false);
            addNvmCommand(0xB4, PMBusDataType.Word, "USER_DATA_02"  , false);
            addNvmCommand(0xD1, PMBusDataType.Byte, "MISC_OPTIONS"  , false);
            addNvmCommand(0xE6, PMBusDataType.Byte, "TEMP_OV_FAULT_LIMIT"  , false);
            addNvmCommand(0xF5, PMBusDataType.Byte, "COMP_OTA"  , false);

            // Entries from here to the end of the method are registered with paged set to true.
            // Some of their names also appear among the unpaged entries, but entries are keyed by
            // code, so only the codes must be distinct.
            addNvmCommand(0x01, PMBusDataType.Byte, "OPERATION"  , true);
            addNvmCommand(0x02, PMBusDataType.Byte, "ON_OFF_CONFIG"  , true);
            addNvmCommand(0x21, PMBusDataType.Word, "VOUT_MAX"  , true);
            addNvmCommand(0x24, PMBusDataType.Word, "VOUT_MARGIN_HIGH"  , true);
            addNvmCommand(0x25, PMBusDataType.Word, "VOUT_MARGIN_LOW"  , true);
            addNvmCommand(0x26, PMBusDataType.Word, "VOUT_TRANSITION_RATE"  , true);
            addNvmCommand(0x27, PMBusDataType.Word, "VFIXED_TRANSITION_RATE"  , true);
            addNvmCommand(0x40, PMBusDataType.Word, "VOUT_OV_FAULT_LIMIT"  , true);
            addNvmCommand(0x41, PMBusDataType.Byte, "VOUT_OV_FAULT_RESPONSE"  , true);
            addNvmCommand(0x42, PMBusDataType.Word, "VOUT_OV_WARN_LIMIT"  , true);
            addNvmCommand(0x43, PMBusDataType.Word, "VOUT_UV_WARN_LIMIT"  , true);
            addNvmCommand(0x44, PMBusDataType.Word, "VOUT_UV_FAULT_LIMIT"  , true);
            addNvmCommand(0x45, PMBusDataType.Byte, "VOUT_UV_FAULT_RESPONSE"  , true);
            addNvmCommand(0x46, PMBusDataType.Word, ""  , true);
            addNvmCommand(0x47, PMBusDataType.Byte, ""  , true);
            addNvmCommand(0x4A, PMBusDataType.Word, "IOUT_OC_WARN_LIMIT"  , true);
            addNvmCommand(0x4F, PMBusDataType.Word, "OT_FAULT_LIMIT"  , true);
            addNvmCommand(0x50, PMBusDataType.Byte, "OT_FAULT_RESPONSE"  , true);
            addNvmCommand(0x51, PMBusDataType.Word, "OT_WARN_LIMIT"  , true);
            addNvmCommand(0x53, PMBusDataType.Word, "VIN_OV_FAULT_LIMIT"  , true);
            addNvmCommand(0x54, PMBusDataType.Byte, "VIN_OV_FAULT_RESPONSE"  , true);
            addNvmCommand(0x56, PMBusDataType.Byte, "VIN_FLOOR"  , true);
            addNvmCommand(0x60, PMBusDataType.Word, "TON_DELAY"  , true);
            addNvmCommand(0x61, PMBusDataType.Word, "TON_RISE"  , true);
            addNvmCommand(0x62, PMBusDataType.Word, "TON_MAX_FAULT_LIMIT"  , true);
            addNvmCommand(0x63, PMBusDataType.Byte, "TON_MAX_FAULT_RESPONSE"  , true);
            addNvmCommand(0x64, PMBusDataType.Word, "TOFF_DELAY"  , true);
            addNvmCommand(0x65, PMBusDataType.Word, "TOFF_FALL"  , true);
            addNvmCommand(0x66, PMBusDataType.Word, "PWM_MODE"  , true);
            addNvmCommand(0xB1, PMBusDataType.Word, "USER_DATA_01"  , true);
            addNvmCommand(0xB3, PMBusDataType.Word, ""  , true);
            addNvmCommand(0xD0, PMBusDataType.Byte, "CUSTOM_OPTIONS"  , true);
            addNvmCommand(0xD2, PMBusDataType.Word, "IOUT_OC_FAULT_LIMIT"  , true);
            addNvmCommand(0xD4, PMBusDataType.Byte, "IOUT_OC_WARN_RESPONSE"  , true);
            addNvmCommand(0xD5, PMBusDataType.Byte, "MISC_OPTIONS"  , true);
            addNvmCommand(0xDB, PMBusDataType.Word, "VOUT_UV_FAULT_RESPONSE"  , true);
            addNvmCommand(0xDC, PMBusDataType.Word, ""  , true);
            addNvmCommand(0xE9, PMBusDataType.Word, ""  , true);
            addNvmCommand(0xF6, PMBusDataType.Word, "TSTAT_DEL"  , true);
            addNvmCommand(0xF8, PMBusDataType.Word, "REMOTE_END_R"  , true);
            addNvmCommand(0xF9, PMBusDataType.Word, "REMOTE_END_C"  , true);
            addNvmCommand(0xFA, PMBusDataType.Byte, "REMOTE_END_O"  , true);
        }
    }
}
