/*
 * Receives MSHTML link-element events through the HTMLLinkElementEvents interface and ignores each
 * one, because every handler body is empty. Handlers whose signature returns bool all answer true,
 * and the void ones just return. The class has no fields, so no state is read or changed, and
 * calls may arrive in any order without setup or teardown beyond construction.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using mshtml;
namespace HtmlEvents
{
	/// <summary>
	/// With ClassInterfaceType.None, no class interface is generated for COM. Callers reach the
	/// object only through the HTMLLinkElementEvents members, so a new public method added here is
	/// not exposed to COM this way.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class LinkElementEventsSink : HTMLLinkElementEvents
	{
		/// <summary>
		/// The constructor is internal and empty, so only code in this assembly can create a sink,
		/// and every instance starts identical. NoInlining, here as on every member, stops the JIT
		/// from folding the call into its caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LinkElementEventsSink()
		{
		}

		/// <summary>
		/// Void handlers like this one have nothing to report back, so the event goes on through
		/// its default processing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onerror()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onload()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate()
		{
		}

		/// <summary>
		/// In MSHTML, a bool handler that returns false asks for the default action to be
		/// cancelled. Returning true here, as every bool member below also does, lets wheel
		/// scrolling proceed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove()
		{
		}

		/// <summary>
		/// Activation changes are never vetoed, since both this pre-activation handler and the
		/// pre-deactivation one below return true.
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
		public void onpage()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onbeforeeditfocus()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete()
		{
		}

		/// <summary>
		/// The context menu handler and all clipboard handlers down to onbeforecut return true, so
		/// copy, cut, paste and the menu behave as if no sink were attached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu()
		{
			return true;
		}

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
		/// The bool drag-and-drop members (ondrop, ondragover, ondragenter, ondrag and ondragstart)
		/// also answer true, while ondragleave and ondragend are void.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave()
		{
		}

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
		public void ondragend()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter()
		{
		}

		/// <summary>
		/// In data binding, onrowexit, onerrorupdate and onbeforeupdate return true, while
		/// onrowenter, onafterupdate and the dataset notifications are void.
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
		public void onafterupdate()
		{
		}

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
		public void onfilterchange()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown()
		{
		}

		/// <summary>
		/// Among the keyboard handlers, only onkeypress returns a value, and onkeyup and onkeydown
		/// have nothing to veto.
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick()
		{
			return true;
		}

		/// <summary>
		/// The help request, the last handler, also returns true, which matches every other bool
		/// member.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp()
		{
			return true;
		}
	}
}
