/// <summary>
/// LTM4676A Packing Library
/// </summary>
using System;
using System.Collections;
using System.Collections.Generic;
using Linear.common.mh.LabInterfaces;

namespace Linear.Common.ObderenPackingLibrary
{
	/// <summary>
	/// Supplies one device's tables to ExplicitGxEccPackingLibraryBase: a list of private PMBus
	/// commands and a map from PMBus command codes to data types and NVM addresses.
	/// </summary>
	public class Ltm4676aPackingLibrary : ExplicitGxEccPackingLibraryBase
	{
		#region CreatePackingLibrary

		#pragma warning disable 1591

        /// <summary>
        /// Passes every argument unchanged to the base constructor, then sets _myPrivateCommands to
        /// an empty list so the field is not null before privateCommands is first enumerated.
        /// </summary>
        public Ltm4676aPackingLibrary(int nPages, ushort packingCode, bool justInit, byte privateInit)
            : base(nPages, packingCode, justInit, privateInit)
		{
            _myPrivateCommands = new List<CommandInfo>();
		}

        /// <summary>
        /// An iterator, so nothing in the getter runs when the property is read; the body runs only
        /// when a caller enumerates the result.
        /// </summary>
        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                // Builds a new list on every enumeration and replaces the field, so enumerating
                // twice yields the same single entry instead of adding duplicates.
                _myPrivateCommands = new List<CommandInfo>();

                // Command 0x38 is the only private command, sent as a Word.
                _myPrivateCommands.Add(new CommandInfo(0x38, PMBusDataType.Word, true));

