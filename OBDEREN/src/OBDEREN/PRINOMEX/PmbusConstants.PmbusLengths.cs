namespace OBDEREN.PRINOMEX
{
    public partial class PmbusConstants
    {
        /// <summary>
        /// Lengths of PMBus data pieces.
        /// </summary>
        public enum PmbusLengths
        {
            Nibble,
        }
    }
}
