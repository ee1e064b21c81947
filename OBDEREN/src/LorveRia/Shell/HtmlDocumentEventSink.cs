/*
 * Receives HTML document events such as focus, mouse, keyboard, clipboard, drag-and-drop and
 * data-binding notifications, each through a public method named after the lowercase event. The
 * class keeps no state and its methods do nothing: handlers with no return value simply return,
 * and every handler returning bool gives true. Since returning false from a DOM event handler
 * cancels the event, this sink lets every event continue with its default behavior.
 */
using System.Runtime.InteropServices;

namespace LorveRia.Shell
{
	/// <summary>
	/// Being visible to COM with no generated class interface, the object is reached through its
	/// public methods directly, so renaming one stops it matching its event name.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(true)]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	internal sealed class HtmlDocumentEventSink
	{
		/// <summary>
		/// Internal, so only code in this assembly can create the sink and hand it to the document.
		/// </summary>
		internal HtmlDocumentEventSink()
		{
		}

		/// <summary>
		/// Events that cannot be cancelled get void handlers, which have no result to report back.
		/// </summary>
		[ComVisible(true)]
		public void onfocusout()
		{
		}

		[ComVisible(true)]
		public void onfocusin()
		{
		}

		[ComVisible(true)]
		public void ondeactivate()
		{
		}

		[ComVisible(true)]
		public void onactivate()
		{
		}

		/// <summary>
		/// Returning true lets the wheel scroll the page as usual; returning false would suppress
		/// it.
		/// </summary>
		[ComVisible(true)]
		public bool onmousewheel()
		{
			return true;
		}

		[ComVisible(true)]
		public void onmouseleave()
		{
		}

		[ComVisible(true)]
		public void onmouseenter()
		{
		}

		[ComVisible(true)]
		public void onresizeend()
		{
		}

		[ComVisible(true)]
		public bool onresizestart()
		{
			return true;
		}

		[ComVisible(true)]
		public void onmoveend()
		{
		}

		[ComVisible(true)]
		public bool onmovestart()
		{
			return true;
		}

		[ComVisible(true)]
		public bool oncontrolselect()
		{
			return true;
		}

		[ComVisible(true)]
		public void onmove()
		{
		}

		[ComVisible(true)]
		public bool onbeforeactivate()
		{
			return true;
		}

		[ComVisible(true)]
		public bool onbeforedeactivate()
		{
			return true;
		}

		[ComVisible(true)]
		public void onpage()
		{
		}

		[ComVisible(true)]
		public void onlayoutcomplete()
		{
		}

		[ComVisible(true)]
		public void onbeforeeditfocus()
		{
		}

		[ComVisible(true)]
		public void onreadystatechange()
		{
		}

		[ComVisible(true)]
		public void oncellchange()
		{
		}

		[ComVisible(true)]
		public void onrowsinserted()
		{
		}

		[ComVisible(true)]
		public void onrowsdelete()
		{
		}

		/// <summary>
		/// True keeps the default context menu; changing this to false is how a host would hide it.
		/// </summary>
		[ComVisible(true)]
		public bool oncontextmenu()
		{
			return true;
		}

		/// <summary>
		/// The paste, copy and cut handlers and their before-variants all return true, so clipboard
		/// operations are never blocked here.
		/// </summary>
		[ComVisible(true)]
		public bool onpaste()
		{
			return true;
		}

		[ComVisible(true)]
		public bool onbeforepaste()
		{
			return true;
		}

		[ComVisible(true)]
		public bool oncopy()
		{
			return true;
		}

		[ComVisible(true)]
		public bool onbeforecopy()
		{
			return true;
		}

		[ComVisible(true)]
		public bool oncut()
		{
			return true;
		}

		[ComVisible(true)]
		public bool onbeforecut()
		{
			return true;
		}

		/// <summary>
		/// Drop, drag-over and drag-enter all return true, leaving drag-and-drop handling to the
		/// document's default behavior.
		/// </summary>
		[ComVisible(true)]
		public bool ondrop()
		{
			return true;
		}

		[ComVisible(true)]
		public void ondragleave()
		{
		}

		[ComVisible(true)]
		public bool ondragover()
		{
			return true;
		}

		[ComVisible(true)]
		public bool ondragenter()
		{
			return true;
		}

		[ComVisible(true)]
		public void ondragend()
		{
		}

		[ComVisible(true)]
		public bool ondrag()
		{
			return true;
		}

		[ComVisible(true)]
		public void onresize()
		{
		}

		[ComVisible(true)]
		public void onblur()
		{
		}

		[ComVisible(true)]
		public void onfocus()
		{
		}

		[ComVisible(true)]
		public void onscroll()
		{
		}

		[ComVisible(true)]
		public void onpropertychange()
		{
		}

		[ComVisible(true)]
		public void onlosecapture()
		{
		}

		[ComVisible(true)]
		public void ondatasetcomplete()
		{
		}

		[ComVisible(true)]
		public void ondataavailable()
		{
		}

		[ComVisible(true)]
		public void ondatasetchanged()
		{
		}

		[ComVisible(true)]
		public void onrowenter()
		{
		}

		[ComVisible(true)]
		public bool onrowexit()
		{
			return true;
		}

		[ComVisible(true)]
		public bool onerrorupdate()
		{
			return true;
		}

		[ComVisible(true)]
		public void onafterupdate()
		{
		}

		[ComVisible(true)]
		public bool onbeforeupdate()
		{
			return true;
		}

		[ComVisible(true)]
		public bool ondragstart()
		{
			return true;
		}

		[ComVisible(true)]
		public void onfilterchange()
		{
		}

		/// <summary>
		/// Returning true keeps text selection possible inside the document.
		/// </summary>
		[ComVisible(true)]
		public bool onselectstart()
		{
			return true;
		}

		[ComVisible(true)]
		public void onmouseup()
		{
		}

		[ComVisible(true)]
		public void onmousedown()
		{
		}

		[ComVisible(true)]
		public void onmousemove()
		{
		}

		[ComVisible(true)]
		public void onmouseover()
		{
		}

		[ComVisible(true)]
		public void onmouseout()
		{
		}

		[ComVisible(true)]
		public void onkeyup()
		{
		}

		[ComVisible(true)]
		public void onkeydown()
		{
		}

		[ComVisible(true)]
		public bool onkeypress()
		{
			return true;
		}

		[ComVisible(true)]
		public bool ondblclick()
		{
			return true;
		}

		/// <summary>
		/// Click and double-click are not consumed here, so links and controls in the page still
		/// respond.
		/// </summary>
		[ComVisible(true)]
		public bool onclick()
		{
			return true;
		}

		/// <summary>
		/// True leaves the default help behavior in place for the help key.
		/// </summary>
		[ComVisible(true)]
		public bool onhelp()
		{
			return true;
		}
	}
}
