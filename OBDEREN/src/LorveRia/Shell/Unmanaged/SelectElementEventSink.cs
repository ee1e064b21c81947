/*
 * Implements the MSHTML HTMLSelectElementEvents2 dispatch interface as a sink that ignores every
 * event it receives. Each void handler returns at once, and each bool handler returns true without
 * reading its event object. The sink keeps no state, so its methods need no order of calls. The
 * only work outside the handlers is the static constructor, which runs
 * RuntimeProtection.Bootstrap.Initialize once, before the first instance is created or any static
 * member is used. The interface requires a method for every event, so all of them are present even
 * though none acts.
 */
namespace LorveRia.Shell.Unmanaged
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using mshtml;

    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach this object through HTMLSelectElementEvents2 and the standard interfaces the runtime
    /// supplies. Being internal and sealed, it can only be created in this assembly and cannot be
    /// subclassed to give the handlers behaviour.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class SelectElementEventSink : HTMLSelectElementEvents2
    {
        /// <summary>
        /// The runtime runs this static constructor at most once per application domain, before the
        /// first instance or static access. If Initialize throws, the type fails to initialize and
        /// every later use of it throws TypeInitializationException.
        /// </summary>
        static SelectElementEventSink()
        {
            RuntimeProtection.Bootstrap.Initialize();
        }

        /// <summary>
        /// The constructor takes no arguments and sets nothing, because the sink holds no fields to
        /// initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SelectElementEventSink()
        {
        }

        /// <summary>
        /// Every handler here carries NoInlining, which keeps the JIT from folding these empty
        /// bodies into managed callers; calls from COM arrive through the interop layer either way.
        /// Void handlers like this one ignore eventObj and return immediately, so an activate event
        /// reaching the sink changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate(IHTMLEventObj eventObj)
        {
            return;
        }

        /// <summary>
        /// Bool handlers hand a value back to the event source. In MSHTML a false result cancels
        /// the event's default action, so returning true leaves the context menu to proceed as
        /// usual. eventObj is never dereferenced, so even a null argument cannot cause an exception
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave(IHTMLEventObj eventObj)
        {
            return;
        }

        /// <summary>
        /// A drop is allowed to complete because the result is true; the dropped data is not
        /// inspected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// Property changes on the element reach this handler and are dropped, so nothing in the
        /// sink tracks the element's properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll(IHTMLEventObj eventObj)
        {
            return;
        }

        /// <summary>
        /// Returning true lets text selection start normally; a false result here would stop
        /// selection from beginning inside the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange(IHTMLEventObj eventObj)
        {
            return;
        }

        /// <summary>
        /// For a select element, change follows a new choice by the user; this sink ignores it, so
        /// nothing here reacts to the selected value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onchange(IHTMLEventObj eventObj)
        {
            return;
        }

        /// <summary>
        /// Clicks pass through with true, so opening the list and choosing an option are left to
        /// the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown(IHTMLEventObj eventObj)
        {
            return;
        }

        /// <summary>
        /// Key presses are not cancelled, so keyboard navigation of the options stays with the
        /// element's default handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave(IHTMLEventObj eventObj)
        {
            return;
        }

        /// <summary>
        /// Returning true leaves wheel scrolling of the list to the element rather than suppressing
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend(IHTMLEventObj eventObj)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart(IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// Like every other handler, this one ignores its argument. Since no handler shares state
        /// with another, behaviour added to one method does not affect the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage(IHTMLEventObj eventObj)
        {
            return;
        }
    }
}
