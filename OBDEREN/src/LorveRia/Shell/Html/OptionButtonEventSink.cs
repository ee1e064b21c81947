/*
 * Implements the MSHTML option button event interface as an inert sink that reacts to no event.
 * Every void handler has an empty body and every bool handler returns true, so no handler here
 * ever cancels an event or changes what the element does. The class keeps no state. Instances can
 * only be created inside the assembly through the internal constructor, and the static constructor
 * calls a shared type initializer once, before the first instance or static member is used.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace LorveRia.Shell.Html
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM callers see this object
	/// only through the interfaces it implements, here the MSHTML event interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class OptionButtonEventSink : mshtml.HTMLOptionButtonElementEvents
	{
		/// <summary>
		/// Each handler carries NoInlining, so the JIT keeps it as a separate method and never
		/// folds its body into a caller. Handlers with no return value simply return, and the event
		/// continues as if no sink were attached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onabort() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onerror() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onload() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onselect() { }

		/// <summary>
		/// In MSHTML a handler that returns false cancels the event's default action. Returning
		/// true lets the change go ahead unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onchange()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate() { }

		/// <summary>
		/// Returning true leaves wheel scrolling to the element's normal handling.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend() { }

		/// <summary>
		/// Returning true lets the resize begin. The matching onresizeend does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart()
		{
			return true;
		}

		/// <summary>
		/// Returning true leaves control selection in editing mode to proceed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove() { }

		/// <summary>
		/// Returning true from this handler and from onbeforedeactivate never blocks focus moving
		/// to or away from the element.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onbeforeeditfocus() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete() { }

		/// <summary>
		/// Returning true keeps the default context menu.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu()
		{
			return true;
		}

		/// <summary>
		/// This paste handler and the copy and cut handlers that follow all return true, leaving
		/// clipboard actions to run as they normally would.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforepaste()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncopy()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecopy()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncut()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecut()
		{
			return true;
		}

		/// <summary>
		/// Drop, drag over, drag enter and drag return true. The drag leave and drag end handlers
		/// do nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragover()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragenter()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragend() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter() { }

		/// <summary>
		/// Returning true from this data binding handler, and from onerrorupdate and
		/// onbeforeupdate, lets record and update events continue without cancelling them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onerrorupdate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onafterupdate() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeupdate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange() { }

		/// <summary>
		/// Returning true leaves text selection on the element allowed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown() { }

		/// <summary>
		/// Returning true lets each key press through, while key up and key down do nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondblclick()
		{
			return true;
		}

		/// <summary>
		/// Returning true keeps the element's default click behaviour, so the option button still
		/// toggles when clicked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick()
		{
			return true;
		}

		/// <summary>
		/// Returning true leaves the default help action in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp()
		{
			return true;
		}

		/// <summary>
		/// Being internal, this constructor cannot be called from outside the assembly. It sets no
		/// fields because the sink holds no state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OptionButtonEventSink() { }

		/// <summary>
		/// The runtime runs this at most once per app domain, before the first instance is created
		/// or any static member is used, so the initializer always finishes before any handler can
		/// be invoked.
		/// </summary>
		static OptionButtonEventSink()
		{
			RuntimeSupport.TypeInitializer.Initialize();
		}
	}
}
