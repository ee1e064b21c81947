/*
 * Handles data-binding, readiness and error events, where each method receives the event as an
 * mshtml.IHTMLEventObj, does not read it, and either returns nothing or returns true. The class
 * has no fields, so calls share no state and need no order. The bool members leave each event's
 * default action in place.
 */
using System.Runtime.InteropServices;
namespace Shell.Pdf.Annotations
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM sees only the
    /// interfaces this type implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class
    HtmlEventObjectSink
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void
        onreadystatechange(mshtml.IHTMLEventObj a)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void oncellchange(mshtml.IHTMLEventObj a)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsinserted(mshtml.IHTMLEventObj a)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsdelete(mshtml.IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Like every bool member here, this returns true whatever the event object holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onerror(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(mshtml.IHTMLEventObj a)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondataavailable(mshtml.IHTMLEventObj a)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetchanged(mshtml.IHTMLEventObj a)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowenter(mshtml.IHTMLEventObj a)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onrowexit(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onerrorupdate(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onafterupdate(mshtml.IHTMLEventObj a)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// An internal parameterless constructor limits creation to this assembly and initialises
        /// nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal HtmlEventObjectSink()
        {
        }
    }
}
