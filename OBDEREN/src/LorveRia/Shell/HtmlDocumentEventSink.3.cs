/*
 * Gives a set of parameterless handler methods that keep no state: each one either does nothing or
 * returns true, so a caller sees every call accepted with no side effect. The static constructor
 * calls RuntimeBootstrap.Instance.Initialize() before the first instance is created, so that setup
 * always comes before any handler runs. Because no fields exist, the handlers can be called in any
 * order and any number of times, including concurrently.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace LorveRia.Shell
{
	/// <summary>
	/// ClassInterfaceType.None stops the runtime from generating a class interface for COM clients,
	/// so the public methods are not exposed through an automatic dispatch interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class HtmlDocumentEventSink
	{
		/// <summary>
		/// This runs once, before the first instance is built. If Initialize throws, every later
		/// use of the type fails with TypeInitializationException rather than retrying.
		/// </summary>
		static HtmlDocumentEventSink()
		{
			RuntimeBootstrap.Instance.Initialize();
		}
		/// <summary>
		/// Only code in this assembly can create the sink, and creating one runs the static
		/// constructor first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HtmlDocumentEventSink()
		{
		}
		/// <summary>
		/// NoInlining keeps each handler as its own method and call frame even though its body is
		/// trivial and the JIT could otherwise inline it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp()
		{
			// No bool handler here ever returns false, so a caller that checks the result always
			// gets the accepting answer.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondblclick()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress()
		{
			return true;
		}

		/// <summary>
		/// The void handlers are empty, so calling one only costs the call itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup()
		{
		}

		/// <summary>
		/// The result is a constant, so nothing here can tell a caller to cancel a selection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange()
		{
		}

		/// <summary>
		/// The drag handlers split into two kinds: ondrag, ondragenter, ondragover and ondrop
		/// return true, while ondragend and ondragleave return nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeupdate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onafterupdate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onerrorupdate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragend()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragenter()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragover()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop()
		{
			return true;
		}

		/// <summary>
		/// The cut, copy and paste handlers all return true, and each "before" handler matches the
		/// handler that follows it. Changing one without the other would make them answer
		/// differently.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecut()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncut()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecopy()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncopy()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforepaste()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onbeforeeditfocus()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage()
		{
		}

		/// <summary>
		/// The activation pair also returns true, while onactivate and ondeactivate further down
		/// return nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave()
		{
		}

		/// <summary>
		/// Of the mouse handlers, only this one returns a value; the other mouse handlers are void.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate()
		{
		}

		/// <summary>
		/// These focus handlers, like onfocus and onblur above them, take no arguments and read no
		/// state, so they cannot tell one focus change from another.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout()
		{
		}
	}
}
