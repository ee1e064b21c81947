/*
 * Implements the HTMLElementEvents interface with handlers that take no action: every void handler
 * returns at once, and every bool handler returns true. An instance can stand wherever that
 * interface is expected, so each event the interface declares has a method to land on. The class
 * keeps no state and its methods make no calls, so handlers can run in any order and any number of
 * times. Only code in this assembly can construct one, through the internal parameterless
 * constructor.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mshtml
{
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach the object only through the interfaces it implements, here HTMLElementEvents. A public
    /// method added outside that interface would not be visible to COM.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLElementEvents_SinkHelper : HTMLElementEvents
    {
        /// <summary>
        /// NoInlining, repeated on every member, keeps the JIT from folding these empty bodies into
        /// their callers, so each handler stays a distinct method; the attribute does not change
        /// what the method does.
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
        /// The handlers that return bool all return true. Under the DHTML event model, a false
        /// result is how a handler cancels an event's default action, so returning true lets the
        /// wheel action go ahead; changing it to false would cancel that event for the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel()
        {
            return (true);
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
        /// The start events for resizing and moving return true, so neither is vetoed; the matching
        /// end events are void and give no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove()
        {
        }
        /// <summary>
        /// onbeforeactivate and onbeforedeactivate return true, so focus changes go ahead; the
        /// activate, deactivate, focusin and focusout handlers are void.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate()
        {
            return (true);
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
        /// Returning true leaves the element's context menu in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu()
        {
            return (true);
        }
        /// <summary>
        /// Paste, copy and cut, each with its before-event, return true, so clipboard actions are
        /// not blocked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut()
        {
            return (true);
        }
        /// <summary>
        /// The drag handlers split in two: drop, dragover, dragenter, drag and dragstart are bool
        /// and return true, while dragleave and dragend are void and give no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag()
        {
            return (true);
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
        /// onrowexit, onerrorupdate and onbeforeupdate return true, so row changes and updates are
        /// not refused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart()
        {
            return (true);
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
        /// Of the three key handlers, only onkeypress returns a result; onkeyup and onkeydown are
        /// void.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick()
        {
            return (true);
        }
        /// <summary>
        /// Click, double-click and help all return true, which leaves their default behaviour in
        /// place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick()
        {
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp()
        {
            return (true);
        }
        /// <summary>
        /// The internal constructor limits creation to this assembly; it sets nothing because the
        /// class has no fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLElementEvents_SinkHelper()
        {
        }
    }
}
