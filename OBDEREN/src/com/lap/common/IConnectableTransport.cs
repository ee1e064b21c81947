/*
 * Internal contract for a transport that connects, disconnects and holds an AutoConnect flag.
 */
namespace com.lap.common
{
    internal interface IConnectableTransport
    {
        bool AutoConnect { get; set; }
        void Connect();
        void Disconnect();
    }
}
