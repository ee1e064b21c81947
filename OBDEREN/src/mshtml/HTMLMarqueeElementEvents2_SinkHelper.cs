/*
 * Supplies a do-nothing implementation of the mshtml.HTMLMarqueeElementEvents2 event interface, so
 * an instance can be passed wherever that interface is expected. Every method ignores its
 * IHTMLEventObj argument, touches no state and returns at once. Handlers declared void simply
 * return, and handlers declared bool always return true, so no result depends on the event or on
 * earlier calls. The class has no fields, so calls may arrive in any order and any number of
 * times, and a null argument is never dereferenced.
 */
namespace mshtml
{
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach this object only through the interfaces it implements, here HTMLMarqueeElementEvents2.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class HTMLMarqueeElementEvents2_SinkHelper : mshtml.HTMLMarqueeElementEvents2
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding this empty body into a caller. Every handler below
        /// carries the same attribute, so each one stays a separate method at run time. Like every
        /// void handler here, onstart does nothing with a.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onstart(mshtml.IHTMLEventObj a)
        {
        }
        
        /// <summary>
        /// onfinish has the same empty body as onstart. Its name, parameter type and void return
        /// must match the interface member exactly, or the class no longer implements
        /// HTMLMarqueeElementEvents2 and the build fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfinish(mshtml.IHTMLEventObj a)
        {
        }
        
        /// <summary>
        /// onbounce, onselect and onchange below are also empty void handlers. Any code added to
        /// one of them affects only that event, because no handler shares state with another.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onbounce(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onselect(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onchange(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmousewheel(mshtml.IHTMLEventObj a)
        {
            // Returning false here would change only this event's result. No other handler reads
            // it, because nothing is stored.
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresizeend(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onresizestart(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmoveend(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onmovestart(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontrolselect(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmove(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusout(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocusin(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondeactivate(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onactivate(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseleave(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseenter(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpage(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onreadystatechange(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void oncellchange(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsinserted(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowsdelete(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncontextmenu(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onpaste(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforepaste(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncopy(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecopy(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool oncut(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforecut(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrop(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragleave(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragover(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragenter(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondragend(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondrag(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onresize(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onblur(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfocus(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onscroll(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onpropertychange(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onlosecapture(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondataavailable(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ondatasetchanged(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onrowenter(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onrowexit(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onerrorupdate(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onafterupdate(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondragstart(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onfilterchange(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onselectstart(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseup(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousedown(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmousemove(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseover(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onmouseout(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeyup(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void onkeydown(mshtml.IHTMLEventObj a)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onkeypress(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ondblclick(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onclick(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool onhelp(mshtml.IHTMLEventObj a)
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal HTMLMarqueeElementEvents2_SinkHelper()
        {
        }
    }
}
