/*
 * Decodes one packed integer into named flags describing a command's offset, storage kind and data
 * type. Only the raw integer is stored, and every property masks it again on each read, so the
 * properties cannot disagree with it. Bits 0–7 hold the offset, bits 8–9 the storage kind, bits
 * 10–11 the data type, and bits 14 and 15 two further flags.
 */
using System;


using Linear.common.mh.LabInterfaces; // for PMBusDataType
using System.Windows.Forms;

using System.Runtime.CompilerServices;

namespace Linear.ixteno.fenvanix.common
{
    /// <summary>
    /// Example: rawValue 0x0A12 gives Offset 0x12, DataType Word, Nvm true, DB true, Global false,
    /// RAM false and Factory false, so UserNvm is true.
    /// </summary>
    class DataInfo
    {
        /// <summary>
        /// After constructor is finished, Offset and Nvm fields will be populated
        /// </summary>
        /// <param name="rawValue"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataInfo(int rawValue)
        {
            this.rawValue = rawValue;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // X4 pads to at least four hex digits, so 0x0A12 prints as <bin>;0x0A12, while a
            // negative value prints all eight digits of its two's-complement form.
            return string.Format("<bin>;0x{0:X4}", rawValue);
        }

        readonly int rawValue;

        public int Offset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int mask = 0x00FF;
                // Keeps only the low byte, so the result is always 0 through 255.
                return rawValue & mask;
            }
        }
        public bool Global
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int mask = 0x0100; // Global for all rails
                // RAM tests this same bit, but Global stays true when bit 9 is also set, whereas
                // RAM needs bit 9 clear.
                return (rawValue & mask) != 0;
            }
        }
        public bool Nvm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int mask = 0x0200; // nvm backed
                // DB tests this same bit, but Nvm ignores bit 8, whereas DB needs it clear.
                return (rawValue & mask) != 0;
            }
        }

        /// <summary>
        /// most parameters that the user would set.
        /// it's not factory and it is nvm backed
        /// </summary>
        /// <remarks>Since I don't believe the firmware internally cares about this tag,
        /// it should be novel if we only use it in tweakgui.</remarks>
        public bool UserNvm
        {
            // Example: 0x8200 has both the Nvm and Factory bits set, so this is false, while
            // 0x0200 gives true.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return !Factory && Nvm; }
        }


        public PMBusDataType DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                PMBusDataType dt = PMBusDataType.Command;
                // Bits 10–11 pick the type, and no case matches 0, so a zero field keeps the
                // Command default.
                int mask = 0xC00;
                switch (rawValue & mask)
                {
                    case 0x400:
                        dt = PMBusDataType.Byte;
                        break;
                    case 0x800:
                        dt = PMBusDataType.Word;
                        break;
                    case 0xC00:
                        dt = PMBusDataType.Block;
                        break;
                }
                return dt;
            }
        }


        public bool InvalidCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int mask = 0x300;
                // True when bits 8 and 9 are both clear. With exactly one of them set, RAM or DB
                // holds instead, and with both set none of the three is true.
                return (rawValue & mask) == 0;
            }
        }
        public bool RAM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int mask = 0x300;
                return (rawValue & mask) == 0x100;
            }
        }
        public bool DB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int mask = 0x300;
                return (rawValue & mask) == 0x200;
            }
        }

        public bool PreprocessingRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int mask = 0x4000;
                return (rawValue & mask) != 0;
            }
        }

        public bool Factory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Bit 15. UserNvm is false whenever this bit is set.
                int mask = 0x8000;
                return (rawValue & mask) != 0;
            }
        }
    }
}
