/*
 * Enums for how a device responds to faults, in two groups. General fault responses and current
 * fault responses each have a reason enum and a response type enum. Each enum has four members.
 */
namespace Linear.common.mh.LabInterfaces
{
  public enum PMBusFaultResponseReason
  {
    Continue,
    ContinueForDelay,
    Disable,
    DisableWhilePresent,
  }

  public enum FaultResponseType
  {
    ContinueWithoutInterruption,
    ContinueForDelayTime,
    Shutdown,
    ShutdownWhilePresent
  }

  public enum PMBusCurrentFaultResponseReason
  {
    Brickwall,
    BrickwallWhileIoutAboveUvLimit,
    BrickwallForDelayTime,
    Disable,
  }

  public enum CurrentFaultResponseType
  {
    ContinueAtIoutOcFaultLimit,
    ContinueAtIoutOcFaultLimitIfAboveIoutOcUvFaultLimit,
    ContinueAtIoutOcFaultLimitForDelay,
    Shutdown
  }

}
