/*
 * Implements the MSHTML document event interface HTMLDocumentEvents2 with handlers that take no
 * action on any event. The handlers come in two shapes: the void ones just return, and the bool
 * ones return true, which under the DHTML event convention leaves the event's default action in
 * place. The class has no fields, so instances hold no state and the handlers may be called in any
 * order. Only code in this assembly can create an instance, through the internal constructor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace mshtml
{
    /// <summary>
    /// With ClassInterfaceType.None, COM interop generates no class interface, so COM callers reach
    /// this object only through the interfaces it implements, here HTMLDocumentEvents2.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLDocumentEvents2_SinkHelper : HTMLDocumentEvents2
    {
        /// <summary>
        /// NoInlining, repeated on every member, stops the JIT from folding these bodies into their
        /// callers, so each handler keeps its own method frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(IHTMLEventObj a)
        {
            // Returning true lets a cancelable event such as deactivation go ahead, while a false
            // return is what would cancel it.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// Notifications declared void, like this one, give the handler no way to affect the event,
        /// so the body simply returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// The wheel event is cancelable, and returning true lets the default scrolling happen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onselectionchange(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onbeforeeditfocus(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onstop(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets the host show its usual context menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Unlike onrowenter, onrowexit returns bool, and true lets the current row be left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Of the three key handlers, only key press returns a value, because key down and key up
        /// are void here; returning true keeps the typed character.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// Click and double click both return true, so neither cancels the default click action,
        /// such as following a link.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// With no fields, the empty internal constructor has nothing to set up and only limits
        /// creation to this assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLDocumentEvents2_SinkHelper()
        {
        }
    }
}
