/*
 * Supplies document event handlers that do nothing: each bool handler returns true and each void
 * handler has an empty body. Handlers take no arguments, so they read nothing about the event that
 * reached them. The class has no fields and shares no state, so the handlers can be called in any
 * order. A static constructor makes a bootstrap call before the type is first used.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace LorveRia.Shell.Browser;

/// <summary>
/// ClassInterfaceType.None stops a class interface being generated for COM callers, so COM sees
/// only interfaces the class implements.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal sealed class HtmlDocumentEventSink
{
	/// <summary>
	/// NoInlining, set on every member here, keeps each handler a separate call target that the JIT
	/// will not fold into its caller.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool onbeforedeactivate()
	{
		// Returns true unconditionally, so a caller acting on the result always gets the same
		// answer.
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool onbeforeactivate()
	{
		return true;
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
	public void onfocusout()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void onfocusin()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool onmousewheel()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool oncontrolselect()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void onselectionchange()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void onbeforeeditfocus()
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
	public void onpropertychange()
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

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool onstop()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool oncontextmenu()
	{
		// The context menu handler likewise returns true without inspecting anything.
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool onerrorupdate()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool onselectstart()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool ondragstart()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void onrowenter()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool onrowexit()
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
	public void onreadystatechange()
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
	public void onmouseup()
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
	public bool onkeypress()
	{
		return true;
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
	public bool ondblclick()
	{
		return true;
	}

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
	/// Being internal, this constructor lets only code in this assembly create a sink, and it sets
	/// nothing because the class has no fields.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal HtmlDocumentEventSink()
	{
	}

	static HtmlDocumentEventSink()
	{
		// The CLR runs this static constructor once, before the first instance is created or any
		// static member is used, so this call comes before every handler call on the type.
		RuntimeSupport.Bootstrap.Initialize();
	}
}
