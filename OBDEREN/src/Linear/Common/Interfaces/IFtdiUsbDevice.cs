/*
 * Describes one USB adapter: its dongle type, description, serial number, COM port and raw flag
 * bits.
 */
namespace Linear.Common.Interfaces
{
    public interface IFtdiUsbDevice
    {
        eUsbDongleType DongleType { get; }
        string Description { get; }
        string SerialNumber { get; }
        string ComPort { get; }
        uint Flags { get; }
    }
}
