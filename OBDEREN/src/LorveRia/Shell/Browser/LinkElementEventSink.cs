using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using mshtml;
namespace LorveRia.Shell.Browser
{
	/// <summary>
	/// Receiver for every HTMLLinkElementEvents2 event; each handler ignores its event object, so
	/// attaching this sink never changes what the page does. ClassInterfaceType.None keeps COM from
	/// generating a class interface, leaving only the implemented event interface visible to
	/// callers through COM.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class LinkElementEventSink : HTMLLinkElementEvents2
	{
		/// <summary>
		/// Every handler carries NoInlining, so each one stays a real method body; keep the
		/// attribute on any handler added to match the interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onerror(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onload(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel(IHTMLEventObj eventObj)
		{
			// In this interface a bool handler's result decides whether the event's default action
			// goes ahead, so every such handler here returns true to cancel nothing.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart(IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart(IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect(IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(IHTMLEventObj eventObj)
		{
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
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu(IHTMLEventObj eventObj)
		{
			// True leaves the browser's own context menu in place; false would suppress it on the
			// link.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste(IHTMLEventObj eventObj)
		{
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
			// The clipboard handlers around here all return true, so copy, cut and paste behave as
			// if no sink were attached.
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
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave(IHTMLEventObj eventObj)
		{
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
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag(IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit(IHTMLEventObj eventObj)
		{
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
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeupdate(IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart(IHTMLEventObj eventObj)
		{
			// True allows the link to be dragged as the browser normally permits.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart(IHTMLEventObj eventObj)
		{
			// True keeps text selection that starts on the link working as usual.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown(IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress(IHTMLEventObj eventObj)
		{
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
			// Returning true lets the click go on to the browser's default handling, such as
			// following the link; returning false would cancel that for every link this sink is
			// attached to.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp(IHTMLEventObj eventObj)
		{
			return true;
		}

		/// <summary>
		/// Internal, so only this assembly creates sinks; the constructor holds no state, so one
		/// instance could serve any number of link elements.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LinkElementEventSink() : base()
		{
		}
	}
}
