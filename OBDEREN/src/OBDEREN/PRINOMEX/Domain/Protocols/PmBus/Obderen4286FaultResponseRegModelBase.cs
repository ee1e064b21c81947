/*
 * Defines the shared layout of a fault-response register with three bit fields, for shutdown
 * action, retry and delay, together with the enums their values map to. The static constructor
 * builds the field definitions once, and calcFields hands them to the base constructor. Every
 * derived model therefore reads and writes these same definitions against its own inherited data
 * value.
 */
using System;
using System.Text;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen4286FaultResponseRegModelBase : RegisterModelLongFieldsBase
    {
        public Obderen4286FaultResponseRegModelBase(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        // shutdown
        public enum eCurrentFaultShutdownAction
        {
            Ignore = 0,
            Unsupported = 1,
            DeglitchedOff = 2,
            ImmediateOff = 3
        }

        public enum eFaultDelay
        {
            Delay0 = 0,
            Delay1 = 1,
            Delay2 = 2,
            Delay3 = 3,
            Delay4 = 4,
            Delay5 = 5,
            Delay6 = 6,
            Delay7 = 7
        }

        /// <summary>
        /// Each label shows its member's three-bit pattern, and the eight members cover every
        /// pattern of a three-bit field.
        /// </summary>
        public enum eFaultRetryAction
        {
            [PropertyValueDisplayedAs("(3'b 000) No Retry (latch off)")]
            No_Retry = 0,
            [PropertyValueDisplayedAs("(3'b 001) 1 Retry")]
            Retry_1_Time = 1,
            [PropertyValueDisplayedAs("(3'b 010) 2 Retries")]
            Retry_2_Times = 2,
            [PropertyValueDisplayedAs("(3'b 011) 3 Retries")]
            Retry_3_Times = 3,
            [PropertyValueDisplayedAs("(3'b 100) 4 Retries")]
            Retry_4_Times = 4,
            [PropertyValueDisplayedAs("(3'b 101) 5 Retries")]
            Retry_5_Times = 5,
            [PropertyValueDisplayedAs("(3'b 110) 6 Retries")]
            Retry_6_Times = 6,
            [PropertyValueDisplayedAs("(3'b 111) Infinite Retry")]
            Infinite_Retry = 7
        }

        public enum eFaultShutdownAction
        {
            Ignore = 0,
            Deglitched_Off = 1,
            Immediate_Off = 2,
            Inhibit = 3
        }

        private static FieldDefLong[] _FieldDefLongs;

        protected static FieldDefLong fieldShutdownAction;
        protected static FieldDefLong fieldRetry;
        protected static FieldDefLong fieldDelay;

        /// <summary>
        /// Calling the static calcFields from a constructor argument first runs this static
        /// constructor, so all three definitions are non-null when the array is built. The second
        /// arguments match the label widths: 2 bits for shutdown, and 3 bits for retry.
        /// </summary>
        static Obderen4286FaultResponseRegModelBase()
        {
            fieldShutdownAction = new FieldDefLong(7, 2);
            fieldRetry = new FieldDefLong(5, 3);
            fieldDelay = new FieldDefLong(2, 3);
        }

        /// <summary>
        /// The base returns false, and derived classes can override it to return true.
        /// </summary>
        protected virtual bool isCurrent
        {
            get { return false; }
        }

        /// <summary>
        /// Returns the same fixed text whatever the field contents are.
        /// </summary>
        public override string ValueString
        {
            get
            {
                string output = Converter.GetString(124202);
                return output;
            }
        }

        /// <summary>
        /// Rebuilds the static array on each construction, in the order shutdown action, retry,
        /// delay.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] { fieldShutdownAction, fieldRetry, fieldDelay };
            return _FieldDefLongs;
        }
    }
}
