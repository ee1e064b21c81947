/*
 * Holds two serializable enums: the kinds of register field (raw bits, a choice or read-only) and
 * the bus access protocols used to reach a register.
 */
using System;

namespace Linear.Common.RegisterMapping
{
  [Serializable]
  public enum eFieldType
  {
    RawBits,
    Choice,
    ReadOnly,
  }

  [Serializable]
  public enum eProtocol
  {
    ReadByte,
    ReadWriteByte,
    ReadWord,
    ReadWriteWord,
    SendCommand,
  }
}
