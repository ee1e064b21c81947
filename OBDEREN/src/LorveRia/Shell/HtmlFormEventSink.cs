/*
 * Receives every event of an MSHTML form element through the HTMLFormElementEvents2 interface and
 * does no work in any handler. Each handler that returns bool returns true, and each void handler
 * has an empty body. No handler reads the event object, and the class has no fields, so the order
 * of calls does not matter and no state carries from one event to the next.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using mshtml;
using Microsoft.Win32;
namespace LorveRia.Shell {
	/// <summary>
	/// ClassInterfaceType.None tells COM interop not to generate a class interface, so COM callers
	/// can reach this object only through the interfaces it implements, here the form element event
	/// interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class HtmlFormEventSink : HTMLFormElementEvents2 {
		/// <summary>
		/// NoInlining stops the JIT from inlining calls to this method; every member of the class,
		/// the constructor included, carries the same attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onreset(IHTMLEventObj eventObj) {
			// None of the bool handlers ever returns false, so none of them reports a cancelled
			// event back to MSHTML; this one does the same for a form reset.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onsubmit(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforepaste(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncopy(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecopy(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncut(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecut(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragover(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragenter(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragend(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onerrorupdate(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onafterupdate(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeupdate(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown(IHTMLEventObj eventObj) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondblclick(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick(IHTMLEventObj eventObj) {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp(IHTMLEventObj eventObj) {
			return true;
		}

		/// <summary>
		/// The constructor is internal, so only code in this assembly can create a sink; its body
		/// is empty because the class keeps no fields to set up.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HtmlFormEventSink() {
		}
	}
}
