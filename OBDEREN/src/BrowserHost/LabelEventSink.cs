using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BrowserHost
{
	/// <summary>
	/// Implements the mshtml label event interface with no class interface of its own, so COM
	/// callers reach only the interface's methods; every handler ignores its event object, and
	/// nothing here keeps state.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class LabelEventSink : mshtml.HTMLLabelEvents2
	{
		/// <summary>
		/// NoInlining is kept on every member alike; the handlers are reached by the browser
		/// through the interface, so removing a method breaks the interface contract, not just an
		/// unused call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel(mshtml.IHTMLEventObj eventObject)
		{
			// Returning true lets the browser carry out its default handling of the wheel event;
			// false would cancel it, so the page would no longer scroll from this label.
			return true;
		}

		/// <summary>
		/// Handlers returning void give the browser no answer to act on, so an empty body here
		/// changes nothing about the event's outcome.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		/// <summary>
		/// True allows the control selection to proceed as the browser would on its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin(mshtml.IHTMLEventObj eventObject)
		{
		}

		/// <summary>
		/// True lets activation go ahead; false would stop the label from becoming the active
		/// element.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		/// <summary>
		/// True lets the label give up activation so focus can move elsewhere.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete(mshtml.IHTMLEventObj eventObject)
		{
		}

		/// <summary>
		/// True keeps the browser's own context menu on the label; returning false would suppress
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		/// <summary>
		/// True leaves paste to the browser; the same rule holds for every clipboard handler below,
		/// where false would cancel the operation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforepaste(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncopy(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecopy(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncut(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecut(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		/// <summary>
		/// True keeps the browser's default drop behaviour; the drag handlers that return bool
		/// follow the same rule.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragover(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragenter(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragend(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter(mshtml.IHTMLEventObj eventObject)
		{
		}

		/// <summary>
		/// True lets the row exit proceed without cancelling it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onerrorupdate(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onafterupdate(mshtml.IHTMLEventObj eventObject)
		{
		}

		/// <summary>
		/// True lets the update proceed; false would cancel it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeupdate(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange(mshtml.IHTMLEventObj eventObject)
		{
		}

		/// <summary>
		/// True leaves text selection starting from the label enabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup(mshtml.IHTMLEventObj eventObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown(mshtml.IHTMLEventObj eventObject)
		{
		}

		/// <summary>
		/// True lets the key press through to the browser's default handling.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondblclick(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		/// <summary>
		/// True keeps the default click action, such as a label passing the click to its associated
		/// control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		/// <summary>
		/// True leaves the browser's help handling in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp(mshtml.IHTMLEventObj eventObject)
		{
			return true;
		}

		/// <summary>
		/// Internal, so only code in this assembly creates the sink to attach it to a label's
		/// events.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LabelEventSink()
		{
		}
	}
}
