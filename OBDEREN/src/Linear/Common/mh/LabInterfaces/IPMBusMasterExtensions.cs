
/*
 * Adds extra bus master controls. These are a command mode, settable Run and Gpio states, and a
 * command queue that is executed and whose results are then collected. There are also loop, delay
 * and trigger steps, plus wait and exit conditions that compare masked inputs with an expected
 * byte.
 */
namespace Linear.common.mh.LabInterfaces
{
  public interface IPMBusMasterExtensions
  {
    #region CommandModelConfiguration
    /// <summary>
    /// Takes a value of CommandMode, either Immediate or Batch.
    /// </summary>
    CommandMode Mode { get; set; }
    #endregion CommandModelConfiguration

    #region Bus States
    bool Run0 { get; set; }
    bool Run1 { get; set; }
    bool Run2 { get;  set; }
    bool Run3 { get; set; }
    bool Gpio0b { get; set; }
    bool Gpio1b { get; set; }
    bool Gpio2b { get; set; }
    bool Gpio3b { get; set; }
    #endregion Bus States

    #region CommandModel
    /// <summary>
    /// Runs the queued commands and reports why the run ended as a QueueExitReason.
    /// </summary>
    QueueExitReason ExecuteCommandQueue();
    void Send();
    object[] GetResults();
    #endregion CommandModel

    #region CommandLoop/Delay/WaitFor
    void StartLoop(int count);
    void EndLoop();
    void Delay(int ms);
    byte TestGpo { get; set; }
    void Trigger();
    /// <summary>
    /// Each wait takes an expected byte, an input mask and a timeout, and returns an int.
    /// </summary>
    int WaitForEvent(byte expectedResult, byte inputMask, int timeout);
    byte TestEvent { get; }
    int WaitForGpio(byte expectedResult, byte inputMask, int timeout);
    int WaitForRun(byte expectedResult, byte inputMask, int timeout);
    bool ExitOnEvent(byte expectedResult, byte inputMask);
    bool ExitOnGpio(byte expectedResult, byte inputMask);
    bool ExitOnRun(byte expectedResult, byte inputMask);

    #endregion
  }
}
