namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// bit in a 1-wire decode Frame
    /// </summary>
    public class FrameBit : ITimedItem
    {
        /// <summary>
        /// the value of the bit
        /// </summary>
        public bool Value;


        /// <summary>
        /// The end time is only ever the start time here, since the constructor sets it to the
        /// start and nothing else writes it.
        /// </summary>
        double mEndTimeMs;
        double mTimeMs;

        /// <summary>
        //////// construct
        /// </summary>
        /// <param name="value">the value of the bit</param>
        /// <param name="timeMs">the start time of the bit</param>
        public FrameBit(bool value, double timeMs)
        {
            Value = value;
            mTimeMs = timeMs;
            mEndTimeMs = timeMs; // default end time is start.
        }

        /// <summary>
        /// the stat time
        /// </summary>
        public double TimeMs
        {
            get { return mTimeMs; }
        }
        /// <summary>
        /// the end time
        /// </summary>
        public double EndTimeMs
        {
            get { return mEndTimeMs; }
        }


        /// <summary>
        /// debug
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // One character per bit, so a list of bits prints as a run of 0s and 1s.
            if (Value == false)
                return "0";
            else
                return "1";
        }
    }

}
