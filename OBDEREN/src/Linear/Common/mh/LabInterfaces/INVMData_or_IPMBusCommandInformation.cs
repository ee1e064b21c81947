/*
 * Describes a PMBus device's command table and the values stored for it. For each command
 * location, callers can ask whether it is defined and paged, its data type and its maximum block
 * length. They can also get or set its value as a byte, word or block. Most accessors have a
 * second overload that takes a page byte. INVMData adds the raw word array and a packing code.
 */
using System;

namespace Linear.common.mh.LabInterfaces
{
  public enum PMBusDataType
  {
    Command,
    Byte,
    Word,
    Block
  }

  public interface IPMBusDeviceCommandInformation
  {
    bool CommandDefined(int commandLocation);

    bool CommandPaged(int commandLocation);

    PMBusDataType CommandType(int commandLocation);

    int MaximumBlockLength(int commandLocation);

    int MaximumBlockLength(int commandLocation, byte page);

    int NPages { get; }

    byte GetCommandByte(int commandLocation);

    byte GetCommandByte(int commandLocation, byte page);

    ushort GetCommandWord(int commandLocation);

    ushort GetCommandWord(int commandLocation, byte page);

    byte[] GetCommandBlock(int commandLocation);

    byte[] GetCommandBlock(int commandLocation, byte page);

    void SetCommandByte(int commandLocation, byte data);

    void SetCommandByte(int commandLocation, byte page, byte data);

    void SetCommandWord(int commandLocation, ushort data);

    void SetCommandWord(int commandLocation, byte page, ushort data);

    void SetCommandBlock(int commandLocation, byte[] data);

    void SetCommandBlock(int commandLocation, byte page, byte[] data);

    void GenerateLtProdFile(ushort[] allNvmDumpData,string fileName);
  }

  public interface INVMData: IPMBusDeviceCommandInformation
  {
    ushort[] WordData { get; }

    ushort PackingCode { get; }
  }
}
