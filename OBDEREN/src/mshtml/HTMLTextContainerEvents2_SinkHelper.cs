#pragma warning disable 1591

namespace mshtml
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated for COM, so a COM client
    /// holding this object can reach only the interfaces it implements, here
    /// HTMLTextContainerEvents2; a public method added outside that interface would not become
    /// callable from COM.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class HTMLTextContainerEvents2_SinkHelper : HTMLTextContainerEvents2
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into a caller, so it stays a separate
        /// method even though its body is empty; every member below carries the same attribute. The
        /// eventObj argument is never read, so a null argument changes nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onselect(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onchange(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// This is the first of the handlers that hand a value back to whoever dispatches the
        /// event. Every one of them returns true whatever eventObj holds, so the result never
        /// depends on the event's details.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// onresizeend and onresizestart do not cooperate: no field records that a resize began, so
        /// an end without a start, or several starts in a row, are handled the same as a matched
        /// pair.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// Like the resize pair, onmoveend and onmovestart share no state, and onmove between them
        /// does nothing, so the three calls can come in any order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmoveend(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmovestart(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// oncontrolselect returns true just as the other bool handlers do; nothing about the
        /// selected control is read from eventObj.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontrolselect(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmove(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// onfocusout and onfocusin keep no record of which element holds focus, so repeated or
        /// unpaired focus events leave the object unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusout(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusin(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// Both before-handlers for activation return true, and the matching after-handlers,
        /// ondeactivate and onactivate, do nothing, so no work links a before-event to its
        /// follow-up.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondeactivate(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onactivate(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// onmouseleave and onmouseenter track no hover state; an enter without a leave is handled
        /// exactly like a matched pair.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseleave(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseenter(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// The page, layout, ready-state and table-row handlers from here through onrowsdelete all
        /// return void and do nothing, so the order in which they arrive has no effect.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpage(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onreadystatechange(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void oncellchange(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsinserted(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsdelete(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// oncontextmenu returns true without looking at the pointer position or target in
        /// eventObj.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontextmenu(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// The clipboard handlers from onpaste through onbeforecut all return true, and each
        /// before-handler gives the same answer as its matching action handler, so a caller sees no
        /// difference between the two stages.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforepaste(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncopy(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecopy(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncut(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecut(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// Among the drag handlers, ondrop, ondragover, ondragenter and ondrag return true, while
        /// ondragleave and ondragend are void and empty; no field records that a drag is in
        /// progress.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrop(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragleave(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragover(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragenter(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragend(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrag(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// onresize, onblur, onfocus, onscroll, onpropertychange and onlosecapture return void and
        /// leave the object unchanged whatever eventObj holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresize(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onblur(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocus(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onscroll(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpropertychange(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlosecapture(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// The data-binding handlers from ondatasetcomplete through onbeforeupdate mix both kinds:
        /// the void ones do nothing, and onrowexit, onerrorupdate and onbeforeupdate return true
        /// without reading the record or error details from eventObj.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondataavailable(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetchanged(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowenter(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// ondragstart and onselectstart return true just as the other bool handlers do; neither
        /// reads the drag source or selection range from eventObj.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragstart(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfilterchange(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// The mouse-button, mouse-movement, onkeyup and onkeydown handlers return void and keep no
        /// record of buttons or keys pressed, so an up without a down is handled the same as a
        /// matched pair.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseup(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousedown(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousemove(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseover(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseout(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeyup(IHTMLEventObj eventObj)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeydown(IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// onkeypress is the only keyboard handler that returns a value, and it returns true
        /// whichever key eventObj describes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onkeypress(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// ondblclick and onclick both return true and keep no click count, so a double click
        /// arriving without the single clicks before it is handled the same way.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondblclick(IHTMLEventObj eventObj)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onclick(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// onhelp is the last bool handler; like the others it returns true without reading
        /// eventObj.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// The internal constructor limits creation to this assembly, and with no fields to set,
        /// every instance behaves identically from the moment it is made.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal HTMLTextContainerEvents2_SinkHelper()
        {
        }

    }
}
#pragma warning restore 1591
