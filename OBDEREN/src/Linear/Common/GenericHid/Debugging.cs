using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Linear.Common.GenericHid
{
	/// <summary>
	/// Turns the thread's last Win32 error into a readable message.
	/// </summary>
	internal sealed class Debugging
	{
		internal const Int16 FORMAT_MESSAGE_FROM_SYSTEM = 0x1000;

		/// <param name="dwFlags">Formatting options</param>
		/// <param name="lpSource">Location of the message definition  if the  flags don't include </param>
		/// <param name="dwMessageId">Message identifier for the requested message.</param>
		/// <param name="dwLanguageZId">Language identifier for the requested message.</param>
		/// <param name="lpBuffer">Pointer to a buffer that receives the null-terminated string that specifies the formatted message</param>
		/// <param name="nSize">Maximum number of characters to store in the output buffer,  if flags specifies </param>
		/// <param name="Arguments">Pointer to an array of values that are used as insert values in the formatted message.</param>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		internal static extern int FormatMessage(int dwFlags, ref long lpSource, int dwMessageId, int dwLanguageZId, string lpBuffer, int nSize, int Arguments);

        /// <summary>
        /// Must be called right after the failing API call, because any call in between can
        /// overwrite the last Win32 error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ResultOfAPICall(string functionName)
		{
			//API function failed
			int bufferLength = 0;
			int id = 0;
			string message = "";
			//Allocate the buffer
			message = new string(Convert.ToChar(0), 129);
			//Get the error code returned by the API call
			id = Marshal.GetLastWin32Error();
			//Get the text equivalent of the error
			Int64 lpSource = 0;
			// Writes at most 128 characters into the 129-character buffer, which leaves room for
			// the terminator. The return value is the number of characters written, or 0 on
			// failure.
			bufferLength = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, ref lpSource, id, 0, message, 128, 0);
			//Remove the end of line characters from the message
			if (bufferLength > 2)
			{
				// System messages end in CR LF. For example, a 25-character result keeps
				// characters 0 to 22.
				message = message.Remove(bufferLength - 2, 2);
			}
			//Build the message
			message = "API: " + functionName + ", Result: " + message + "API: " + functionName;
			return message;
		}
	}
}
