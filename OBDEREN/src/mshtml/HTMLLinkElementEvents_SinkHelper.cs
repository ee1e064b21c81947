/*
 * Supplies a do-nothing receiver for the HTMLLinkElementEvents interface: each handler that
 * returns nothing has an empty body, and each handler that returns bool gives back true without
 * reading any state. The class has no fields, so calls share no state and may arrive in any order
 * or not at all. The internal constructor keeps creation within this assembly, and the attributes
 * make the object reachable from COM only through the events interface it implements.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
	/// <summary>
	/// ClassInterfaceType.None means COM interop generates no class interface for this type, so a
	/// COM caller can reach these methods only through HTMLLinkElementEvents; a public method added
	/// here that is not on that interface would not be visible to COM.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class HTMLLinkElementEvents_SinkHelper : HTMLLinkElementEvents
	{
		/// <summary>
		/// NoInlining, repeated on every member, stops the JIT from folding a body into a calling
		/// method, so each handler stays a distinct method even though its body is empty.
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
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel()
		{
			// The constant true is the whole answer: nothing about the event is inspected, so this
			// handler yields the same value on every call, as does every other bool handler in the
			// class.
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
		/// oncontextmenu ignores the event and answers true, like the clipboard handlers that
		/// follow; returning false here would change only this event's answer, since no handler
		/// calls another.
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
		/// ondrop answers true while the nearby ondragleave and ondragend are void, so in a drag
		/// sequence the caller gets a result only from the start, enter, over, drag and drop
		/// handlers.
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
		/// onrowexit and onerrorupdate return true, but onrowenter and onafterupdate return
		/// nothing; each return type follows the interface signature, so changing it here would
		/// break the implementation.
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
		/// Of the keyboard handlers, only onkeypress returns a value; onkeyup and onkeydown are
		/// void and give the caller no result to act on.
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
		/// <summary>
		/// The empty internal constructor means instances come only from code in this assembly;
		/// with no fields there is nothing to set up, and any instance behaves like any other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HTMLLinkElementEvents_SinkHelper()
		{
		}
	}
}
