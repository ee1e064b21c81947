/*
 * Declares an internal sealed class whose parameterless methods, named after document events, do
 * nothing. Each void method returns at once, and each bool method returns the constant true
 * without reading any input. The class has no fields or shared state, so its methods can be called
 * in any order, any number of times, and always give the same result. ClassInterface(None) stops
 * COM interop from generating a class interface, and every member carries NoInlining so the JIT
 * keeps each one as a separate call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Browser
{
	/// <summary>
	/// The class has no fields, so one instance carries no state between calls. Because no class
	/// interface is generated, these public methods are not published to COM through an automatic
	/// dispatch or dual interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class HtmlDocumentEventSink
	{
		/// <summary>
		/// The constructor is internal, so only code in the same assembly can create an instance.
		/// It sets nothing up, and the instance is ready as soon as it is built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HtmlDocumentEventSink()
		{
		}

		/// <summary>
		/// This void handler and the other void ones have empty bodies, so a call has no side
		/// effect and cannot throw from its own code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onerror()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onload()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusout()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocusin()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondeactivate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onactivate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel()
		{
			// The result is fixed at true and does not depend on the wheel movement or any other
			// event data.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseleave()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseenter()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresizeend()
		{
		}

		/// <summary>
		/// This pairs with onresizeend, which does nothing, so the start and end of a resize have
		/// no observable effect here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onresizestart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmoveend()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmovestart()
		{
			return true;
		}

		/// <summary>
		/// The true result is constant, so this method never reports false for any selection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontrolselect()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmove()
		{
		}

		/// <summary>
		/// Both the before-activate and before-deactivate handlers return true, so neither ever
		/// returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeactivate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforedeactivate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpage()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlayoutcomplete()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onbeforeeditfocus()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onreadystatechange()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void oncellchange()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsinserted()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowsdelete()
		{
		}

		/// <summary>
		/// The context-menu, clipboard and drag handlers from here to ondrag all follow the same
		/// pattern and return true unconditionally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onpaste()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforepaste()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncopy()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecopy()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncut()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforecut()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrop()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragleave()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragover()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragenter()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondragend()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondrag()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onresize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onblur()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfocus()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onscroll()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onpropertychange()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onlosecapture()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetcomplete()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondataavailable()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ondatasetchanged()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onrowenter()
		{
		}

		/// <summary>
		/// onrowexit, onerrorupdate and onbeforeupdate each return true, while the data handlers
		/// around them return nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onrowexit()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onerrorupdate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onafterupdate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onbeforeupdate()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondragstart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onfilterchange()
		{
		}

		/// <summary>
		/// The result does not depend on what is being selected. Changing it to false would change
		/// the result for every selection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onselectstart()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseup()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousedown()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmousemove()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseover()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onmouseout()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeyup()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onkeydown()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onkeypress()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ondblclick()
		{
			return true;
		}

		/// <summary>
		/// onkeypress, ondblclick, onclick and onhelp are the last bool members, and all four
		/// return true unconditionally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onclick()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onhelp()
		{
			return true;
		}
	}
}
