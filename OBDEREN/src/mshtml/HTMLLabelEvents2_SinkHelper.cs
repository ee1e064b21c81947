/*
 * Receives every event of the interface it implements and does nothing with any of them: handlers
 * with no result have empty bodies, and each handler that returns bool returns true whatever event
 * object arrives. No field is kept, so calls share no state, need no order, and one instance can
 * take events in any sequence. The event object passed in is never read, so a null argument gives
 * the same result as a real one.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mshtml
{
    /// <summary>
    /// With ClassInterfaceType.None the runtime builds no class interface for this type, so COM
    /// callers reach its methods only through the interfaces it implements. A public method added
    /// here without being on such an interface would not become callable from COM.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLLabelEvents2_SinkHelper : HTMLLabelEvents2
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding a handler into its caller, so each one stays a
        /// real call even though its body is empty or returns a constant. Every member in the class
        /// carries the attribute, so keep it on any handler added here.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj a)
        {
            // True is the only result, and the argument is neither read nor checked, so a null
            // event object still yields true.
            return true;
        }

        /// <summary>
        /// Void handlers hand nothing back, and the empty body leaves both this object and the
        /// event object untouched.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmoveend(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onmovestart(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmove(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onfocusout(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onfocusin(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Both before-change handlers return true, while onactivate and ondeactivate below stay
        /// empty. Since nothing is recorded, the answer given before a change never depends on any
        /// earlier activation.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondeactivate(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onactivate(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseleave(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseenter(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onpage(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onreadystatechange(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void oncellchange(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowsinserted(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowsdelete(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// The clipboard handlers (paste, copy, cut and their before variants) all give true.
        /// Changing one of them alters only the value handed back for that event, because none of
        /// them touches shared state.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforepaste(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool oncopy(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool oncut(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforecut(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// ondrop, ondragover, ondragenter, ondrag and ondragstart return true, while ondragleave
        /// and ondragend are void. The split follows the interface's signatures, so a handler's
        /// return type must match its declaration there or the class stops implementing it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondrop(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondragleave(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondragover(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondragenter(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondragend(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondrag(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onresize(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onblur(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onfocus(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onscroll(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onpropertychange(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onlosecapture(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondataavailable(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowenter(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Among the data-row handlers only onrowexit, onerrorupdate and onbeforeupdate return a
        /// value, and each returns true without looking at the event.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondragstart(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onfilterchange(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseup(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmousedown(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmousemove(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseover(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseout(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onkeyup(IHTMLEventObj a)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onkeydown(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// onkeypress returns bool while onkeyup and onkeydown are void, as the interface declares.
        /// A key press therefore gets true back and the other two key events get nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onkeypress(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondblclick(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// onclick, like ondblclick and onhelp next to it, yields true for any input, including
        /// repeated clicks, since no count or flag is kept between calls.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onclick(IHTMLEventObj a)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// The constructor is internal and empty, so only code in this assembly can create a
        /// helper. A new instance is ready at once because there is no field to set up.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal HTMLLabelEvents2_SinkHelper()
        {
        }
    }
}
