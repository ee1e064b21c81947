using System.Runtime.InteropServices;
using mshtml;

namespace HtmlEventSinks
{
	/// <summary>
	/// No class interface is generated for COM callers. Only interfaces the class declares are
	/// exposed.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class HtmlDocumentEventSink
	{
		/// <summary>
		/// Returning true lets the page carry out its default action, and returning false would
		/// cancel it. Every bool handler here returns true, so this sink never changes how the page
		/// behaves.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj eventObject)
		{
			return true;
		}

		public bool onbeforeactivate(IHTMLEventObj eventObject)
		{
			return true;
		}

		/// <summary>
		/// Void handlers are for events that cannot be cancelled, so there is nothing to return.
		/// </summary>
		public void ondeactivate(IHTMLEventObj eventObject)
		{
		}

		public void onactivate(IHTMLEventObj eventObject)
		{
		}

		public void onfocusout(IHTMLEventObj eventObject)
		{
		}

		public void onfocusin(IHTMLEventObj eventObject)
		{
		}

		public bool onmousewheel(IHTMLEventObj eventObject)
		{
			return true;
		}

		public bool oncontrolselect(IHTMLEventObj eventObject)
		{
			return true;
		}

		public void onselectionchange(IHTMLEventObj eventObject)
		{
		}

		public void onbeforeeditfocus(IHTMLEventObj eventObject)
		{
		}

		public void ondatasetcomplete(IHTMLEventObj eventObject)
		{
		}

		public void ondataavailable(IHTMLEventObj eventObject)
		{
		}

		public void ondatasetchanged(IHTMLEventObj eventObject)
		{
		}

		public void onpropertychange(IHTMLEventObj eventObject)
		{
		}

		public void oncellchange(IHTMLEventObj eventObject)
		{
		}

		public void onrowsinserted(IHTMLEventObj eventObject)
		{
		}

		public void onrowsdelete(IHTMLEventObj eventObject)
		{
		}

		public bool onstop(IHTMLEventObj eventObject)
		{
			return true;
		}

		public bool oncontextmenu(IHTMLEventObj eventObject)
		{
			return true;
		}

		public bool onerrorupdate(IHTMLEventObj eventObject)
		{
			return true;
		}

		public bool onselectstart(IHTMLEventObj eventObject)
		{
			return true;
		}

		public bool ondragstart(IHTMLEventObj eventObject)
		{
			return true;
		}

		public void onrowenter(IHTMLEventObj eventObject)
		{
		}

		public bool onrowexit(IHTMLEventObj eventObject)
		{
			return true;
		}

		public void onafterupdate(IHTMLEventObj eventObject)
		{
		}

		public bool onbeforeupdate(IHTMLEventObj eventObject)
		{
			return true;
		}

		public void onreadystatechange(IHTMLEventObj eventObject)
		{
		}

		public void onmouseover(IHTMLEventObj eventObject)
		{
		}

		public void onmouseout(IHTMLEventObj eventObject)
		{
		}

		public void onmouseup(IHTMLEventObj eventObject)
		{
		}

		public void onmousemove(IHTMLEventObj eventObject)
		{
		}

		public void onmousedown(IHTMLEventObj eventObject)
		{
		}

		public bool onkeypress(IHTMLEventObj eventObject)
		{
			return true;
		}

		public void onkeyup(IHTMLEventObj eventObject)
		{
		}

		public void onkeydown(IHTMLEventObj eventObject)
		{
		}

		public bool ondblclick(IHTMLEventObj eventObject)
		{
			return true;
		}

		public bool onclick(IHTMLEventObj eventObject)
		{
			return true;
		}

		public bool onhelp(IHTMLEventObj eventObject)
		{
			return true;
		}

		/// <summary>
		/// Internal, so only this assembly can create a sink.
		/// </summary>
		internal HtmlDocumentEventSink()
		{
		}

		/// <summary>
		/// Runs once per application domain, before the first instance is created or any static
		/// member is used.
		/// </summary>
		static HtmlDocumentEventSink()
		{
			DEPFKCCHKONGJKENGBCEDGANBNABPCNIMBFF.KEGKMCLJODGLNHNBPEPEIMDAJHHJFLNNHBLO.FILBJIADJDFDDOGPHNKMPANFNHDCGLBDOOJE();
		}
	}
}
