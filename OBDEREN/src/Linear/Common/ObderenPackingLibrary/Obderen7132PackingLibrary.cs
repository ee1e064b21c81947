/*
 * Forwards page count, packing code and init flags unchanged to
 * ExplicitGxEcc16BitCrcPackingLibraryBase and supplies the device tables it asks for. The private
 * command list yields nothing, because the getter replaces the field with a fresh empty list
 * before iterating. buildNvmCommands registers 59 NVM commands through addNvmCommand, each with a
 * command code, its PMBus data type and a hex value. They come in two groups: 16 calls that leave
 * the fourth argument at its default, then 43 calls that pass true.
 */
using Linear.common.mh.LabInterfaces;
using System;
using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    public class Obderen7132PackingLibrary : ExplicitGxEcc16BitCrcPackingLibraryBase
    {
        public Obderen7132PackingLibrary(int nPages, ushort packingCode, bool justInit, byte privateInit) : base(nPages, packingCode, justInit, privateInit)
        {
        }

        protected override IEnumerable<CommandInfo> privateCommands
        {
            get
            {
                // Assigning a new empty list discards anything added to the field elsewhere each
                // time the property is read, so the loop below yields no commands.
                _myPrivateCommands = new List<CommandInfo>();

                foreach (CommandInfo ci in _myPrivateCommands)
                {
                    yield return ci;
                }
            }
        }
        /// <summary>
        /// Within this class it is read only by privateCommands, which overwrites it before
        /// iterating.
        /// </summary>
        List<CommandInfo> _myPrivateCommands = new List<CommandInfo>();
        protected override void buildNvmCommands()
        {
		    // First group: codes ascend from 0x10 to 0xf7 and omit the trailing flag, so
		    // addNvmCommand's default applies. 0x1b is the only Block-typed entry in the whole
		    // table; all the others are Byte or Word.
		    addNvmCommand(0x10, PMBusDataType.Byte, 0xea9c);
		    addNvmCommand(0x1b, PMBusDataType.Block, 0xa0bc);
		    addNvmCommand(0x33, PMBusDataType.Word, 0x1798c);
		    addNvmCommand(0x35, PMBusDataType.Word, 0xeace);
		    addNvmCommand(0x36, PMBusDataType.Word, 0xead4);
		    addNvmCommand(0x55, PMBusDataType.Word, 0xeba2);
		    addNvmCommand(0x58, PMBusDataType.Word, 0xeaf6);
		    addNvmCommand(0x5d, PMBusDataType.Word, 0x26060);
		    addNvmCommand(0xb0, PMBusDataType.Word, 0xf8a2);
		    addNvmCommand(0xb2, PMBusDataType.Word, 0xf8aa);
		    addNvmCommand(0xb4, PMBusDataType.Word, 0xf8b2);
		    addNvmCommand(0xd1, PMBusDataType.Byte, 0x3d8dc);
		    addNvmCommand(0xe6, PMBusDataType.Byte, 0x3dbac);
		    addNvmCommand(0xe8, PMBusDataType.Word, 0x3d3f6);
		    addNvmCommand(0xf5, PMBusDataType.Byte, 0x3decc);
		    addNvmCommand(0xf7, PMBusDataType.Word, 0xa0d6a);
		    // Second group: codes ascend from 0x1 to 0xfa, and each passes true as the fourth
		    // argument. No code here repeats one from the first group, so every command code is
		    // registered exactly once.
		    addNvmCommand(0x1, PMBusDataType.Byte, 0xea26, true);
		    addNvmCommand(0x2, PMBusDataType.Byte, 0xea34, true);
		    addNvmCommand(0x21, PMBusDataType.Word, 0xeb50, true);
		    addNvmCommand(0x24, PMBusDataType.Word, 0xeb60, true);
		    addNvmCommand(0x25, PMBusDataType.Word, 0xeb68, true);
		    addNvmCommand(0x26, PMBusDataType.Word, 0xeb78, true);
		    addNvmCommand(0x27, PMBusDataType.Word, 0x3d5ce, true);
		    addNvmCommand(0x38, PMBusDataType.Word, 0x3d02c, true);
		    addNvmCommand(0x40, PMBusDataType.Word, 0xeba6, true);
		    addNvmCommand(0x41, PMBusDataType.Byte, 0xebbc, true);
		    addNvmCommand(0x42, PMBusDataType.Word, 0xebd2, true);
		    addNvmCommand(0x43, PMBusDataType.Word, 0xebe8, true);
		    addNvmCommand(0x44, PMBusDataType.Word, 0xebfe, true);
		    addNvmCommand(0x45, PMBusDataType.Byte, 0xec14, true);
		    addNvmCommand(0x46, PMBusDataType.Word, 0x26bca, true);
		    addNvmCommand(0x47, PMBusDataType.Byte, 0x27c7c, true);
		    addNvmCommand(0x4a, PMBusDataType.Word, 0x26c4e, true);
		    addNvmCommand(0x4f, PMBusDataType.Word, 0xeca6, true);
		    addNvmCommand(0x50, PMBusDataType.Byte, 0xecbc, true);
		    addNvmCommand(0x51, PMBusDataType.Word, 0xecd6, true);
		    addNvmCommand(0x53, PMBusDataType.Word, 0xecf4, true);
		    addNvmCommand(0x54, PMBusDataType.Byte, 0xed0a, true);
		    addNvmCommand(0x56, PMBusDataType.Byte, 0xed40, true);
		    addNvmCommand(0x60, PMBusDataType.Word, 0xeeae, true);
		    addNvmCommand(0x61, PMBusDataType.Word, 0xeec2, true);
		    addNvmCommand(0x62, PMBusDataType.Word, 0xeed2, true);
		    addNvmCommand(0x63, PMBusDataType.Byte, 0xeee8, true);
		    addNvmCommand(0x64, PMBusDataType.Word, 0xef02, true);
		    addNvmCommand(0x65, PMBusDataType.Word, 0x26d56, true);
		    addNvmCommand(0x66, PMBusDataType.Word, 0x26d70, true);
		    // The 0xb0–0xb4 range is split: 0xb0, 0xb2 and 0xb4 sit in the first group, while 0xb1
		    // and 0xb3 are registered here with true.
		    addNvmCommand(0xb1, PMBusDataType.Word, 0xf8c2, true);
		    addNvmCommand(0xb3, PMBusDataType.Word, 0xf8ca, true);
		    addNvmCommand(0xd0, PMBusDataType.Byte, 0x3d32a, true);
		    addNvmCommand(0xd2, PMBusDataType.Word, 0x3ddea, true);
		    addNvmCommand(0xd3, PMBusDataType.Byte, 0x3dd4c, true);
		    addNvmCommand(0xd4, PMBusDataType.Byte, 0x3db7c, true);
		    addNvmCommand(0xd5, PMBusDataType.Byte, 0x3dc88, true);
		    addNvmCommand(0xdb, PMBusDataType.Word, 0x3da88, true);
		    addNvmCommand(0xdc, PMBusDataType.Word, 0x3dd1a, true);
		    addNvmCommand(0xf6, PMBusDataType.Word, 0x23faa, true);
		    addNvmCommand(0xf8, PMBusDataType.Word, 0x262c2, true);
		    addNvmCommand(0xf9, PMBusDataType.Word, 0x262fc, true);
		    addNvmCommand(0xfa, PMBusDataType.Byte, 0x3daa2, true);
        }
    }
}
