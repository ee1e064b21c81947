/*
 * Supplies a stateless COM event sink for the mshtml HTMLInputTextElementEvents2 interface, where
 * every handler ignores its event object: the void handlers do nothing and the bool handlers
 * return true. The class has no fields, so calls share no state and give the same result in any
 * number or order. Nothing here attaches the sink to an element; it only answers calls that MSHTML
 * routes to it. The internal constructor limits creation to this assembly.
 */
namespace HtmlEventSinks {
	/// <summary>
	/// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
	/// reach this object only through HTMLInputTextElementEvents2. Each handler's name and
	/// signature must keep matching that interface, including void versus bool returns, or the
	/// class no longer compiles against it.
	/// </summary>
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	internal sealed class InputTextEventSink : global::mshtml.HTMLInputTextElementEvents2 {
		/// <summary>
		/// Each method here carries MethodImplOptions.NoInlining, which keeps the JIT from folding
		/// its empty body into a caller, so every handler stays its own call frame. The eventObj
		/// parameter is never read in any handler, so a null event object causes no failure here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onabort(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onerror(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// onload and onerror share the empty body, so a load that succeeds and one that fails both
		/// leave the sink unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onload(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onselect(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// onchange returns the constant true whatever eventObj holds. Every bool handler below
		/// follows the same rule, so none of them reports a different outcome to MSHTML; giving one
		/// handler a different result means changing its return statement, and it would then need
		/// to read eventObj to decide.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onchange(global::mshtml.IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// onmousewheel is one of the bool handlers, while onscroll further down is void, so only
		/// this one of the two hands a value back to MSHTML.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onmousewheel(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onresizeend(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// The start and end halves of a resize differ in kind: onresizestart returns true and
		/// onresizeend returns nothing, so only the start can report a result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onresizestart(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmoveend(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// Moving follows the same split as resizing: onmovestart returns true, while onmove and
		/// onmoveend are void.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onmovestart(global::mshtml.IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// oncontrolselect returns true without touching the event object, so any selection state
		/// it carries is left as MSHTML set it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncontrolselect(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmove(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocusout(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// onfocusin and onfocusout do no work, just like onfocus and onblur further down, so the
		/// sink records no focus changes through either pair.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocusin(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// onbeforeactivate and onbeforedeactivate return true, while their follow-up events
		/// onactivate and ondeactivate are void, so only the before half of each pair passes a
		/// value back.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondeactivate(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onactivate(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// onmouseenter and onmouseleave are empty, so entering or leaving the element leaves no
		/// trace in this object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseleave(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseenter(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// onpage and onlayoutcomplete take the same event object type as the other handlers and
		/// ignore it in the same way.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onpage(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// onreadystatechange does nothing, so the sink keeps no readiness state.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onreadystatechange(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// The table-style events oncellchange, onrowsinserted and onrowsdelete are all void and
		/// empty.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void oncellchange(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowsinserted(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowsdelete(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// oncontextmenu returns true with no check of the event object, so the sink treats every
		/// context-menu request alike.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncontextmenu(global::mshtml.IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// The clipboard group, onpaste, onbeforepaste, oncopy, onbeforecopy, oncut and
		/// onbeforecut, is uniform: each of the six returns true and reads nothing, so the before
		/// event and the event itself get the same answer.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onpaste(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforepaste(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncopy(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforecopy(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncut(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforecut(global::mshtml.IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// Among the drag events ondrop, ondragover, ondragenter, ondrag and ondragstart return
		/// true, while ondragleave and ondragend are void, so a whole drag sequence passes through
		/// with a constant result at each bool step.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondrop(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondragleave(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragover(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragenter(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondragend(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondrag(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onresize(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onblur(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocus(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// onscroll, onpropertychange and onlosecapture are void and empty, so a property change on
		/// the element updates no copy kept here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onscroll(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onpropertychange(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onlosecapture(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// The data-binding events ondatasetcomplete, ondataavailable, ondatasetchanged, onrowenter
		/// and onafterupdate do nothing; onrowexit, onerrorupdate and onbeforeupdate are the bool
		/// ones of this group and return true.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondatasetcomplete(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondataavailable(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondatasetchanged(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowenter(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onrowexit(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onerrorupdate(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onafterupdate(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforeupdate(global::mshtml.IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// ondragstart returns true, matching the later drag events above, so the sink answers the
		/// start of a drag the same way as its middle steps.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragstart(global::mshtml.IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// onfilterchange is empty.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfilterchange(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// onselectstart returns true, the same constant as oncontrolselect, so text selection and
		/// control selection are answered alike.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onselectstart(global::mshtml.IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// The mouse button and movement handlers onmouseup, onmousedown, onmousemove, onmouseover
		/// and onmouseout are void and keep no record of pointer position or button state.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseup(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmousedown(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmousemove(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseover(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseout(global::mshtml.IHTMLEventObj eventObj) { }

		/// <summary>
		/// onkeyup and onkeydown are void, while onkeypress returns true, so of the three keyboard
		/// events only keypress hands a value back to MSHTML.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onkeyup(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onkeydown(global::mshtml.IHTMLEventObj eventObj) { }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onkeypress(global::mshtml.IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// ondblclick and onclick both return true, so a double click reaches the sink as its own
		/// call and is answered exactly like a single click.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondblclick(global::mshtml.IHTMLEventObj eventObj) { return true; }

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onclick(global::mshtml.IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// onhelp returns true, like every other bool handler in the class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onhelp(global::mshtml.IHTMLEventObj eventObj) { return true; }

		/// <summary>
		/// The constructor is internal and empty: it sets no state, and only code in this assembly
		/// can call it. Any number of instances behave identically, since none holds data.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal InputTextEventSink() { }
	}
}
