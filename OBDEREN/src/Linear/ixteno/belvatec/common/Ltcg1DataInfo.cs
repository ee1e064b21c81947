/*
 * Decodes a packed integer that describes one command's data into its parts: the low eight bits
 * give an offset, bits 8 and 9 give the storage kind, bits 10 and 11 give the PMBusDataType, and
 * bits 14 and 15 are further flags. The value is set once by the internal constructor, and every
 * property masks the same stored integer, so properties that share bits, such as Nvm, DB and
 * UserNvm, always agree.
 */
using Linear.common.mh.LabInterfaces;
using lJ0JeNlhA6HyY5T4sa;
using System.Runtime.CompilerServices;

namespace Linear.ixteno.belvatec.common
{
    public class Ltcg1DataInfo
    {
        private readonly int rawValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Ltcg1DataInfo(int rawValue)
        {
            this.rawValue = rawValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Formats only the raw integer, not the decoded fields.
            return string.Format(kQIDpGJZohJ3hwkQOM.eHKWi70hB(79718), rawValue);
        }

        public int Offset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return rawValue & 0xFF;
            }
        }

        public bool Global
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (rawValue & 0x100) != 0;
            }
        }

        public bool Nvm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (rawValue & 0x200) != 0;
            }
        }

        public bool UserNvm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Nvm)
                {
                    // True only for nonvolatile data without the factory bit: raw 0x0200 gives
                    // true, while raw 0x8200 gives false.
                    return !Factory;
                }
                return false;
            }
        }

        public PMBusDataType DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                PMBusDataType result = PMBusDataType.Command;
                // Bits 10 and 11 select the type; for raw 0x0A05 the mask gives 2048, so the
                // result is Word, while both bits clear leave the default Command.
                switch (rawValue & 3072)
                {
                    case 1024:
                        result = PMBusDataType.Byte;
                        break;
                    case 2048:
                        result = PMBusDataType.Word;
                        break;
                    case 3072:
                        result = PMBusDataType.Block;
                        break;
                }
                return result;
            }
        }

        public bool InvalidCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Bits 8 and 9 form a two-bit field: 00 is invalid, 01 is RAM and 10 is DB; with
                // both bits set, none of these three properties is true.
                return (rawValue & 0x300) == 0;
            }
        }

        public bool RAM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (rawValue & 0x300) == 256;
            }
        }

        public bool DB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (rawValue & 0x300) == 512;
            }
        }

        public bool PreprocessingRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (rawValue & 0x4000) != 0;
            }
        }

        public bool Factory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (rawValue & 0x8000) != 0;
            }
        }
    }
}
