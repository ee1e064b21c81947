using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using mshtml;

namespace Shell
{
    /// <summary>
    /// ClassInterfaceType.None keeps the runtime from generating a class interface, so COM callers
    /// reach this object only through the HTMLMarqueeElementEvents2 event interface it implements.
    /// Every member of that interface must stay implemented and public, or the class stops
    /// compiling against it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class MarqueeEventSink : HTMLMarqueeElementEvents2
    {
        /// <summary>
        /// There are no fields and no state here, so one instance can serve any number of elements,
        /// and every handler ignores its event object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MarqueeEventSink()
        {
        }

        /// <summary>
        /// The void handlers cover events that cannot be cancelled. They are left empty because
        /// there is no result for them to return, and the event simply continues.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onstart(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfinish(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onbounce(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onselect(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onchange(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj eventObj)
        {
            // For the cancelable events, returning true lets the browser go on with its default
            // handling. Returning false instead would suppress it, so a wheel turn over the
            // element would no longer scroll the page.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj eventObj)
        {
            // Resize, move and control-select starts are all accepted, which leaves any
            // editing-mode handling of the element to the browser.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj eventObj)
        {
            // Activation and deactivation are allowed to proceed, so focus moves into and out of
            // the element as usual.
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

        /// <summary>
        /// Ready-state and property-change notifications are accepted and ignored. Nothing in this
        /// class reacts to the element's state.
        /// </summary>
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
            // Returning true keeps the browser's own context menu. Changing this to false would
            // hide the menu for every right-click that reaches this sink.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj eventObj)
        {
            // A false here would block pasting into the element. The same rule holds for the copy,
            // cut and before-clipboard handlers below, which all return true so clipboard actions
            // behave as on a normal page.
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
            // Drop, drag-over and drag-enter all return true, so the browser's default
            // drag-and-drop handling is left in place.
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
            // The data-binding hooks onrowexit, onerrorupdate and onbeforeupdate return true, so
            // row changes and updates are never vetoed by this sink.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj eventObj)
        {
            // Returning true allows text selection to begin. A false result would stop the user
            // from selecting text that starts inside the element.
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
            // A true result leaves link navigation and other default click behaviour untouched.
            // Double-click below follows the same rule.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj eventObj)
        {
            // Returning true lets the browser's default help action run.
            return true;
        }

    }
}
