/*
 * Implements the MSHTML HTMLAnchorEvents interface with handlers that do nothing: each void
 * handler has an empty body, and each bool handler only returns true. No fields are kept, so no
 * call depends on another and the order of calls does not matter. Because C# requires every
 * interface member to be implemented, this class can be used wherever an HTMLAnchorEvents is
 * expected while reacting to no event.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using mshtml;

namespace mshtml
{
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM clients
    /// reach this object only through the interfaces it implements, here HTMLAnchorEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLAnchorEvents_SinkHelper : HTMLAnchorEvents
    {
        // Methods
        public void ondatasetchanged()
        {
        }

        public void ondatasetcomplete()
        {
        }

        public void ondragend()
        {
        }

        /// <summary>
        /// Each bool handler in this class returns the constant true, whatever the event.
        /// </summary>
        public bool ondragenter()
        {
            // This result is the same on every call, because no state or argument is read.
            return true;
        }

        public void ondragleave()
        {
        }

        public bool ondragover()
        {
            return true;
        }

        public bool ondragstart()
        {
            return true;
        }

        public bool onbeforecopy()
        {
            return true;
        }

        public bool onbeforecut()
        {
            return true;
        }

        public bool onbeforedeactivate()
        {
            return true;
        }

        public void onbeforeeditfocus()
        {
        }

        public bool onbeforepaste()
        {
            return true;
        }

        public void onblur()
        {
        }

        public bool oncontextmenu()
        {
            return true;
        }

        public bool oncontrolselect()
        {
            return true;
        }

        public bool oncopy()
        {
            return true;
        }

        public bool oncut()
        {
            return true;
        }

        public void ondeactivate()
        {
        }

        public void onfocus()
        {
        }

        public void onfocusin()
        {
        }

        public void onfocusout()
        {
        }

        public void ondataavailable()
        {
        }

        public bool ondblclick()
        {
            return true;
        }

        public bool ondrag()
        {
            return true;
        }

        public void onkeydown()
        {
        }

        public bool onkeypress()
        {
            return true;
        }

        public void onkeyup()
        {
        }

        public void onactivate()
        {
        }

        public void onafterupdate()
        {
        }

        public bool onbeforeupdate()
        {
            return true;
        }

        /// <summary>
        /// onclick follows the same pattern as the other bool handlers and does nothing but return
        /// true.
        /// </summary>
        public bool onclick()
        {
            return true;
        }

        public bool onerrorupdate()
        {
            return true;
        }

        public void onfilterchange()
        {
        }

        public bool onhelp()
        {
            return true;
        }

        public void onlayoutcomplete()
        {
        }

        public void onlosecapture()
        {
        }

        public void onmousedown()
        {
        }

        public void onpage()
        {
        }

        public void onrowenter()
        {
        }

        public bool onrowexit()
        {
            return true;
        }

        public void onrowsdelete()
        {
        }

        public void onrowsinserted()
        {
        }

        public void onscroll()
        {
        }

        /// <summary>
        /// onselectstart, like the other bool handlers, returns true without doing any other work.
        /// </summary>
        public bool onselectstart()
        {
            return true;
        }

        public bool onbeforeactivate()
        {
            return true;
        }

        public void onmouseup()
        {
        }

        public void onreadystatechange()
        {
        }

        public void oncellchange()
        {
        }

        public bool onpaste()
        {
            return true;
        }

        public void onpropertychange()
        {
        }

        public void onresize()
        {
        }

        public void onresizeend()
        {
        }

        public bool onresizestart()
        {
            return true;
        }

        public bool ondrop()
        {
            return true;
        }

        public void onmousemove()
        {
        }

        public void onmove()
        {
        }

        public bool onmovestart()
        {
            return true;
        }

        public void onmoveend()
        {
        }

        public void onmouseenter()
        {
        }

        public void onmouseleave()
        {
        }

        /// <summary>
        /// onmousewheel also returns the fixed value true and has no side effects.
        /// </summary>
        public bool onmousewheel()
        {
            return true;
        }

        public void onmouseout()
        {
        }

        public void onmouseover()
        {
        }

        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create an instance,
        /// even though the class is sealed and implements a public COM interface.
        /// </summary>
        internal HTMLAnchorEvents_SinkHelper()
        {
        }
    }
}
