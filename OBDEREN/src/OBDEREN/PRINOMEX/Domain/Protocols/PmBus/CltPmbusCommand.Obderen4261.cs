namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusCommand
    {
        /// <summary>
        /// The entry the 4261 fault and status registers add to their production-file fields.
        /// </summary>
        public class Obderen4261
        {
            public const string PMBUS_SCALE0 = "PMBUS_SCALE0";
        }
    }
}
