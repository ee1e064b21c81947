/*
 * Implements the HTMLFormElementEvents2 interface with handlers that take no action on any form
 * event. Handlers declared to return bool return true, and the rest have empty bodies. No handler
 * reads its event object, keeps state or calls another member. The class has no fields, so
 * handlers may be called in any order, any number of times, and a null event object is never
 * dereferenced.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace mshtml
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated for COM, so COM callers reach
    /// this object only through the interfaces it implements, here HTMLFormElementEvents2.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLFormElementEvents2_SinkHelper : HTMLFormElementEvents2
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into a caller, so it stays a separate
        /// method. This applies to every member of the class marked the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onreset(IHTMLEventObj eventObj)
        {
            // Under MSHTML's event model a handler result of false cancels the element's default
            // action. Returning true lets a reset go ahead, so handling this event changes
            // nothing.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onsubmit(IHTMLEventObj eventObj)
        {
            // A false result here would stop the form from being submitted. Because the result is
            // fixed at true, submission continues as if no handler were attached.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// Resize-end is a void notification, so there is no result to give back and the empty body
        /// has no effect on the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj eventObj)
        {
            // True leaves the start of a resize uncancelled. The matching onresizeend handler is
            // empty, so neither end of the operation is acted on.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart(IHTMLEventObj eventObj)
        {
            // The move-start result is true, so moves are not blocked. The onmove and onmoveend
            // handlers have empty bodies.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(IHTMLEventObj eventObj)
        {
            // Returning true keeps control selection in editing mode allowed. The event object is
            // not looked at.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj eventObj)
        {
            // Before-activate and before-deactivate both return true, so focus changes proceed.
            // The onactivate and ondeactivate notifications that follow do nothing.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(IHTMLEventObj eventObj)
        {
            // True lets the default context menu appear. A false result here would suppress it.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj eventObj)
        {
            // Paste, copy and cut, along with their before-events, all return true here, so
            // clipboard actions keep their default behaviour.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(IHTMLEventObj eventObj)
        {
            // Drop, dragover, dragenter and drag return true, so drag-and-drop keeps its default
            // handling. The void drag notifications below are empty.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj eventObj)
        {
            // Row-exit is a bool event in the data-binding group. True does not hold the current
            // row, and the other data events nearby either return true or are empty.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj eventObj)
        {
            // The error-update result is true, as in every other bool handler in this class, so no
            // data-binding error path is cancelled.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj eventObj)
        {
            // True lets the bound update go ahead. The onafterupdate notification that follows is
            // empty.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj eventObj)
        {
            // True keeps text selection possible. Returning false would block a selection from
            // starting.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress(IHTMLEventObj eventObj)
        {
            // Keypress returns true, so keys typed into the form are not discarded. The onkeyup
            // and onkeydown handlers are void and do nothing.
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
            // Click and double-click return true, so any default click behaviour, such as a submit
            // button's action, still happens.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj eventObj)
        {
            // True lets the default help action run.
            return true;
        }

        /// <summary>
        /// The internal constructor means only code in this assembly can create the helper, and it
        /// takes no arguments because there is no state to set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLFormElementEvents2_SinkHelper()
        {
        }
    }
}
