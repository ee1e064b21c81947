/*
 * Element subtype with no members of its own; its private constructor lets only ListElement's own
 * code create instances.
 */
using System.Runtime.CompilerServices;
using Shell.Elements;

namespace Shell.Elements
{
    internal class ListElement: Element
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ListElement()
        {
        }
    }
}
