using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Browser
{
	/// <summary>
	/// Implements the MSHTML form event interface so one instance can be attached to a form
	/// element; every member is required by the interface, so none can be dropped even though all
	/// do nothing.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class FormElementEventSink : mshtml.HTMLFormElementEvents2
	{
		/// <summary>
		/// In this interface a bool return tells MSHTML whether the default action proceeds;
		/// returning true lets the page's own behaviour go ahead, while false would cancel it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onreset(mshtml.IHTMLEventObj eventObj)
		{
			// A reset is allowed to clear the form fields as it normally would.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onsubmit(mshtml.IHTMLEventObj eventObj)
		{
			// Returning true here lets the form submit exactly as the page intends; changing it to
			// false would silently stop every form submission in the embedded browser.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		/// <summary>
		/// Events with a void return cannot affect the default action, so an empty body is enough
		/// to acknowledge them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin(mshtml.IHTMLEventObj eventObj)
		{
		}

		/// <summary>
		/// Activation changes are allowed, so focus moves between form controls as usual.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu(mshtml.IHTMLEventObj eventObj)
		{
			// Returning true keeps the browser's normal context menu on the form.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste(mshtml.IHTMLEventObj eventObj)
		{
			// Paste, copy and cut, with their "before" events, all return true so clipboard
			// operations inside form fields work unchanged.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforepaste(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncopy(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecopy(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncut(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecut(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop(mshtml.IHTMLEventObj eventObj)
		{
			// Drag and drop events return true so the page keeps its normal drop and drag-over
			// handling.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragover(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragenter(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragend(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onerrorupdate(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onafterupdate(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeupdate(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange(mshtml.IHTMLEventObj eventObj)
		{
		}

		/// <summary>
		/// Text selection is allowed to start normally inside the form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown(mshtml.IHTMLEventObj eventObj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress(mshtml.IHTMLEventObj eventObj)
		{
			// Allowing the key press keeps typed characters reaching the form's input fields.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondblclick(mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick(mshtml.IHTMLEventObj eventObj)
		{
			// Returning true lets clicks on buttons and links inside the form take their usual
			// effect.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp(mshtml.IHTMLEventObj eventObj)
		{
			// The help event is accepted, so any default help behaviour still runs.
			return true;
		}

		/// <summary>
		/// Internal so that only this assembly creates sinks; the constructor holds no state, so
		/// every instance behaves the same.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FormElementEventSink()
		{
		}

		/// <summary>
		/// The static constructor runs before the first instance is created or any static member is
		/// used, so the bootstrap call completes before MSHTML can deliver an event to this class.
		/// </summary>
		static FormElementEventSink()
		{
			// Kept in the static constructor rather than the instance constructor so it runs once
			// per application domain, however many sinks are created.
			RuntimeSupport.Bootstrap.Initialize();
		}
	}
}
