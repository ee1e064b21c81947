/*
 * Implements the HTMLLinkElementEvents2 event interface with a sealed class whose handlers all do
 * nothing with their argument. Every handler that returns void has an empty body, and every
 * handler that returns bool returns true without looking at the event. The class has no fields, so
 * calls share no state, can come in any order and leave nothing behind. Its only constructor is
 * internal, so only code in this assembly can create an instance.
 */
namespace mshtml {
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM clients
    /// see only the implemented HTMLLinkElementEvents2 interface. The member set is fixed by that
    /// interface: removing a handler, or changing its return type or parameter, stops the class
    /// from compiling.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class HTMLLinkElementEvents2_SinkHelper : HTMLLinkElementEvents2 {
        /// <summary>
        /// NoInlining on each handler keeps the JIT from folding these empty bodies into callers,
        /// so every handler stays a real, separate method. The IHTMLEventObj argument is never read
        /// here or in any other handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onerror(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onload(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// For handlers with a bool result, MSHTML treats a false return as a request to cancel the
        /// event's default action. Returning true leaves that action alone, so a wheel scroll goes
        /// ahead as if no handler were attached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj a) {
            // A constant result: the same event object yields true on every call.
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// The start events of a resize or move can be cancelled through the return value, while
        /// the matching end events and onmove return void. Because every start handler returns
        /// true, resizes and moves are never blocked from here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmoveend(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmovestart(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// Returning true lets a control selection go ahead with no change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontrolselect(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmove(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusout(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusin(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// Activation comes in a cancellable before-stage with a bool result and a void
        /// after-stage. With both before-handlers returning true, focus changes are never vetoed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// The void after-stage handlers have empty bodies, so nothing here is told when activation
        /// or deactivation has happened.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondeactivate(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onactivate(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseleave(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseenter(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// Void notification handlers such as this one cannot affect the event, so an empty body
        /// just accepts it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpage(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// A ready-state change is taken in and dropped; nothing is recorded for later reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onreadystatechange(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// The data-binding row and cell notifications that follow are also void and empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void oncellchange(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsinserted(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsdelete(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// Returning true keeps the default context menu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontextmenu(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// Every clipboard handler from here through onbeforecut returns true, so paste, copy and
        /// cut, and their before-stages, run normally. Making one return false would be the way to
        /// block that clipboard action.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforepaste(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncopy(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecopy(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncut(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecut(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// A drop returns true, so it goes ahead normally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrop(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// ondragleave and ondragend return void, unlike ondragover, ondragenter and ondrag, which
        /// return true and so leave their default handling in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragleave(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragover(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragenter(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragend(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrag(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// Resize, blur, focus, scroll, property-change and capture-loss notifications are void, so
        /// their empty bodies only accept the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresize(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onblur(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocus(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onscroll(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpropertychange(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlosecapture(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// The data-set notifications in this group return void and keep no state between calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondataavailable(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetchanged(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowenter(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// onrowexit, onerrorupdate and onbeforeupdate are the bool members of the data-binding
        /// group. Each returns true, so none of them asks for the pending row or update action to
        /// be cancelled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// A drag start can be cancelled by its return value; returning true lets dragging begin.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragstart(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// A filter change is a void notification and is ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfilterchange(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// Returning true leaves text selection enabled on the element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// The mouse button, movement and hover handlers that follow are void and empty, so mouse
        /// activity passes through untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseup(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousedown(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousemove(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseover(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseout(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// onkeyup and onkeydown return void, while onkeypress below returns bool and so is the one
        /// key handler that could cancel input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeyup(IHTMLEventObj a) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeydown(IHTMLEventObj a) {
        }
        
        /// <summary>
        /// Returning true lets the key press go through.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onkeypress(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// The double-click, click and help handlers all return true, so none of them asks for the
        /// default action to be cancelled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondblclick(IHTMLEventObj a) {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onclick(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// Returning true keeps the default help behaviour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj a) {
            return true;
        }
        
        /// <summary>
        /// The empty internal constructor needs no setup because the class holds no fields. Code
        /// outside this assembly cannot create an instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal HTMLLinkElementEvents2_SinkHelper() {
        }
    }
}
