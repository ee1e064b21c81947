/*
 * Declares kernel32 FormatMessage and its FORMAT_MESSAGE_FROM_SYSTEM flag, used to turn a Win32
 * error code into the system's message text, with GetErrorMessage taking a description string to
 * add to that text.
 */
using ShellApplication.Utilities;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ShellApplication.Utilities
{
    /**
     * Allows you to query for a Win32 error message
     * using the Win32 API from C#
     */
    sealed class Win32ErrorMessage
    {
        /// <summary>
        /// Tells FormatMessage to look the message id up in the system message table.
        /// </summary>
        internal const short FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;

        /// <summary>
        /// CharSet.Auto selects the Unicode FormatMessageW entry point on current Windows versions.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static internal extern int FormatMessage(
            int dwFlags,
            ref long lpSource,
            int dwMessageId,
            int dwLanguageId,
            string lpBuffer,
            int nSize,
            int Arguments);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetErrorMessage(string errorDescriptionOverlay)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Win32ErrorMessage()
        {
        }
    }
}
