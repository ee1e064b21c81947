using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// This class provides a helper for printing a table that matches between the FaultLogReadLoopObderen2978 values and the headers for display.
    /// </summary>
    public class PartialFaultLogReadLoopObderen2978
    {
        /// <summary>
        /// Every member forwards to this instance; the wrapper adds only a fixed range and a
        /// channel mask.
        /// </summary>
        private FaultLogReadLoopObderen2978 _faultLogReadLoop;
        private int _startValid;
        private int _lastValid;
        /// <summary>
        /// The mask is set at construction and never changes, so every call that takes it filters
        /// channels the same way for the life of the wrapper.
        /// </summary>
        private e8ChannelBitMask _hiResChanMask;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="faultLogReadLoop">FaultLogReadLoopObderen2978. The Valid range taken from here.</param>
        public PartialFaultLogReadLoopObderen2978(FaultLogReadLoopObderen2978 faultLogReadLoop, e8ChannelBitMask hiResChanMask)
        {
            this._faultLogReadLoop = faultLogReadLoop;
            // Minus one marks the range as unset, and the same pair goes to every forwarded call.
            _startValid = -1;
            _lastValid = -1;
            _hiResChanMask = hiResChanMask;
        }

        /// <summary>
        /// Constructs with valid values.
        /// </summary>
        /// <param name="faultLogReadLoop">FaultLogReadLoopObderen2978. This value is used to determine what printing style we are doing.</param>
        /// <param name="startValid">This value overrides the FaultLogReadLoopObderen2978 StartValid</param>
        /// <param name="lastValid">This value overrides the FaultLogReadLoopObderen2978 LastValid</param>
        /// <param name="hiResChanMask">This masks out the number of channels to print.</param>
        public PartialFaultLogReadLoopObderen2978(FaultLogReadLoopObderen2978 faultLogReadLoop, int startValid, int lastValid, e8ChannelBitMask hiResChanMask) :
            this(faultLogReadLoop, hiResChanMask)
        {
            // The range is stored after the chained constructor has set the mask, and these values
            // are not checked against the loop's own range.
            _startValid = startValid;
            _lastValid = lastValid;
        }

        /// <summary>
        /// The base class for this object containing all the fault log information.
        /// </summary>
        public FaultLogReadLoopObderen2978 FaultLogReadLoop
        {
            get { return _faultLogReadLoop; }
        }

        /// <summary>
        /// This gives the header format with range and channel information.
        /// </summary>
        /// <returns>string. A C-string that formats the FaultLogReadLoop in a particular Excel (like) structure.</returns>
        public string HeaderFormat
        {
            // Unlike PositionLastName, ToString and ToTimeTableString, the header call receives no
            // channel mask, so header columns are not filtered by it.
            get { return _faultLogReadLoop.HeaderFormat(_startValid, _lastValid); }
        }

        /// <summary>
        /// This gives the last compairable named format with range and channel information.
        /// </summary>
        /// <returns>string. A C-string that formats the FaultLogReadLoop with the last named data in the list.</returns>
        public string PositionLastName
        {
            // The mask is passed here as in ToString, so the last name follows the same channel
            // filtering as the row text.
            get { return _faultLogReadLoop.PositionLastName(_startValid, _lastValid, _hiResChanMask); }
        }

        /// <summary>
        /// Gets the string corresponding to the valid data.
        /// </summary>
        /// <returns>string. A comma sepertated string with all the requested valid data.</returns>
        public override string ToString()
        {
            return _faultLogReadLoop.ToStringValid(_startValid, _lastValid, _hiResChanMask);
        }

        /// <summary>
        /// This function creates a string with all valid data.  It returns once a one of the valid data is hit.
        /// </summary>
        /// <param name="time">float ref. The time is synthesized from the calculated index. Too input is lastvalid</param>
        /// <returns>string. A string of the valid data points.</returns>
        public string ToTimeTableString(ref float time)
        {
            // The time is passed by reference with the same range and mask as ToString, so time
            // rows follow the same channel filtering; reuse one variable across rows.
            return _faultLogReadLoop.ToTimetableStringValid(ref time, _startValid, _lastValid, _hiResChanMask);
        }

        /// <summary>
        /// This function returns a status object based on the string: TON, TOFF Duration, Rise, Or Fall.
        /// </summary>
        /// <param name="name">string. TON, TOFF Duration, Rise, Or Fall.</param>
        /// <returns>Status. The status object is an OBDEREN PMBus structure with column information. While it is possible to update this object, its not recomenned.</returns>
        public IPrintableStatusObject GetValidObject(string name)
        {
           // Only the name and range are passed here; the channel mask does not reach the status
           // lookup.
           return FaultLogReadLoop.GetValidStatusObject(name, _startValid, _lastValid);
        }
    }
}
