/*
 * Provides empty handlers for object and data-binding events: bool handlers return true and void
 * handlers do nothing. There are no fields or shared state, so calls can arrive in any order. A
 * static constructor makes the bootstrap call once before first use, as in the document sink.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace LorveRia.Shell.Browser;

[ClassInterface(ClassInterfaceType.None)]
internal sealed class HtmlObjectEventSink
{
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

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool onerror()
    {
        // Returns true without reading any error detail, since the handler takes no parameters.
        return true;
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

    /// <summary>
    /// Internal, so only this assembly can build an instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal HtmlObjectEventSink()
    {
    }

    static HtmlObjectEventSink()
    {
        // Runs at most once for the type, before the constructor first builds an instance.
        RuntimeSupport.Bootstrap.Initialize();
    }
}
