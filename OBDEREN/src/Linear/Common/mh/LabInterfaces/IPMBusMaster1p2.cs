/*
 * Extends the SMBus 2.0 master with the ExcludeStop and WP flags and a write of one data byte that
 * carries no command code.
 */
namespace Linear.common.mh.LabInterfaces
{
  public interface IPMBusMaster1p2: ISMBusMaster2p0
  {
    #region Basic
    bool ExcludeStop { get; set; }
    bool WP { get; set; }
    #endregion Basic

    #region PMBus Specific
    void WriteByteNoCommand(byte sevenBitAddr, byte dataByte);
    #endregion PMBus Specific

  }
}
