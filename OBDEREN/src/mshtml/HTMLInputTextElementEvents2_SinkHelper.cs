/*
 * Provides a COM event sink for the mshtml text-input event interface that reacts to nothing.
 * Every handler declared bool returns true, and every void handler returns at once, and no handler
 * reads its event object. The class has no fields, so no call depends on an earlier one: handlers
 * may arrive in any order, any number of times, with any argument, including null. To give an
 * event real behaviour, edit that one method body but keep its signature. Whether a handler
 * returns bool or void is fixed by the interface it implements.
 */
using mshtml;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated for COM, so COM callers reach
    /// this object only through the interfaces it implements, here HTMLInputTextElementEvents2;
    /// extra public methods added to the class would not become visible to them.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLInputTextElementEvents2_SinkHelper : HTMLInputTextElementEvents2
    {

        /// <summary>
        /// The constructor is internal and empty, so only code in this assembly can create a sink,
        /// and there is nothing to initialise because the class holds no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLInputTextElementEvents2_SinkHelper()
        {
        }

        /// <summary>
        /// NoInlining, repeated on every member, stops the JIT from inlining the method into its
        /// caller, so each handler stays a distinct method even though its body is trivial.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut(IHTMLEventObj pEvtObj)
        {
            // True is returned without inspecting pEvtObj; under the MSHTML convention that a
            // false result cancels an event's default action, this leaves the cut to proceed as
            // normal.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Clicks get the same unconditional true as the other bool events, so this sink never
        /// suppresses a click's default handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// The sink takes no part in a paste beyond returning true; the pasted content is neither
        /// examined nor altered here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Before-events such as this one return true just as the events that follow them do, and
        /// since nothing is stored, no link between a before-event and its later event is tracked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Void handlers have no result to hand back, so their empty bodies simply return and the
        /// event carries on as if no sink were attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Keystrokes arrive as keydown, keypress and keyup; only onkeypress returns a value, which
        /// is true, while this and onkeyup ignore the key entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Although it sits among void handlers, this one is declared bool to match the interface,
        /// and it returns true like every other bool handler here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(IHTMLEventObj pEvtObj)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onabort(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onerror(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onload(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onselect(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// The changed text is not read or validated; the change event is simply acknowledged with
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onchange(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Wheel events are accepted with true, so scrolling over the field is left to its default
        /// behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Focus events (focusin and focusout, focus and blur, activate and deactivate) are all
        /// ignored, so no record is kept of whether the field currently has focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Ready-state changes are not observed, so nothing here waits for or reacts to the element
        /// becoming ready.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Property changes on the element pass unobserved; pEvtObj is discarded like everywhere
        /// else in the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// The final handler, like every void handler above it, leaves pEvtObj untouched and
        /// returns immediately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout(IHTMLEventObj pEvtObj)
        {
        }
    }
}
