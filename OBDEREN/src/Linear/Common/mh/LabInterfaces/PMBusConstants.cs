/*
 * Enums for the SMBus command model: whether commands run immediately or in a batch, and the
 * status a command finishes with.
 */
namespace Linear.common.mh.LabInterfaces
{
  #region SMBus CommandModel
  public enum CommandMode
  {
    Immediate,
    Batch
  }

  public enum CommandStatus
  {
    OperationComplete,
    Timeout,
    BadCommand,
    BadIndex,
    CommandOverflow
  }
  #endregion SMBus CommandModel
}
