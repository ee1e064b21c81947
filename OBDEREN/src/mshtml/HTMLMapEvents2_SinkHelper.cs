/*
 * Gives an object that answers each map-element event call from the HTML event interface without
 * reacting to it. Each method that returns bool returns true and each void method is empty, and no
 * method reads its IHTMLEventObj argument. The class has no fields, so calls share no state, may
 * come in any order and leave nothing behind. Code that needs real handling has to change the
 * specific method in place.
 */
namespace mshtml
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no class interface generated, COM callers reach this object only through
    /// HTMLMapEvents2, so every event must be exposed as a member of that interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLMapEvents2_SinkHelper : HTMLMapEvents2
    {
        /// <summary>
        /// The constructor is internal and does no work, so only code in this assembly can create a
        /// sink, and any two instances behave the same.
        /// </summary>
        internal HTMLMapEvents2_SinkHelper()
        {
        }

        /// <summary>
        /// Returns true at once, so a null event object passes through harmlessly because it is
        /// never touched.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// Void handlers such as this one hand nothing back, so leaving the body empty is enough to
        /// accept the call.
        /// </summary>
        public void onresizeend(IHTMLEventObj a)
        {
        }

        public bool onresizestart(IHTMLEventObj a)
        {
            return true;
        }

        public void onmoveend(IHTMLEventObj a)
        {
        }

        public bool onmovestart(IHTMLEventObj a)
        {
            return true;
        }

        public bool oncontrolselect(IHTMLEventObj a)
        {
            return true;
        }

        public void onmove(IHTMLEventObj a)
        {
        }

        public void onfocusout(IHTMLEventObj a)
        {
        }

        public void onfocusin(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Whatever the activation state, the answer is the same fixed true, since nothing about
        /// the event or the element is consulted.
        /// </summary>
        public bool onbeforeactivate(IHTMLEventObj a)
        {
            return true;
        }

        public bool onbeforedeactivate(IHTMLEventObj a)
        {
            return true;
        }

        public void ondeactivate(IHTMLEventObj a)
        {
        }

        public void onactivate(IHTMLEventObj a)
        {
        }

        public void onmouseleave(IHTMLEventObj a)
        {
        }

        public void onmouseenter(IHTMLEventObj a)
        {
        }

        public void onpage(IHTMLEventObj a)
        {
        }

        public void onlayoutcomplete(IHTMLEventObj a)
        {
        }

        public void onreadystatechange(IHTMLEventObj a)
        {
        }

        public void oncellchange(IHTMLEventObj a)
        {
        }

        public void onrowsinserted(IHTMLEventObj a)
        {
        }

        public void onrowsdelete(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Gives the same fixed true as the other bool handlers; to make this event answer
        /// differently, only this method's return value needs to change.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj a)
        {
            return true;
        }

        public bool onpaste(IHTMLEventObj a)
        {
            return true;
        }

        public bool onbeforepaste(IHTMLEventObj a)
        {
            return true;
        }

        public bool oncopy(IHTMLEventObj a)
        {
            return true;
        }

        public bool onbeforecopy(IHTMLEventObj a)
        {
            return true;
        }

        public bool oncut(IHTMLEventObj a)
        {
            return true;
        }

        public bool onbeforecut(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// Drop, dragover and dragenter all give the same answer, so a drag sequence sees true at
        /// each step whatever order the calls arrive in.
        /// </summary>
        public bool ondrop(IHTMLEventObj a)
        {
            return true;
        }

        public void ondragleave(IHTMLEventObj a)
        {
        }

        public bool ondragover(IHTMLEventObj a)
        {
            return true;
        }

        public bool ondragenter(IHTMLEventObj a)
        {
            return true;
        }

        public void ondragend(IHTMLEventObj a)
        {
        }

        public bool ondrag(IHTMLEventObj a)
        {
            return true;
        }

        public void onresize(IHTMLEventObj a)
        {
        }

        public void onblur(IHTMLEventObj a)
        {
        }

        public void onfocus(IHTMLEventObj a)
        {
        }

        public void onscroll(IHTMLEventObj a)
        {
        }

        public void onpropertychange(IHTMLEventObj a)
        {
        }

        public void onlosecapture(IHTMLEventObj a)
        {
        }

        public void ondatasetcomplete(IHTMLEventObj a)
        {
        }

        public void ondataavailable(IHTMLEventObj a)
        {
        }

        public void ondatasetchanged(IHTMLEventObj a)
        {
        }

        public void onrowenter(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Returns true for every call, because no record of earlier row events is kept.
        /// </summary>
        public bool onrowexit(IHTMLEventObj a)
        {
            return true;
        }

        public bool onerrorupdate(IHTMLEventObj a)
        {
            return true;
        }

        public void onafterupdate(IHTMLEventObj a)
        {
        }

        public bool onbeforeupdate(IHTMLEventObj a)
        {
            return true;
        }

        public bool ondragstart(IHTMLEventObj a)
        {
            return true;
        }

        public void onfilterchange(IHTMLEventObj a)
        {
        }

        public bool onselectstart(IHTMLEventObj a)
        {
            return true;
        }

        public void onmouseup(IHTMLEventObj a)
        {
        }

        public void onmousedown(IHTMLEventObj a)
        {
        }

        public void onmousemove(IHTMLEventObj a)
        {
        }

        public void onmouseover(IHTMLEventObj a)
        {
        }

        public void onmouseout(IHTMLEventObj a)
        {
        }

        public void onkeyup(IHTMLEventObj a)
        {
        }

        public void onkeydown(IHTMLEventObj a)
        {
        }

        /// <summary>
        /// Unlike the empty keyup and keydown handlers, keypress must return a value, and it gives
        /// the same constant true.
        /// </summary>
        public bool onkeypress(IHTMLEventObj a)
        {
            return true;
        }

        public bool ondblclick(IHTMLEventObj a)
        {
            return true;
        }

        public bool onclick(IHTMLEventObj a)
        {
            return true;
        }

        /// <summary>
        /// The last bool handler, like the rest, has no branch, so a call with any argument yields
        /// true.
        /// </summary>
        public bool onhelp(IHTMLEventObj a)
        {
            return true;
        }
    }
}
