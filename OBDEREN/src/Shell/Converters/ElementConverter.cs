/*
 * Type converter that inherits all its behaviour from ExpandableObjectConverter and adds no
 * members of its own.
 */
using System.Runtime.CompilerServices;
using Shell.Elements;

namespace Shell.Converters
{
    internal class ElementConverter: System.ComponentModel.ExpandableObjectConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElementConverter()
        {
        }
    }
}
