namespace mshtml {
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>Event sink helper for the 'HTMLControlElementEvents' dispinterface.</summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLControlElementEvents_SinkHelper : HTMLControlElementEvents {
        
        /// <summary>Creates the event sink helper.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLControlElementEvents_SinkHelper() {
        }

        /// <summary>Handler for the 'onfocusout' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout() {
        }

        /// <summary>Handler for the 'onfocusin' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin() {
        }

        /// <summary>Handler for the 'ondeactivate' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate() {
        }

        /// <summary>Handler for the 'onactivate' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate() {
        }

        /// <summary>Handler for the 'onmousewheel' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel() {
            // Returning true leaves the wheel event uncancelled, so the page scrolls or zooms as
            // it would with no sink attached. Every bool handler in this class returns true for
            // the same reason. A false from any of them would cancel that event's default action.
            return true;
        }

        /// <summary>Handler for the 'onmouseleave' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave() {
        }

        /// <summary>Handler for the 'onmouseenter' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter() {
        }

        /// <summary>Handler for the 'onresizeend' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend() {
        }

        /// <summary>Handler for the 'onresizestart' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart() {
            // True lets the resize go ahead. Returning false here would block the user from
            // resizing the control in an editable page.
            return true;
        }

        /// <summary>Handler for the 'onmoveend' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend() {
        }

        /// <summary>Handler for the 'onmovestart' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart() {
            // True lets the move begin. The matching onmove and onmoveend handlers return nothing
            // and cannot stop a move once it has started.
            return true;
        }

        /// <summary>Handler for the 'oncontrolselect' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect() {
            // True lets the control be selected as a whole object. Changing this to false would
            // stop selection before the resize and move handles appear.
            return true;
        }

        /// <summary>Handler for the 'onmove' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove() {
        }

        /// <summary>Handler for the 'onbeforeactivate' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate() {
            // True lets the element take activation. Because onactivate runs only after this check
            // passes, a false here would keep onactivate from being raised.
            return true;
        }

        /// <summary>Handler for the 'onbeforedeactivate' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate() {
            // True lets the element give up activation. A false here would hold focus on the
            // control, so ondeactivate and onfocusout would not follow.
            return true;
        }

        /// <summary>Handler for the 'onpage' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage() {
        }

        /// <summary>Handler for the 'onlayoutcomplete' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete() {
        }

        /// <summary>Handler for the 'onbeforeeditfocus' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onbeforeeditfocus() {
        }

        /// <summary>Handler for the 'onreadystatechange' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange() {
        }

        /// <summary>Handler for the 'oncellchange' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange() {
        }

        /// <summary>Handler for the 'onrowsinserted' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted() {
        }

        /// <summary>Handler for the 'onrowsdelete' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete() {
        }

        /// <summary>Handler for the 'oncontextmenu' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu() {
            // True keeps the browser's own context menu. A handler that wants to show the host's
            // menu instead would need to return false.
            return true;
        }

        /// <summary>Handler for the 'onpaste' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste() {
            // True lets the paste insert the clipboard contents into the page unchanged.
            return true;
        }

        /// <summary>Handler for the 'onbeforepaste' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste() {
            // True keeps the default handling of the check made before a paste. Returning false
            // from this pre-paste check affects whether the Paste command is offered, not the
            // paste itself.
            return true;
        }

        /// <summary>Handler for the 'oncopy' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy() {
            // True lets the copy place the selection on the clipboard.
            return true;
        }

        /// <summary>Handler for the 'onbeforecopy' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy() {
            // True keeps the default handling of the check made before a copy, which decides
            // whether Copy is offered.
            return true;
        }

        /// <summary>Handler for the 'oncut' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut() {
            // True lets the cut remove the selection and place it on the clipboard.
            return true;
        }

        /// <summary>Handler for the 'onbeforecut' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut() {
            // True keeps the default handling of the check made before a cut, which decides
            // whether Cut is offered.
            return true;
        }

        /// <summary>Handler for the 'ondrop' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop() {
            // True lets the drop complete with its default effect on the target element.
            return true;
        }

        /// <summary>Handler for the 'ondragleave' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave() {
        }

        /// <summary>Handler for the 'ondragover' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover() {
            // True keeps the default drag-over feedback for the target. Returning false in a drop
            // target is what usually marks it as accepting a drop, so this value affects which
            // drops are allowed.
            return true;
        }

        /// <summary>Handler for the 'ondragenter' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter() {
            // True keeps the default drag-enter handling for the target. Like ondragover, this
            // return value affects whether a drop is accepted.
            return true;
        }

        /// <summary>Handler for the 'ondragend' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend() {
        }

        /// <summary>Handler for the 'ondrag' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag() {
            // True lets the drag continue. A false here would cancel the drag while it is in
            // progress.
            return true;
        }

        /// <summary>Handler for the 'onresize' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize() {
        }

        /// <summary>Handler for the 'onblur' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur() {
        }

        /// <summary>Handler for the 'onfocus' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus() {
        }

        /// <summary>Handler for the 'onscroll' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll() {
        }

        /// <summary>Handler for the 'onpropertychange' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange() {
        }

        /// <summary>Handler for the 'onlosecapture' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture() {
        }

        /// <summary>Handler for the 'ondatasetcomplete' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete() {
        }

        /// <summary>Handler for the 'ondataavailable' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable() {
        }

        /// <summary>Handler for the 'ondatasetchanged' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged() {
        }

        /// <summary>Handler for the 'onrowenter' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter() {
        }

        /// <summary>Handler for the 'onrowexit' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit() {
            // True lets the data-bound row be left. A false here would hold the record in place.
            return true;
        }

        /// <summary>Handler for the 'onerrorupdate' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate() {
            // True keeps the default error handling when a data-bound update fails.
            return true;
        }

        /// <summary>Handler for the 'onafterupdate' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate() {
        }

        /// <summary>Handler for the 'onbeforeupdate' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate() {
            // True lets the data-bound update go ahead. A false here would cancel the update, so
            // onafterupdate would not be raised.
            return true;
        }

        /// <summary>Handler for the 'ondragstart' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart() {
            // True lets a drag start from this element. A false here would mean ondrag, ondragend
            // and the drop-target handlers never run for it.
            return true;
        }

        /// <summary>Handler for the 'onfilterchange' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange() {
        }

        /// <summary>Handler for the 'onselectstart' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart() {
            // True lets text selection begin. A false here would stop users from selecting text
            // inside the control.
            return true;
        }

        /// <summary>Handler for the 'onmouseup' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup() {
        }

        /// <summary>Handler for the 'onmousedown' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown() {
        }

        /// <summary>Handler for the 'onmousemove' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove() {
        }

        /// <summary>Handler for the 'onmouseover' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover() {
        }

        /// <summary>Handler for the 'onmouseout' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout() {
        }

        /// <summary>Handler for the 'onkeyup' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup() {
        }

        /// <summary>Handler for the 'onkeydown' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown() {
        }

        /// <summary>Handler for the 'onkeypress' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress() {
            // True lets the keystroke reach the element, so typed characters are inserted as
            // usual. The onkeydown and onkeyup handlers cannot cancel anything.
            return true;
        }

        /// <summary>Handler for the 'ondblclick' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick() {
            // True keeps the default double-click behaviour, such as selecting a word.
            return true;
        }

        /// <summary>Handler for the 'onclick' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick() {
            // True keeps the default click action, such as following a link or activating a
            // button.
            return true;
        }

        /// <summary>Handler for the 'onhelp' event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp() {
            // True keeps the browser's own help response, usually triggered by F1.
            return true;
        }
    }
}
