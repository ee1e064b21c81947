/*
 * Implements the control-element event interface with handlers that take no action. Each void
 * handler returns at once, and each bool-returning handler returns the constant true without
 * reading the IHTMLEventObj it gets. The class has no fields, so instances hold no state. Calls
 * may arrive in any order, any number of times and even with a null event object, and none of them
 * changes anything. Only code in this assembly can create an instance, because the constructor is
 * internal.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using mshtml;

namespace mshtml
{
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach these methods only through the HTMLControlElementEvents2 interface. The class is
    /// sealed, so any new behavior has to be written in these methods rather than in a subclass.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLControlElementEvents2_SinkHelper : HTMLControlElementEvents2
    {

		/// <summary>
		/// NoInlining is on every member here, the constructor included, so the JIT keeps each one
		/// as its own method body. This handler returns true whatever the wheel event carries, and
		/// because eventObj is never dereferenced, a null argument causes no exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel(IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// Void handlers like this one have no return value, so their empty bodies leave nothing
		/// for the caller to observe apart from the call returning.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart(IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// The result is fixed at true for every call. A handler that needs to decide per event
		/// would have to read eventObj, which none of the methods here do yet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin(IHTMLEventObj eventObj) { }

		/// <summary>
		/// The before-activate and before-deactivate handlers also return true, so all the paired
		/// before/after handlers in this class answer the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete(IHTMLEventObj eventObj) { }

		/// <summary>
		/// Returns true like the clipboard handlers that follow (onpaste, oncopy, oncut and their
		/// onbefore forms). None of them gives a different answer for any event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforepaste(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncopy(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecopy(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncut(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecut(IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// Among the drag handlers, ondrop, ondragover, ondragenter, ondrag and ondragstart return
		/// bool, while ondragleave and ondragend are void. A signature cannot change without
		/// changing the HTMLControlElementEvents2 interface it must match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragover(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragenter(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragend(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter(IHTMLEventObj eventObj) { }

		/// <summary>
		/// onrowexit, onerrorupdate and onbeforeupdate are the data-binding handlers that return
		/// bool, and each returns true. The other data handlers nearby are void.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onerrorupdate(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onafterupdate(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeupdate(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup(IHTMLEventObj eventObj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown(IHTMLEventObj eventObj) { }

		/// <summary>
		/// Of the key handlers only onkeypress returns a value, and it is always true. onkeydown
		/// and onkeyup return nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondblclick(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick(IHTMLEventObj eventObj) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp(IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// The parameterless internal constructor does nothing. Since there are no fields, a new
		/// instance starts and stays without state, and one instance can serve any number of calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HTMLControlElementEvents2_SinkHelper() { }
    }
}
