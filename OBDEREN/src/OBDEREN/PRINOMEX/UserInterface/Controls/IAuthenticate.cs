/*
 * Declares two COM interfaces, IAuthenticate and IServiceProvider, for interop with native code.
 * Each Guid must match the native interface ID exactly. With InterfaceIsIUnknown, the methods map
 * in declared order to vtable slots after IUnknown, so they must not be reordered.
 */
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    [ComImport(),
     Guid("79EAC9D0-BAF9-11CE-8C82-00AA004BA90B"),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
     ComVisible(false)]
    public interface IAuthenticate
    {
        /// <summary>
        /// PreserveSig hands back the native HRESULT as an int instead of turning failures into
        /// exceptions.
        /// </summary>
        [PreserveSig]
        int Authenticate(
             ref IntPtr phwnd,
             ref IntPtr pszUsername,
             ref IntPtr pszPassword);
    }

    /// <summary>
    /// Within this namespace this type takes precedence over System.IServiceProvider, even though
    /// System is imported.
    /// </summary>
    [ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
     ComVisible(false), Guid("6d5140c1-7436-11ce-8034-00aa006009fa")]
    public interface IServiceProvider
    {
        [PreserveSig]
        int QueryService(
            ref Guid guidService,
            ref Guid riid,
            ref IntPtr ppvObject);
    }

}
