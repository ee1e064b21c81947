using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using mshtml;

namespace LorveRia.Shell.Html
{
  /// <summary>
  /// Implements the mshtml image event dispinterface so it can be passed to the browser as an event
  /// sink. ClassInterfaceType.None keeps COM callers on the HTMLImgEvents2 members only, with no
  /// generated class interface. Every handler is empty, so adding a member here has no effect
  /// unless the interface declares it.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  internal sealed class ImageEventSink : HTMLImgEvents2
  {
    /// <summary>
    /// NoInlining on every member keeps each handler as a separate method. The void handlers have
    /// no return value, so doing nothing leaves the event's default handling unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onabort(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onerror(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onload(IHTMLEventObj e)
    {
    }

    /// <summary>
    /// For the bool-returning handlers, true is the event's return value and lets the default
    /// action go ahead. Returning false would cancel it, and the page would stop scrolling,
    /// dragging, copying or clicking on images.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onmousewheel(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onresizeend(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onresizestart(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onmoveend(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onmovestart(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool oncontrolselect(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onmove(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onfocusout(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onfocusin(IHTMLEventObj e)
    {
    }

    /// <summary>
    /// Returning true lets activation change as usual. Returning false would keep focus from moving
    /// onto or off the image.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onbeforeactivate(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onbeforedeactivate(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ondeactivate(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onactivate(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onmouseleave(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onmouseenter(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onpage(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onlayoutcomplete(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onreadystatechange(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void oncellchange(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onrowsinserted(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onrowsdelete(IHTMLEventObj e)
    {
    }

    /// <summary>
    /// Returning true keeps the browser's own context menu on images. Returning false would leave
    /// right-click on an image without any menu.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool oncontextmenu(IHTMLEventObj e) => true;

    /// <summary>
    /// The paste, copy and cut handlers, including their "before" variants, all return true so
    /// clipboard commands are not blocked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onpaste(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onbeforepaste(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool oncopy(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onbeforecopy(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool oncut(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onbeforecut(IHTMLEventObj e) => true;

    /// <summary>
    /// Drop, dragover and dragenter all return true so the browser's default drag-and-drop handling
    /// still runs on images.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ondrop(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ondragleave(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ondragover(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ondragenter(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ondragend(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ondrag(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onresize(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onblur(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onfocus(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onscroll(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onpropertychange(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onlosecapture(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ondatasetcomplete(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ondataavailable(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ondatasetchanged(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onrowenter(IHTMLEventObj e)
    {
    }

    /// <summary>
    /// Returning true lets the data-binding row and update steps proceed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onrowexit(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onerrorupdate(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onafterupdate(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onbeforeupdate(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ondragstart(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onfilterchange(IHTMLEventObj e)
    {
    }

    /// <summary>
    /// Returning true allows text and image selection to start as usual.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onselectstart(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onmouseup(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onmousedown(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onmousemove(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onmouseover(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onmouseout(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onkeyup(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void onkeydown(IHTMLEventObj e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onkeypress(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ondblclick(IHTMLEventObj e) => true;

    /// <summary>
    /// Click and double-click return true so links and scripts on the image still run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onclick(IHTMLEventObj e) => true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onhelp(IHTMLEventObj e) => true;

    /// <summary>
    /// The constructor is internal, so only code in this assembly creates the sink before handing
    /// it to the browser.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ImageEventSink()
    {
    }
  }
}
