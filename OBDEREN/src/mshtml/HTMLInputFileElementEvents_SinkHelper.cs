/*
 * Provides a handler object for the HTMLInputFileElementEvents contract whose members have no
 * observable effect: each void handler has an empty body and each bool handler returns true. The
 * class has no fields, so the handlers share no state, need no set-up call and can run in any
 * order or repeatedly with the same result. No handler takes parameters, so its outcome never
 * depends on input.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mshtml {
    /// <summary>
    /// With ClassInterfaceType.None, COM interop generates no class interface for this type, so COM
    /// clients can reach its members only through the interfaces it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLInputFileElementEvents_SinkHelper : HTMLInputFileElementEvents {
        /// <summary>
        /// NoInlining appears on the constructor and on every handler, so the JIT keeps each one as
        /// a separate method and does not fold it into its callers. The internal constructor limits
        /// creation to the declaring assembly and initialises nothing, because the class has no
        /// fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLInputFileElementEvents_SinkHelper() {
        }

        /// <summary>
        /// onabort, onerror and onload return nothing, so an empty body means the event is received
        /// and ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onabort() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onerror() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onload() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onselect() {
        }

        /// <summary>
        /// onchange is the first handler that returns bool; it is hard-coded to true, so a caller
        /// that checks the result always gets true, however often the event is raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onchange() {
            return true;
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend() {
        }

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
        /// onbeforeactivate and onbeforedeactivate return bool, while the paired onactivate and
        /// ondeactivate above are void; each return type comes from the contract member, not from a
        /// naming pattern.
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

        /// <summary>
        /// onbeforeeditfocus is void despite its before prefix, so check the contract signature
        /// rather than the name before changing a return type, or the class will stop implementing
        /// it.
        /// </summary>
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste() {
            return true;
        }

        /// <summary>
        /// In each clipboard pair, such as onbeforepaste and onpaste, both handlers return true, so
        /// this class treats the preceding step and the action itself the same way.
        /// </summary>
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
        /// In the drag group, ondragstart, ondrag, ondragenter, ondragover and ondrop return true,
        /// while ondragleave and ondragend are void.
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
        /// Among the data-binding handlers, onrowexit, onerrorupdate and onbeforeupdate return
        /// true, while onrowenter and onafterupdate only receive the notification.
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
        /// Of the three key handlers, only onkeypress returns a value; onkeydown and onkeyup above
        /// are void.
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
        /// onclick returns true, as ondblclick and onhelp do; no field or parameter can affect
        /// these results, so a computed result requires changing the body here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp() {
            return true;
        }
    }
}
