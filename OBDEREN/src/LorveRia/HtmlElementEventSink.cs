namespace LorveRia
{
   /// <summary>
   /// No class interface is generated for this type, so a COM caller reaches these handlers only by
   /// member name at run time. Each method name must match its event name exactly, in lower case. A
   /// renamed or misspelt method is never found and raises no compile error.
   /// </summary>
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   internal sealed class HtmlElementEventSink
    {
       /// <summary>
       /// NoInlining is kept on every handler so that each one stays a separate method body. New
       /// handlers should carry the same attribute to match the rest.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public bool onmousewheel(mshtml.IHTMLEventObj a)
       {
           // Returning true lets the page carry on with the wheel's default action, such as
           // scrolling. Returning false here would stop scrolling everywhere the sink is attached.
           return true;
       }

       /// <summary>
       /// Events that end an action return nothing, because there is no default behaviour left to
       /// allow or block.
       /// </summary>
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
       internal HtmlElementEventSink()
       {
       }
   }
}
