/*
 * Declares two event-sink classes that implement the mshtml event interfaces
 * HTMLObjectElementEvents2 and HTMLFrameSiteEvents with handlers that take no action. Each handler
 * returns at once. Those typed void do nothing, and every one typed bool hands back true without
 * reading any input. The object-element sink receives an IHTMLEventObj on each call, while the
 * frame-site sink's handlers take no arguments and so carry no event data at all. Neither class
 * has fields or shared state, so calls may come in any order, repeat, or overlap without changing
 * anything. Both classes are internal and sealed with an internal parameterless constructor, so
 * only code in this assembly can create them.
 */
namespace mshtml {
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface for COM. A COM
    /// caller can reach an instance only through the interfaces it implements, here
    /// HTMLObjectElementEvents2. Adding public methods that are not on that interface therefore
    /// does not expose them to COM.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class HTMLObjectElementEvents2_SinkHelper : HTMLObjectElementEvents2 {
        /// <summary>
        /// NoInlining makes the JIT keep this handler as a separate method instead of copying its
        /// body into callers. Every handler and constructor in both classes carries the same
        /// attribute, so a handler added later should follow the same pattern.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onreadystatechange(IHTMLEventObj eventObj) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void oncellchange(IHTMLEventObj eventObj) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsinserted(IHTMLEventObj eventObj) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsdelete(IHTMLEventObj eventObj) {
        }

        /// <summary>
        /// The signature's bool return must be kept to match HTMLObjectElementEvents2. Changing it
        /// to void would stop the class from implementing the interface and would break the build.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onerror(IHTMLEventObj eventObj) {
            // True is returned on every call regardless of eventObj, so the result never depends
            // on which element or error raised the event.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(IHTMLEventObj eventObj) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondataavailable(IHTMLEventObj eventObj) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetchanged(IHTMLEventObj eventObj) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowenter(IHTMLEventObj eventObj) {
        }

        /// <summary>
        /// Like onerror, this handler returns a constant true and ignores the event object. The
        /// value reaches whatever raised the event unchanged on every call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj eventObj) {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj eventObj) {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj eventObj) {
        }

        /// <summary>
        /// The bool-typed handlers in this class are onerror, onrowexit, onerrorupdate and this
        /// one. Each returns true. The remaining handlers are void and have empty bodies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj eventObj) {
            return true;
        }

        /// <summary>
        /// The internal constructor does no work and sets no state. A new instance behaves exactly
        /// like any other, so one instance can serve as many sinks as needed, or a separate
        /// instance can be created per connection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal HTMLObjectElementEvents2_SinkHelper() {
        }
    }
    /// <summary>
    /// This second sink follows the same pattern for HTMLFrameSiteEvents, again with no class
    /// interface for COM. Its handlers take no parameters, so they cannot tell which frame or
    /// element raised an event.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class HTMLFrameSiteEvents_SinkHelper : HTMLFrameSiteEvents {
        /// <summary>
        /// Void handlers such as onload return immediately and change nothing, so an event raised
        /// any number of times has no effect in this process.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onload() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusout() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusin() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondeactivate() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onactivate() {
        }

        /// <summary>
        /// The mouse-wheel handler returns true on every call. It has no arguments and reads no
        /// state, so the result is the same for every wheel event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmousewheel() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseleave() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseenter() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresizeend() {
        }

        /// <summary>
        /// Handlers for events that begin an action, such as this one and onmovestart, are typed
        /// bool and return true. Their matching end handlers, onresizeend and onmoveend, are void
        /// and empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onresizestart() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmoveend() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmovestart() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontrolselect() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmove() {
        }

        /// <summary>
        /// Both activation-guard handlers, this one and onbeforedeactivate, return true on every
        /// call. The plain onactivate and ondeactivate handlers are void and return nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeactivate() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpage() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlayoutcomplete() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onbeforeeditfocus() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onreadystatechange() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void oncellchange() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsinserted() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsdelete() {
        }

        /// <summary>
        /// The clipboard and context-menu handlers from here to onbeforecut all share one body that
        /// returns true. Changing one of them does not change the others.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontextmenu() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onpaste() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforepaste() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncopy() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecopy() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncut() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecut() {
            return true;
        }

        /// <summary>
        /// Among the drag-and-drop handlers, ondrop, ondragover, ondragenter, ondrag and
        /// ondragstart are typed bool and return true. Ondragleave and ondragend are void.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrop() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragleave() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragover() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragenter() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragend() {
        }

        /// <summary>
        /// Ondrag may be called repeatedly during a single drag. Because the body has no state and
        /// always returns true, repeated calls are harmless.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrag() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresize() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onblur() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocus() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onscroll() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpropertychange() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlosecapture() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetcomplete() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondataavailable() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetchanged() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowenter() {
        }

        /// <summary>
        /// This class repeats the data-binding handlers found on the object-element sink, but
        /// without the IHTMLEventObj parameter. Each body matches its counterpart: void ones are
        /// empty and the bool ones return true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onrowexit() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onerrorupdate() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onafterupdate() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeupdate() {
            return true;
        }

        /// <summary>
        /// Ondragstart and onselectstart both return true with no inputs to examine, so no
        /// particular drag or selection gives a different answer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragstart() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfilterchange() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onselectstart() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseup() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousedown() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousemove() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseover() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseout() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeyup() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeydown() {
        }

        /// <summary>
        /// Onkeypress is the only keyboard handler typed bool. Onkeyup and onkeydown are void and
        /// empty, which follows the signatures the interface requires.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onkeypress() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondblclick() {
            return true;
        }

        /// <summary>
        /// The click, double-click and help handlers all return true and ignore their context,
        /// because none of them receives any event data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onclick() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onhelp() {
            return true;
        }

        /// <summary>
        /// The constructor sets no fields, matching the object-element sink, so creating an
        /// instance cannot fail because of state or input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal HTMLFrameSiteEvents_SinkHelper() {
        }
    }
}
