/*
 * Gives an MSHTML document one handler per document event, each taking the event object and never
 * reading it. Every handler that returns bool returns true, which in the MSHTML event model leaves
 * the event's default action uncancelled. Clicks, key presses, drags, clipboard actions and
 * context menus therefore proceed as usual, and the void handlers do nothing at all. The only work
 * the type does is the call in its static constructor, which the runtime makes once before the
 * type is first used.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using HtmlEvents;

namespace HtmlEvents
{
	/// <summary>
	/// ClassInterfaceType.None stops COM interop from generating a class interface for this type,
	/// so COM callers cannot reach these members through an automatically built dual interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class HtmlDocumentEventSink
	{
		/// <summary>
		/// Runs once per application domain, before the first instance is created. If the
		/// Initialize call throws, the type becomes unusable and every later use raises
		/// TypeInitializationException.
		/// </summary>
		static HtmlDocumentEventSink()
		{
			ProtectionRuntime.Bootstrap.Initialize();
		}
		/// <summary>
		/// The constructor is internal and empty, so instances can only be created inside this
		/// assembly and carry no state. The handlers below are stateless as well, so one instance
		/// behaves the same as any other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HtmlDocumentEventSink()
		{
		}
		/// <summary>
		/// NoInlining, here and on every handler, stops the JIT from folding the method into its
		/// caller. The parameter is never read, so a null event object causes no error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp(mshtml.IHTMLEventObj a)
		{
			// A true result does not cancel the event, so the host's default help handling still
			// runs.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondblclick(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		/// <summary>
		/// Key-down, key-up and the mouse handlers return void, so they have no result that could
		/// cancel anything; they take the event and discard it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup(mshtml.IHTMLEventObj a)
		{
		}
		/// <summary>
		/// Text selection is allowed to start, so users can still select document content.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange(mshtml.IHTMLEventObj a)
		{
		}
		/// <summary>
		/// Drag operations begin normally because this handler and the later drag handlers that
		/// return bool all return true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeupdate(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onafterupdate(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onerrorupdate(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture(mshtml.IHTMLEventObj a)
		{
		}
		/// <summary>
		/// Property changes are received but ignored, so nothing here observes element attribute
		/// updates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragend(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragenter(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragover(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		/// <summary>
		/// The cut, copy and paste handlers and their before-variants all return true, so clipboard
		/// operations on the document go ahead unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecut(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncut(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecopy(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncopy(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforepaste(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		/// <summary>
		/// Returning true lets the default context menu appear when the user right-clicks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange(mshtml.IHTMLEventObj a)
		{
		}
		/// <summary>
		/// Ready-state changes are received but not acted on, so nothing in this type tracks
		/// document loading.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate(mshtml.IHTMLEventObj a)
		{
		}
		/// <summary>
		/// Both before-activation handlers return true, so focus moves between elements are not
		/// blocked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove(mshtml.IHTMLEventObj a)
		{
		}
		/// <summary>
		/// Control selection, move start and resize start are all allowed, so editing hosts can
		/// still select, drag and resize controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend(mshtml.IHTMLEventObj a)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart(mshtml.IHTMLEventObj a)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend(mshtml.IHTMLEventObj a)
		{
		}
		/// <summary>
		/// Wheel scrolling also goes ahead, since this handler returns true like the other
		/// cancellable ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel(mshtml.IHTMLEventObj a)
		{
			return true;
		}
	}
}