                // Yields from the list just built, so callers see only this entry and not any
                // earlier contents of the field.
                foreach (var command in _myPrivateCommands)
                    yield return command; 
            }
        }

        /// <summary>
        /// Registers each command code, with its PMBus data type and NVM address, through
        /// addNvmCommand; fourteen calls use three arguments and forty-two pass a fourth argument
        /// of true, which the column header names WritePublic.
        /// </summary>
        protected override void buildNvmCommands()
        {
            //       Command
            //         |   Type
            //         |    |          NVM Address (Hex)  
            //        / \  / \        /__        ________\  
            addNvmCommand(0x10, PMBusDataType.Byte, 0xEA76);
			// The only Block-typed entry; every other command here is a Byte or a Word.
			addNvmCommand(0x1B, PMBusDataType.Block, 0xA0D64);
            // Some addresses, such as this one, are above 0xFFFF, so they need more than 16 bits.
            addNvmCommand(0x33, PMBusDataType.Word, 0x1793C);			// FREQUENCY_SWITCH
            addNvmCommand(0x35, PMBusDataType.Word, 0xEB7C);			// VIN_ON
            addNvmCommand(0x36, PMBusDataType.Word, 0xEB8C);			// VIN_OFF
            addNvmCommand(0x55, PMBusDataType.Word, 0xED6A);
            addNvmCommand(0x58, PMBusDataType.Word, 0xEDE6);
            addNvmCommand(0x5D, PMBusDataType.Word, 0x25970);
            addNvmCommand(0xB0, PMBusDataType.Word, 0xF8A2);
            addNvmCommand(0xB2, PMBusDataType.Word, 0xF8DA);
            addNvmCommand(0xB4, PMBusDataType.Word, 0xF912);
            addNvmCommand(0xD1, PMBusDataType.Byte, 0x3D85C);
            addNvmCommand(0xE6, PMBusDataType.Byte, 0x3D8EC);
            // Last call of the three-argument group; the fourth argument is left to
            // addNvmCommand's default.
            addNvmCommand(0xF5, PMBusDataType.Byte, 0x3DEA0);

            //       Command
            //         |   Type
            //         |    |          NVM Address (Hex)   
            //        / \  / \        /__        ________\  WritePublic
            addNvmCommand(0x01, PMBusDataType.Byte, 0xEA26, true);		//	OPERATION
            // From here to the end of the method, every call passes true as the fourth argument.
            addNvmCommand(0x02, PMBusDataType.Byte, 0xEA3C, true);		//	ON_OFF_CONFIG
            addNvmCommand(0x21, PMBusDataType.Word, 0xEB06, true);
            addNvmCommand(0x24, PMBusDataType.Word, 0xEB22, true);		//	VOUT_MAX
            addNvmCommand(0x25, PMBusDataType.Word, 0xEB36, true);		//	VOUT_MARGIN_HIGH
            addNvmCommand(0x26, PMBusDataType.Word, 0xEB5A, true);		//	VOUT_MARGIN_LOW
            addNvmCommand(0x27, PMBusDataType.Word, 0x3D7C6, true);
            addNvmCommand(0x40, PMBusDataType.Word, 0xEB9E, true);		//	VOUT_OV_FAULT_LIMIT
            addNvmCommand(0x41, PMBusDataType.Byte, 0xEBC8, true);		//	VOUT_OV_FAULT_RESPONSE
            addNvmCommand(0x42, PMBusDataType.Word, 0xEBF8, true);		//	VOUT_OV_WARN_LIMIT
            addNvmCommand(0x43, PMBusDataType.Word, 0xEC20, true);		//	VOUT_UV_WARN_LIMIT
            addNvmCommand(0x44, PMBusDataType.Word, 0xEC48, true);		//	VOUT_UV_FAULT_LIMIT
            addNvmCommand(0x45, PMBusDataType.Byte, 0xEC72, true);		//	VOUT_UV_FAULT_RESPONSE
            // Entries are not in address order: this address is far above its neighbours, so
            // nothing here depends on addresses increasing with the command code.
            addNvmCommand(0x46, PMBusDataType.Word, 0x25886, true);		//	IOUT_OC_FAULT_LIMIT
            addNvmCommand(0x47, PMBusDataType.Byte, 0x26F54, true);		//	IOUT_OC_FAULT_RESPONSE
            addNvmCommand(0x4A, PMBusDataType.Word, 0x258EC, true);
            addNvmCommand(0x4F, PMBusDataType.Word, 0xECA2, true);		//	OT_FAULT_LIMIT
            addNvmCommand(0x50, PMBusDataType.Byte, 0xECC2, true);		//	OT_FAULT_RESPONSE
            addNvmCommand(0x51, PMBusDataType.Word, 0xECE8, true);		//	OT_WARN_LIMIT
            addNvmCommand(0x53, PMBusDataType.Word, 0xED24, true);
            addNvmCommand(0x54, PMBusDataType.Byte, 0xED44, true);
            addNvmCommand(0x56, PMBusDataType.Byte, 0xED92, true);
            addNvmCommand(0x60, PMBusDataType.Word, 0xEEA0, true);
            addNvmCommand(0x61, PMBusDataType.Word, 0xEEB6, true);
            addNvmCommand(0x62, PMBusDataType.Word, 0xEECA, true);
            addNvmCommand(0x63, PMBusDataType.Byte, 0xEEF4, true);
            addNvmCommand(0x64, PMBusDataType.Word, 0xEF24, true);
            addNvmCommand(0x65, PMBusDataType.Word, 0x26E1C, true);
            addNvmCommand(0x66, PMBusDataType.Word, 0x26E32, true);
            addNvmCommand(0xB1, PMBusDataType.Word, 0xF8BE, true);
            addNvmCommand(0xB3, PMBusDataType.Word, 0xF8F6, true);
            addNvmCommand(0xD0, PMBusDataType.Byte, 0x3D312, true);
            addNvmCommand(0xD2, PMBusDataType.Word, 0x3DE2A, true);
            addNvmCommand(0xD4, PMBusDataType.Byte, 0x3D87C, true);
            addNvmCommand(0xD5, PMBusDataType.Byte, 0x3DB20, true);
            addNvmCommand(0xDB, PMBusDataType.Word, 0x3D898, true);
            addNvmCommand(0xDC, PMBusDataType.Word, 0x3DB46, true);
            addNvmCommand(0xE9, PMBusDataType.Word, 0x3DE80, true);
            addNvmCommand(0xF6, PMBusDataType.Word, 0x23EAA, true);
            addNvmCommand(0xF8, PMBusDataType.Word, 0x263D2, true);
            addNvmCommand(0xF9, PMBusDataType.Word, 0x263F4, true);
            // Last entry; a command added after this line goes in the WritePublic group unless it
            // is moved above.
            addNvmCommand(0xFA, PMBusDataType.Byte, 0x3D992, true);
        }

        /// <summary>
        /// Holds only the list built by the latest enumeration of privateCommands, or the
        /// constructor's empty list before any enumeration.
        /// </summary>
        private List<CommandInfo> _myPrivateCommands;


        #pragma warning restore 1591
        #endregion
    }


}
