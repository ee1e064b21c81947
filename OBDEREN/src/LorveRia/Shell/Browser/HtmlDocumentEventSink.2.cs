using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorveRia.Shell.Browser
{
    /// <summary>
    /// Handlers are matched to page events by member name, so each name must stay spelled exactly
    /// as the MSHTML event it answers. Renaming one silently stops that event from reaching this
    /// sink.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlDocumentEventSink
    {
        /// <summary>
        /// NoInlining keeps every handler a real, separate method, so each one exists as its own
        /// entry that can be found and called by name instead of being folded into a caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(mshtml.IHTMLEventObj eventObj) => true;

        /// <summary>
        /// Events with no default action to cancel use void handlers. Giving one a bool result
        /// would change nothing, since there is nothing for the page to go ahead with or skip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete(mshtml.IHTMLEventObj eventObj) { }

        /// <summary>
        /// For cancelable events a bool result decides whether the page's default action runs.
        /// Returning true lets it proceed; returning false here would block the built-in context
        /// menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(mshtml.IHTMLEventObj eventObj) => true;

        /// <summary>
        /// Paste, copy and cut, and their "before" events, all return true, so clipboard actions in
        /// the page run as usual. Flipping any one to false would disable that action across the
        /// whole document.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut(mshtml.IHTMLEventObj eventObj) => true;

        /// <summary>
        /// Drop, dragover, dragenter, drag and dragstart all return true. Changing any of them to
        /// false would cancel that stage of a drag, so dragging in the page would stop working.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter(mshtml.IHTMLEventObj eventObj) { }

        /// <summary>
        /// Rowexit, errorupdate and beforeupdate are cancelable data-binding events. Returning true
        /// lets the pending row change or update go through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange(mshtml.IHTMLEventObj eventObj) { }

        /// <summary>
        /// Returning true keeps normal text selection. False would stop the user from selecting
        /// text in the page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup(mshtml.IHTMLEventObj eventObj) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown(mshtml.IHTMLEventObj eventObj) { }

        /// <summary>
        /// Keypress, dblclick, click and help all return true so typing, clicks and the help key
        /// behave as they would without a sink. Keyup and keydown are void and cannot cancel
        /// anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick(mshtml.IHTMLEventObj eventObj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(mshtml.IHTMLEventObj eventObj) => true;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create and attach the
        /// sink. It holds no state, which means one instance can serve any number of events.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HtmlDocumentEventSink() { }
    }
}
