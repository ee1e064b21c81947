/*
 * Receives the event callbacks of an MSHTML marquee element and answers each of them without
 * acting on it. The class implements the whole HTMLMarqueeElementEvents2 source interface, so
 * every event the element raises arrives at the matching public method. The methods keep no state
 * and share nothing, so the order in which events arrive does not matter. Each handler whose
 * signature returns bool answers true, and each void handler returns at once.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using mshtml;
namespace LorveRia.Shell.WebMonitoring;
/// <summary>
/// With ClassInterfaceType.None, no class interface is generated for COM, so callers reach the
/// object only through HTMLMarqueeElementEvents2, whose dispatch ids come from the interop
/// definition rather than from the order of methods here.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal sealed class MarqueeEventSink : HTMLMarqueeElementEvents2 {
   /// <summary>
   /// The constructor is internal and takes no arguments, so only code in this assembly can create
   /// a sink, and a new instance needs no setup before it receives events.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal MarqueeEventSink() {
   }
   /// <summary>
   /// Every handler carries NoInlining, which keeps each one a separate method body. Void handlers
   /// such as this one read nothing from eventObj and return immediately.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onstart(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onfinish(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onbounce(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onselect(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onchange(IHTMLEventObj eventObj) {
   }
   /// <summary>
   /// Under the MSHTML handler convention, a true result keeps the event's default handling while
   /// false would cancel it, so the wheel action proceeds unchanged.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onmousewheel(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onresizeend(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onresizestart(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onmoveend(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onmovestart(IHTMLEventObj eventObj) {
      return true;
   }
   /// <summary>
   /// Answering true lets the element be selected as a control in the normal way, because this sink
   /// vetoes nothing.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool oncontrolselect(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onmove(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onfocusout(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onfocusin(IHTMLEventObj eventObj) {
   }
   /// <summary>
   /// The before-activate and before-deactivate handlers both return true, so focus and activation
   /// changes go ahead whichever direction they take.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onbeforeactivate(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onbeforedeactivate(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void ondeactivate(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onactivate(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onmouseleave(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onmouseenter(IHTMLEventObj eventObj) {
   }
   /// <summary>
   /// The interface requires a method for every event it declares, so each one is present here even
   /// though it does nothing.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onpage(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onlayoutcomplete(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onreadystatechange(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void oncellchange(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onrowsinserted(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onrowsdelete(IHTMLEventObj eventObj) {
   }
   /// <summary>
   /// Returning true here and in the clipboard handlers below leaves the context menu and copy, cut
   /// and paste to run as they normally would.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool oncontextmenu(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onpaste(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onbeforepaste(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool oncopy(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onbeforecopy(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool oncut(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onbeforecut(IHTMLEventObj eventObj) {
      return true;
   }
   /// <summary>
   /// ondrop, ondragover, ondragenter and ondrag also return true, so drag operations over the
   /// element keep their default outcome.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool ondrop(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void ondragleave(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool ondragover(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool ondragenter(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void ondragend(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool ondrag(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onresize(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onblur(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onfocus(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onscroll(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onpropertychange(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onlosecapture(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void ondatasetcomplete(IHTMLEventObj eventObj) {
   }
   /// <summary>
   /// eventObj is not read anywhere in the class, so no handler depends on its contents or on it
   /// being non-null.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void ondataavailable(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void ondatasetchanged(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onrowenter(IHTMLEventObj eventObj) {
   }
   /// <summary>
   /// The data-binding handlers that return bool, such as onrowexit, onerrorupdate and
   /// onbeforeupdate, all answer true, which lets the row change or update proceed.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onrowexit(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onerrorupdate(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onafterupdate(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onbeforeupdate(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool ondragstart(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onfilterchange(IHTMLEventObj eventObj) {
   }
   /// <summary>
   /// Returning true lets text selection start normally inside the element.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onselectstart(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onmouseup(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onmousedown(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onmousemove(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onmouseover(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onmouseout(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onkeyup(IHTMLEventObj eventObj) {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public void onkeydown(IHTMLEventObj eventObj) {
   }
   /// <summary>
   /// Key presses keep their default processing, while onkeyup and onkeydown above return nothing
   /// and have no say.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onkeypress(IHTMLEventObj eventObj) {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool ondblclick(IHTMLEventObj eventObj) {
      return true;
   }
   /// <summary>
   /// Click and double-click both return true, so the element's default click behaviour is kept.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onclick(IHTMLEventObj eventObj) {
      return true;
   }
   /// <summary>
   /// As the last handler, onhelp follows the same rule as every bool handler and returns true,
   /// leaving the built-in help handling in place.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   public bool onhelp(IHTMLEventObj eventObj) {
      return true;
   }
}
