/*
 * Provides a receiver for table events in which every handler does nothing: each void handler
 * returns at once, and each bool handler returns true. The class has no fields, so instances hold
 * no state. Calls can therefore arrive in any order, be repeated, or never come, and the results
 * stay the same. Only code in this assembly can build an instance, through the internal
 * constructor. Callers reach the handlers through the HTMLTableEvents interface the class
 * implements.
 */
namespace mshtml {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// With ClassInterfaceType.None, COM generates no class interface for this type. COM clients
    /// see only the HTMLTableEvents interface, so a public method added here that is not on that
    /// interface is not exposed to them through a generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLTableEvents_SinkHelper : HTMLTableEvents {
        /// <summary>
        /// NoInlining keeps each handler as a real method call, so the JIT does not fold its empty
        /// body into the caller. Every member here, the constructor included, carries this
        /// attribute, so a new handler should carry it too to match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate() {
        }
        /// <summary>
        /// Returns the constant true without reading any event data. A caller that checks this
        /// result for false therefore never gets it from this sink.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend() {
        }
        /// <summary>
        /// onresizestart returns true, while its partner onresizeend is void with an empty body. A
        /// resize passing through both calls leaves no trace here and hands back one true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend() {
        }
        /// <summary>
        /// The same pattern as the resize pair: the start handler returns true and onmoveend
        /// returns nothing. onmove, further down, is also empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove() {
        }
        /// <summary>
        /// onbeforeactivate and onbeforedeactivate both return true. A focus change passing through
        /// them and then through onactivate or ondeactivate meets only no-op bodies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onbeforeeditfocus() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu() {
            return true;
        }
        /// <summary>
        /// onbeforepaste and onpaste both return true, so neither stage of a paste gets a false
        /// result from this class. The copy and cut pairs below behave the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut() {
            return true;
        }
        /// <summary>
        /// ondrop, ondragover and ondragenter return true, and ondragleave and ondragend are void.
        /// A full drag sequence gives true at each bool step and nothing at the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter() {
        }
        /// <summary>
        /// onrowexit and onerrorupdate return true, while onrowenter and onafterupdate are void. A
        /// data-bound row change gets no false result from this sink at any step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown() {
        }
        /// <summary>
        /// onkeypress returns true, unlike onkeyup and onkeydown, which return nothing. Of the
        /// three key events, only a keypress yields a result the caller can test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick() {
            return true;
        }
        /// <summary>
        /// onclick and ondblclick both return true. A double click that also raises single clicks
        /// gets true from each call, because no state is kept between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick() {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp() {
            return true;
        }
        /// <summary>
        /// The constructor sets nothing, because the class has no fields. Being internal, it limits
        /// creation to this assembly; other code can only receive instances created here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLTableEvents_SinkHelper() {
        }
    }
}
