/*
 * Receives events raised by an MSHTML text container element through the HTMLTextContainerEvents2
 * dispatch interface and takes no action on any of them. Each void handler has an empty body, and
 * each handler that returns bool returns true, which does not ask MSHTML to cancel the event's
 * default action. The class holds no fields, so the handlers share no state and need no particular
 * call order. Only code in the same assembly can create instances, because the constructor is
 * internal.
 */
namespace LorveRia.Shell.Browser {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM callers reach this
    /// object only through the HTMLTextContainerEvents2 interface. A new public method that is not
    /// on that interface is not visible to MSHTML.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlTextContainerEventSink : mshtml.HTMLTextContainerEvents2 {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onselect(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// NoInlining, as on every member here, stops the JIT from inlining the method into managed
        /// callers. The empty body ignores the event object, so reading e, or e being null, has no
        /// effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onchange(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// Returning false from a bool handler is how a handler asks MSHTML to cancel the default
        /// action. Returning true lets the wheel scroll go ahead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// Returning true leaves resizing an editable element free to start. onresizeend below
        /// likewise does nothing once it finishes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// Returning true lets the user select a control element, such as an image, inside the
        /// container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// Returning true from this and onbeforedeactivate lets focus activation move freely into
        /// and out of the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// The event object is not read, so a change in readyState leaves nothing updated on the
        /// managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// Returning true lets the element show its usual context menu. Returning false here would
        /// suppress the menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// The clipboard handlers in this group all return true. For example, a paste fires the
        /// before and main paste events, and neither one cancels it, so the browser's own paste
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// Returning true does not cancel the drop, so the element keeps the browser's default drop
        /// handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// ondragover and ondragenter both return true, which leaves MSHTML's default decision on
        /// whether a drop is allowed unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// The data-binding handlers that return bool, namely onrowexit, onerrorupdate and
        /// onbeforeupdate, return true. A bound update or row change is therefore never vetoed
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// Returning true lets a drag begin from the element's content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// Returning true lets a text selection start, so the user can still highlight text in the
        /// container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup(mshtml.IHTMLEventObj e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// Returning true passes each keypress on to the element, so typed characters still reach
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress(mshtml.IHTMLEventObj e) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// onclick and ondblclick return true, so links and other default click behaviour inside
        /// the element still run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// Returning true leaves the browser's help action, usually on F1, in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// The parameterless constructor sets no state, because every handler here is stateless.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HtmlTextContainerEventSink() {
        }

    }
}
