/*
 * Holds the value of one command, keyed by an integer location, either as a single global slot or
 * as one slot per page. Values are stored as bytes, 16-bit words or length-limited byte blocks,
 * chosen by the data type and global flag that the base class takes from the data info word. The
 * constructor used fixes which backing array exists: the first builds byte or word storage, the
 * second a single block slot with one length limit, and the third one block slot and limit per
 * page. Each data accessor comes as a global form and a paged form, and each checks the global
 * flag and data type before touching storage, so calling the wrong form throws instead of reaching
 * an unallocated array. Hashing and ordering use only the command location.
 */
namespace Linear.ixteno.fenvanix.common
{
    using System;
    using Linear.common.mh.LabInterfaces;

    internal class CommandInfo : DataInfo, IComparable
    {
        private readonly string commandName;
        private readonly int[] maxBlockLength;
        private readonly int commandLocation;
        private readonly byte[] byteData;
        private readonly ushort[] wordData;
        private readonly BlockData[] blockData;
        private CommandRxInfo commandRxInfo;
        private string effectiveName;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CommandInfo(string commandName, int commandLocation, int nPages, int dataInfoWord) : base(dataInfoWord)
        {
            // The effective name starts out equal to the command name. It can be changed later
            // through EffectiveName, while CommandName stays fixed.
            this.commandName = commandName;
            this.EffectiveName = commandName;
            // The page count must be 1 through 30: 0 or 31 throws before any storage is allocated,
            // so no half-built object escapes.
            if ((nPages <= 0) || (nPages >= 31))
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            // A block command needs maximum lengths, which only the other two constructors take,
            // so this constructor refuses it.
            if (this.DataType == PMBusDataType.Block)
            {
                throw new ApplicationException("");
            }
            this.commandLocation = commandLocation;
            // A global command keeps one value whatever nPages is. A paged command gets one slot
            // per page, so nPages 4 gives an array of length 4. Since DataType has a single value,
            // at most one of byteData and wordData is allocated.
            if (this.Global)
            {
                if (this.DataType == PMBusDataType.Byte)
                {
                    this.byteData = new byte[1];
                }
                if (this.DataType == PMBusDataType.Word)
                {
                    this.wordData = new ushort[1];
                }
            }
            else
            {
                if (this.DataType == PMBusDataType.Byte)
                {
                    this.byteData = new byte[nPages];
                }
                if (this.DataType == PMBusDataType.Word)
                {
                    this.wordData = new ushort[nPages];
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CommandInfo(string commandName, int commandLocation, int nPages, int dataInfoWord, int maxBlockLength) : base(dataInfoWord)
        {
            this.commandName = commandName;
            this.EffectiveName = commandName;
            if ((nPages <= 0) || (nPages >= 31))
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            // This constructor is only for global block commands. nPages is range-checked here but
            // sizes nothing, because a global block has exactly one slot.
            if (!this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Block)
            {
                throw new ApplicationException("");
            }
            // One limit and one slot are allocated. The slot stays null until SetDataBlock is
            // called, so GetDataBlock returns null before then.
            this.maxBlockLength = new int[1];
            this.commandLocation = commandLocation;
            this.maxBlockLength[0] = maxBlockLength;
            this.blockData = new BlockData[1];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CommandInfo(string commandName, int commandLocation, int nPages, int dataInfoWord, int[] maxBlockLength) : base(dataInfoWord)
        {
            this.commandName = commandName;
            this.EffectiveName = commandName;
            if ((nPages <= 0) || (nPages >= 31))
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            // There must be one length limit per page, so nPages 3 needs a three-element array. A
            // mismatch throws before any storage is built.
            if (nPages != maxBlockLength.Length)
            {
                throw new ArgumentException("", "");
            }
            // This is the paged counterpart of the previous constructor: a global block command
            // must use the single-limit overload instead.
            if (this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Block)
            {
                throw new ApplicationException("");
            }
            // The limits are copied into a new array, so later changes to the caller's array do
            // not alter this object's limits. The block slots start as nulls, one per page.
            this.maxBlockLength = new int[maxBlockLength.Length];
            this.commandLocation = commandLocation;
            this.blockData = new BlockData[maxBlockLength.Length];
            for (int i = 0; i < maxBlockLength.Length; i++)
            {
                this.maxBlockLength[i] = maxBlockLength[i];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // The text is built as name and location, then the base class text, then the stored
            // values in the layout that matches the data type and global flag.
            string text = string.Format("", this.commandName, this.commandLocation);
            text += base.ToString();
            if (this.DataType == PMBusDataType.Byte)
            {
                if (this.Global)
                {
                    text += string.Format("", this.byteData[0]);
                }
                else
                {
                    for (int i = 0; i < this.byteData.Length; i++)
                    {
                        text += string.Format("", i, this.byteData[i]);
                    }
                }
            }
            if (this.DataType == PMBusDataType.Word)
            {
                if (this.Global)
                {
                    text += string.Format("", this.wordData[0]);
                }
                else
                {
                    for (int i = 0; i < this.wordData.Length; i++)
                    {
                        text += string.Format("", i, this.wordData[i]);
                    }
                }
            }
            if (this.DataType == PMBusDataType.Block)
            {
                if (this.Global)
                {
                    text += string.Format("", this.maxBlockLength[0]);
                    // For blocks, the formatting first re-checks the invariants that the setters
                    // keep: the slot count must match, and no stored block may exceed its limit.
                    // Any breach throws instead of producing text.
                    if (this.blockData == null)
                    {
                        throw new ApplicationException("");
                    }
                    if (this.blockData.Length != 1)
                    {
                        throw new ApplicationException("");
                    }
                    if (this.blockData[0].Data.Length > this.maxBlockLength[0])
                    {
                        throw new ApplicationException("");
                    }
                    text += string.Format("", this.blockData[0].Data.Length);
                    for (int i = 0; i < this.blockData[0].Data.Length; i++)
                    {
                        text += string.Format("", this.blockData[0].Data[i]);
                    }
                }
                else
                {
                    if (this.blockData == null)
                    {
                        throw new ApplicationException("");
                    }
                    if (this.blockData.Length != this.maxBlockLength.Length)
                    {
                        throw new ApplicationException("");
                    }
                    // Pages are walked by the count of length limits, which the constructor made
                    // equal to the count of block slots.
                    for (int page = 0; page < this.maxBlockLength.Length; page++)
                    {
                        if (this.blockData[page].Data.Length > this.maxBlockLength[page])
                        {
                            throw new ApplicationException("");
                        }
                        text += string.Format("", page, this.maxBlockLength[page]);
                        text += string.Format("", page, this.blockData[page].Data.Length);
                        for (int i = 0; i < this.blockData[page].Data.Length; i++)
                        {
                            text += string.Format("", this.blockData[page].Data[i]);
                        }
                    }
                }
            }
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // The hash is the location alone, the same key that CompareTo orders by.
            return this.commandLocation;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetMaxBlockLength()
        {
            // This is the global form. The paged overload below throws for global commands, so
            // callers must pick the overload that matches Global.
            if (!this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Block)
            {
                throw new ApplicationException("");
            }
            return this.maxBlockLength[0];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetMaxBlockLength(int page)
        {
            if (this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Block)
            {
                throw new ApplicationException("");
            }
            // Valid pages run from 0 to the page count minus one. With 4 pages, page 4 or -1
            // throws ArgumentOutOfRangeException.
            if (page < 0)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            if (page >= this.maxBlockLength.Length)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            return this.maxBlockLength[page];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte GetDataByte()
        {
            if (!this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Byte)
            {
                throw new ApplicationException("");
            }
            // Global storage always has length 1, so index 0 is the only slot.
            return this.byteData[0];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte GetDataByte(int page)
        {
            if (this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Byte)
            {
                throw new ApplicationException("");
            }
            if (page < 0)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            // The bound is the array length, which equals nPages for paged byte commands.
            if (page >= this.byteData.Length)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            return this.byteData[page];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDataByte(byte data)
        {
            if (!this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Byte)
            {
                throw new ApplicationException("");
            }
            // This writes the single global slot. The paged overload throws for global commands.
            this.byteData[0] = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDataByte(byte data, int page)
        {
            if (this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Byte)
            {
                throw new ApplicationException("");
            }
            if (page < 0)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            if (page >= this.byteData.Length)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            // A write changes only the given page's slot and leaves the other pages as they were.
            this.byteData[page] = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ushort GetDataWord()
        {
            if (!this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Word)
            {
                throw new ApplicationException("");
            }
            // This reads the single global word slot allocated by the first constructor.
            return this.wordData[0];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ushort GetDataWord(int page)
        {
            if (this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Word)
            {
                throw new ApplicationException("");
            }
            if (page < 0)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            // The bound is the word array length, which equals nPages for a paged word command.
            if (page >= this.wordData.Length)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            return this.wordData[page];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDataWord(ushort data)
        {
            if (!this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Word)
            {
                throw new ApplicationException("");
            }
            // This writes the single global word slot. The guards above make sure the array
            // exists.
            this.wordData[0] = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDataWord(ushort data, int page)
        {
            if (this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Word)
            {
                throw new ApplicationException("");
            }
            if (page < 0)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            if (page >= this.wordData.Length)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            // A write changes only the given page's word and leaves the other pages as they were.
            this.wordData[page] = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] GetDataBlock()
        {
            if (!this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Block)
            {
                throw new ApplicationException("");
            }
            // The slot is null until a block has been set, and the method then returns null
            // instead of throwing.
            if (this.blockData[0] == null)
            {
                return null;
            }
            return this.blockData[0].Data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] GetDataBlock(int page)
        {
            if (this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Block)
            {
                throw new ApplicationException("");
            }
            if (page < 0)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            // Pages are bounded by the count of length limits, which equals the count of block
            // slots created by the third constructor.
            if (page >= this.maxBlockLength.Length)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            // As in the global form, a page that has never been set returns null.
            if (this.blockData[page] == null)
            {
                return null;
            }
            return this.blockData[page].Data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDataBlock(byte[] data)
        {
            if (!this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Block)
            {
                throw new ApplicationException("");
            }
            // A null block skips the length check and is still wrapped and stored. A block longer
            // than the limit throws, so with a limit of 32, 33 bytes is rejected and the old slot
            // is kept.
            if ((data != null) && (data.Length > this.maxBlockLength[0]))
            {
                throw new ApplicationException("");
            }
            // Each call replaces the slot with a new wrapper instead of changing the existing one.
            this.blockData[0] = new BlockData(data);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDataBlock(byte[] data, int page)
        {
            if (this.Global)
            {
                throw new ApplicationException("");
            }
            if (this.DataType != PMBusDataType.Block)
            {
                throw new ApplicationException("");
            }
            if (page < 0)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            if (page >= this.maxBlockLength.Length)
            {
                throw new ArgumentOutOfRangeException("", "");
            }
            // The limit is checked per page, so the same data can be accepted for one page and
            // rejected for another with a smaller limit.
            if ((data != null) && (data.Length > this.maxBlockLength[page]))
            {
                throw new ApplicationException("");
            }
            this.blockData[page] = new BlockData(data);
        }

        /// <summary>
        /// This is attached after construction and checked by nothing, so it may be null until set.
        /// </summary>
        public CommandRxInfo CommandRxInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.commandRxInfo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.commandRxInfo = value;
            }
        }

        public int CommandLocation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.commandLocation;
            }
        }

        public string CommandName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.commandName;
            }
        }

        public string EffectiveName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.effectiveName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.effectiveName = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int CompareTo(object obj)
        {
            int location;
            // The argument's runtime type is matched by its full type name. A null argument fails
            // here, because GetType is called on it.
            string typeName = obj.GetType().FullName;
            if (typeName == "Linear.ixteno.fenvanix.common.CommandInfo")
            {
                location = ((CommandInfo) obj).commandLocation;
            }
            else if (typeName == "")
            {
                location = (byte) obj;
            }
            else if (typeName == "")
            {
                location = (int) obj;
            }
            else
            {
                // An argument of any type not matched above throws instead of being ordered.
                throw new ApplicationException("");
            }
            // Only locations are compared. For example, if this command is at 0x20 and the other
            // at 0x10, the result is 1, so sorting puts lower locations first.
            if (location == this.commandLocation)
            {
                return 0;
            }
            if (location < this.commandLocation)
            {
                return 1;
            }
            return -1;
        }
    }
}
