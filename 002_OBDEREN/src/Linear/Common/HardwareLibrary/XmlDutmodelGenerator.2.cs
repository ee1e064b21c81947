using System;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Diagnostics.CodeAnalysis;

namespace Linear.Common.HardwareLibrary
{
  public partial class XmlDutmodelGenerator
  {
    #region ReadOnlyReg (Byte, Word) wrappers

    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Pattern requires this.")]
    public class ReadOnlyRegFieldByte : ReadOnlyRegField<byte>, IReadRegByte
    {
    }

    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Pattern requires this.")]
    public class ReadOnlyRegFieldWord : ReadOnlyRegField<UInt16>, IReadRegWord
    {
    }

    #endregion

    #region ReadWriteReg (Byte, Word) wrappers

    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Pattern requires this.")]
    public class ReadWriteRegFieldByte : ReadWriteRegField<byte>, IReadWriteRegByte
    {
      /// <summary>
      /// X is not stored: the getter always returns 0 and assignments are discarded.
      /// </summary>
      public int X
      {
        get { return 0; }
        set { }
      }
    }

    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Pattern requires this.")]
    public class ReadWriteRegFieldWord : ReadWriteRegField<UInt16>, IReadWriteRegWord
    {
    }

    #endregion

    #region Level 3: Xdr Type Register States ///////////////////////////////////////////////////////////////////////////////////////

    public interface IReadRegByte : IReadReg<byte>
    {
    }

    public interface IReadRegWord : IReadReg<UInt16>
    {
    }

    /// <summary>
    /// Each read-write interface also extends the read-only interface of the same width, so a
    /// writable register can be passed wherever a readable one is expected.
    /// </summary>
    public interface IReadWriteRegByte : IReadWriteReg<byte>, IReadRegByte
    {
    }

    public interface IReadWriteRegWord : IReadWriteReg<UInt16>, IReadRegWord
    {
    }

    /// <summary>
    /// Open generic base; the Byte and Word classes above only fix T to byte or UInt16 and add the
    /// matching width-specific interface.
    /// </summary>
    public class ReadOnlyRegField<T> : IReadReg<T>
    {
    }

    /// <summary>
    /// WriteNow and WriteNext are separate auto-properties that share no storage; setting one does
    /// not change the other.
    /// </summary>
    public class ReadWriteRegField<T> : ReadOnlyRegField<T>, IReadWriteReg<T>
    {
      public T WriteNow
      {
        get;
        set;
      }

      public T WriteNext
      {
        get;
        set;
      }
    }


    #endregion //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
  }
}
