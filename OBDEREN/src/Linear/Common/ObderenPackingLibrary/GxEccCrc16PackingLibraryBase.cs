/*
 * Switches a GxEcc packing library, whose command table is passed in, from a PEC after every 31
 * bytes to one closing CRC16. It also pads the image to 212 bytes instead of 192.
 */
using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    public abstract class GxEccCrc16PackingLibraryBase : GxEccPackingLibraryBase
    {
        public GxEccCrc16PackingLibraryBase(SortedDictionary<int, CommandInfo> commandInfos, int nPages,
                                            ushort packingCode, bool justInit, byte privateInit)
            : base(commandInfos, nPages, packingCode, justInit, privateInit)
        {
        }

        protected override bool crcPerPage
        {
            get { return false; }
        }

        protected override int NUM_PADDED_BYTES
        {
            get { return 212; }
        }
    }
}
