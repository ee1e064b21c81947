/*
 * Callback signature that receives only a device address as an int.
 */
namespace Linear.common.mh.LabInterfaces
{
  public delegate void PMBusDeviceAddressEvent(int deviceAddress);
}
