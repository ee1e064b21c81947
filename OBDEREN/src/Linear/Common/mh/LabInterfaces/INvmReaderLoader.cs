/*
 * Moves stored data between this object and a device at a given bus address, either reading it in
 * or sending it out with or without PEC.
 */
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.LabInterfaces.lap;

namespace Linear.common.mh.LabInterfaces
{
  public interface INvmReaderLoader
  {
    void LoadFromDevice(ISMBusMaster2p0 master, int deviceAddress);
    void SendToDevice(ISMBusMaster2p0 master, int deviceAddress, bool withPEC);
  }
}
