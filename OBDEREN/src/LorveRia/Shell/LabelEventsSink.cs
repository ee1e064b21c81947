/*
 * Supplies a receiver for the events of an HTML label element in the MSHTML document model by
 * implementing the HTMLLabelEvents2 interface, so an instance can be handed to MSHTML to receive
 * one label's events. Every handler ignores its event object and keeps no state. The void handlers
 * return at once, and each bool handler returns true without reading e. Because the class has no
 * fields, an instance behaves the same for any label it is connected to and for any order in which
 * events arrive.
 */
namespace LorveRia.Shell {
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface for
    /// LabelEventsSink. COM callers therefore reach these methods only through the implemented
    /// HTMLLabelEvents2 interface, and any extra public method added here would not become visible
    /// to COM through a class interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class LabelEventsSink : mshtml.HTMLLabelEvents2 {
        /// <summary>
        /// Each method implements a member of HTMLLabelEvents2, so its return type (bool or void)
        /// is fixed by that interface and cannot be changed here without breaking the
        /// implementation. NoInlining, repeated on every member including the constructor, makes
        /// the JIT keep each method as its own body instead of folding it into a managed caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmousewheel(mshtml.IHTMLEventObj e) {
            // True is the value every bool handler here returns. By the DHTML convention, a false
            // result is what asks MSHTML to cancel an event's default action, so this sink cancels
            // no wheel event.
            return true;
        }

        /// <summary>
        /// The resize and move handlers come as start/end pairs. Only the start handlers and
        /// oncontrolselect have a result, and each returns true, so a resize, move or control
        /// selection that begins on a label is never refused here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresizeend(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onresizestart(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmoveend(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmovestart(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontrolselect(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// onmove and the focus handlers that follow read nothing from e and change nothing, so
        /// focus passes in and out of the label exactly as MSHTML handles it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmove(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusout(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusin(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// The before-activation pair returns true. Activation and deactivation therefore go ahead,
        /// and the plain onactivate and ondeactivate notifications below have no result to give
        /// back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondeactivate(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onactivate(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// onmouseenter and onmouseleave are void members of the interface, so the sink only
        /// receives them and has no result to hand back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseleave(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseenter(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// onpage, onlayoutcomplete and onreadystatechange are received and dropped. Nothing is
        /// recorded, so no other code can learn the label's ready state from this sink.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpage(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onreadystatechange(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// oncellchange, onrowsinserted and onrowsdelete belong to the interface's data-binding
        /// group. Like ondatasetchanged and onrowenter further down, they do nothing with the
        /// event.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void oncellchange(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsinserted(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsdelete(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// The context-menu handler returns true, so this sink does not ask for a right-click menu
        /// on the label to be suppressed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontextmenu(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// The clipboard events come as before/after pairs: onbeforepaste with onpaste,
        /// onbeforecopy with oncopy, and onbeforecut with oncut. All six return true, so the sink
        /// asks to cancel none of them. These handlers are where a clipboard action on a label
        /// would be refused by returning false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onpaste(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforepaste(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncopy(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecopy(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncut(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecut(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// For a drag passing over the label, the handlers are called in this order: ondragenter
        /// returns true, then ondragover returns true on each call, then either ondrop returns true
        /// or the void ondragleave is called. The source side uses ondragstart, ondrag and
        /// ondragend in the same way, and none of them cancels anything.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrop(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragleave(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragover(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragenter(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragend(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrag(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// onresize, onblur, onfocus and onscroll are plain notifications with no result, and each
        /// one discards its event object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresize(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onblur(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocus(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onscroll(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// Because onpropertychange is empty, changes to the label's properties are not tracked
        /// anywhere in this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpropertychange(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlosecapture(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// The remaining data-binding notifications are void and do nothing, matching the empty
        /// cell and row handlers above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondataavailable(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetchanged(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowenter(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// onrowexit, onerrorupdate and onbeforeupdate are the data-binding members that return a
        /// value, and each returns true. So a row exit or update passing through a label is not
        /// refused by this sink.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onrowexit(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onerrorupdate(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onafterupdate(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// ondragstart returns true, so a drag that starts on the label is allowed to begin. The
        /// later drag handlers above then receive the events that follow it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragstart(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfilterchange(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// onselectstart returns true, so text selection that starts on the label is not blocked
        /// here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onselectstart(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// The mouse button and movement handlers, and onkeyup and onkeydown below, are void in the
        /// interface. They are received and ignored without touching e.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseup(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousedown(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousemove(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseover(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseout(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeyup(mshtml.IHTMLEventObj e) {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeydown(mshtml.IHTMLEventObj e) {
        }

        /// <summary>
        /// Unlike onkeyup and onkeydown, onkeypress has a bool result in the interface, and it
        /// returns true so the keystroke is not cancelled by this sink.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onkeypress(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// ondblclick and onclick both return true. A click or double-click on a label is passed on
        /// without this sink asking for its default action to be cancelled.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondblclick(mshtml.IHTMLEventObj e) {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onclick(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// onhelp returns true, so the help request raised on the label is left as MSHTML handles
        /// it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onhelp(mshtml.IHTMLEventObj e) {
            return true;
        }

        /// <summary>
        /// The constructor takes no arguments and sets nothing, since the class has no fields.
        /// Internal access limits creation to this assembly, while MSHTML reaches the instance only
        /// through the interface once it has been handed over.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal LabelEventsSink() {
        }
    }
}
