/*
 * Receives the HTML document's event callbacks and lets every event go ahead unchanged. Each
 * handler ignores its event object. Void handlers do nothing, and bool handlers return true. No
 * fields or state are shared, so the order of calls doesn't matter. The only real work is the
 * static constructor's one call to RuntimeSupport.Loader.Initialize, which runs once before the
 * type is first used. Only code in the same assembly can create an instance.
 */
namespace HtmlEvents
{
	/// <summary>
	/// ClassInterfaceType.None stops COM interop from generating a class interface for this type,
	/// so COM callers reach it only through interfaces it implements, not through its public
	/// methods as such.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	internal sealed class HtmlDocumentEventSink
	{
		/// <summary>
		/// NoInlining keeps the JIT from folding this handler into its caller, so even empty bodies
		/// stay real, separate methods; the same attribute repeats on every member below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onmousewheel(mshtml.IHTMLEventObj a)
		{
			// Returning true leaves the wheel event's default action in place; in the mshtml event
			// model, a false return from a cancelable handler would stop it.
			return true;
		}

		/// <summary>
		/// A void handler has nothing to cancel with, so this one has no effect. The event object a
		/// is never read, so a null argument does no harm here or in any handler below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onresizeend(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onresizestart(mshtml.IHTMLEventObj a)
		{
			// The start events return bool and can be vetoed, while their matching end events are
			// void; returning true lets the resize begin.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmoveend(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onmovestart(mshtml.IHTMLEventObj a)
		{
			// True lets the move begin; onmove and onmoveend below only observe it.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncontrolselect(mshtml.IHTMLEventObj a)
		{
			// Selecting a control passes through untouched.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmove(mshtml.IHTMLEventObj a)
		{
		}

		/// <summary>
		/// The focusin and focusout handlers are notification-only and record nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocusout(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocusin(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(mshtml.IHTMLEventObj a)
		{
			// True lets activation proceed; the before-deactivate handler that follows does the
			// same for losing activation.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate(mshtml.IHTMLEventObj a)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondeactivate(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onactivate(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseleave(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseenter(mshtml.IHTMLEventObj a)
		{
		}

		/// <summary>
		/// Nothing is stored for page events, so the sink keeps no count or position.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onpage(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(mshtml.IHTMLEventObj a)
		{
		}

		/// <summary>
		/// No state is recorded, so the sink does not track the document's ready state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onreadystatechange(mshtml.IHTMLEventObj a)
		{
		}

		/// <summary>
		/// The cell and row change notifications here and below are empty, so data changes pass
		/// unobserved.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void oncellchange(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowsinserted(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowsdelete(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncontextmenu(mshtml.IHTMLEventObj a)
		{
			// True leaves the browser's own context menu in place.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onpaste(mshtml.IHTMLEventObj a)
		{
			// The clipboard handlers from here down to onbeforecut each return true without
			// looking at the event, so none of them changes copy, cut or paste.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforepaste(mshtml.IHTMLEventObj a)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncopy(mshtml.IHTMLEventObj a)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforecopy(mshtml.IHTMLEventObj a)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncut(mshtml.IHTMLEventObj a)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforecut(mshtml.IHTMLEventObj a)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondrop(mshtml.IHTMLEventObj a)
		{
			// True leaves the drop's default handling in place.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondragleave(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragover(mshtml.IHTMLEventObj a)
		{
			// Dragover fires repeatedly during a drag; a constant true keeps each call cheap and
			// leaves the default drop effect as it is.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragenter(mshtml.IHTMLEventObj a)
		{
			return true;
		}

		/// <summary>
		/// The drag ends with no cleanup, because no drag state is kept.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondragend(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondrag(mshtml.IHTMLEventObj a)
		{
			return true;
		}

		/// <summary>
		/// Resize, blur, focus and scroll arrive as plain notifications and are ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onresize(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onblur(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocus(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onscroll(mshtml.IHTMLEventObj a)
		{
		}

		/// <summary>
		/// Property changes are not inspected, so no element property is ever read back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onpropertychange(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onlosecapture(mshtml.IHTMLEventObj a)
		{
		}

		/// <summary>
		/// The data-binding notifications from here to onrowenter have empty bodies.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondatasetcomplete(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondataavailable(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondatasetchanged(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowenter(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onrowexit(mshtml.IHTMLEventObj a)
		{
			// True lets the row exit proceed.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onerrorupdate(mshtml.IHTMLEventObj a)
		{
			// True leaves the default error-update handling in place.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onafterupdate(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforeupdate(mshtml.IHTMLEventObj a)
		{
			// True lets the pending update go ahead, and onafterupdate above has nothing to follow
			// up.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragstart(mshtml.IHTMLEventObj a)
		{
			// True lets a drag begin, which leads into the drag handlers above.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfilterchange(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onselectstart(mshtml.IHTMLEventObj a)
		{
			// True leaves text selection allowed.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseup(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmousedown(mshtml.IHTMLEventObj a)
		{
		}

		/// <summary>
		/// Mousemove fires often; the empty body limits each call to the call itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmousemove(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseover(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseout(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onkeyup(mshtml.IHTMLEventObj a)
		{
		}

		/// <summary>
		/// The keydown and keyup handlers are void, so only onkeypress below could veto a key, and
		/// it does not.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onkeydown(mshtml.IHTMLEventObj a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onkeypress(mshtml.IHTMLEventObj a)
		{
			// True lets the typed character through.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondblclick(mshtml.IHTMLEventObj a)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onclick(mshtml.IHTMLEventObj a)
		{
			// True lets clicks, and double clicks above, keep their default action.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onhelp(mshtml.IHTMLEventObj a)
		{
			// True leaves the default help action in place.
			return true;
		}

		/// <summary>
		/// Being internal, this constructor can only be called from inside the assembly. It holds
		/// no setup, so a new instance carries no state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal HtmlDocumentEventSink()
		{
		}

		/// <summary>
		/// The static constructor runs once per application domain, before the first instance or
		/// static access. If it throws, the type fails with TypeInitializationException and stays
		/// unusable.
		/// </summary>
		static HtmlDocumentEventSink()
		{
			// This is the only statement with an effect anywhere in the class, and it finishes
			// before any handler can run.
			RuntimeSupport.Loader.Initialize();
		}
	}
}
