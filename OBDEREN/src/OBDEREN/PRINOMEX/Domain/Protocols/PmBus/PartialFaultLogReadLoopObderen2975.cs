using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// This class provides a helper for printing a table that matches between the FaultLogReadLoopObderen2975 values and the headers for display.
    /// </summary>
    public class PartialFaultLogReadLoopObderen2975
    {
        /// <summary>
        /// Every member forwards to this instance, so the wrapper adds only a fixed range on top of
        /// it and holds no fault data of its own.
        /// </summary>
        private FaultLogReadLoopObderen2975 _faultLogReadLoop;
        private int _startValid;
        private int _lastValid;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="faultLogReadLoop">FaultLogReadLoopObderen2975. The Valid range taken from here.</param>
        public PartialFaultLogReadLoopObderen2975(FaultLogReadLoopObderen2975 faultLogReadLoop)
        {
            this._faultLogReadLoop = faultLogReadLoop;
            // Minus one marks the range as unset; the same pair is passed to every call, so
            // header, row and status lookups always agree on one range.
            _startValid = -1;
            _lastValid = -1;
        }

        /// <summary>
        /// Constructs with valid values.
        /// </summary>
        /// <param name="faultLogReadLoop">FaultLogReadLoopObderen2975. This value is used to determine what printing style we are doing.</param>
        /// <param name="startValid">This value overrides the FaultLogReadLoopObderen2975 StartValid</param>
        /// <param name="lastValid">This value overrides the FaultLogReadLoopObderen2975 LastValid</param>
        public PartialFaultLogReadLoopObderen2975(FaultLogReadLoopObderen2975 faultLogReadLoop, int startValid, int lastValid) :
            this(faultLogReadLoop)
        {
            // These values are stored as given and never checked against the loop's own range, so
            // callers must pass indexes that suit this loop.
            _startValid = startValid;
            _lastValid = lastValid;
        }

        /// <summary>
        /// The base class for this object containing all the fault log information.
        /// </summary>
        public FaultLogReadLoopObderen2975 FaultLogReadLoop
        {
            get { return _faultLogReadLoop; }
        }

        /// <summary>
        /// This gives the header format with range and channel information.
        /// </summary>
        /// <returns>string. A C-string that formats the FaultLogReadLoop in a particular Excel (like) structure.</returns>
        public string HeaderFormat
        {
            // Header and row text share the same start and last values, which keeps header columns
            // lined up with ToString output.
            get { return _faultLogReadLoop.HeaderFormat(_startValid, _lastValid); }
        }

        /// <summary>
        /// This gives the last compairable named format with range and channel information.
        /// </summary>
        /// <returns>string. A C-string that formats the FaultLogReadLoop with the last named data in the list.</returns>
        public string PositionLastName
        {
            get { return _faultLogReadLoop.PositionLastName(_startValid, _lastValid); }
        }

        /// <summary>
        /// Gets the string corresponding to the valid data.
        /// </summary>
        /// <returns>string. A comma sepertated string with all the requested valid data.</returns>
        public override string ToString()
        {
            // The row text uses the same range as HeaderFormat, so changing one range without the
            // other would misalign the table.
            return _faultLogReadLoop.ToStringValid(_startValid, _lastValid);
        }

        /// <summary>
        /// This function creates a string with all valid data.  It returns once a one of the valid data is hit.
        /// </summary>
        /// <param name="time">float ref. The time is synthesized from the calculated index. Too input is lastvalid</param>
        /// <returns>string. A string of the valid data points.</returns>
        public string ToTimeTableString(ref float time)
        {
            // The time value is passed by reference and can be changed by the loop, so callers
            // that build several rows should carry the same variable across calls.
            return _faultLogReadLoop.ToTimetableStringValid(ref time, _startValid, _lastValid);
        }

        /// <summary>
        /// This function returns a status object based on the string: TON, TOFF Duration, Rise, Or Fall.
        /// </summary>
        /// <param name="name">string. TON, TOFF Duration, Rise, Or Fall.</param>
        /// <returns>Status. The status object is an OBDEREN PMBus structure with column information. While it is possible to update this object, its not recomenned.</returns>
        public IPrintableStatusObject GetValidObject(string name)
        {
           // The name is handed on unchanged; matching it against status names and handling an
           // unknown name are left to the loop.
           return FaultLogReadLoop.GetValidStatusObject(name, _startValid, _lastValid);
        }
    }
}
