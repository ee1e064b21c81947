/*
 * COM-imported document interface adding style sheet access and creation over IHTMLDocument.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
    [TypeIdentifier]
    [ComImport]
    public interface IHTMLDocument2 : IHTMLDocument
    {
        /// <summary>
        /// new hides the inherited styleSheets member while keeping dispatch ID 1069.
        /// </summary>
        [DispId(1069)]
        new HTMLStyleSheetsCollection styleSheets
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1069)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Callers may omit both arguments; the index then defaults to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1071)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLStyleSheet createStyleSheet([In, MarshalAs(UnmanagedType.BStr)] string bstrHref = "", [In] int lIndex = -1);
    }
}
