/*
 * Builds one chip's PMBus command set by inheriting a parent set, editing the inherited command
 * list, and supplying its own datasheet table of command codes, labels and defaults. When an
 * object is created, the base constructor fills _commands first, and this class's constructor then
 * swaps or drops entries. The static constructor builds a single shared object, which Instance
 * returns. createCommandInfo does not call the base version, so the inherited table entries are
 * not added by this override.
 */
using System;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Extends the command set it inherits. It swaps the frequency-switch command for this chip's
    /// version, drops two manufacturer commands, and gives its own datasheet table.
    /// </summary>
    public class Obderen7883Commands : Obderen3882_1Commands
    {
        /// <summary>
        /// Only the static constructor assigns this field, so every read through Instance sees that
        /// one object.
        /// </summary>
        private static Obderen7883Commands _instance;

        /// <summary>
        /// The runtime runs the static constructor before the first access to this property, so no
        /// caller can reach it before the shared object exists.
        /// </summary>
        public static Obderen7883Commands Instance
        {
            get
            {
                return _instance;
            }
        }

        //Constructor
        protected Obderen7883Commands()
            : base()
        {
            // The base constructor has already filled _commands, so these edits run after it.
            // List.Remove does nothing if the command is absent, and Add appends to the end.
            _commands.Remove( CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3882 );
            // List.Add does not check for an existing entry, so this command appears once only if
            // the base list did not already contain it.
            _commands.Add( CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN7883 );

            //following mfr commands were removed
            _commands.Remove( CltPmbusCommand.MFR_ROM_CRC_FENVANIX );
            // List.Remove deletes only the first matching entry and reports absence by returning
            // false, which is ignored here. These two removals are independent, so their order
            // does not matter.
            _commands.Remove( CltPmbusCommand.MFR_REVISION );
           
            
        }

        /// <summary>
        /// Datasheet table of command code, label and default value. Defaults cast to UInt16 are
        /// raw words; the double values are given in engineering units.
        /// </summary>
        protected override void createCommandInfo()
        {
            // Each call registers one command code; the 63 codes below are listed in ascending
            // order and none repeats within this method. The cast on the default, not its numeric
            // value, chooses the addDatasheetInfo overload: (UInt16)128 goes to the UInt16 one,
            // while 1.0 goes to the double one.
            addDatasheetInfo( 0x01, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 59942 ), (UInt16)128 );
            addDatasheetInfo( 0x02, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 59964 ), (UInt16)30 );
            // A zero default is still stored as a UInt16 word here, whereas the zero defaults at
            // 0x60, 0x64, 0xB9, 0xBA, 0xD3 and 0xF9 are doubles, so they go through the double
            // overload.
            addDatasheetInfo( 0x10, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60022 ), (UInt16)0);
            addDatasheetInfo( 0x21, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60166 ), 1.0 );
            addDatasheetInfo( 0x24, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60194 ), 2.75 );
            addDatasheetInfo( 0x25, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60214 ), 1.05 );
            addDatasheetInfo( 0x26, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60250 ), 0.95 );
            addDatasheetInfo( 0x27, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 251846 ), 0.25 );
            addDatasheetInfo( 0x33, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 96572 ), 500.0 );
            addDatasheetInfo( 0x35, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60284 ), 6.5 );
            addDatasheetInfo( 0x36, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60300 ), 6.0 );
            addDatasheetInfo( 0x38, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 249222 ), 0.63 );
            addDatasheetInfo( 0x40, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60318 ), 1.1 );
            // 184 appears as a raw default for 0x41, 0x45, 0x50, 0x54 and 0x63, so changing one of
            // these entries does not change the others.
            addDatasheetInfo( 0x41, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60360 ), (UInt16)184);
            addDatasheetInfo( 0x42, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60408 ), 1.075 );
            addDatasheetInfo( 0x43, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60448 ), 0.925 );
            addDatasheetInfo( 0x44, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60488 ), 0.9 );
            addDatasheetInfo( 0x45, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60530 ), (UInt16)184);
            addDatasheetInfo( 0x46, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 153734 ), 29.75 );
            addDatasheetInfo( 0x47, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 159572 ), (UInt16)0);
            addDatasheetInfo( 0x4A, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 153836 ), 20.0 );
            addDatasheetInfo( 0x4F, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60578 ), 100.0 );
            addDatasheetInfo( 0x50, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60610 ), (UInt16)184);
            addDatasheetInfo( 0x51, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60648 ), 85.0 );
            // Negative defaults can only be given as doubles, since a UInt16 cannot hold a value
            // below zero.
            addDatasheetInfo( 0x53, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60708 ), -40.0 );
            addDatasheetInfo( 0x54, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60740 ), (UInt16)184);
            addDatasheetInfo( 0x55, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60778 ), 15.5 );
            addDatasheetInfo( 0x56, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60818 ), (UInt16)128);
            addDatasheetInfo( 0x58, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 60902 ), 6.3 );
            addDatasheetInfo( 0x60, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 61088 ), 0.0 );
            addDatasheetInfo( 0x61, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 61110 ), 8.0 );
            addDatasheetInfo( 0x62, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 61130 ), 10.0 );
            addDatasheetInfo( 0x63, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 61172 ), (UInt16)184);
            addDatasheetInfo( 0x64, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 61220 ), 0.0 );
            addDatasheetInfo( 0x65, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 159260 ), 8.0 );
            addDatasheetInfo( 0x66, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 159282 ), 150.0 );
            addDatasheetInfo( 0x7A, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 61296 ), (UInt16)0);
            addDatasheetInfo( 0x7B, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 160894 ), (UInt16)0);
            addDatasheetInfo( 0x7C, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 61322 ), (UInt16)0);
            addDatasheetInfo( 0x7D, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 249252 ), (UInt16)0);
            addDatasheetInfo( 0x7E, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 61376 ), (UInt16)0);
            // Command codes are written as hex literals and implicitly convert to the code
            // parameter, so they must stay within one byte, from 0x00 to 0xFF.
            addDatasheetInfo( 0x80, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 249292 ), (UInt16)17);
            addDatasheetInfo( 0xB0, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 63650 ), (UInt16)0);
            addDatasheetInfo( 0xB1, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 63678 ), (UInt16)0);
            addDatasheetInfo( 0xB2, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 63706 ), (UInt16)0);
            addDatasheetInfo( 0xB3, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 63734 ), (UInt16)0);
            addDatasheetInfo( 0xB4, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 63762 ), (UInt16)0);
            addDatasheetInfo( 0xB9, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 154402 ), 0.0 );
            addDatasheetInfo( 0xBA, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 154456 ), 0.0 );
            addDatasheetInfo( 0xD0, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 252570 ), (UInt16)29);
            addDatasheetInfo( 0xD1, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 155804 ), (UInt16)33);
            // A UInt16 default must lie between 0 and 65535; 27027 here and 16384 at 0xF8 both
            // fit, and a constant outside that range would not compile with this cast.
            addDatasheetInfo( 0xD2, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 252620 ), (UInt16)27027);
            addDatasheetInfo( 0xD3, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 252676 ), 0.0 );
            addDatasheetInfo( 0xD4, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 153204 ), (UInt16)200);
            addDatasheetInfo( 0xD5, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 252704 ), (UInt16)192);
            // 0xDB and 0xDC take double defaults, while their neighbors 0xD4, 0xD5 and 0xE6 take
            // raw words, so each entry's cast has to be checked on its own.
            addDatasheetInfo( 0xDB, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 252056 ), 350.0 );
            addDatasheetInfo( 0xDC, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 252742 ), 500.0 );
            addDatasheetInfo( 0xE6, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 252140 ), (UInt16)79);
            addDatasheetInfo( 0xF5, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 252780 ), (UInt16)20);
            addDatasheetInfo( 0xF6, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 147114 ), (UInt16)3900);
            addDatasheetInfo( 0xF8, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 156626 ), (UInt16)16384);
            addDatasheetInfo( 0xF9, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 156660 ), 0.0 );
            addDatasheetInfo( 0xFA, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB( 252306 ), (UInt16)128);
        }
        /// <summary>
        /// Creates the shared instance once, when the type is first used. The constructor is
        /// protected, so subclasses can still build their own sets.
        /// </summary>
        static Obderen7883Commands()
        {
            // Running this constructor executes the base constructor and then the list edits
            // above, so the shared object carries the edited command list.
            _instance = new Obderen7883Commands();
        }
    }
}
