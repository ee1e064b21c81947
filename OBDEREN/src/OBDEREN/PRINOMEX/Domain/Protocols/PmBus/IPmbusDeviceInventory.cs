
/*
 * Declares a device's settable manufacturer identity strings and its read-only PMBus revision
 * value.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IPmbusDeviceInventory
    {
        string MFR_ID { get; set; }

        string MFR_MODEL { get; set; }

        string MFR_REVISION { get; set; }

        ePmBusRevision PMBUS_REVISION { get; }
    }
}
