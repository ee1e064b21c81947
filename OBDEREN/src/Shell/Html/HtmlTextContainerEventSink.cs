/*
 * Supplies a COM event sink for the MSHTML text-container event interface, so that a host can
 * connect it to an HTML element's event source and receive that element's events. Every handler
 * ignores its event. Handlers declared void simply return. Handlers declared bool return true,
 * which by the MSHTML event convention leaves the browser's default action in place, since a false
 * return is what cancels it. The class keeps no state, so one instance behaves the same whichever
 * events arrive and in whatever order.
 */
namespace Shell.Html
{
	/// <summary>
	/// With ClassInterfaceType.None, COM generates no automatic class interface, so COM callers see
	/// this object only through the implemented event interface and query for its members through
	/// that interface.
	/// </summary>
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	internal sealed class HtmlTextContainerEventSink : global::mshtml.HTMLTextContainerEvents
	{
		/// <summary>
		/// Every handler carries NoInlining, so the JIT keeps each one as a real method body
		/// instead of folding it into callers. The interface passes no arguments, so no handler
		/// learns anything about the event beyond which method was called. Selection changes reach
		/// here and are ignored.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onselect()
		{
		}

		/// <summary>
		/// Value changes on the element are ignored, and nothing is returned to the caller.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onchange()
		{
		}

		/// <summary>
		/// The focus-out notification has a void signature, so the element cannot cancel it and has
		/// nothing to report back.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocusout()
		{
		}

		/// <summary>
		/// The focus-in notification is ignored in the same way, and it is independent of the
		/// onfocus handler further down.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocusin()
		{
		}

		/// <summary>
		/// Deactivation is only reported here, while any veto would have to happen earlier in
		/// onbeforedeactivate.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondeactivate()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onactivate()
		{
		}

		/// <summary>
		/// Returning true lets the wheel's default scrolling go ahead. Changing this to false would
		/// suppress scrolling inside the element.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onmousewheel()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseleave()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseenter()
		{
		}

		/// <summary>
		/// Resize end is a void notification, while its start counterpart below returns a value
		/// that decides whether the resize may begin.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onresizeend()
		{
		}

		/// <summary>
		/// True allows the resize to start, so interactive resizing is never blocked by this sink.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onresizestart()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmoveend()
		{
		}

		/// <summary>
		/// True allows a move to start, and the matching onmove and onmoveend notifications are
		/// ignored.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onmovestart()
		{
			return true;
		}

		/// <summary>
		/// True lets the element be selected as a control rather than refusing the selection.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncontrolselect()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmove()
		{
		}

		/// <summary>
		/// True lets the pending activation go ahead. The activation itself is then reported to
		/// onactivate, which does nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforeactivate()
		{
			return true;
		}

		/// <summary>
		/// True lets the element give up activation, so focus can always move away from it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onpage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onlayoutcomplete()
		{
		}

		/// <summary>
		/// Pre-edit focus is a notification only, with no return value to veto it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onbeforeeditfocus()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onreadystatechange()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void oncellchange()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowsinserted()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowsdelete()
		{
		}

		/// <summary>
		/// True keeps the default context menu. Returning false here would suppress that menu for
		/// the element.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncontextmenu()
		{
			return true;
		}

		/// <summary>
		/// Each clipboard handler from here through onbeforecut returns true, so paste, copy and
		/// cut and their "before" checks all keep their default behaviour.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onpaste()
		{
			return true;
		}

		/// <summary>
		/// The "before" variant returns true as well, so the element's default enabling of the
		/// paste command is left alone.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforepaste()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncopy()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforecopy()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncut()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforecut()
		{
			return true;
		}

		/// <summary>
		/// Returning true from the drop, drag-over and drag-enter handlers leaves default
		/// drag-and-drop processing unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondrop()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondragleave()
		{
		}

		/// <summary>
		/// Because the default is left in place, the drop target behaves as if no handler were
		/// attached.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragover()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragenter()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondragend()
		{
		}

		/// <summary>
		/// The continuous drag notification also returns true, so the ongoing drag is never
		/// cancelled here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondrag()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onresize()
		{
		}

		/// <summary>
		/// Blur and focus are ignored alongside the focusin and focusout pair above.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onblur()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocus()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onscroll()
		{
		}

		/// <summary>
		/// Property changes are ignored, so no changes to attributes or properties are tracked.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onpropertychange()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onlosecapture()
		{
		}

		/// <summary>
		/// The data-binding notifications from here through onafterupdate are void and have no
		/// effect.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondatasetcomplete()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondataavailable()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondatasetchanged()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowenter()
		{
		}

		/// <summary>
		/// True lets the current data row be exited without objection.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onrowexit()
		{
			return true;
		}

		/// <summary>
		/// True keeps the default handling of a failed data update.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onerrorupdate()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onafterupdate()
		{
		}

		/// <summary>
		/// True lets the pending data update proceed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforeupdate()
		{
			return true;
		}

		/// <summary>
		/// True allows a drag to begin from the element.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragstart()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfilterchange()
		{
		}

		/// <summary>
		/// True lets a text selection begin, so text inside the element stays selectable.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onselectstart()
		{
			return true;
		}

		/// <summary>
		/// The mouse notifications from here through onmouseout carry no return value and are
		/// ignored.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseup()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmousedown()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmousemove()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseover()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseout()
		{
		}

		/// <summary>
		/// Key-up and key-down are ignored, and neither can cancel the keystroke.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onkeyup()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onkeydown()
		{
		}

		/// <summary>
		/// True lets the typed character through to the element.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onkeypress()
		{
			return true;
		}

		/// <summary>
		/// True keeps the default double-click behaviour, such as word selection in text.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondblclick()
		{
			return true;
		}

		/// <summary>
		/// True keeps the default click action, such as following a link.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onclick()
		{
			return true;
		}

		/// <summary>
		/// True keeps the default help action.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onhelp()
		{
			return true;
		}

		/// <summary>
		/// The constructor is internal and does nothing, so only code in the same assembly can
		/// create a sink, and the new sink needs no setup before it is attached.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal HtmlTextContainerEventSink()
		{
		}

	}

}
