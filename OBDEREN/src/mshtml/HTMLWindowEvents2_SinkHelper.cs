/*
 * Gives the HTMLWindowEvents2 interface a do-nothing implementation without state, using the same
 * attributes as the style element helper. Every void handler returns at once, and onhelp, the one
 * bool handler, returns true.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mshtml;

[ClassInterface(ClassInterfaceType.None)]
internal sealed class HTMLWindowEvents2_SinkHelper : HTMLWindowEvents2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal HTMLWindowEvents2_SinkHelper()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onafterprint(IHTMLEventObj pEvtObj)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onbeforeprint(IHTMLEventObj pEvtObj)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onbeforeunload(IHTMLEventObj pEvtObj)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onscroll(IHTMLEventObj pEvtObj)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onresize(IHTMLEventObj pEvtObj)
    {
    }

    /// <summary>
    /// Unlike the other handlers, onerror receives a description, a URL and a line number instead
    /// of an event object. It reads none of them, so null strings or any line value are accepted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onerror(string description, string url, int line)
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

    /// <summary>
    /// This is the one handler here with a result, and it is true on every call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onhelp(IHTMLEventObj pEvtObj)
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onunload(IHTMLEventObj pEvtObj)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onload(IHTMLEventObj pEvtObj)
    {
    }
}
