/*
 * Static helpers on working modes: hysteresis is never treated as power, and the load resistance
 * is HSRSenseValue, or 8200 when that is not positive.
 */
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  public static class Max165XXhelpers
  {
    #region ---- class support ----
    public static bool HystIsPower(FieldValuePair.IWorkingModes workingModes)
    {
      return false;
    }

    public static double RLOAD(FieldValuePair.IWorkingModes workingModes)
    { double rLoad = workingModes.HSRSenseValue;  if (rLoad <= 0.0) { rLoad = 8200; }; return rLoad; }

    #endregion ---- class support ----
  };

}
