/*
 * Basic SMBus transactions, each addressed by a device address and a one-byte register. It also
 * has SMBus 1.1 alert, PEC and bus speed controls, which are methods rather than properties.
 */
namespace Linear.common.mh.LabInterfaces.lap
{
  public interface ISMBus1p1
  {
    #region Basic
    void QuickCommand(int address, bool read);
    void SendCommand(int address, byte command);
    byte ReceiveByte(int address);
    void WriteByte(int address, byte register, byte wrData);
    void WriteWord(int address, byte register, ushort wrData);
    void WriteBlock(int address, byte register, byte[] wrData);
    byte ReadByte(int address, byte register);
    ushort ReadWord(int address, byte register);
    byte[] ReadBlock(int address, byte register);
    /// <summary>
    /// Writes a word to the register and returns the word that the device sends back in the same
    /// transaction.
    /// </summary>
    ushort ProcessCall(int address, byte register, ushort wrData);
    #endregion Basic

    #region SMBus 1.1
    int ReadARA();
    bool SMBAlertActive();

    bool IsPecEnabled();
    void SetPecEnabled(bool pecState);
    int GetBusSpeed();
    void SetBusSpeed(int busSpeed);
    #endregion SMBus 1.1
  }
}
