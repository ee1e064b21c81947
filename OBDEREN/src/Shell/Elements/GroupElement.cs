/*
 * Element subtype with no members of its own; its private constructor lets only GroupElement's own
 * code create instances.
 */
using System.Runtime.CompilerServices;
using Shell.Elements;

namespace Shell.Elements
{
    internal class GroupElement: Element
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GroupElement()
        {
        }
    }
}
