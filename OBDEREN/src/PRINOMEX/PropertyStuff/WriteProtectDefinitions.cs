/*
 * Maps each device type to the write-protect levels it offers, stored as a flat object array that
 * alternates an eWriteProtect value and its display label. The table is static and filled by
 * setupWriteProtectDefinitions, which the Defs getter calls before every return, so any read
 * through Defs or GetDisplayValuePairs builds the table first if needed. Many device types share
 * one array instance, and the arrays differ in which levels they hold, in what order and with what
 * wording.
 */
using System.Collections.Generic;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Runtime.CompilerServices;

namespace PRINOMEX.PropertyStuff
{
  public class WriteProtectDefinitions
  {
    /// <summary>
    /// Static lookup from device type to its value/label array; stays null until the first read
    /// through Defs.
    /// </summary>
    private static Dictionary<eMfrType, object[]> _defs = null;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void setupWriteProtectDefinitions()
    {
      // The null check makes the build run once; repeat calls from Defs return at once without
      // rebuilding.
      if (_defs == null)
      {
        _defs = new Dictionary<eMfrType, object[]>();

        // Even indices hold an eWriteProtect value and the next odd index its label, so four
        // levels take eight elements and index 0 is the first level listed.
        object[] OnOffObj = new object[]
        {
          eWriteProtect.EnableAllWrites, "Enable all writes",
          eWriteProtect.DisableAllExceptWriteProtectOperationPageOnOffConfigVoutCommand, "Disable all writes except WRITE_PROTECT, OPERATION, ON_OFF_CONFIG and VOUT_COMMAND",
          eWriteProtect.DisableAllExceptWriteProtectOperationPage, "Disable all writes except WRITE_PROTECT and OPERATION",
          eWriteProtect.DisableAllExceptWriteProtect, "Disable all writes except WRITE_PROTECT"
        };

        // Carries null in place of the VOUT_COMMAND level's label, while the next level's label
        // also names ON_OFF_CONFIG; code reading this array must cope with a null label.
        object[] OnOffObjNoVout = new object[]
        {
          eWriteProtect.EnableAllWrites, "Enable all writes",
          eWriteProtect.DisableAllExceptWriteProtectOperationPageOnOffConfigVoutCommand, null,
          eWriteProtect.DisableAllExceptWriteProtectOperationPage, "Disable all writes except WRITE_PROTECT and OPERATION and ON_OFF_CONFIG",
          eWriteProtect.DisableAllExceptWriteProtect, "Disable all writes except WRITE_PROTECT"
        };

        // Holds the same eight value/label pairs as OnOffObj, but as a separate array, so the
        // device groups using each can diverge without touching the other.
        object[] noOnOffObj = new object[]
        {
          eWriteProtect.EnableAllWrites, "Enable all writes",
          eWriteProtect.DisableAllExceptWriteProtectOperationPageOnOffConfigVoutCommand, "Disable all writes except WRITE_PROTECT, OPERATION, ON_OFF_CONFIG and VOUT_COMMAND",
          eWriteProtect.DisableAllExceptWriteProtectOperationPage, "Disable all writes except WRITE_PROTECT and OPERATION",
          eWriteProtect.DisableAllExceptWriteProtect, "Disable all writes except WRITE_PROTECT"
        };

        // 2987 is external clone of 2980
        _defs.Add(eMfrType.Ltm2987, OnOffObjNoVout);


        // Dictionary.Add throws ArgumentException if a device type is added twice, so each
        // eMfrType may appear only once across all the calls in this method.
        _defs.Add(eMfrType.Obderen2980, OnOffObjNoVout);
        _defs.Add(eMfrType.Obderen2980_24, OnOffObjNoVout);
        _defs.Add(eMfrType.Obderen2979, OnOffObjNoVout);
        _defs.Add(eMfrType.Obderen2978, OnOffObjNoVout);
        _defs.Add(eMfrType.Obderen2977, OnOffObjNoVout);
        _defs.Add(eMfrType.Obderen2974, OnOffObjNoVout);
        _defs.Add(eMfrType.Obderen2975, OnOffObjNoVout);
        _defs.Add(eMfrType.Ltm4673, OnOffObjNoVout);
        _defs.Add(eMfrType.Obderen2972, OnOffObjNoVout);
        _defs.Add(eMfrType.Obderen2971, OnOffObjNoVout);
        _defs.Add(eMfrType.Obderen2971_1, OnOffObjNoVout);
        _defs.Add(eMfrType.Obderen2971_2, OnOffObjNoVout);
        _defs.Add(eMfrType.Obderen2971_3, OnOffObjNoVout);

        _defs.Add(eMfrType.Ltp8800, noOnOffObj);
        _defs.Add(eMfrType.Ltp8801, noOnOffObj);
        _defs.Add(eMfrType.Ltp8800_1A, noOnOffObj);
        _defs.Add(eMfrType.Ltp8800_2, noOnOffObj);
        _defs.Add(eMfrType.Ltp8800_3, noOnOffObj);
        _defs.Add(eMfrType.Ltp8800_4A, noOnOffObj);
        _defs.Add(eMfrType.Ltp8802, noOnOffObj);
        _defs.Add(eMfrType.Ltp8802A, noOnOffObj);
        _defs.Add(eMfrType.Ltp8802A_1B, noOnOffObj);
        _defs.Add(eMfrType.Ltp8803, noOnOffObj);
        _defs.Add(eMfrType.Ltp8803_1A, noOnOffObj);

        _defs.Add(eMfrType.UberLinTMon, OnOffObjNoVout);

        // Lt3880/3884/4699/7132/3887/3886/4766/3888/7880/3889 - End
        object[] reverseOrderObj = new object[]
        {
          eWriteProtect.DisableAllExceptWriteProtect, "Disable all writes except WRITE_PROTECT",
          eWriteProtect.DisableAllExceptWriteProtectOperationPage, "Disable all writes except WRITE_PROTECT, OPERATION, and PAGE",
          eWriteProtect.DisableAllExceptWriteProtectOperationPageOnOffConfigVoutCommand, "Disable all writes except WRITE_PROTECT, OPERATION, and PAGE, ON_OFF_CONFIG, and VOUT_COMMAND",
          eWriteProtect.EnableAllWrites, "Enable all writes"
        };

        // These arrays list levels from most to least restrictive, the reverse of the arrays
        // above; a reader going by position finds DisableAllExceptWriteProtect at index 0 here but
        // EnableAllWrites there.
        _defs.Add(eMfrType.Fenvanix, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3884, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4699, reverseOrderObj);
        _defs.Add(eMfrType.Obderen7132, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3887, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3886, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3886_1, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4766, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3888, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3888_1, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3888_9, reverseOrderObj);
        _defs.Add(eMfrType.Obderen7880, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3889, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4706, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4675, reverseOrderObj);

        // Lt3880/3884 - End

        // Lucky - End
        _defs.Add(eMfrType.Lucky, OnOffObj);
        // Lucky - End

        // Powersmart digital 
        _defs.Add(eMfrType.Ltm4686, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4686B, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4685, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4676, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4676A, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4677, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4678, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4678A, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4683, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4682, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4681, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4680, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4664, reverseOrderObj);
        _defs.Add(eMfrType.Ltm4700, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3883, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3882Pre, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3882, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3882_1, reverseOrderObj);
        _defs.Add(eMfrType.Obderen3882_2, reverseOrderObj);
        _defs.Add(eMfrType.Obderen7883, reverseOrderObj);

        // ControllerDuo - End
        object[] duoObj = new object[]
        {
          eWriteProtect.DisableAllExceptWriteProtect, "Disable all writes except WRITE_PROTECT",
          eWriteProtect.DisableAllExceptWriteProtectOperationPage, "Disable all writes except WRITE_PROTECT, OPERATION and PAGE",
          eWriteProtect.EnableAllWrites, "Enable all writes"
        };

        // duoObj offers only three levels in six elements and has no VOUT_COMMAND level at all.
        _defs.Add(eMfrType.Obderen4286, duoObj);
        _defs.Add(eMfrType.Obderen4287, duoObj);
        // ControllerDuo - End

        _defs.Add(eMfrType.LT4201, new object[] { } );
        _defs.Add(eMfrType.Lt3074, OnOffObj);
        // Types given an empty array are still present in the table, so a lookup succeeds and
        // returns zero elements, meaning no write-protect levels to show.
        _defs.Add(eMfrType.Max20860A, new object[] { });
        _defs.Add(eMfrType.Max20860B, new object[] { });
        _defs.Add(eMfrType.Max16550, new object[] { });
        _defs.Add(eMfrType.Max16545, new object[] { });

        object[] reverseOrderAltWordingObj = new object[]
        {
          eWriteProtect.DisableAllExceptWriteProtect, "Disable all writes except WRITE_PROTECT",
          eWriteProtect.DisableAllExceptWriteProtectOperationPage, "Disable all writes except WRITE_PROTECT, OPERATION and PAGE",
          eWriteProtect.DisableAllExceptWriteProtectOperationPageOnOffConfigVoutCommand, "Disable all writes except WRITE_PROTECT, OPERATION, PAGE, ON_OFF_CONFIG, and VOUT_COMMAND",
          eWriteProtect.EnableAllWrites, "Enable all writes"
        };

        // Same levels and order as reverseOrderObj, with slightly different wording.
        _defs.Add(eMfrType.Lt7182S, reverseOrderAltWordingObj);
        // Every type listed with the same array refers to that one instance, so changing an
        // element of it changes the result for all of those types.
        _defs.Add(eMfrType.Lt7184S, reverseOrderAltWordingObj);
        _defs.Add(eMfrType.Ltm4714, reverseOrderAltWordingObj);
        _defs.Add(eMfrType.Lt7171, reverseOrderAltWordingObj);
        _defs.Add(eMfrType.Lt7171_1, reverseOrderAltWordingObj);
        _defs.Add(eMfrType.Lt7173, reverseOrderAltWordingObj);
        _defs.Add(eMfrType.Lt7170, reverseOrderAltWordingObj);
        _defs.Add(eMfrType.Lt7170_1, reverseOrderAltWordingObj);
        _defs.Add(eMfrType.Lt7172, reverseOrderAltWordingObj);

        // OnOffObj is shared here and by the Lucky and Lt3074 entries above; modifying its
        // contents would alter all three lookups.
        _defs.Add(eMfrType.Lt8665S, OnOffObj);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static object[] GetDisplayValuePairs(eMfrType mfrType)
    {
      // Indexes the table directly, so a device type never added during setup throws
      // KeyNotFoundException instead of returning null; the returned array is the shared instance,
      // not a copy.
      return Defs[mfrType];
    }

    public static Dictionary<eMfrType, object[]> Defs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Setup runs before every read so callers never see the initial null table; after the
        // first build the check inside returns at once.
        setupWriteProtectDefinitions();
        return _defs; 
      }
    }
  }
}
