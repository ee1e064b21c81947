/*
 * Supplies an object that implements the MSHTML image-element event interface, so it can serve as
 * the event sink for an img element while doing nothing with any event. Every handler declared
 * void returns at once. Every handler declared bool returns true, so the sink neither records
 * events nor refuses any. The type holds no state and needs no call order, and its constructor is
 * internal, so only code in the same assembly can create one.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Resources;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.Configuration;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection.Emit;
using Microsoft.Win32;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Management;
using System.Drawing.Printing;
using System.Windows.Forms.Design;
using System.Web.UI.Design.WebControls;
using mshtml;

namespace HtmlEvents {
	/// <summary>
	/// With ClassInterfaceType.None, COM interop generates no class interface for this type, so COM
	/// callers reach it only through HTMLImgEvents. That interface fixes the set of methods, so
	/// removing any handler here would stop the class compiling.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class ImageEventSink : HTMLImgEvents
	{
		/// <summary>
		/// NoInlining, which is applied to every member here, stops the JIT from inlining the
		/// method into its callers. The empty body means an aborted image load passes with no
		/// effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onabort()
		{
		}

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

		/// <summary>
		/// The bool handlers answer events whose result goes back to the host. Returning true makes
		/// no request to cancel, so wheel scrolling over the image proceeds normally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool onmousewheel()
		{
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
		/// Returns true like the other bool handlers, so selecting the image as a control is not
		/// refused by this sink.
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
		/// Changing any of these true returns to false would change the value handed back to the
		/// host for that event. Here, true leaves the context menu request unopposed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool oncontextmenu()
		{
            return true;
		}

		/// <summary>
		/// The paste, copy and cut handlers and their before-variants all return true. Clipboard
		/// actions on the image therefore meet no objection from this sink.
		/// </summary>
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

		/// <summary>
		/// The drop, dragover, dragenter and drag handlers return true, so a drag involving the
		/// image is never refused here. The void drag handlers ignore the event entirely.
		/// </summary>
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
		/// The data-binding handlers also return true. That keeps row exit, error update and before
		/// update unopposed when the image is bound to data.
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
		/// Returning true leaves selection starting on the image unhindered.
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
		/// Clicks reach this handler and are passed over with true. No click information is read or
		/// stored.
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

		/// <summary>
		/// The constructor has nothing to set up because the class declares no fields. Sharing one
		/// instance between several image elements therefore mixes no state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ImageEventSink()
		{
		}
	}
}
