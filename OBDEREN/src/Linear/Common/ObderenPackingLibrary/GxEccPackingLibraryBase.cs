/*
 * Variant of GxPackingLibraryBase whose trace addresses start at word 48 instead of 32; packing,
 * padding and checksums are unchanged.
 */
using System.Collections.Generic;

namespace Linear.Common.ObderenPackingLibrary
{
    public class GxEccPackingLibraryBase : GxPackingLibraryBase
    {
        public GxEccPackingLibraryBase(SortedDictionary<int, CommandInfo> commandInfos, int nPages, ushort packingCode,
                                       bool justInit, byte privateInit)
            : base(commandInfos, nPages, packingCode, justInit, privateInit)
        {
        }

        protected override byte startOfUserSpace
        {
            get { return 48; }
        }
    }
}
