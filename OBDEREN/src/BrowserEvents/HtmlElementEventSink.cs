/*
 * Declares handlers named after HTML element events, each taking the MSHTML event object for one
 * occurrence and doing nothing with it. Handlers that return void leave the event untouched.
 * Handlers that return bool give back true, which in the MSHTML event model lets the default
 * action go ahead instead of cancelling it. No fields or shared state exist and no handler calls
 * another, so calls may arrive in any order and any number of times without changing later
 * results.
 */
using System.Runtime.InteropServices;

namespace BrowserEvents
{
    /// <summary>
    /// No class interface is generated, and since the class names no interfaces, COM clients reach
    /// these public methods only through late binding by name, so renaming a method or changing its
    /// parameters changes what such a caller can find.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlElementEventSink
    {
        /// <summary>
        /// eventObj is never read here or in any other handler, so a null argument passes through
        /// without effect.
        /// </summary>
        public void onerror(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onload(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// Returning true leaves wheel scrolling to the browser's default handling.
        /// </summary>
        public bool onmousewheel(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public void onresizeend(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// The start handlers for resize and move return true so the operation is not vetoed, while
        /// their end handlers return void, since by then there is nothing left to cancel.
        /// </summary>
        public bool onresizestart(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public void onmoveend(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public bool onmovestart(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        /// <summary>
        /// Returning true leaves control selection of the element to its default behaviour.
        /// </summary>
        public bool oncontrolselect(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public void onmove(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onfocusout(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onfocusin(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// Both before-activation handlers return true, so a focus change that has begun is allowed
        /// to finish; the activate and deactivate handlers that follow only observe and return
        /// nothing.
        /// </summary>
        public bool onbeforeactivate(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public bool onbeforedeactivate(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public void ondeactivate(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onactivate(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onmouseleave(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onmouseenter(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onpage(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onlayoutcomplete(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onreadystatechange(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void oncellchange(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onrowsinserted(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onrowsdelete(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// Returning true keeps the browser's own context menu.
        /// </summary>
        public bool oncontextmenu(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        /// <summary>
        /// All six clipboard handlers here, including the before-variants, return true, leaving
        /// paste, copy and cut at their default behaviour.
        /// </summary>
        public bool onpaste(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public bool onbeforepaste(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public bool oncopy(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public bool onbeforecopy(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public bool oncut(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public bool onbeforecut(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        /// <summary>
        /// ondrop, ondragover and ondragenter return true, so default drag-and-drop handling
        /// applies over this element.
        /// </summary>
        public bool ondrop(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        /// <summary>
        /// ondragleave and ondragend return void, unlike the other drag handlers, so they cannot
        /// affect the drag at all.
        /// </summary>
        public void ondragleave(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public bool ondragover(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public bool ondragenter(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public void ondragend(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public bool ondrag(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public void onresize(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onblur(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onfocus(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onscroll(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onpropertychange(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onlosecapture(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void ondatasetcomplete(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void ondataavailable(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void ondatasetchanged(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onrowenter(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// onrowexit, onerrorupdate and onbeforeupdate return true, so data-binding row changes and
        /// updates proceed as default.
        /// </summary>
        public bool onrowexit(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public bool onerrorupdate(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public void onafterupdate(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public bool onbeforeupdate(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public bool ondragstart(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public void onfilterchange(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// Returning true lets a text selection start normally.
        /// </summary>
        public bool onselectstart(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public void onmouseup(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onmousedown(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onmousemove(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onmouseover(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onmouseout(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onkeyup(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onkeydown(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// Of the three key handlers, only onkeypress returns a value; onkeydown and onkeyup cannot
        /// influence the keystroke.
        /// </summary>
        public bool onkeypress(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public bool ondblclick(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        /// <summary>
        /// Returning true leaves the element's default click action, such as following a link, in
        /// place.
        /// </summary>
        public bool onclick(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        /// <summary>
        /// Returning true leaves the default help action in place.
        /// </summary>
        public bool onhelp(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        /// <summary>
        /// Only code in the same assembly can create an instance; the constructor sets nothing
        /// because the class has no fields.
        /// </summary>
        internal HtmlElementEventSink()
        {
        }
    }
}
