/*
 * Receives the event calls that MSHTML raises for an image input element and ignores every one of
 * them: each void handler is empty and each bool handler returns true, so the sink changes no
 * behavior. Nothing is stored, so the handlers share no state and can be called in any order.
 */
using System.Runtime.InteropServices;
using mshtml;

namespace HtmlEvents
{
	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface, so callers reach this
	/// object only through the event interface it implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class InputImageEventSink : HTMLInputImageEvents
	{
		public void onabort()
		{
		}
		public void onerror()
		{
		}
		public void onload()
		{
		}
		public void onfocusout()
		{
		}
		public void onfocusin()
		{
		}
		public void ondeactivate()
		{
		}
		public void onactivate()
		{
		}
		/// <summary>
		/// A true result leaves the event's default handling in place, and every bool handler below
		/// returns true the same way.
		/// </summary>
		public bool onmousewheel()
		{
			return true;
		}
		public void onmouseleave()
		{
		}
		public void onmouseenter()
		{
		}
		public void onresizeend()
		{
		}
		public bool onresizestart()
		{
			return true;
		}
		public void onmoveend()
		{
		}
		public bool onmovestart()
		{
			return true;
		}
		public bool oncontrolselect()
		{
			return true;
		}
		public void onmove()
		{
		}
		public bool onbeforeactivate()
		{
			return true;
		}
		public bool onbeforedeactivate()
		{
			return true;
		}
		public void onpage()
		{
		}
		public void onlayoutcomplete()
		{
		}
		public void onbeforeeditfocus()
		{
		}
		public void onreadystatechange()
		{
		}
		public void oncellchange()
		{
		}
		public void onrowsinserted()
		{
		}
		public void onrowsdelete()
		{
		}
		/// <summary>
		/// Returning true lets the browser show its own context menu.
		/// </summary>
		public bool oncontextmenu()
		{
			return true;
		}
		/// <summary>
		/// The clipboard handlers all return true, so paste, copy and cut go ahead unchanged.
		/// </summary>
		public bool onpaste()
		{
			return true;
		}
		public bool onbeforepaste()
		{
			return true;
		}
		public bool oncopy()
		{
			return true;
		}
		public bool onbeforecopy()
		{
			return true;
		}
		public bool oncut()
		{
			return true;
		}
		public bool onbeforecut()
		{
			return true;
		}
		/// <summary>
		/// The drag and drop handlers also return true and cancel nothing.
		/// </summary>
		public bool ondrop()
		{
			return true;
		}
		public void ondragleave()
		{
		}
		public bool ondragover()
		{
			return true;
		}
		public bool ondragenter()
		{
			return true;
		}
		public void ondragend()
		{
		}
		public bool ondrag()
		{
			return true;
		}
		public void onresize()
		{
		}
		public void onblur()
		{
		}
		public void onfocus()
		{
		}
		public void onscroll()
		{
		}
		public void onpropertychange()
		{
		}
		public void onlosecapture()
		{
		}
		public void ondatasetcomplete()
		{
		}
		public void ondataavailable()
		{
		}
		public void ondatasetchanged()
		{
		}
		public void onrowenter()
		{
		}
		public bool onrowexit()
		{
			return true;
		}
		public bool onerrorupdate()
		{
			return true;
		}
		public void onafterupdate()
		{
		}
		public bool onbeforeupdate()
		{
			return true;
		}
		public bool ondragstart()
		{
			return true;
		}
		public void onfilterchange()
		{
		}
		public bool onselectstart()
		{
			return true;
		}
		public void onmouseup()
		{
		}
		public void onmousedown()
		{
		}
		public void onmousemove()
		{
		}
		public void onmouseover()
		{
		}
		public void onmouseout()
		{
		}
		public void onkeyup()
		{
		}
		public void onkeydown()
		{
		}
		public bool onkeypress()
		{
			return true;
		}
		public bool ondblclick()
		{
			return true;
		}
		/// <summary>
		/// Clicks pass through to the element's default action.
		/// </summary>
		public bool onclick()
		{
			return true;
		}
		public bool onhelp()
		{
			return true;
		}
		/// <summary>
		/// The constructor is internal, so only code in this assembly can create the sink.
		/// </summary>
		internal InputImageEventSink()
		{
		}
	}
}
