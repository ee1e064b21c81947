/*
 * Fault-response definitions for several device families, each a subclass that adjusts what its
 * parent offers: the deglitch flag, the retry choices and the map from shutdown action to
 * ShutdownFieldDefinition. Each shutdownFieldDefs getter builds its dictionary on first read and
 * caches it in a private field declared by that class, so later reads return the same instance.
 * Four of the six classes derive that map from base.shutdownFieldDefs by filtering or copying it,
 * so their result depends on what the parent getter returns. The two current-fault classes instead
 * build four fixed entries of their own and never read the parent's map.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PRINOMEX.PropertyStuff
{
  public class FaultResponseDefinitionObderen2974Base : FaultResponseDefinitionBase
  {
    /// <summary>
    /// Cache for the filtered map; null means not built yet, and the getter below fills it on first
    /// access.
    /// </summary>
    private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;

    /// <summary>
    /// Offers only two retry choices, and a new list is built on every read, so a caller may change
    /// the returned list without affecting later reads.
    /// </summary>
    public override List<eFaultRetryAction> RetryActions
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return new List<eFaultRetryAction>(new eFaultRetryAction[] { eFaultRetryAction.No_Retry, eFaultRetryAction.Infinite_Retry });
      }
    }

    /// <summary>
    /// Derives from the parent's map, dropping each entry whose definition has Inhibit in its Value
    /// field; the test reads the definition, not the key.
    /// </summary>
    protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get 
      {
        // Built only once, so later calls return the cached dictionary even if the parent's map
        // changes afterwards.
        if (_shutdownFieldDefs == null)
        {
          _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
          foreach (KeyValuePair<eFaultShutdownAction, ShutdownFieldDefinition> pair in base.shutdownFieldDefs)
          {
            if (pair.Value.Value != eFaultShutdownAction.Inhibit)
            {
              // Keys come from a dictionary and are unique, so this Add cannot throw on a
              // duplicate key.
              _shutdownFieldDefs.Add(pair.Key, pair.Value);
            }
          }
        }

        return _shutdownFieldDefs; 
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override string getRetryActionName(eFaultRetryAction retryAction)
    {
      // No_Retry keeps the parent's wording; every other value, which among the two offered
      // actions means Infinite_Retry, gets the fixed text instead.
      switch (retryAction)
      {
        case eFaultRetryAction.No_Retry:
          return base.getRetryActionName(retryAction);
        default:
          return "Retry Seq on";
      }
    }
  }

  /// <summary>
  /// Reports no deglitching and hides the Deglitched_Off choice from whatever its parent's map
  /// holds.
  /// </summary>
  public class FaultResponseDefinitionObderen2978NoDeglitch : FaultResponseDefinitionObderen2978Base
  {
    private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;

    public override bool IsDeglitched
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return false;
      }
    }

    protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (_shutdownFieldDefs == null)
        {
          _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
          // Copies every parent entry except the one keyed Deglitched_Off; a parent map of Ignore,
          // Deglitched_Off and Immediate_Off, for example, yields Ignore and Immediate_Off.
          foreach (KeyValuePair<eFaultShutdownAction, ShutdownFieldDefinition> pair in base.shutdownFieldDefs)
          {
            if (pair.Key != eFaultShutdownAction.Deglitched_Off)
            {
              _shutdownFieldDefs.Add(pair.Key, pair.Value);
            }
          }
        }

        return _shutdownFieldDefs;
      }
    }

  }

  /// <summary>
  /// Applies the same Deglitched_Off filter, but on top of FaultResponseDefinitionObderen2974Base,
  /// so Inhibit-valued entries are removed as well.
  /// </summary>
  public class FaultResponseDefinitionObderen2974NoDeglitch : FaultResponseDefinitionObderen2974Base
  {
    /// <summary>
    /// Separate from the parent's private field of the same name, which is not visible here, so
    /// each level of the hierarchy keeps its own cached dictionary.
    /// </summary>
    private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;

    public override bool IsDeglitched
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return false;
      }
    }

    protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (_shutdownFieldDefs == null)
        {
          _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
          // Reading base.shutdownFieldDefs runs the parent getter, which builds and caches the
          // Inhibit-filtered map first; this loop then filters that result again.
          foreach (KeyValuePair<eFaultShutdownAction, ShutdownFieldDefinition> pair in base.shutdownFieldDefs)
          {
            if (pair.Key != eFaultShutdownAction.Deglitched_Off)
            {
              _shutdownFieldDefs.Add(pair.Key, pair.Value);
            }
          }
        }

        return _shutdownFieldDefs;
      }
    }
  }


  /// <summary>
  /// Reports deglitching and exposes the parent's shutdown choices unchanged.
  /// </summary>
  public class FaultResponseDefinitionLtp8800WithDeglitch : FaultResponseDefinitionLtp8800Base
  {
    private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;

    public override bool IsDeglitched
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return true;
      }
    }

    protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (_shutdownFieldDefs == null)
        {
          _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
          // Copies into a new dictionary instead of returning the parent's, so adding to or
          // removing from this map leaves the parent's cached map intact.
          foreach (KeyValuePair<eFaultShutdownAction, ShutdownFieldDefinition> pair in base.shutdownFieldDefs)
          {
            _shutdownFieldDefs.Add(pair.Key, pair.Value);
          }
        }

        return _shutdownFieldDefs;
      }
    }
  }

  /// <summary>
  /// Current-fault variant whose map is fixed and does not depend on the parent's definitions.
  /// </summary>
  public class FaultResponseDefinitionLtp8800IOutOc : FaultResponseDefinitionLtp8800Base
  {
    private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;

    public override bool IsDeglitched
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return true;
      }
    }

    protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (_shutdownFieldDefs == null)
        {
          // Built from scratch rather than from base.shutdownFieldDefs; each entry takes the
          // action and two texts that use <br> as line breaks.
          _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
          _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, "Ignore Fault", "Ignore Fault"));
          _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Deglitched_Off, "Discharge to threshold<br>Shut Down Immediately", "Shut Down at Next Slot Boundary"));
          _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Immediate_Off, "Discharge to threshold<br>ON-OFF7 Event<br>Recovery Sequence<br>Shut Down Immediately", "Shut down at Next Slot Boundary<br>Ignore Sequence & Go Straight to OFF"));
          // Unlike the parent-derived variants, Inhibit stays available here; its first text is a
          // verbatim string, so newlines, leading spaces and trailing backslashes are kept
          // literally in it.
          _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, new ShutdownFieldDefinition(eFaultShutdownAction.Inhibit,
  @"*To disable OC/UC on RISET pins use one of the workarounds:<br>\
   PMBus Command Examples<br>\
   Option A: PMBUS_IOUT_OC_FAULT_LIMIT (0x4A, D4h G1) = 0x0000<br>\
   PMBUS_IOUT_UC_FAULT_LIMIT (0x4B, D5h G1) = 0x0000<br>\
   Option B:<br>\
   PMBUS_IOUT_OC_FAULT_LIMIT (0x4A, D4h G1) = 0xDFFF<br>\
   PMBUS_IOUT_UC_FAULT_LIMIT (0x4B, D5h G1) = 0xF800<br>\
   PMBUS_IOUT_OC6_FAULT_LIMIT (0x7D, F5h G6) = 0x0000<br>\
   PMBUS_IOUT_OC6_FAULT_RESPONSE (0x7F, F7h G6) = 0x00<br>\
   Device Pin Example<br>\
   Option C:<br>\
   Ground RISET pin with a 5.1 kΩ resistor", "None"));
        }

        return _shutdownFieldDefs;
      }
    }
  }

  /// <summary>
  /// Counterpart of FaultResponseDefinitionLtp8800IOutOc with the same four actions and texts,
  /// except that the Ignore entry's second text is written with an underscore.
  /// </summary>
  public class FaultResponseDefinitionLtp8800IOutUc : FaultResponseDefinitionLtp8800Base
  {
    private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs = null;

    public override bool IsDeglitched
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return true;
      }
    }

    protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (_shutdownFieldDefs == null)
        {
          // The long Inhibit text is duplicated in the class above, so an edit to one copy has to
          // be made to the other to keep both classes showing the same help.
          _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
          _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, "Ignore Fault", "Ignore_Fault"));
          _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Deglitched_Off, "Discharge to threshold<br>Shut Down Immediately", "Shut Down at Next Slot Boundary"));
          _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Immediate_Off, "Discharge to threshold<br>ON-OFF7 Event<br>Recovery Sequence<br>Shut Down Immediately", "Shut down at Next Slot Boundary<br>Ignore Sequence & Go Straight to OFF"));
          _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, new ShutdownFieldDefinition(eFaultShutdownAction.Inhibit,
  @"*To disable OC/UC on RISET pins use one of the workarounds:<br>\
   PMBus Command Examples<br>\
   Option A: PMBUS_IOUT_OC_FAULT_LIMIT (0x4A, D4h G1) = 0x0000<br>\
   PMBUS_IOUT_UC_FAULT_LIMIT (0x4B, D5h G1) = 0x0000<br>\
   Option B:<br>\
   PMBUS_IOUT_OC_FAULT_LIMIT (0x4A, D4h G1) = 0xDFFF<br>\
   PMBUS_IOUT_UC_FAULT_LIMIT (0x4B, D5h G1) = 0xF800<br>\
   PMBUS_IOUT_OC6_FAULT_LIMIT (0x7D, F5h G6) = 0x0000<br>\
   PMBUS_IOUT_OC6_FAULT_RESPONSE (0x7F, F7h G6) = 0x00<br>\
   Device Pin Example<br>\
   Option C:<br>\
   Ground RISET pin with a 5.1 kΩ resistor", "None"));
        }

        return _shutdownFieldDefs;
      }
    }
  }
}
