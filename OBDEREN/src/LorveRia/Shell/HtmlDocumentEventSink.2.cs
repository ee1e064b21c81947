using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace LorveRia.Shell
{
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlDocumentEventSink
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onerror(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onmousewheel(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onresizeend(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onresizestart(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmoveend(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onmovestart(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmove(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onfocusout(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onfocusin(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondeactivate(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onactivate(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseleave(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseenter(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onpage(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onreadystatechange(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void oncellchange(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowsinserted(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowsdelete(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onpaste(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforepaste(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool oncopy(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool oncut(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforecut(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondrop(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondragleave(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondragover(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondragenter(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondragend(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondrag(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onresize(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onblur(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onfocus(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onscroll(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onpropertychange(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onlosecapture(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondataavailable(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowenter(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onrowexit(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onafterupdate(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondragstart(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onfilterchange(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onselectstart(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseup(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmousedown(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmousemove(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseover(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseout(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onkeyup(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onkeydown(mshtml.IHTMLEventObj eventObj) { }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onkeypress(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondblclick(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onclick(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onhelp(mshtml.IHTMLEventObj eventObj) { return true; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal HtmlDocumentEventSink() { }
    }
}
