/*
 * Gives MSHTML a COM-visible receiver for the table event interface, implementing every member of
 * HTMLTableEvents2 with a handler that takes no action on the event. Handlers declared void have
 * empty bodies, and handlers declared bool return true without reading pEvtObj. The class has no
 * fields, so it shares no state between calls and needs no particular call order. Its methods run
 * only when an event source calls them through the interface; the class itself connects to
 * nothing.
 */
using System.Reflection;            // Assembly
using System.IO;                    // File 
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using mshtml;

namespace mshtml
{
    /// <summary>
    /// ClassInterfaceType.None stops a class interface from being generated, so COM callers reach
    /// the object only through the interfaces it implements, here HTMLTableEvents2, and the
    /// interface's layout decides how calls are dispatched.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLTableEvents2_SinkHelper : HTMLTableEvents2
    {
        /// <summary>
        /// The constructor is internal and empty, so only code in this assembly can create
        /// instances, and nothing needs setting up. NoInlining on this constructor and on each
        /// handler keeps the JIT from folding their bodies into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLTableEvents2_SinkHelper()
        {
        }

        /// <summary>
        /// Every bool handler has the same shape: the event object arrives as an in-only COM
        /// interface pointer, is never read, and true is returned. Under the usual MSHTML
        /// convention a false return cancels an event's default action, so returning true lets
        /// wheel scrolling and the other cancelable actions go ahead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Void handlers give the event source nothing back, so an empty body simply receives the
        /// resize-end notification and drops it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// The resize and move start handlers return true, so neither operation is held back at its
        /// start, while their end handlers and onmove stay empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets the control selection proceed rather than being cancelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Focus moving into or out of the table is received and ignored, as are onblur and onfocus
        /// further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// The two before-activation handlers return true, so neither gaining nor losing activation
        /// is blocked. The onactivate and ondeactivate notifications that follow are empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Mouse enter and leave notifications carry no return value and are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Paging, layout completion and ready-state changes all arrive here and are discarded
        /// without reading pEvtObj.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// The table-specific cell-change, row-insertion and row-deletion notifications are
        /// ignored, so the sink keeps no model of the table's contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Returning true leaves the default context menu in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Each clipboard pair, paste, copy and cut together with their before- forms, returns
        /// true, so no clipboard operation on the table is cancelled by this sink.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Among the drag-and-drop handlers, ondrop, ondragover, ondragenter and ondrag return
        /// true, while ondragleave and ondragend are void and empty. Each cancelable drag step is
        /// therefore left to its default behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Resize, scroll, property-change and capture-loss notifications have no return value, and
        /// all of them are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// The data-binding notifications for dataset completion, new data and dataset changes do
        /// nothing here, and neither does onrowenter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// onrowexit and onerrorupdate return true, so row exits and error updates pass through
        /// this sink without being cancelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// onbeforeupdate returns true, so the update is not vetoed here. The onafterupdate just
        /// above it receives the completed update and ignores it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets drags begin. The filter-change notification below is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Returning true leaves text selection on the table able to start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Mouse button, movement, over and out notifications are void and empty, so pointer
        /// activity on the table produces no effect in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// onkeyup and onkeydown are void and empty. onkeypress, the only keyboard handler with a
        /// return value, returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Double-click and click both return true, so the default click handling of the table's
        /// content is not suppressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// onhelp also returns true, leaving the default help action free to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj)
        {
            return true;
        }
    }
}
