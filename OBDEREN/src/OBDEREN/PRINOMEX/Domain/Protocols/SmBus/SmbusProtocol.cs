/*
 * Models SMBus protocol pieces as elements that each carry three child lists: elements before,
 * inside and after them. Start and stop conditions and the protocol base have private
 * constructors, so they can only be created from inside their own class declarations. The protocol
 * base also stores an address byte. SmbusProtocol and its nested quick-command class have public
 * constructors with empty bodies.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{
    class ProtocolElementBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProtocolElementBase()
        {
            // All three lists are created here, so mGetAllElements never meets a null list.
            this.mInnerElements = new List<ProtocolElementBase>();
            this.mPreElements = new List<ProtocolElementBase>();
            this.mPostElements = new List<ProtocolElementBase>();
        }

        /// <summary>
        /// Returns a new list holding pre, then inner, then post elements. Changing the returned
        /// list does not change the element's own lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ProtocolElementBase> mGetAllElements()
        {
            List<ProtocolElementBase> retList = new List<ProtocolElementBase>();
            retList.AddRange(mPreElements);
            retList.AddRange(mInnerElements);
            retList.AddRange(mPostElements);
            return retList;
        }

        protected List<ProtocolElementBase> mInnerElements;
        protected List<ProtocolElementBase> mPreElements;
        protected List<ProtocolElementBase> mPostElements;
    }

    class StartCondition : ProtocolElementBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StartCondition()
        {

        }
    }

    class StopCondition : ProtocolElementBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StopCondition()
        {

        }
    }

    class SmbusProtocol
    {
        private class SmbusProtocolBase : ProtocolElementBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private SmbusProtocolBase()
            {

            }


            public byte Address
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.mAddress; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { this.mAddress = value; }
            }

            protected byte mAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SmbusProtocol()
        {

        }

        internal class QuickCommandProtocol
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuickCommandProtocol()
            {

            }
        }
    }
}
