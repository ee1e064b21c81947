using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using mshtml;

namespace BELRIDEX.Shell {
	/// <summary> Обработчик событий Html контрола </summary>
	[ClassInterface(ClassInterfaceType.None)]
	sealed class HtmlButtonEventSink : HTMLButtonElementEvents2 {
		/// <summary>
		/// The class carries no members of its own. ClassInterfaceType.None means COM sees it only
		/// through the event interface, so the events reach these methods by dispatch. Every
		/// handler of that interface must stay, even an empty one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel(IHTMLEventObj pEvtObj) {
			// For events that can be cancelled, the returned value tells MSHTML whether to run the
			// default action. True lets the action run. Returning false here would stop wheel
			// scrolling over the button.
			return true;
		}

		/// <summary>
		/// Events whose handler returns void cannot be cancelled from this sink, so an empty body
		/// leaves the page's behaviour unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart(IHTMLEventObj pEvtObj) {
			return true;
		}

		/// <summary>
		/// Returning true lets the element be selected as a control, as it would be without this
		/// sink.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete(IHTMLEventObj pEvtObj) {}

		/// <summary>
		/// True keeps the browser's own context menu. False would hide it whenever the button is
		/// right-clicked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu(IHTMLEventObj pEvtObj) {
			return true;
		}

		/// <summary>
		/// Paste, copy and cut, along with their "before" events, all return true. This keeps
		/// clipboard commands working as the page alone would allow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforepaste(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncopy(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecopy(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncut(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecut(IHTMLEventObj pEvtObj) {
			return true;
		}

		/// <summary>
		/// Drop, drag-enter and drag-over return true, so the default drag handling stays in force.
		/// A false value here changes whether a drop is accepted over the button.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragover(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragenter(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragend(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter(IHTMLEventObj pEvtObj) {}

		/// <summary>
		/// The data-binding handlers (row exit, update, error update) return true, so bound updates
		/// go through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onerrorupdate(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onafterupdate(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeupdate(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup(IHTMLEventObj pEvtObj) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown(IHTMLEventObj pEvtObj) {}

		/// <summary>
		/// A false value here would discard the typed character before it reaches the page.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress(IHTMLEventObj pEvtObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondblclick(IHTMLEventObj pEvtObj) {
			return true;
		}

		/// <summary>
		/// True lets the button's click go on to any form submission or script bound in the page. A
		/// host that wants to block clicks must return false here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick(IHTMLEventObj pEvtObj) {
			return true;
		}

		/// <summary>
		/// True keeps the browser's help action for F1 over the button.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp(IHTMLEventObj pEvtObj) {
			return true;
		}

		/// <summary>
		/// Only code in this assembly can create the sink. It has no state, so one instance can
		/// serve any number of buttons.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HtmlButtonEventSink() {}
	}
}
