using System.Runtime.InteropServices;
using mshtml;
namespace Netron.GraphLib
{
    /// <summary>
    /// Implements the mshtml control event interface in full so it can be attached as a sink for a
    /// hosted element's events; with ClassInterfaceType.None, COM callers reach it only through
    /// that interface, never through a generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlControlEventSink : HTMLControlElementEvents2
    {
        /// <summary>
        /// Holds no state, so one instance can serve any number of elements, and handlers neither
        /// read nor keep the event object.
        /// </summary>
        internal HtmlControlEventSink()
        {
        }

        /// <summary>
        /// Methods returning bool correspond to cancellable events; void methods correspond to
        /// events that cannot be cancelled, so they have nothing to report back.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj eventObj)
        {
            // Returning true lets the event continue to the element's default action; returning
            // false would cancel it. Every bool handler here returns true, so attaching this sink
            // never blocks scrolling, pasting, dragging, clicking or any other cancellable event.
            return true;
        }

        public void onresizeend(IHTMLEventObj eventObj)
        {
        }

        public bool onresizestart(IHTMLEventObj eventObj)
        {
            return true;
        }

        public void onmoveend(IHTMLEventObj eventObj)
        {
        }

        public bool onmovestart(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool oncontrolselect(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// Each empty handler still has to exist because the interface requires every member;
        /// removing one would break the build rather than just ignore that event.
        /// </summary>
        public void onmove(IHTMLEventObj eventObj)
        {
        }

        public void onfocusout(IHTMLEventObj eventObj)
        {
        }

        public void onfocusin(IHTMLEventObj eventObj)
        {
        }

        public bool onbeforeactivate(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool onbeforedeactivate(IHTMLEventObj eventObj)
        {
            return true;
        }

        public void ondeactivate(IHTMLEventObj eventObj)
        {
        }

        public void onactivate(IHTMLEventObj eventObj)
        {
        }

        public void onmouseleave(IHTMLEventObj eventObj)
        {
        }

        public void onmouseenter(IHTMLEventObj eventObj)
        {
        }

        public void onpage(IHTMLEventObj eventObj)
        {
        }

        public void onlayoutcomplete(IHTMLEventObj eventObj)
        {
        }

        public void onreadystatechange(IHTMLEventObj eventObj)
        {
        }

        public void oncellchange(IHTMLEventObj eventObj)
        {
        }

        public void onrowsinserted(IHTMLEventObj eventObj)
        {
        }

        public void onrowsdelete(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// Allowing this keeps the page's own context menu; returning false here would suppress it
        /// for the element.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool onpaste(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool onbeforepaste(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool oncopy(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool onbeforecopy(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool oncut(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool onbeforecut(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// The drop, dragover and dragenter results also pass through unchanged, so default
        /// drag-and-drop behaviour inside the page is preserved.
        /// </summary>
        public bool ondrop(IHTMLEventObj eventObj)
        {
            return true;
        }

        public void ondragleave(IHTMLEventObj eventObj)
        {
        }

        public bool ondragover(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool ondragenter(IHTMLEventObj eventObj)
        {
            return true;
        }

        public void ondragend(IHTMLEventObj eventObj)
        {
        }

        public bool ondrag(IHTMLEventObj eventObj)
        {
            return true;
        }

        public void onresize(IHTMLEventObj eventObj)
        {
        }

        public void onblur(IHTMLEventObj eventObj)
        {
        }

        public void onfocus(IHTMLEventObj eventObj)
        {
        }

        public void onscroll(IHTMLEventObj eventObj)
        {
        }

        public void onpropertychange(IHTMLEventObj eventObj)
        {
        }

        public void onlosecapture(IHTMLEventObj eventObj)
        {
        }

        public void ondatasetcomplete(IHTMLEventObj eventObj)
        {
        }

        public void ondataavailable(IHTMLEventObj eventObj)
        {
        }

        public void ondatasetchanged(IHTMLEventObj eventObj)
        {
        }

        public void onrowenter(IHTMLEventObj eventObj)
        {
        }

        public bool onrowexit(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool onerrorupdate(IHTMLEventObj eventObj)
        {
            return true;
        }

        public void onafterupdate(IHTMLEventObj eventObj)
        {
        }

        public bool onbeforeupdate(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool ondragstart(IHTMLEventObj eventObj)
        {
            return true;
        }

        public void onfilterchange(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// Text selection inside the control stays enabled because this returns true.
        /// </summary>
        public bool onselectstart(IHTMLEventObj eventObj)
        {
            return true;
        }

        public void onmouseup(IHTMLEventObj eventObj)
        {
        }

        public void onmousedown(IHTMLEventObj eventObj)
        {
        }

        public void onmousemove(IHTMLEventObj eventObj)
        {
        }

        public void onmouseover(IHTMLEventObj eventObj)
        {
        }

        public void onmouseout(IHTMLEventObj eventObj)
        {
        }

        public void onkeyup(IHTMLEventObj eventObj)
        {
        }

        public void onkeydown(IHTMLEventObj eventObj)
        {
        }

        public bool onkeypress(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool ondblclick(IHTMLEventObj eventObj)
        {
            return true;
        }

        public bool onclick(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// The help event, usually raised by F1, is allowed to reach its default handling as well.
        /// </summary>
        public bool onhelp(IHTMLEventObj eventObj)
        {
            return true;
        }
    }
}
