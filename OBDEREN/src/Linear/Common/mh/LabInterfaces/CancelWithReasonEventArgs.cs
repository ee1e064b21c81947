/*
 * Event arguments whose Cancel flag follows a text reason: a non-empty reason cancels, and a null
 * or empty one does not. BaseReason flattens an exception chain into one string, innermost first.
 * ReasonException uses it to set the reason and Cancel together.
 */
using System.ComponentModel;
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces 
{
    /// <summary>
    /// Provides data for events on which can be canceled and a reason why given.
    /// </summary>
    public class CancelWithReasonEventArgs : CancelEventArgs
    {
        private string reason;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CancelWithReasonEventArgs() : base()
        {
            // Cancel is set explicitly, so an argument-free instance starts uncancelled with a
            // null reason.
            Cancel = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CancelWithReasonEventArgs( string reason ) : base()
        {
            this.reason = reason;
            // A null or empty reason leaves the event uncancelled; any other text cancels it.
            Cancel = !string.IsNullOrEmpty(reason);
        }

        /// <summary>
        /// Setting Reason recomputes Cancel, so assigning "" or null un-cancels. Setting Cancel
        /// directly afterwards does not change Reason.
        /// </summary>
        public string Reason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.reason; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.reason = value; Cancel = !string.IsNullOrEmpty(value);  }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BaseReason(System.Exception e)
        {
            string outBase = "";
            // The recursion writes the innermost exception first. An outer exception from source A
            // with message "x", wrapping one from B with "y", gives "[B]:y=>[A]:x".
            if (e.InnerException != null)
            {
                outBase = BaseReason(e.InnerException) + "=>" ;
            }

            outBase += String.Format("[{0}]:{1}", e.Source, e.Message);

            return outBase;
        }

        /// <summary>
        /// Sets the reason to be exception e, and sets cancel accordily
        /// </summary>
        public Exception ReasonException
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The property is write-only. Any non-null exception cancels, even one with an
                // empty message, and null clears both the flag and the reason.
                if (value != null)
                {
                    Cancel = true;
                    reason = CancelWithReasonEventArgs.BaseReason(value);
                }
                else
                {
                    Cancel = false;
                    reason = "";
                }
            }
        }
    }
}
