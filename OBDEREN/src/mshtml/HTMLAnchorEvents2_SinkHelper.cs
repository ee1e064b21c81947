/*
 * Implements HTMLAnchorEvents2 with handlers that do nothing. Each method ignores its
 * IHTMLEventObj argument. The void methods return at once, and every bool method returns true. The
 * class declares no fields, so an instance holds no state, calls share no data and may arrive in
 * any order or any number of times. Every method carries the same no-inlining attribute, and COM
 * sees the class only through the interfaces it implements.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    /// <summary>
    /// ClassInterfaceType.None keeps the runtime from generating a class interface, so COM clients
    /// reach these handlers only through HTMLAnchorEvents2; a public method added here that is not
    /// on that interface stays invisible to them.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLAnchorEvents2_SinkHelper : HTMLAnchorEvents2
    {
        /// <summary>
        /// Internal and parameterless, so only code in this assembly can create the helper; the
        /// body is empty because there are no fields to set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLAnchorEvents2_SinkHelper()
        {
        }

        /// <summary>
        /// NoInlining makes the JIT compile this as its own method instead of copying its body into
        /// a caller; like every handler below, it never reads a, so a null event object gives the
        /// same result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj a)
        {
            // The value is hard-coded, so nothing a caller puts into the event object can turn
            // this into false.
            return true;
        }
        
        /// <summary>
        /// Void handlers such as this one hand nothing back to the caller, so a call has no effect
        /// beyond returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj a)
        {
        }
        
        /// <summary>
        /// The resize pair is split by return type: the start handler reports true, while the end
        /// handler above returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj a)
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend(IHTMLEventObj a)
        {
        }
        
        /// <summary>
        /// The move events follow the same pattern as resize: movestart returns true, while moveend
        /// and onmove are void.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart(IHTMLEventObj a)
        {
            return true;
        }
        
        /// <summary>
        /// Control selection is grouped with the start events in returning true rather than being
        /// void.
        /// </summary>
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
        /// Both before-activation handlers return true, while the activate and deactivate handlers
        /// after them are void, mirroring the start/end split above.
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
        
        /// <summary>
        /// The focus and mouse enter/leave handlers in this run are all void and empty, so a change
        /// to one does not carry over to the others.
        /// </summary>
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
        
        /// <summary>
        /// From oncontextmenu through onbeforecut, each handler returns true, whether it is a
        /// before-event or the action itself, so the code treats no clipboard step differently from
        /// another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(IHTMLEventObj a)
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj a)
        {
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
        
        /// <summary>
        /// In the drag-and-drop group, drop, dragover, dragenter and drag return true, while
        /// dragleave and dragend are void.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(IHTMLEventObj a)
        {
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
        
        /// <summary>
        /// Property-change and lose-capture handlers are void like the focus, blur, scroll and
        /// resize ones just above.
        /// </summary>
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
        
        /// <summary>
        /// Among the data-binding handlers, only onrowexit, onerrorupdate and onbeforeupdate return
        /// a bool; onrowenter, onafterupdate and the dataset handlers are void.
        /// </summary>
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
        /// onselectstart joins ondragstart in returning true, matching the other start-style
        /// handlers in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj a)
        {
            return true;
        }
        
        /// <summary>
        /// The mouse button, move, over and out handlers are void; none of them can report a
        /// result.
        /// </summary>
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
        /// Among the keyboard handlers, only onkeypress returns a value; onkeyup and onkeydown are
        /// void.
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
        /// onclick returns true without reading the event, the same as ondblclick, so neither the
        /// button nor the target recorded in the event object changes the outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick(IHTMLEventObj a)
        {
            return true;
        }
        
        /// <summary>
        /// onhelp ends the list and, like each other bool handler, returns true whatever event
        /// object is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj a)
        {
            return true;
        }
    }
}
