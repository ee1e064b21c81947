namespace LorveRia.Shell.Library
{
	/// <summary>
	/// ClassInterfaceType.None means COM callers see no generated class interface. They reach this
	/// object only through HTMLTextContainerEvents2, so dispatch goes by that interface's DISPIDs,
	/// not by the member order in this class.
	/// </summary>
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	internal sealed class HtmlTextContainerEventSink : global::mshtml.HTMLTextContainerEvents2
	{
		/// <summary>
		/// NoInlining appears on every member, the constructor included. It keeps each one a
		/// separate JIT-compiled method. Add it to any new member to stay consistent.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal HtmlTextContainerEventSink()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onselect(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onchange(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onmousewheel(global::mshtml.IHTMLEventObj eventObj)
		{
			// For cancelable events, the bool returned becomes the event's return value. Returning
			// false would cancel the browser's default handling, which here would block wheel
			// scrolling. Every bool handler in this class returns true so that the default action
			// always goes ahead.
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onresizeend(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onresizestart(global::mshtml.IHTMLEventObj eventObj)
		{
			// Returning true lets a user resize begin. Returning false would stop it before any
			// resize events follow.
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmoveend(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onmovestart(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncontrolselect(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmove(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocusout(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocusin(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforeactivate(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondeactivate(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onactivate(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseleave(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseenter(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onpage(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onlayoutcomplete(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onreadystatechange(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void oncellchange(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowsinserted(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowsdelete(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncontextmenu(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onpaste(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforepaste(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncopy(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforecopy(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncut(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforecut(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondrop(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondragleave(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragover(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragenter(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondragend(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondrag(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onresize(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onblur(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocus(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onscroll(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onpropertychange(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onlosecapture(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondatasetcomplete(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondataavailable(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondatasetchanged(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowenter(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onrowexit(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onerrorupdate(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onafterupdate(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforeupdate(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragstart(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfilterchange(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onselectstart(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseup(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmousedown(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmousemove(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseover(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseout(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onkeyup(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onkeydown(global::mshtml.IHTMLEventObj eventObj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onkeypress(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondblclick(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onclick(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onhelp(global::mshtml.IHTMLEventObj eventObj)
		{
			return true;
		}
	}
}
