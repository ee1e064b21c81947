/*
 * COM-imported style sheet interface exposing its disabled flag and CSS text as read-write
 * properties.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
  [Guid("3050F2E3-98B5-11CF-BB82-00AA00BDCE0B")]
  [TypeIdentifier]
  [ComImport]
  public interface IHTMLStyleSheet
  {
    /// <summary>
    /// Getter and setter are both bound to the same dispatch ID.
    /// </summary>
    [DispId(-2147418036)]
    bool disabled
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(-2147418036)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(-2147418036)]
      [param: In]
      set;
    }

    /// <summary>
    /// Marshaled as a BSTR in both directions, so callers pass ordinary strings.
    /// </summary>
    [DispId(1014)]
    string cssText
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1014)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1014)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
  }
}
