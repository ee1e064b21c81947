/*
 * Lets a transport connect and disconnect explicitly, or be flagged to connect automatically.
 */
namespace Linear.Common.Interfaces
{
    public interface IConnectableTransport
    {
        bool AutoConnect { get; set; }
        void Connect();
        void Disconnect();
    }
}
