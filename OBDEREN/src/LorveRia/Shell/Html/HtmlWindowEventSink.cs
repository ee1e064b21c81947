using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LorveRia.Shell.Html
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from getting a generated class interface for this type.
    /// Every handler is empty, so the page's own handling runs unchanged.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlWindowEventSink
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterprint()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onbeforeprint()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onbeforeunload()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onerror(string description, string url, int line)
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

        /// <summary>
        /// The return value reports whether the help request goes ahead. True never cancels it, so
        /// the default help action still runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onunload()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onload()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HtmlWindowEventSink()
        {
        }
    }

}
