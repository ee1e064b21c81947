/*
 * Implements HTMLLabelEvents with handlers that all do nothing: each void method returns at once,
 * and each bool method returns the constant true without reading any state. The class holds no
 * fields, so calls share nothing and may come in any order or repeat without changing anything.
 * Only code in this assembly can build one, through the internal constructor, and with
 * ClassInterfaceType.None COM callers see it solely through the interfaces it implements. It
 * covers focus, activation, mouse, keyboard, clipboard, drag, resize, move, data-binding and
 * property-change notifications.
 */
namespace mshtml
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so these public
    /// methods are exposed to COM only as members of the implemented interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLLabelEvents_SinkHelper : HTMLLabelEvents
    {
        /// <summary>
        /// The constructor is internal and empty, so no state is set up; NoInlining here, as on
        /// every member, keeps the JIT from inlining the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLLabelEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Focus and activation notifications, from here through onactivate, take no arguments and
        /// return nothing, so they cannot report back to the caller.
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
        /// Returns true regardless of the wheel input; no argument is received, so the outcome
        /// cannot vary from call to call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel()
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

        /// <summary>
        /// The start events of the resize and move pairs return true while their end events are
        /// void, so only the start calls hand a value back.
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
        /// Also answers true unconditionally, like every other bool method in this class.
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
        /// From oncontextmenu through onbeforecut, every clipboard and menu method returns true, so
        /// a before call and its paired after call give the same answer.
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
        /// Among the drag methods, ondrop, ondragover, ondragenter and ondrag return true while
        /// ondragleave and ondragend return nothing.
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

        /// <summary>
        /// Property changes arrive with no arguments, so this handler learns neither which property
        /// changed nor its new value.
        /// </summary>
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
        /// The row-exit, error-update and before-update checks each return true; the matching
        /// onrowenter and onafterupdate notifications are void.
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

        /// <summary>
        /// Returns true for every selection start, as no input reaches the method to decide
        /// otherwise.
        /// </summary>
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
        /// Of the keyboard trio only onkeypress returns a value; onkeyup and onkeydown are void.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick()
        {
            return true;
        }

        /// <summary>
        /// The last member likewise returns true with no side effect, ending a set of handlers that
        /// read and write no object state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp()
        {
            return true;
        }
    }
}
