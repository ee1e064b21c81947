/*
 * Defines an exception that only forwards its message and inner exception to System.Exception and
 * adds no state of its own. LicenseRequestSender throws it when reading the hardware value fails.
 * It catches it ahead of its general handler, so the message reaches the result without extra
 * formatting.
 */
using System;
using System.Runtime.Serialization;
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class HidRunException : Exception
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HidRunException() : base()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HidRunException(string message) : base(message)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HidRunException(string message, System.Exception inner) : base(message, inner)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected HidRunException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
