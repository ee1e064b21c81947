using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class PagePropertyBag
    {
        public enum eOperationalState
        {
            Unknown,
            Enabled,
            Disabled
        }

        /// <summary>
        /// On/off of the page from the OFF bit of its cached STATUS_BYTE; Unknown when the page
        /// has no STATUS_BYTE.
        /// </summary>
        public eOperationalState OperationalState
        {
            get
            {
                if (!HasFieldValue(CltPmbusCommand.STATUS_BYTE.Name))
                {
                    return eOperationalState.Unknown;
                }
                StatusByte status = StatusByte.Create(GetFieldValue(CltPmbusCommand.STATUS_BYTE.Name).CurrentValue.ByteValue);
                return status.Off ? eOperationalState.Disabled : eOperationalState.Enabled;
            }
        }
    }
}
