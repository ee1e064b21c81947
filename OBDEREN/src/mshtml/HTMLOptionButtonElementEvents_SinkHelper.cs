/*
 * Gives the mshtml option-button event interface an implementation whose handlers do nothing: each
 * void handler returns at once, and each Boolean-returning handler returns true. The class has no
 * fields and its handlers take no arguments, so no state is shared and the handlers can be called
 * in any order. Only code in the same assembly can create an instance, because the constructor is
 * internal.
 */
namespace mshtml
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using System.Windows.Forms;

	/// <summary>
	/// ClassInterfaceType.None stops the runtime from generating a class interface, so COM callers
	/// reach this object only through the interfaces it implements, here the event interface; a
	/// public method not on that interface is not exposed to COM.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	internal sealed class HTMLOptionButtonElementEvents_SinkHelper : mshtml.HTMLOptionButtonElementEvents
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onabort() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onerror() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onload() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onselect() {}
		#pragma warning restore 0067

		/// <summary>
		/// Unlike the void handlers, this and the other Boolean handlers return a value to the
		/// caller. Each returns the constant true without reading any event data, so repeated calls
		/// always give the same result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onchange() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onfocusout() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onfocusin() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void ondeactivate() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onactivate() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onmousewheel() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onmouseleave() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onmouseenter() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onresizeend() {}
		#pragma warning restore 0067

		/// <summary>
		/// onresizestart returns true and onresizeend returns nothing, and no flag links them, so
		/// an end call with no start call before it behaves exactly like any other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onresizestart() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onmoveend() {}
		#pragma warning restore 0067

		/// <summary>
		/// The move handlers match the resize pair: onmovestart returns true and onmoveend and
		/// onmove return nothing, with no state kept between the calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onmovestart() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean oncontrolselect() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onmove() {}
		#pragma warning restore 0067

		/// <summary>
		/// Both before-activation handlers return true, while onactivate and ondeactivate above do
		/// nothing, so the before handlers and the after handlers share nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onbeforeactivate() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onbeforedeactivate() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onpage() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onlayoutcomplete() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onbeforeeditfocus() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onreadystatechange() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void oncellchange() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onrowsinserted() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onrowsdelete() {}
		#pragma warning restore 0067

		/// <summary>
		/// From here through onbeforecut, each clipboard handler returns true, the before handlers
		/// and the action handlers alike, so a paste, copy or cut gets the same result whether or
		/// not its before handler was called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean oncontextmenu() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onpaste() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onbeforepaste() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean oncopy() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onbeforecopy() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean oncut() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onbeforecut() { return true; }

		/// <summary>
		/// Among the drag handlers, ondrop, ondragover, ondragenter, ondrag and ondragstart return
		/// true, while ondragleave and ondragend return void; each return type follows the
		/// interface signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean ondrop() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void ondragleave() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean ondragover() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean ondragenter() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void ondragend() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean ondrag() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onresize() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onblur() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onfocus() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onscroll() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onpropertychange() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onlosecapture() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void ondatasetcomplete() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void ondataavailable() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void ondatasetchanged() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onrowenter() {}
		#pragma warning restore 0067

		/// <summary>
		/// In the data-row group, onrowexit, onerrorupdate and onbeforeupdate return true, while
		/// onrowenter, onafterupdate and the dataset handlers return nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onrowexit() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onerrorupdate() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onafterupdate() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onbeforeupdate() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean ondragstart() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onfilterchange() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onselectstart() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onmouseup() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onmousedown() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onmousemove() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onmouseover() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onmouseout() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onkeyup() {}
		#pragma warning restore 0067

		[MethodImpl(MethodImplOptions.NoInlining)]
		#pragma warning disable 0067
		public void onkeydown() {}
		#pragma warning restore 0067

		/// <summary>
		/// Of the keyboard and mouse handlers, only onkeypress, ondblclick, onclick and onhelp
		/// return a value, always true; onkeyup, onkeydown and the mouse movement and button
		/// handlers above are void and empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onkeypress() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean ondblclick() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onclick() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean onhelp() { return true; }

		/// <summary>
		/// The constructor does nothing because there are no fields to set, so the object needs no
		/// setup before any handler is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HTMLOptionButtonElementEvents_SinkHelper() {}
	}
}
