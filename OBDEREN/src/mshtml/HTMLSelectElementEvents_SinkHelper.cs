/*
 * Gives MSHTML an object that receives the select element's events and does nothing with them. The
 * class implements HTMLSelectElementEvents with one method per event. Each void handler has an
 * empty body and each bool handler returns true, so no handler keeps state, reads input or calls
 * another, and no call order is required. Every member carries NoInlining, and the only
 * constructor is internal.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
	/// <summary>
	/// ClassInterfaceType.None stops COM interop from generating a class interface, so a COM caller
	/// reaches this object only through the interfaces it implements, here HTMLSelectElementEvents;
	/// a public method added here but not declared on that interface is not reachable from COM.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLSelectElementEvents_SinkHelper : HTMLSelectElementEvents
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding this empty body into a caller, so each handler
        /// stays a distinct method call; every member below carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout()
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

        /// <summary>
        /// Fires when the selected option changes; the empty body means a new selection triggers
        /// nothing through this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onchange()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete()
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel()
        {
            // A bool handler's result tells MSHTML whether the event goes on: true leaves it
            // uncancelled, so a wheel turn keeps the element's default response, while false would
            // cancel it.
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
        public bool oncontextmenu()
        {
            // True is a constant here, not derived from event data, since none of these methods
            // takes arguments to inspect.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup()
        {
        }

        /// <summary>
        /// Among the drag handlers, ondragstart, ondragenter, ondrag, ondragover and ondrop return
        /// true, while ondragleave and ondragend are void; the return types follow the interface
        /// signatures and cannot change without breaking the implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate()
        {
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onbeforeeditfocus()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange()
        {
        }

        /// <summary>
        /// onkeydown and onkeyup are void but onkeypress returns bool, matching
        /// HTMLSelectElementEvents, so only the key press can answer back to MSHTML.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown()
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
        /// The data-binding handlers from here down to ondataavailable follow the same split:
        /// onerrorupdate and onbeforeupdate return true, and the rest have empty bodies.
        /// </summary>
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
        public void ondatasetchanged()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter()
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
        public bool ondragenter()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave()
        {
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

        /// <summary>
        /// oncopy, oncut, onpaste and their onbefore forms all return true, so this sink never
        /// cancels a clipboard action on the select element.
        /// </summary>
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
        public bool onbeforecut()
        {
            return true;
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
        public bool ondragover()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste()
        {
            return true;
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange()
        {
        }

        /// <summary>
        /// The internal constructor has nothing to set up, because the class declares no fields;
        /// code outside this assembly cannot create an instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLSelectElementEvents_SinkHelper()
        {
        }

    }
}
