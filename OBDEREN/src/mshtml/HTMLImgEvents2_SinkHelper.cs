/*
 * Receives the image element events of the MSHTML HTMLImgEvents2 interface and does nothing with
 * them. Every void handler returns at once, and every bool handler returns true, so no event data
 * is read, stored or passed on. The class holds no fields, so calls share no state and may arrive
 * in any order. Its only constructor is internal, so only code in the same assembly can create an
 * instance.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using mshtml;

namespace mshtml
{
	/// <summary>
	/// ClassInterfaceType.None stops COM interop from generating a class interface, so COM clients
	/// reach this object only through the interfaces it implements, here HTMLImgEvents2.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class HTMLImgEvents2_SinkHelper : HTMLImgEvents2
	{
        /// <summary>
        /// NoInlining keeps the JIT from inlining the method into a caller, and every member below
        /// carries the same attribute. onabort ignores its event object a.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onabort(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onerror(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onload(IHTMLEventObj a)
		{
		}

        /// <summary>
        /// onmousewheel is the first handler that returns bool, and that value goes back to the
        /// event source as the event's result. MSHTML treats false from a cancellable event as a
        /// request to cancel its default action, so the constant true lets wheel scrolling proceed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(IHTMLEventObj a)
		{
		}

        /// <summary>
        /// onresizestart returns true whatever a holds, so this sink never cancels a resize that is
        /// starting. onresizeend returns void and has no answer to give back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart(IHTMLEventObj a)
		{
			return true;
		}

        /// <summary>
        /// oncontrolselect never examines a, so a null argument and a real event object produce the
        /// same true result, and the control selection goes ahead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin(IHTMLEventObj a)
		{
		}

        /// <summary>
        /// onbeforeactivate and onbeforedeactivate both answer true, so this sink refuses neither
        /// activation nor deactivation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete(IHTMLEventObj a)
		{
		}

        /// <summary>
        /// oncontextmenu returns true, which leaves the default context menu in place, because only
        /// false would cancel it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu(IHTMLEventObj a)
		{
			return true;
		}

        /// <summary>
        /// The clipboard handlers from onpaste through onbeforecut all answer true, so paste, copy,
        /// cut and their before-events keep their default behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut(IHTMLEventObj a)
		{
			return true;
		}

        /// <summary>
        /// The drag and drop handlers that return bool answer true. ondragleave and ondragend
        /// return void and have no result to pass back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter(IHTMLEventObj a)
		{
		}

        /// <summary>
        /// onrowexit, onerrorupdate and onbeforeupdate return true, so this sink holds back no row
        /// change or data update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange(IHTMLEventObj a)
		{
		}

        /// <summary>
        /// onselectstart returns true, which lets a selection begin over the image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup(IHTMLEventObj a)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown(IHTMLEventObj a)
		{
		}

        /// <summary>
        /// onkeypress returns true, while onkeyup, onkeydown and the mouse movement handlers above
        /// return void and cannot cancel anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick(IHTMLEventObj a)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick(IHTMLEventObj a)
		{
			return true;
		}

        /// <summary>
        /// onhelp returns true, so the default help action is left to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp(IHTMLEventObj a)
		{
			return true;
		}

	    /// <summary>
	    /// The constructor is empty because there are no fields to set, and being internal it
	    /// cannot be called from outside this assembly.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal HTMLImgEvents2_SinkHelper()
		{
		}
	}
}
