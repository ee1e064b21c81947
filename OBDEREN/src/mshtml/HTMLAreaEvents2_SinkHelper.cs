/*
 * Provides an object for the area element's second event interface in which every handler is
 * inert: none reads its event object, each void handler has an empty body, and each bool handler
 * returns true. With no fields there is no shared state and no required order of calls, so
 * handlers can arrive in any order and repeated calls behave identically. Being internal and
 * sealed, it is created only within this assembly and its handlers cannot be overridden.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
	/// <summary>
	/// ClassInterfaceType.None stops the runtime from generating a class interface, so COM callers
	/// reach this object only through the interfaces it implements, here HTMLAreaEvents2.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class HTMLAreaEvents2_SinkHelper : HTMLAreaEvents2
	{
		/// <summary>
		/// The constructor has nothing to initialize because the class holds no state; NoInlining
		/// here and on each handler makes the runtime keep the method as a separate call instead of
		/// merging it into callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HTMLAreaEvents2_SinkHelper()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel(IHTMLEventObj a)
		{
			// In the HTML event model a handler that returns false cancels the event's default
			// action, so returning true lets the default action proceed; every bool handler below
			// follows this rule.
			return true;
		}

		/// <summary>
		/// Void handlers hand nothing back to the caller, so this one and each other empty void
		/// handler only accepts the notification and discards the event object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect(IHTMLEventObj a)
		{
			// Returning true leaves control selection on the area uncancelled.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu(IHTMLEventObj a)
		{
			// True here means this handler does not suppress the default context menu.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste(IHTMLEventObj a)
		{
			// Both the paste event and its before-paste counterpart return true, so neither phase
			// is cancelled by this object; the copy and cut pairs below work the same way.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforepaste(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncopy(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecopy(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncut(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecut(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop(IHTMLEventObj a)
		{
			// Drop, drag-over and drag-enter all return true, so this object does not cancel the
			// default handling of any of these drag events.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragover(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragenter(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragend(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit(IHTMLEventObj a)
		{
			// Row-exit, error-update and before-update return true, so data-binding steps that
			// check these results are not cancelled here.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onerrorupdate(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onafterupdate(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeupdate(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart(IHTMLEventObj a)
		{
			// Selection start is not cancelled, because this handler returns true.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown(IHTMLEventObj a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress(IHTMLEventObj a)
		{
			// Keypress returns true, so the typed key's default handling goes ahead; keyup and
			// keydown are void and cannot cancel anything here.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondblclick(IHTMLEventObj a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick(IHTMLEventObj a)
		{
			// Click and double-click both return true, so the area's default click action is not
			// cancelled here.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp(IHTMLEventObj a)
		{
			// Help returns true, leaving the default help action uncancelled.
			return true;
		}
	}
}
