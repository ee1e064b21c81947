/*
 * Builds one shared list of design-rule checks for PMBus command settings and exposes it through a
 * single instance. The static constructor creates that instance, and the private constructor fills
 * the list in a fixed order.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
  public class Obderen297XCommonDesignRules
  {
    private static Obderen297XCommonDesignRules _instance;

    private System.Collections.Generic.List<DesignRuleCheckBase> _designRules;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private Obderen297XCommonDesignRules()
    {
      this._designRules = new System.Collections.Generic.List<DesignRuleCheckBase>();
      // Warning rule that pairs the rise-time command with the value 0.0 and two message strings.
      this._designRules.Add((DesignRuleCheckBase) new WarnIfSpecialLin11sValue(CltPmbusCommand.TON_RISE, 0.0f, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(274344), lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(274400)));
      // Error-severity rule comparing the discharge-threshold command with 0.0 using GreaterThan.
      this._designRules.Add((DesignRuleCheckBase) SingleCommandComparison.CreateError(CltPmbusCommand.MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN, FloatComparisonBase.GreaterThan, 0.0f, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(274796), lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(274838)));
      this._designRules.Add(Obderen297xCheckMarginInvalidatesDacMode.CreateWarning());
    }

    public static Obderen297XCommonDesignRules Instance
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Not null here, because the static constructor assigns it before any static member is
        // first used.
        return Obderen297XCommonDesignRules._instance;
      }
    }

    public System.Collections.Generic.List<DesignRuleCheckBase> DesignRules
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Returns the live list, not a copy, so any change made through it is seen by every caller
        // of Instance.
        return this._designRules;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static Obderen297XCommonDesignRules()
    {
      // The runtime runs this at most once per application domain, so only one instance is
      // created.
      Obderen297XCommonDesignRules._instance = new Obderen297XCommonDesignRules();
    }
  }
}
