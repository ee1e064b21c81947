/*
 * Groups two nested element types: a private AddressedElement that extends Element with a one-byte
 * address, and an ElementInfo class that holds only a constructor.
 */
using System;
using System.Runtime.CompilerServices;
using Shell.Converters;
using Shell.Elements;

namespace Shell.Elements
{
    internal class DeviceElements
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceElements()
        {
        }

        private class AddressedElement : Element
        {
            /// <summary>
            /// As a byte, the address holds values from 0 to 255, and subclasses can reach it
            /// directly.
            /// </summary>
            protected Byte mAddress;
            public Byte Address
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            /// <summary>
            /// Being private, this constructor lets only code inside AddressedElement create
            /// instances.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private AddressedElement()
            {
            }
        }

        internal class ElementInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ElementInfo()
            {
            }
        }
    }
}
