/*
 * Base for packing libraries whose whole word image comes from a subclass. WordData returns
 * whatever getShorts yields, and packCommandData adds nothing for each command. The constructor
 * passes all its arguments unchanged to PackingLibraryBase.
 */
using System;
using System.Collections.Generic;

using Linear.Common.ObderenPackingLibrary;
using System.Runtime.Serialization.Formatters.Binary;
using Linear.Common;

namespace ElveFen
{
    public abstract class Lt71xxPackingLibraryBase : PackingLibraryBase
    {
        /// <summary>
        /// Called on every read of WordData; nothing here caches the result.
        /// </summary>
        protected abstract ushort[] getShorts();

        protected Lt71xxPackingLibraryBase(SortedDictionary<int, CommandInfo> commandInfos, int numPages, ushort packingCode, bool justInit, byte privateInit)
            : base(commandInfos, numPages, packingCode, justInit, privateInit)
        { }

        public override ushort[] WordData
        {
            get
            {
                return getShorts();
            }
        }

        protected override void packCommandData(List<Byte> rawbytes, CommandInfo commandInfo, int page)
        { }
    }
}
