/*
 * Provides a do-nothing receiver for the MSHTML link-element event interface, so the browser
 * engine can deliver each of that interface's events to a .NET object without anything happening
 * in response. Every void handler has an empty body, and every bool handler returns true without
 * reading its event object. The class has no fields, so its handlers share no state, need no call
 * order and can run in any sequence. Its result is that events raised on the element keep the
 * engine's normal behaviour, as if no handler had run.
 */
using System.Runtime.InteropServices;

namespace LorveRia.Shell
{
    /// <summary>
    /// With ClassInterfaceType.None, COM gets no class interface built from the public members. COM
    /// callers reach the object only through HTMLLinkElementEvents2. A new public method added here
    /// that is not part of that interface is not visible to MSHTML.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class LinkElementEventSink : mshtml.HTMLLinkElementEvents2
    {
        /// <summary>
        /// NoInlining stops the JIT from merging this method into its callers, and the same
        /// attribute is repeated on every member. The e argument is never read, so a null event
        /// object cannot cause a failure here. Load errors are dropped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onerror(mshtml.IHTMLEventObj e)
        {
        }
        
        /// <summary>
        /// A completed load is received and ignored. Nothing records that the linked resource has
        /// arrived.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onload(mshtml.IHTMLEventObj e)
        {
        }

        /// <summary>
        /// Wheel events on the element reach this bool handler, which has no side effects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmousewheel(mshtml.IHTMLEventObj e)
        {
            // In the DHTML event model a false result cancels the default action. Returning true
            // leaves wheel scrolling as it would be with no sink attached.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresizeend(mshtml.IHTMLEventObj e)
        {
        }

        /// <summary>
        /// This is the first of the paired start/end handlers. Only the start side returns a value,
        /// so only it could veto the operation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onresizestart(mshtml.IHTMLEventObj e)
        {
            // Returning true lets a resize begin. The matching onresizeend has an empty body.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmoveend(mshtml.IHTMLEventObj e)
        {
        }

        /// <summary>
        /// The move pair mirrors the resize pair. onmovestart returns true, while onmove and
        /// onmoveend do nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmovestart(mshtml.IHTMLEventObj e)
        {
            return true;
        }

        /// <summary>
        /// This runs when the element is about to be selected as a control, as in an editable page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontrolselect(mshtml.IHTMLEventObj e)
        {
            // Returning true leaves control selection allowed.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmove(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusout(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusin(mshtml.IHTMLEventObj e)
        {
        }

        /// <summary>
        /// The activation handlers come in two kinds. The before-events return a value, and
        /// onactivate and ondeactivate are empty notifications.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(mshtml.IHTMLEventObj e)
        {
            // Returning true lets activation go ahead. A false result here would keep focus where
            // it is.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(mshtml.IHTMLEventObj e)
        {
            // Returning true likewise lets the element give up activation.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondeactivate(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onactivate(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseleave(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseenter(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpage(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(mshtml.IHTMLEventObj e)
        {
        }

        /// <summary>
        /// Ready-state changes are received and discarded. No load state is tracked, so code that
        /// needs to know when the link has finished must add its own handling here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onreadystatechange(mshtml.IHTMLEventObj e)
        {
        }

        /// <summary>
        /// The cell and row handlers belong to data-binding events in the interface and are no-ops
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void oncellchange(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsinserted(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsdelete(mshtml.IHTMLEventObj e)
        {
        }

        /// <summary>
        /// The context menu handler has no side effects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontextmenu(mshtml.IHTMLEventObj e)
        {
            // Returning true does not cancel the event, so the engine's own context menu still
            // appears.
            return true;
        }

        /// <summary>
        /// The clipboard handlers come in pairs, a before-event and the operation itself, and both
        /// sides return true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onpaste(mshtml.IHTMLEventObj e)
        {
            // Returning true does not block the paste.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforepaste(mshtml.IHTMLEventObj e)
        {
            // Returning true from the before-paste check keeps the paste command available.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncopy(mshtml.IHTMLEventObj e)
        {
            // Returning true leaves copying unblocked.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecopy(mshtml.IHTMLEventObj e)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncut(mshtml.IHTMLEventObj e)
        {
            // Returning true leaves cutting unblocked, and onbeforecut below does the same.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecut(mshtml.IHTMLEventObj e)
        {
            return true;
        }

        /// <summary>
        /// ondrop, ondragover, ondragenter and ondrag all return true, while ondragleave and
        /// ondragend are empty. None of them change how the engine handles drag-and-drop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrop(mshtml.IHTMLEventObj e)
        {
            // Returning true leaves the engine's drop handling in place.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragleave(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragover(mshtml.IHTMLEventObj e)
        {
            // Returning true from dragover is the same as not handling the event at all.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragenter(mshtml.IHTMLEventObj e)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragend(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrag(mshtml.IHTMLEventObj e)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresize(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onblur(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocus(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onscroll(mshtml.IHTMLEventObj e)
        {
        }

        /// <summary>
        /// Property changes on the element are ignored, so attribute or style updates trigger no
        /// work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpropertychange(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlosecapture(mshtml.IHTMLEventObj e)
        {
        }

        /// <summary>
        /// This starts the data-source notifications, which are all empty bodies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondataavailable(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetchanged(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowenter(mshtml.IHTMLEventObj e)
        {
        }

        /// <summary>
        /// This is the first of the update-control handlers: onrowexit, onerrorupdate and
        /// onbeforeupdate return a value, while onafterupdate is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onrowexit(mshtml.IHTMLEventObj e)
        {
            // Returning true lets the current row be left.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onerrorupdate(mshtml.IHTMLEventObj e)
        {
            // Returning true from onerrorupdate lets the failed-update event finish with its
            // default handling.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onafterupdate(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(mshtml.IHTMLEventObj e)
        {
            // Returning true allows the pending data update to proceed.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragstart(mshtml.IHTMLEventObj e)
        {
            // Returning true lets a drag start from the element.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfilterchange(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onselectstart(mshtml.IHTMLEventObj e)
        {
            // Returning true leaves text selection starting as normal.
            return true;
        }

        /// <summary>
        /// The mouse button, movement and hover handlers below are all empty, so pointer activity
        /// over the element is neither recorded nor acted on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseup(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousedown(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousemove(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseover(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseout(mshtml.IHTMLEventObj e)
        {
        }

        /// <summary>
        /// onkeyup and onkeydown are empty. Only onkeypress returns a value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeyup(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeydown(mshtml.IHTMLEventObj e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onkeypress(mshtml.IHTMLEventObj e)
        {
            // Returning true keeps the keystroke's default effect.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondblclick(mshtml.IHTMLEventObj e)
        {
            // Returning true from the double-click handler does not cancel the event.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onclick(mshtml.IHTMLEventObj e)
        {
            // The click is passed on unchanged. Because nothing is cancelled here, any default
            // click behaviour of the element is kept.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onhelp(mshtml.IHTMLEventObj e)
        {
            // Returning true lets the engine's help handling run.
            return true;
        }
        
        #region Ctrn

        /// <summary>
        /// The internal constructor means only code in this assembly can create the sink with new.
        /// It does no work because the class has no fields to set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal LinkElementEventSink()
        {
        }
        #endregion
    }
}
