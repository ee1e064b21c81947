/*
 * Contract for objects that can connect, disconnect and be set to connect automatically.
 */
namespace Connections
{
    internal interface IConnectable
    {
        bool AutoConnect { get; set; }
        void Connect();
        void Disconnect();
    }
}
