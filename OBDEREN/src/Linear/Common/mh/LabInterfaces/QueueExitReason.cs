using System.Timers;

namespace Linear.common.mh.LabInterfaces
{
    /// <summary>
    /// Record contains information about the reason a step or sequence exits.  Steps can exit
    /// because of a user abort request, a fault decision, or a specific routing decision based
    /// on a step or queue reason.
    /// </summary>
    public class QueueExitReason
    {
        /// <summary>
        /// True if reason is a fault
        /// </summary>
        bool fault;

        /// <summary>
        /// Reason id code
        /// </summary>
        int reason;

        /// <summary>
        /// Step Reason if any
        /// </summary>
        int step;

        /// <summary>
        /// Constructor
        /// </summary>
        public QueueExitReason()
        {
            // All zeros means no fault, reason 0, and no associated step.
            fault = false;
            reason = 0;
            step = 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fault">True if reason is a fault</param>
        /// <param name="reason">Reason id code</param>
        /// <param name="step">Step reason, 0 if reason not available or not associated with a step</param>
        public QueueExitReason(bool fault, int reason, int step)
        {
            // The values are stored unchecked; any int is accepted for reason and step.
            this.fault = fault;
            this.reason = reason;
            this.step = step;
        }


        /// <summary>
        /// True if fault
        /// </summary>
        public bool Fault
        {
            get { return fault; }
            set { fault = value; }
        }

        /// <summary>
        /// Reason code if fault
        /// </summary>
        public int Reason
        {
            // This holds whatever code was given, whether or not Fault is true.
            get { return reason; }
            set { reason = value; }
        }

        /// <summary>
        /// Step reason if available
        /// </summary>
        public int Step
        {
            // 0 means no step is associated with this exit.
            get { return step; }
            set { step = value; }
        }
    } 
}
