/*
 * Implements the MSHTML element event dispinterface with handlers that ignore every event. Each
 * void handler has an empty body, and each bool handler returns true. An instance can serve as the
 * COM sink for an element's event connection, and COM sees it only through HTMLElementEvents. No
 * handler reads or writes any state. The static constructor calls
 * RuntimeSupport.Bootstrap.Initialize before the type is first used.
 */
namespace Shell.ShellCode
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	internal sealed class HtmlElementEventsSink : mshtml.HTMLElementEvents
	{
        /// <summary>
        /// Every member carries NoInlining, which keeps the JIT from folding it into a caller; each
        /// handler stays a separate method. The focus handlers here and below have empty bodies, so
        /// a focus change on the element runs no code in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocusout()
		{
		}
        /// <summary>
        /// Paired with onfocusout. Like every void handler in this class, it can only observe an
        /// event and cannot cancel it, and here it observes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocusin()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondeactivate()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onactivate()
		{
		}
        /// <summary>
        /// Handlers that return bool belong to events that can be cancelled. Under the MSHTML
        /// convention, true lets the element's default action go ahead and false cancels it. Here
        /// the default wheel behaviour is left untouched, and changing this value to false would
        /// suppress it for the element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onmousewheel()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseleave()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseenter()
		{
		}
        /// <summary>
        /// The end-of-resize and end-of-move notifications are void, so they report a finished
        /// action and cannot undo it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onresizeend()
		{
		}
        /// <summary>
        /// Returning true from a start event lets the resize begin. This mirrors onmovestart below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onresizestart()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmoveend()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onmovestart()
		{
			return true;
		}
        /// <summary>
        /// Returning true leaves control selection on the element to its default handling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncontrolselect()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmove()
		{
		}
        /// <summary>
        /// The before-activate and before-deactivate events can veto an activation change.
        /// Returning true from both lets focus move freely between elements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforeactivate()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate()
		{
			return true;
		}
        /// <summary>
        /// The paging, layout, edit-focus and ready-state notifications below are all empty
        /// observers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onpage()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onlayoutcomplete()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onbeforeeditfocus()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onreadystatechange()
		{
		}
        /// <summary>
        /// The table data notifications for cell change, row insert and row delete do nothing here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void oncellchange()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowsinserted()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowsdelete()
		{
		}
        /// <summary>
        /// Returning true keeps the element's default context menu instead of suppressing it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncontextmenu()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onpaste()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforepaste()
		{
			return true;
		}
        /// <summary>
        /// The clipboard handlers all return true, so copy, cut and paste on the element keep their
        /// standard behaviour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncopy()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforecopy()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool oncut()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforecut()
		{
			return true;
		}
        /// <summary>
        /// Returning true from the cancelable drag-and-drop events keeps default drop handling. The
        /// void ones, such as ondragleave and ondragend, only report progress.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondrop()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondragleave()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragover()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragenter()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondragend()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondrag()
		{
			return true;
		}
        /// <summary>
        /// Resize, blur, focus, scroll, property-change and lose-capture notifications are ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onresize()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onblur()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfocus()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onscroll()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onpropertychange()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onlosecapture()
		{
		}
        /// <summary>
        /// The dataset notifications have empty bodies, so data-source events reach no code here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondatasetcomplete()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondataavailable()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ondatasetchanged()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onrowenter()
		{
		}
        /// <summary>
        /// The row-exit, error-update and before-update events can block a data-bound row or field
        /// change. Returning true from each lets the change proceed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onrowexit()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onerrorupdate()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onafterupdate()
		{
		}
        /// <summary>
        /// Returning true lets the bound value be written. The void onafterupdate above only
        /// follows a completed write.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onbeforeupdate()
		{
			return true;
		}
        /// <summary>
        /// Returning true allows a drag to start from this element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondragstart()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onfilterchange()
		{
		}
        /// <summary>
        /// Returning true lets text selection begin as usual.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onselectstart()
		{
			return true;
		}
        /// <summary>
        /// The raw mouse and key notifications below are void and empty, so pointer and key
        /// movement over the element is never inspected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseup()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmousedown()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmousemove()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseover()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onmouseout()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onkeyup()
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onkeydown()
		{
		}
        /// <summary>
        /// Keypress, double-click, click and help all return true, so typed characters, clicks and
        /// the help request keep their default handling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onkeypress()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ondblclick()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onclick()
		{
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool onhelp()
		{
			return true;
		}
        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create a sink. It
        /// holds no fields and takes no arguments, so every instance behaves the same.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal HtmlElementEventsSink()
		{
        }
		/// <summary>
		/// The language runs a static constructor once per type, before the first instance is
		/// created or any static member is accessed. That guarantees the call below happens before
		/// any handler can run.
		/// </summary>
		static HtmlElementEventsSink()
		{
			// This runs once, on whichever thread first touches the type. If it throws, the type
			// becomes unusable and later uses raise TypeInitializationException.
			RuntimeSupport.Bootstrap.Initialize();
        }
	}
}
