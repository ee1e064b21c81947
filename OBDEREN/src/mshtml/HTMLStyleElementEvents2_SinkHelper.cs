/*
 * Gives the HTMLStyleElementEvents2 interface a do-nothing implementation, with one method per
 * event of that interface. The class keeps no fields and no state, so calls may come in any order,
 * any number of times, and no call affects a later one. Each handler ignores its pEvtObj argument,
 * so a null event object is accepted as readily as a real one. Each handler typed void returns at
 * once. Each handler typed bool returns true without looking at the event. Code that needs to
 * react to a style element event has to change the matching method here.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mshtml;

/// <summary>
/// With ClassInterfaceType.None, .NET generates no class interface for COM callers, so COM reaches
/// an instance only through the interfaces it implements, here HTMLStyleElementEvents2.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal sealed class HTMLStyleElementEvents2_SinkHelper : HTMLStyleElementEvents2
{
    /// <summary>
    /// Because the constructor is internal, only code in this assembly can create an instance. It
    /// sets nothing up, so a new instance can take calls straight away.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal HTMLStyleElementEvents2_SinkHelper()
    {
    }

    /// <summary>
    /// The NoInlining attribute on this and every other member keeps the JIT from inlining the body
    /// into its callers. Each member stays a separate method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onerror(IHTMLEventObj pEvtObj)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onload(IHTMLEventObj pEvtObj)
    {
    }

    /// <summary>
    /// The bool-returning handlers share one body: they return true whatever the event holds. A
    /// caller reading the result therefore always gets the same answer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onmousewheel(IHTMLEventObj pEvtObj)
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onresizeend(IHTMLEventObj pEvtObj)
    {
    }

    /// <summary>
    /// This start handler always returns true, while its paired end handler, onresizeend, returns
    /// nothing. A change to one of the pair leaves the other's result unchanged.
    /// </summary>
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

    /// <summary>
    /// The pEvtObj argument is never read, so passing null here causes no exception.
    /// </summary>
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

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onbeforeactivate(IHTMLEventObj pEvtObj)
    {
        return true;
    }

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
    /// The clipboard handlers, from oncontextmenu through onbeforecut, all return true in the same
    /// way. Changing one gives no shared behaviour to the rest.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool oncontextmenu(IHTMLEventObj pEvtObj)
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onpaste(IHTMLEventObj pEvtObj)
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onbeforepaste(IHTMLEventObj pEvtObj)
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool oncopy(IHTMLEventObj pEvtObj)
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onbeforecopy(IHTMLEventObj pEvtObj)
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool oncut(IHTMLEventObj pEvtObj)
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onbeforecut(IHTMLEventObj pEvtObj)
    {
        return true;
    }

    /// <summary>
    /// Of the drag handlers, ondrop, ondragover, ondragenter, ondrag and ondragstart return true.
    /// ondragleave and ondragend are void and do nothing.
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

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ondrag(IHTMLEventObj pEvtObj)
    {
        return true;
    }

    /// <summary>
    /// Focus, scroll, resize, property and capture notifications in this block are void and empty.
    /// A call to any of them has no effect.
    /// </summary>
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

    /// <summary>
    /// The data-binding pair onrowexit and onerrorupdate returns true. onrowenter, onafterupdate
    /// and the dataset handlers return nothing.
    /// </summary>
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
    /// Because the class keeps no state, ondragstart and onselectstart give the same true result on
    /// every call.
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
    /// onkeypress returns true, but onkeyup and onkeydown are void. Only this keyboard handler
    /// hands a value back.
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
    /// Both click handlers return true and ignore which element or button the event names.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onclick(IHTMLEventObj pEvtObj)
    {
        return true;
    }

    /// <summary>
    /// onhelp, the last handler in the interface, follows the same pattern and returns true
    /// whatever the event holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onhelp(IHTMLEventObj pEvtObj)
    {
        return true;
    }
}
