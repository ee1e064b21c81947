using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    public abstract partial class PackingLibraryBase
    {
        /// <summary>
        /// Packs a block command: its length byte, then its bytes (none when no block was set).
        /// </summary>
        protected virtual void packBlockData(List<byte> rawbytes, CommandInfo commandInfo, int page)
        {
            byte[] data = GetCommandBlock(commandInfo.CommandCode, (byte)page) ?? new byte[0];
            addByte(rawbytes, (byte)data.Length, commandInfo, page);
            foreach (byte b in data)
            {
                addByte(rawbytes, b, commandInfo, page);
            }
        }
    }
}
