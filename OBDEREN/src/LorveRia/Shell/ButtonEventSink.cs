namespace LorveRia.Shell
{
    using mshtml;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no generated class interface, COM callers reach this object only through
    /// HTMLButtonElementEvents2, so the handlers below are dispatched by that interface's member
    /// ids. Adding public members here does not expose them to the page.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class ButtonEventSink : HTMLButtonElementEvents2
    {
        /// <summary>
        /// The sink holds no state, and every handler ignores its event object. Instances differ
        /// only in which button they are attached to.
        /// </summary>
        internal ButtonEventSink()
        {
        }

        // Description: Fires when the mouse wheel is moved.
        public bool /* CancelBubbling */ onmousewheel(IHTMLEventObj a)
        {
            // In this interface a bool return of true lets the event's default action go ahead.
            // Returning false would cancel the wheel scroll for the button.
            return true;
        }

        // Description: Fires on the object that the user resized, immediately after releasing the mouse button to end the resize operation.
        public void /* void */ onresizeend(IHTMLEventObj a)
        {
        }

        // Description: Fires on the object that the user resized, immediately before the resize operation begins.
        public bool /* CancelBubbling */ onresizestart(IHTMLEventObj a)
        {
            // Returning true allows the resize to start. False would block it before any
            // onresizeend.
            return true;
        }

        // Description: Fires on the object that the user moved, immediately after releasing the mouse button to end the move operation.
        public void /* void */ onmoveend(IHTMLEventObj a)
        {
        }

        // Description: Fires on the object that the user moved, immediately before the move operation begins.
        public bool /* CancelBubbling */ onmovestart(IHTMLEventObj a)
        {
            // Returning true allows the move to start. False would block it before any onmove or
            // onmoveend.
            return true;
        }

        // Description: Fires when the user is about to make a control selection of the object.
        public bool /* CancelBubbling */ oncontrolselect(IHTMLEventObj a)
        {
            // Returning true lets the button become control-selected, which matters only when the
            // page is in an editable mode.
            return true;
        }

        // Description: Fires on the object that the user is moving.
        public void /* void */ onmove(IHTMLEventObj a)
        {
        }

        // Description: Fires on the object that is losing focus.
        public void /* void */ onfocusout(IHTMLEventObj a)
        {
        }

        // Description: Fires on the object that is receiving focus.
        public void /* void */ onfocusin(IHTMLEventObj a)
        {
        }

        // Description: Fires immediately before the object is set as the active element.
        public bool /* CancelBubbling */ onbeforeactivate(IHTMLEventObj a)
        {
            // Returning true lets the button become the active element. False would keep focus
            // where it was and suppress the onactivate that follows.
            return true;
        }

        // Description: Fires immediately before the activeElement is changed from the current object to another object in the parent document.
        public bool /* CancelBubbling */ onbeforedeactivate(IHTMLEventObj a)
        {
            // Returning true lets activation leave the button. False would pin the active element
            // here.
            return true;
        }

        // Description: Fires when the activeElement is changed from the current object to another object in the parent document.
        public void /* void */ ondeactivate(IHTMLEventObj a)
        {
        }

        // Description: Fires when the object is set as the active element.
        public void /* void */ onactivate(IHTMLEventObj a)
        {
        }

        // Description: Fires when the user moves the mouse pointer outside the boundaries of the object.
        public void /* void */ onmouseleave(IHTMLEventObj a)
        {
        }

        // Description: Fires when the user moves the mouse pointer into the object.
        public void /* void */ onmouseenter(IHTMLEventObj a)
        {
        }

        // Description: Fires when a new page is displayed.
        public void /* void */ onpage(IHTMLEventObj a)
        {
        }

        // Description: Fires when the layout of an object changes.
        public void /* void */ onlayoutcomplete(IHTMLEventObj a)
        {
        }

        // Description: Fires when the readyState for an object has changed.
        public void /* void */ onreadystatechange(IHTMLEventObj a)
        {
        }

        // Description: Fires when the cellchange event is fired by the data source object.
        public void /* void */ oncellchange(IHTMLEventObj a)
        {
        }

        // Description: Fires just after new rows are inserted in the current recordset.
        public void /* void */ onrowsinserted(IHTMLEventObj a)
        {
        }

        // Description: Fires immediately after a record has been deleted from the data source object.
        public void /* void */ onrowsdelete(IHTMLEventObj a)
        {
        }

        // Description: Fires when the user clicks the right mouse button in the client area, opening the context menu.
        public bool /* CancelBubbling */ oncontextmenu(IHTMLEventObj a)
        {
            // Returning true lets the page's own context menu open on right-click over the button.
            return true;
        }

        // Description: Fires when the user is about to paste data from the clipboard into the document.
        public bool /* CancelBubbling */ onpaste(IHTMLEventObj a)
        {
            // Returning true lets the paste go ahead as the page would handle it.
            return true;
        }

        // Description: Fires on the source object immediately before the selection is pasted into the document from the clipboard.
        public bool /* CancelBubbling */ onbeforepaste(IHTMLEventObj a)
        {
            // Returning true leaves the paste command's enabled state as the page decides.
            return true;
        }

        // Description: Fires on the source object when the selection is copied to the clipboard.
        public bool /* CancelBubbling */ oncopy(IHTMLEventObj a)
        {
            // Returning true lets the copy to the clipboard go ahead.
            return true;
        }

        // Description: Fires on the source object when the selection is being copied to the clipboard.
        public bool /* CancelBubbling */ onbeforecopy(IHTMLEventObj a)
        {
            // Returning true leaves the copy command's enabled state as the page decides.
            return true;
        }

        // Description: Fires on the source object when the selection is cut from the document.
        public bool /* CancelBubbling */ oncut(IHTMLEventObj a)
        {
            // Returning true lets the cut go ahead.
            return true;
        }

        // Description: Fires on the source object when the selection is being cut from the document.
        public bool /* CancelBubbling */ onbeforecut(IHTMLEventObj a)
        {
            // Returning true leaves the cut command's enabled state as the page decides.
            return true;
        }

        // Description: Fires on the target element when the mouse button is released while a drag is occurring. Use the event.dataTransfer object to obtain a reference to the dragged data.
        public bool /* CancelBubbling */ ondrop(IHTMLEventObj a)
        {
            // Returning true keeps the default drop handling for data released on the button.
            return true;
        }

        // Description: Fires on the target element when the user drags the object outside of a valid drop target.
        public void /* void */ ondragleave(IHTMLEventObj a)
        {
        }

        // Description: Fires on the target element continuously while the user drags the object over a valid drop target.
        public bool /* CancelBubbling */ ondragover(IHTMLEventObj a)
        {
            // Returning true keeps the default drop-target feedback while dragging over the
            // button.
            return true;
        }

        // Description: Fires on the target element when the user drags the object to a valid drop target.
        public bool /* CancelBubbling */ ondragenter(IHTMLEventObj a)
        {
            // Returning true keeps the default handling when a drag enters the button.
            return true;
        }

        // Description: Fires on the source object when the user releases the mouse at the close of a drag operation.
        public void /* void */ ondragend(IHTMLEventObj a)
        {
        }

        // Description: Fires on the source object continuously during a drag operation.
        public bool /* CancelBubbling */ ondrag(IHTMLEventObj a)
        {
            // Returning true lets the drag keep going. False would end it.
            return true;
        }

        // Description: Fires when the size of the object's bounding box changes.
        public void /* void */ onresize(IHTMLEventObj a)
        {
        }

        // Description: Fires when the object loses the input focus.
        public void /* void */ onblur(IHTMLEventObj a)
        {
        }

        // Description: Fires when an object receives the focus.
        public void /* void */ onfocus(IHTMLEventObj a)
        {
        }

        // Description: Fires when the user repositions the scroll box in the scroll bar on the object.
        public void /* void */ onscroll(IHTMLEventObj a)
        {
        }

        // Description: Fires when a property changes on the object.
        public void /* void */ onpropertychange(IHTMLEventObj a)
        {
        }

        // Description: Fires when the object loses the mouse capture.
        public void /* void */ onlosecapture(IHTMLEventObj a)
        {
        }

        // Description: Fires to indicate that all data is available from the data source object.
        public void /* void */ ondatasetcomplete(IHTMLEventObj a)
        {
        }

        // Description: Notifies the element that new data is available.
        public void /* void */ ondataavailable(IHTMLEventObj a)
        {
        }

        // Description: Fires to indicate that the data set has changed.
        public void /* void */ ondatasetchanged(IHTMLEventObj a)
        {
        }

        // Description: Fires for the current record when the corresponding row in the table set becomes the current row.
        public void /* void */ onrowenter(IHTMLEventObj a)
        {
        }

        // Description: Fires just before the data source control changes the current row in the object.
        public bool /* CancelBubbling */ onrowexit(IHTMLEventObj a)
        {
            // Returning true lets the data source leave the current row.
            return true;
        }

        // Description: Fires to indicate that an error has occurred while updating the data in the data source object.
        public bool /* CancelBubbling */ onerrorupdate(IHTMLEventObj a)
        {
            // Returning true keeps the default handling of a failed data update.
            return true;
        }

        // Description: Fires after the data in the data source object is successfully updated.
        public void /* void */ onafterupdate(IHTMLEventObj a)
        {
        }

        // Description: Fires after the data in the data source object is updated, but before the data is actually sent.
        public bool /* CancelBubbling */ onbeforeupdate(IHTMLEventObj a)
        {
            // Returning true lets the data update go ahead. False would cancel it before
            // onafterupdate.
            return true;
        }

        // Description: Fires on the source object when the user starts to drag a text selection or selected object.
        public bool /* CancelBubbling */ ondragstart(IHTMLEventObj a)
        {
            // Returning true allows a drag to start from the button.
            return true;
        }

        // Description: Fires when a visual filter completes state change.
        public void /* void */ onfilterchange(IHTMLEventObj a)
        {
        }

        // Description: Fires when the object is being selected.
        public bool /* CancelBubbling */ onselectstart(IHTMLEventObj a)
        {
            // Returning true allows a text selection to start on the button.
            return true;
        }

        // Description: Fires when the user releases a mouse button while the mouse is over the object.
        public void /* void */ onmouseup(IHTMLEventObj a)
        {
        }

        // Description: Fires when the user clicks the object with either mouse button.
        public void /* void */ onmousedown(IHTMLEventObj a)
        {
        }

        // Description: Fires when the user moves the mouse over the object.
        public void /* void */ onmousemove(IHTMLEventObj a)
        {
        }

        // Description: Fires when the user moves the mouse pointer into the object.
        public void /* void */ onmouseover(IHTMLEventObj a)
        {
        }

        // Description: Fires when the user moves the mouse pointer outside the boundaries of the object.
        public void /* void */ onmouseout(IHTMLEventObj a)
        {
        }

        // Description: Fires when the user releases a key.
        public void /* void */ onkeyup(IHTMLEventObj a)
        {
        }

        // Description: Fires when the user presses a key.
        public void /* void */ onkeydown(IHTMLEventObj a)
        {
        }

        // Description: Fires when the user presses an alphanumeric key.
        public bool /* CancelBubbling */ onkeypress(IHTMLEventObj a)
        {
            // Returning true lets the key press reach the button. For the Enter or Space keys,
            // that can still lead to a click.
            return true;
        }

        // Description: Fires when the user double-clicks the object.
        public bool /* CancelBubbling */ ondblclick(IHTMLEventObj a)
        {
            // Returning true keeps the default double-click behaviour.
            return true;
        }

        // Description: Fires when the user clicks the left mouse button on the object
        public bool /* CancelBubbling */ onclick(IHTMLEventObj a)
        {
            // Returning true keeps the button's default click action, such as submitting an
            // enclosing form.
            return true;
        }

        // Description: Fires when the user presses the F1 key while the browser is the active window.
        public bool /* CancelBubbling */ onhelp(IHTMLEventObj a)
        {
            // Returning true lets the browser's own help handling run on F1.
            return true;
        }
    }
}
