/*
 * Holds a chip's name, PM-Bus address and description as a plain mutable record. The constructor
 * fills all three fields, and each property reads or replaces one of them with no checks, so null
 * or empty text passes through unchanged.
 */
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain
{
    public class ChipDef
    {
        private string mName;
        /// <summary>
        /// The address is stored exactly as given. Nothing here compares it with other ChipDef
        /// objects, so two chips may share one address.
        /// </summary>
        private PmBusAddress mAddress;
        private string mDescription;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChipDef(string name, PmBusAddress address, string description)
        {
            mName = name;
            mAddress = address;
            mDescription = description;
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mName = value; }
        }

        public PmBusAddress Address
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mAddress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mAddress = value; }
        }

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mDescription; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mDescription = value; }
        }
    }
}
