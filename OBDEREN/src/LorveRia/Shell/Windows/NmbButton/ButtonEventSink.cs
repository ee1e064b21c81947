/*
 * Provides a COM-callable object that implements the MSHTML button element event dispinterface, so
 * it can be registered with MSHTML as the event sink for a button. Every handler does nothing: the
 * void handlers return at once and every bool handler returns true. The class holds no fields, so
 * there is no shared state and no call order to keep. Any instance answers every event in the
 * interface the same way, whichever button it is attached to.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorveRia.Shell.Windows.NmbButton
{
    /// <summary>
    /// ClassInterfaceType.None stops interop from generating a class interface, so COM callers see
    /// only the implemented HTMLButtonElementEvents interface. That interface becomes the default
    /// one, and incoming IDispatch calls resolve through its DISPIDs. The class must still supply a
    /// body for every member of that interface, which is why handlers with no behaviour are
    /// present.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class ButtonEventSink : mshtml.HTMLButtonElementEvents
    {
        /// <summary>
        /// NoInlining keeps each handler a separate JIT-compiled method. Incoming events are
        /// dispatched by COM through the interface, so the attribute does not change which handler
        /// runs for a given event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate()
        {
        }
        
        /// <summary>
        /// The bool handlers hand their result back to MSHTML as the handler's return value, while
        /// the void handlers give MSHTML nothing to act on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel()
        {
            // True is returned here and in every other bool handler, so none of them signals that
            // the event should be cancelled; changing one to false alters only that event.
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend()
        {
        }
        
        /// <summary>
        /// Start-type events such as resize and move come in pairs with their matching end event,
        /// and in this class both halves are no-ops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart()
        {
            return true;
        }
        
        /// <summary>
        /// The selection, context-menu, clipboard and drag handlers below follow the same rule:
        /// they return true and keep no data about the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onbeforeeditfocus()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete()
        {
        }
        
        /// <summary>
        /// For example, a right-click reaching this sink calls oncontextmenu, gets true, and the
        /// sink adds no handling of its own to the menu request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut()
        {
            return true;
        }
        
        /// <summary>
        /// The drop, dragover and dragenter handlers return true, so a drag moving over the button
        /// produces no sink-side refusal of the drop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter()
        {
        }
        
        /// <summary>
        /// The data-binding handlers onrowexit, onerrorupdate and onbeforeupdate also return true,
        /// so none of them reports a reason to stop a row change or update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown()
        {
        }
        
        /// <summary>
        /// The keyboard handlers take no parameters, so the key pressed is not available here. Only
        /// onkeypress returns a value, and it is always true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick()
        {
            return true;
        }
        
        /// <summary>
        /// A click on the button runs this empty body and returns true. Any behaviour tied to the
        /// click therefore has to come from outside this sink.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp()
        {
            return true;
        }
        
        /// <summary>
        /// The internal constructor limits creation to code in this assembly. Its body is empty
        /// because the class has no fields to set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ButtonEventSink()
        {
        }
    }
}
