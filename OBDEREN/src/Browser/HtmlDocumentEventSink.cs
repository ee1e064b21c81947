using Protection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Browser
{
    /// <summary>
    /// ClassInterfaceType.None stops .NET from generating a class interface for this type, so COM
    /// callers see only what the class explicitly exposes. Every handler takes the event object and
    /// returns either nothing or a bool. Method names follow the lowercase HTML event names one for
    /// one; keep them unchanged so each one still lines up with its event.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlDocumentEventSink
    {
        /// <summary>
        /// Handlers returning void cover events that cannot be cancelled. They only observe the
        /// event and leave the argument untouched. Because the argument is never read, a null event
        /// object causes no failure in any handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onload(mshtml.IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Every bool-returning handler returns true so the browser carries out its default action
        /// for that event. Returning false from any of them would cancel that action, such as
        /// scrolling here, or the context menu, clipboard and drag operations further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin(mshtml.IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Returning true lets activation move into the page. False would keep focus where it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete(mshtml.IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Returning true keeps the page's own right-click menu. Returning false would suppress it
        /// for the whole hosted document.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// The before* clipboard handlers and the paste, copy and cut handlers all return true, so
        /// every clipboard action goes ahead. A false from the before* handler alone changes
        /// whether the command is enabled, not the action itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// ondrop, ondragover and ondragenter must agree. Cancelling only some of them leaves
        /// drag-and-drop half enabled, with a drop target that never receives the drop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate(mshtml.IHTMLEventObj a)
        {
        }

        /// <summary>
        /// The data-binding handlers onbeforeupdate, onrowexit and onerrorupdate return true, so
        /// bound updates and row changes always proceed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown(mshtml.IHTMLEventObj a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(mshtml.IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// The internal constructor limits creation to this assembly. It holds no state, so every
        /// instance behaves the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HtmlDocumentEventSink()
        {
        }

        /// <summary>
        /// The static constructor calls RuntimeGuard.Initialize exactly once per AppDomain, before
        /// the first instance is created and before any static member is touched. Any later static
        /// state in this class runs after that call, so keep the call here and not in the instance
        /// constructor.
        /// </summary>
        static HtmlDocumentEventSink()
        {
            RuntimeGuard.Initialize();
        }
    }
}
