/*
 * Implements the HTMLElementEvents2 element event interface with handlers that ignore their event
 * object and keep no state, so an instance can stand wherever that interface is expected without
 * reacting to any event. Each handler with a bool result returns true, and each void handler
 * returns at once, so calls in any order or number give the same outcome. ClassInterfaceType.None
 * stops COM from generating a class interface, so COM callers reach the object only through
 * HTMLElementEvents2. Every method, the constructor included, is marked NoInlining, so the JIT
 * keeps each one as a separate method.
 */
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.CompilerServices;

namespace mshtml
{
	// mshtml.HTMLElementEvents2_SinkHelper
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class HTMLElementEvents2_SinkHelper
	: HTMLElementEvents2
	{
		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel(IHTMLEventObj eventObj)
		{
			// eventObj is never read, so a null event object causes no error here; under the HTML
			// handler convention, true does not cancel the event, so the default wheel action goes
			// ahead.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend(IHTMLEventObj eventObj)
		{
			// A void handler has no result to give back, so the empty return is all it does and
			// nothing about the resize is recorded.
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart(IHTMLEventObj eventObj)
		{
			// Returning true rather than false keeps the resize start from being canceled.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart(IHTMLEventObj eventObj)
		{
			// Move start is handled like resize start, with a constant true and eventObj left
			// unread.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect(IHTMLEventObj eventObj)
		{
			// Control selection is allowed to go ahead, since the result is always true.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(IHTMLEventObj eventObj)
		{
			// True here means activation is not blocked, and the deactivate and activate handlers
			// that follow do nothing.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate(IHTMLEventObj eventObj)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave(IHTMLEventObj eventObj)
		{
			// Mouse leave and mouse enter both return without side effects, so it does not matter
			// which arrives first.
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange(IHTMLEventObj eventObj)
		{
			// The ready-state change is not stored, so nothing in this object can report the state
			// later.
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu(IHTMLEventObj eventObj)
		{
			// The constant true means the context menu is not suppressed.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste(IHTMLEventObj eventObj)
		{
			// Paste, copy and cut, along with their before-events below, all return true, so no
			// clipboard action is canceled here.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforepaste(IHTMLEventObj eventObj)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncopy(IHTMLEventObj eventObj)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecopy(IHTMLEventObj eventObj)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncut(IHTMLEventObj eventObj)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecut(IHTMLEventObj eventObj)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop(IHTMLEventObj eventObj)
		{
			// A drop is reported as not canceled, because the result is always true.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragover(IHTMLEventObj eventObj)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragenter(IHTMLEventObj eventObj)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragend(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag(IHTMLEventObj eventObj)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange(IHTMLEventObj eventObj)
		{
			// The changed property is never looked up, because the event object is not read.
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture(IHTMLEventObj eventObj)
		{
			return;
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
		public void onrowenter(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit(IHTMLEventObj eventObj)
		{
			// True lets the row exit proceed rather than refusing it.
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
			// True lets the update proceed, and onafterupdate above adds no work once it is done.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart(IHTMLEventObj eventObj)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart(IHTMLEventObj eventObj)
		{
			// Text selection is not blocked, because the handler returns true.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup(IHTMLEventObj eventObj)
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
		public void onmouseover(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown(IHTMLEventObj eventObj)
		{
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress(IHTMLEventObj eventObj)
		{
			// Returning true means the key press is not swallowed by this handler.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondblclick(IHTMLEventObj eventObj)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick(IHTMLEventObj eventObj)
		{
			// Click, like double click and help around it, returns true and reads nothing from the
			// event.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp(IHTMLEventObj eventObj)
		{
			return true;
		}
		/// <summary>
		/// The internal constructor lets only code in the same assembly create instances; it takes
		/// no arguments and sets nothing, since the class has no fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HTMLElementEvents2_SinkHelper()
		{
		}
	}
}
