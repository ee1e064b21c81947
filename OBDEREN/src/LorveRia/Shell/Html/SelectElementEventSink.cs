/*
 * Gives MSHTML a COM event sink for a select element in which every handler does nothing: each
 * void handler returns at once and each bool handler returns true. The class holds no fields, and
 * its handlers neither read nor change anything or call one another. Calls can therefore arrive in
 * any order, any number of times, and from any connection point the sink is attached to, and the
 * result is the same. Anyone who wants to react to an event adds code to the matching handler
 * here.
 */
using System.Runtime.CompilerServices;

namespace LorveRia.Shell.Html {
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach the object only through the HTMLSelectElementEvents interface it implements. That
    /// interface's members decide which handlers must exist, and deleting one breaks the build.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class SelectElementEventSink : global::mshtml.HTMLSelectElementEvents
    {
        /// <summary>
        /// Every handler carries NoInlining, so the JIT keeps each as its own method body instead
        /// of folding it into a caller. onchange runs when the chosen option changes; the empty
        /// body leaves the new selection as the user made it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onchange() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate() { }
        /// <summary>
        /// Under MSHTML's event-sink convention, a false return asks the host to cancel the event's
        /// default action. Returning true, as every bool handler here does, lets the wheel scroll
        /// or change the selection as usual.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend() { }
        /// <summary>
        /// Only the start events of resize and move return a value, because only they can be
        /// cancelled. Returning true lets the operation go ahead, so the matching end handler,
        /// onresizeend or onmoveend, can follow.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart() { return true; }
        /// <summary>
        /// Returning true lets the element be selected as a control in editable content instead of
        /// blocking that selection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove() { }
        /// <summary>
        /// The before-activation handlers return true, so focus and activation move as the user
        /// asks; the onactivate and ondeactivate notifications that follow get no return value and
        /// cannot cancel anything.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onbeforeeditfocus() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete() { }
        /// <summary>
        /// Returning true lets the host show its own context menu; returning false here would
        /// suppress it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu() { return true; }
        /// <summary>
        /// The clipboard handlers and their before-variants all return true, so cut, copy and paste
        /// run with the host's default behaviour.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut() { return true; }
        /// <summary>
        /// The drag-and-drop handlers that return a value all return true, leaving drag start, drag
        /// over, enter and drop to the host's defaults; ondragleave and ondragend only report and
        /// cannot cancel.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged() { }
        /// <summary>
        /// The row and dataset handlers belong to MSHTML's data-binding events; with no bound data
        /// source they have nothing to react to, and the bodies stay empty either way.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter() { }
        /// <summary>
        /// Returning true from onrowexit lets a move to another record go ahead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit() { return true; }
        /// <summary>
        /// onerrorupdate and onbeforeupdate both return true, so a bound update is neither blocked
        /// nor held back by this sink.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange() { }
        /// <summary>
        /// Returning true lets text selection start normally inside the element.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup() { }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown() { }
        /// <summary>
        /// Returning true lets each keystroke reach the select element, so typing to jump to an
        /// option keeps working.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress() { return true; }
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick() { return true; }
        /// <summary>
        /// onclick and ondblclick return true, so clicks open the list and pick options as usual.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick() { return true; }
        /// <summary>
        /// onhelp returns true, which leaves the host's default help behaviour in place.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp() { return true; }
        /// <summary>
        /// The internal constructor limits creation to code in the same assembly. It takes no
        /// arguments and sets nothing, so separate instances and one shared instance behave the
        /// same.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal SelectElementEventSink() { }
    }
}
