/*
 * Supplies a COM-visible object that implements the members of the HTMLInputImageEvents interface
 * with fixed replies: each void handler returns at once without doing anything, and each handler
 * typed bool returns true without reading any event data. No member keeps state or calls another,
 * so the handlers can be invoked in any order and any number of times and still give the same
 * answer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
	/// <summary>
	/// ClassInterfaceType.None stops the runtime from generating a class interface, so COM callers
	/// reach these members only through the HTMLInputImageEvents interface the class implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class HTMLInputImageEvents_SinkHelper : HTMLInputImageEvents
	{
		/// <summary>
		/// The constructor is internal, so only code in this assembly can create instances, and it
		/// sets nothing because the class has no fields. NoInlining, here and on every member
		/// below, keeps the JIT from inlining the body into its callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HTMLInputImageEvents_SinkHelper()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onabort()
		{
		}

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
		/// Like every bool-returning handler in this class, it gives back the constant true on each
		/// call, so a caller that branches on the result always takes the same path.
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

		/// <summary>
		/// onresizestart and onmovestart return true, while their matching end handlers,
		/// onresizeend and onmoveend, are void and empty, so a start/end pair leaves no trace on
		/// this object.
		/// </summary>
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
		/// The clipboard handlers (onpaste, oncopy, oncut and their onbefore forms) all return
		/// true, so none of them tells one clipboard action from another.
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
		/// The drag handlers split by return type: ondrop, ondragover, ondragenter, ondrag and
		/// ondragstart return true, while ondragleave and ondragend return nothing.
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
		/// onrowexit, onerrorupdate and onbeforeupdate return true, while onrowenter and
		/// onafterupdate are empty; none of the data-binding handlers holds any row or record
		/// state.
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
		/// Of the handlers from onmouseup to the end, only onkeypress, ondblclick, onclick and
		/// onhelp return a value, each the constant true; the others have empty bodies.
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp()
		{
			return true;
		}
	}
}
