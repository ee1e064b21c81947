/*
 * Implements DWebBridgeEvents with handlers that do nothing: void methods return at once, and
 * onkeypress, ondblclick and onclick each return true. With ClassInterfaceType.None, COM callers
 * reach the object only through that interface.
 */
namespace mshtml
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class DWebBridgeEvents_SinkHelper : DWebBridgeEvents
    {
        /// <summary>
        /// Internal and empty: only this assembly can create an instance, and no state is set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DWebBridgeEvents_SinkHelper()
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
        public void onreadystatechange()
        {
        }

        /// <summary>
        /// The string and object parameters are received but never read, so any values, including
        /// null, are accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscriptletevent(string a, object b)
        {
        }
    }
}
