/*
 * Declares byte-wide and word-wide register interfaces by closing the generic IReadReg and
 * IReadWriteReg over byte and UInt16. Each read-write interface also extends the read-only
 * interface of the same width, so it can be passed wherever that read-only register is expected.
 */
using System;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Diagnostics.CodeAnalysis;

namespace Linear.Common.HardwareLibrary
{
  public partial class XmlDutmodelGenerator
  {
    #region Level 3: Xdr Type Register States ///////////////////////////////////////////////////////////////////////////////////////

    public interface IReadRegByte : IReadReg<byte>
    {
    }

    public interface IReadRegWord : IReadReg<UInt16>
    {
    }

    public interface IReadWriteRegByte : IReadWriteReg<byte>, IReadRegByte
    {
    }

    public interface IReadWriteRegWord : IReadWriteReg<UInt16>, IReadRegWord
    {
    }


    #endregion //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
  }
}
