/*
 * Text command stream to an instrument: connect by a full address string, write or query strings,
 * clear the device, and set a timeout in milliseconds.
 */
namespace Linear.common.mh.LabInterfaces
{
  public interface IInstrumentStream
  {
    void Connect(string fullAddress);
    void Disconnect();
    void Write(string str);
    string Query(string str);
    void DeviceClear();
    long TimeoutMs { get; set; }
    string FullAddress { get; }
  }
}
