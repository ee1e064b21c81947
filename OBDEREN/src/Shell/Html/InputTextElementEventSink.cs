using mshtml;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shell.Html
{
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so MSHTML
    /// reaches this object only through HTMLInputTextElementEvents2 and the dispatch IDs that
    /// interface defines.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class InputTextElementEventSink : HTMLInputTextElementEvents2
    {
        /// <summary>
        /// Every handler has a body that does nothing, so each event is left to MSHTML's usual
        /// handling. A handler that is added later runs on whatever thread MSHTML raises the event
        /// on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onabort(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onerror(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onload(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onselect(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// For events that return bool, returning true lets the default action go ahead. Returning
        /// false from a handler would cancel that action for the text field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onchange(IHTMLEventObj pEvtObj)
        {
            // True lets the changed value stand.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Returning true lets the input field take activation. False would keep focus where it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets the field give up activation, so focus can leave it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Returning true lets MSHTML show its usual context menu over the field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets the paste go into the field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// This runs before onpaste. Returning true leaves the paste command in its usual enabled
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets the selected text be copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// This runs before oncopy. Returning true leaves the copy command in its usual state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets the cut take the text out of the field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// This runs before oncut. Returning true leaves the cut command in its usual state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets a drop complete on the field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Returning true lets MSHTML use its usual drop effect while something is dragged over the
        /// field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Returning true lets a drag that started in the field go on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets the user start dragging selected text out of the field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Returning true lets text selection begin inside the field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup(IHTMLEventObj pEvtObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown(IHTMLEventObj pEvtObj)
        {
        }

        /// <summary>
        /// Returning true lets the typed character go into the field. False would stop that
        /// keystroke.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true leaves click handling, such as placing the caret, to MSHTML.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets MSHTML show its usual help when the user presses F1 in the field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj pEvtObj)
        {
            return true;
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. Creating
        /// an instance does nothing on its own; the sink must still be connected to an element's
        /// event source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal InputTextElementEventSink()
        {
        }

        /// <summary>
        /// Runs before the first instance is made or any static member is touched, so module setup
        /// has finished before MSHTML can call into this sink.
        /// </summary>
        static InputTextElementEventSink()
        {
            Startup.ModuleInitializer.Initialize();
        }
    }
}
