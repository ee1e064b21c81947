/*
 * Base type for elements, keeping three protected lists of child Element objects (inner, pre and
 * post) that subclasses can read directly.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Shell.Elements;

namespace Shell.Elements
{
    internal class Element
    {
        protected List<Element> mInnerElements;
        protected List<Element> mPreElements;
        protected List<Element> mPostElements;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Element> GetAllElements() { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Element()
        {
        }
    }
}
