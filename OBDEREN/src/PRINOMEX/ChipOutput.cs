using System.Security.Permissions;


namespace PRINOMEX
{
    /// <summary>
    /// This class contains an ordered pair from a chip in a chip group to an output or rail on that chip from the
    /// set ouf outputs that group of chips regulates.
    /// </summary>
    public class ChipOutput
    {
        /// <summary>
        /// Index of the chip within the group's chip list.
        /// </summary>
        private int _chipRef;
        /// <summary>
        /// Index of the output or rail on that chip.
        /// </summary>
        private int _outputRef;
    }
}
