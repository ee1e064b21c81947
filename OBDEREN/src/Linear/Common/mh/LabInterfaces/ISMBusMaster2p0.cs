using System;

namespace Linear.common.mh.LabInterfaces
{
  /// <summary>
  /// One implementer serves both byte and ushort command codes; ReadARA, SMBAlertActive, PecEnabled
  /// and BusSpeed are properties here but methods in lap.ISMBus1p1.
  /// </summary>
  public interface ISMBusMaster2p0
  {
    /// <summary>
    /// Handles the quick command.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <param name="read">if set to <c>true</c> [read].</param>
    void QuickCommand(int address, bool read);

    /// <summary>
    /// Handles the Send Byte command.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <param name="command">The command to send.</param>
    void SendCommand(int address, byte command);

    /// <summary>
    /// Receives the byte.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <returns>The received byte.</returns>
    byte ReceiveByte(int address);

    /// <summary>
    /// Writes the byte.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <param name="register">The register.</param>
    /// <param name="wrData">The wr data.</param>
    void WriteByte(int address, byte register, byte wrData);

    /// <summary>
    /// Writes the word.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <param name="register">The register.</param>
    /// <param name="wrData">The wr data.</param>
    void WriteWord(int address, byte register, ushort wrData);

    /// <summary>
    /// Writes the block.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <param name="register">The register.</param>
    /// <param name="wrData">The wr data.</param>
    void WriteBlock(int address, byte register, byte[] wrData);

    /// <summary>
    /// Reads the byte.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <param name="register">The register.</param>
    /// <returns>The read byte.</returns>
    byte ReadByte(int address, byte register);

    /// <summary>
    /// Reads the word.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <param name="register">The register.</param>
    /// <returns>The read word.</returns>
    ushort ReadWord(int address, byte register);

    /// <summary>
    /// Reads the block.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <param name="register">The register.</param>
    /// <returns>The read block.</returns>
    byte[] ReadBlock(int address, byte register);

    /// <summary>
    /// Processes the call.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <param name="register">The register.</param>
    /// <param name="wrData">The wr data.</param>
    /// <returns>The read data.</returns>
    ushort ProcessCall(int address, byte register, ushort wrData);

    /// <summary>
    /// Gets the read ARA.
    /// </summary>
    int ReadARA { get; }

    /// <summary>
    /// Gets a value indicating whether [SMB alert active].
    /// </summary>
    /// <value><c>true</c> if [SMB alert active]; otherwise, <c>false</c>.</value>
    bool SMBAlertActive { get;}

    /// <summary>
    /// Gets or sets a value indicating whether [PEC enabled].
    /// </summary>
    /// <value><c>true</c> if [PEC enabled]; otherwise, <c>false</c>.</value>
    bool PecEnabled { get; set; }

    /// <summary>
    /// Gets or sets the bus speed.
    /// </summary>
    /// <value>The bus speed.</value>
    int BusSpeed { get; set; }

    bool AddSdaNoiseGlitch { get; set; }

    /// <summary>
    /// Bytes go out exactly as given; stop chooses whether a STOP condition ends the sequence or
    /// the bus stays held for the next transfer.
    /// </summary>
    void SendRawByteSequence(byte[] bytesToSend, bool stop);

    #region Added for MH4 PMBus operations
    /// <summary>
    /// Repeats the read until the device acknowledges or timeout runs out.
    /// </summary>
    byte ReadByteUntilACK(int address, byte register, int timeout);
    /// <summary>
    /// mask picks the bits compared with maskData; mask 0x40 with maskData 0x40 waits for bit 6 to
    /// read 1, mask 0x40 with 0x00 for it to read 0.
    /// </summary>
    byte ReadByteLoopMask(int address, byte register, int timeout, byte mask, byte maskData);
    ushort ReadWordLoopMask(int address, byte register, int timeout, ushort mask, ushort maskData);
    #endregion

    #region Added for PMBus 3.0
    /// <summary>
    /// These share names with the byte overloads; a byte-typed or in-range constant register binds
    /// to the byte version, so pass a ushort variable to reach these.
    /// </summary>
    void SendCommand(int address, ushort command);
    void WriteByte(int address, ushort register, byte wrData);
    void WriteWord(int address, ushort register, ushort wrData);
    void WriteBlock(int address, ushort register, byte[] wrData);
    byte ReadByte(int address, ushort register);
    ushort ReadWord(int address, ushort register);
    byte[] ReadBlock(int address, ushort register);
    ushort ProcessCall(int address, ushort register, ushort wrData);

    byte ReadByteUntilACK(int address, ushort register, int timeout);
    byte ReadByteLoopMask(int address, ushort register, int timeout, byte mask, byte maskData);
    ushort ReadWordLoopMask(int address, ushort register, int timeout, ushort mask, ushort maskData);
    #endregion
  }
}
