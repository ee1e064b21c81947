using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using mshtml;

namespace HtmlHosting
{
    /// <summary>
    /// Implements the mshtml HTMLElementEvents2 interface, so every member must stay even though
    /// none acts on its event. ClassInterfaceType.None keeps COM callers on the implemented
    /// interface instead of a generated class interface, so the shape comes only from
    /// HTMLElementEvents2.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlElementEventSink : HTMLElementEvents2
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HtmlElementEventSink()
        {
        }

        /// <summary>
        /// Each handler is a no-op. The bool members return true and the void members do nothing,
        /// so attaching this sink never changes page behaviour. NoInlining on every member keeps
        /// each as a separate call target. It has no effect on event results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj a)
        {
            // Returning true lets the page's default wheel handling run. Returning false would
            // cancel it, which would stop the page scrolling by wheel.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove(IHTMLEventObj a)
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
        /// True lets activation proceed. A false result here or in onbeforedeactivate would keep
        /// focus from moving between elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange(IHTMLEventObj a)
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
        public bool oncontextmenu(IHTMLEventObj a)
        {
            // True keeps the page's own context menu. Returning false here would suppress it for
            // the element this sink is attached to.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj a)
        {
            // Returning true keeps default paste handling. This holds for each clipboard pair
            // below, the "before" event and the action alike. Changing only one of a pair can make
            // the menu state and the actual action disagree.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(IHTMLEventObj a)
        {
            // The drag-and-drop handlers that return bool all return true, so drops and drag
            // feedback follow the page's defaults. Returning false from ondragover or ondragenter
            // changes whether the element is shown as a drop target.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture(IHTMLEventObj a)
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
        public void onrowenter(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// The data-binding events with a bool result return true, so updates and row exits are
        /// never vetoed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// True allows text selection to start. Returning false would make the element's text
        /// unselectable by mouse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove(IHTMLEventObj a)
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
        public void onkeyup(IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// True lets the key through to the element. Returning false would drop typed characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// True keeps default click behaviour, such as following links. The same applies to
        /// ondblclick and onhelp below.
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
    }
}
