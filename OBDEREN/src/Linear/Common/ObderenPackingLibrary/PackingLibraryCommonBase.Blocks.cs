using System;
using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    /// <summary>
    /// Block commands: their bytes are kept per command location and page, apart from the byte
    /// and word values, and packed as a length byte followed by the data.
    /// </summary>
    public abstract partial class PackingLibraryCommonBase
    {
        private readonly SortedDictionary<int, SortedDictionary<int, byte[]>> _blockData =
            new SortedDictionary<int, SortedDictionary<int, byte[]>>();

        /// <summary>
        /// A block's length travels in one byte, so 255 bytes is the most it can hold.
        /// </summary>
        public virtual int MaximumBlockLength(int commandLocation)
        {
            return byte.MaxValue;
        }

        public virtual int MaximumBlockLength(int commandLocation, byte page)
        {
            return byte.MaxValue;
        }

        /// <summary>
        /// The block last set at the location (page 0), or null when none was set.
        /// </summary>
        public virtual byte[] GetCommandBlock(int commandLocation)
        {
            return GetCommandBlock(commandLocation, 0);
        }

        public virtual byte[] GetCommandBlock(int commandLocation, byte page)
        {
            SortedDictionary<int, byte[]> pages;
            byte[] data;
            if (_blockData.TryGetValue(commandLocation, out pages) && pages.TryGetValue(page, out data))
                return data;
            return null;
        }

        public virtual void SetCommandBlock(int commandLocation, byte[] data)
        {
            SetCommandBlock(commandLocation, 0, data);
        }

        public virtual void SetCommandBlock(int commandLocation, byte page, byte[] data)
        {
            if (data != null && data.Length > MaximumBlockLength(commandLocation, page))
                throw new ArgumentOutOfRangeException("data", "Block is longer than the command allows.");
            SortedDictionary<int, byte[]> pages;
            if (!_blockData.TryGetValue(commandLocation, out pages))
            {
                pages = new SortedDictionary<int, byte[]>();
                _blockData.Add(commandLocation, pages);
            }
            pages[page] = data;
        }

        /// <summary>
        /// The production (LTPROD) file is written by the Belvatec-family layouts; these packing
        /// libraries have no such file format.
        /// </summary>
        public virtual void GenerateLtProdFile(ushort[] allNvmDumpData, string fileName)
        {
            throw new NotSupportedException(string.Format("No production file format for packing code 0x{0:X4}.", PackingCode));
        }
    }
}
