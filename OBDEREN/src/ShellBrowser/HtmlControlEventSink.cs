/*
 * Gives MSHTML a COM event sink for control-element events that consumes every notification
 * without acting on it. Each bool handler returns true, and each void handler has an empty body.
 * The sink holds no fields, so calls share no state and may arrive in any order. Because nothing
 * is vetoed, every event runs as it would with no sink attached. The only effect of connecting it
 * is that the element's events are received and then ignored.
 */
using mshtml;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ShellBrowser
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated for COM, so COM callers reach
    /// this object only through the implemented HTMLControlElementEvents2 dispatch interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    sealed internal class HtmlControlEventSink : HTMLControlElementEvents2
    {
        /// <summary>
        /// Every member carries NoInlining, so the JIT keeps each handler as its own method instead
        /// of folding its trivial body into a caller. This attribute does not change what the
        /// handler returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj eventObj)
        {
            // For bool handlers the return value becomes the event's result. A false return would
            // ask MSHTML to cancel the default action, and true does not. Here the wheel therefore
            // scrolls the element normally.
            return true;
        }

        /// <summary>
        /// Void handlers give no result to MSHTML and so cannot veto anything. An empty body means
        /// the notification is accepted and dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true leaves control selection unblocked, so an element can still be selected
        /// as in the default case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// The activation pair returns true, so focus can move into and out of the element. The
        /// void onactivate and ondeactivate that follow only observe the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// Because this returns true rather than false, the sink does not suppress the default
        /// context menu. A change to false here would hide it for this element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// All clipboard handlers in this run return true: paste, copy and cut, along with their
        /// before-events. Every clipboard operation goes ahead as if no sink were attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// The drag-and-drop handlers that return a value all return true, so drops, drag-over and
        /// drag-enter keep their default handling. Changing any one to false would block only that
        /// step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// The data-binding row and update handlers return true, so a row exit, an update or an
        /// update error is never cancelled from here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// Returning true lets text selection start normally. A false return would stop the user
        /// from selecting text inside the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// The key-press and click handlers return true, so typed characters and single or double
        /// clicks keep their default effects. Key up and down above are void and only observed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true keeps the default help behaviour in place for this element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the sink. It sets
        /// no state, so any two instances behave the same and it does not matter which one is
        /// connected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HtmlControlEventSink()
        {
        }
    }
}
