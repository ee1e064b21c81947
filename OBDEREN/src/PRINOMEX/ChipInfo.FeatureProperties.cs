/*
 * Answers capability questions about one chip by mapping the stored `_mfrType` enum value onto
 * feature flags, bus addresses, command codes and a model name. Most instance properties are
 * switches or OR-chains over `_mfrType`. Others combine family tests such as
 * `IsStandardPmbusDevice`, `Is297x` and `Is388x`, or hand `_mfrType` to a static Mfr* helper that
 * also works without an instance. Several flags build on each other: `IsProgrammableHotswap` feeds
 * group operation and immediate off, `OemFilesSupported` and `IsProgrammableBusMux` feed in-system
 * programming, and `MfrIs388x` underlies the DPSM, multiphase and 5A-address checks. `Equals` and
 * `GetHashCode` read the same four fields, so instances that compare equal also hash alike.
 */
using System;
using System.Runtime.CompilerServices;
using Linear.Common.Interfaces;

namespace PRINOMEX
{
  public partial class ChipInfo : IChipInfo, ICommandPlusCapability
  {
    /// <summary>
    /// Three pairs of hotswap types return a fixed programming address that does not depend on
    /// `GlobalAddressForChipType`; for example, Obderen4283 and Obderen4284 both give 0x15.
    /// </summary>
    public byte ProgrammingSocketAddressForChipType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {

        switch (_mfrType)
        {
          case eMfrType.Obderen4282:
          case eMfrType.Obderen4281:
            return 0x44;
          case eMfrType.Obderen4284:
          case eMfrType.Obderen4283:
            return 0x15;
          case eMfrType.Obderen4287:
          case eMfrType.Obderen4286:
            return 0x0F;

          default:
            // For all other devices, their main address is the same as their IC programming address.
            return GlobalAddressForChipType;
        }
      }
    }

    /// <summary>
    /// Passes the stored type to the static `MfrGlobalAddressForChipType`. The default branch of
    /// `ProgrammingSocketAddressForChipType` also relies on this value.
    /// </summary>
    public byte GlobalAddressForChipType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return MfrGlobalAddressForChipType(_mfrType); }
    }

    /// <summary>
    /// `SupportsGroupOperation` and `SupportsImmediateOff` both read this flag, so changing the
    /// list below changes what those two report.
    /// </summary>
    public bool IsProgrammableHotswap
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // `IsADM127x` is tested first and returns before the switch, so those types need no case
        // of their own.
        if (IsADM127x)
          return true;

        switch (_mfrType)
        {
          case eMfrType.Obderen4215:
          case eMfrType.Obderen4260:
          case eMfrType.Obderen4261:
          case eMfrType.Obderen4280:
          case eMfrType.Obderen4282:
          case eMfrType.Obderen4281:
          case eMfrType.Obderen4284:
          case eMfrType.Obderen4283:
          case eMfrType.Obderen4287:
          case eMfrType.Obderen4286:
          case eMfrType.LT4201:
            return true;
        }
        return false;
      }
    }

    /// <summary>
    /// Only these four types count as muxes. `SupportsInSystemProgramming` ORs this in, so a
    /// TCA9548, which is absent from `OemFilesSupported`, still reports in-system programming.
    /// </summary>
    public bool IsProgrammableBusMux
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (_mfrType == eMfrType.Obderen4305 || _mfrType == eMfrType.Obderen4306 || _mfrType == eMfrType.TCA9545 || _mfrType == eMfrType.TCA9548);
      }
    }

    public bool SupportsGroupOperation
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Programmable hotswap controllers and the Obderen2937 join group operation without supporting
        // OPERATION. Adding a chip to IsProgrammableHotswap therefore also turns on group
        // operation and immediate off for it.
        return SupportsOperation || IsProgrammableHotswap || _mfrType == eMfrType.Obderen2937;
      }
    }

    /// <summary>
    /// Both conditions must hold. A 297x or 388x type for which `IsStandardPmbusDevice` is false
    /// returns false, and so does a standard PMBus device outside those two families.
    /// </summary>
    public bool SupportsPSMFaultSharing
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (IsStandardPmbusDevice)
        {
          if (Is297x || Is388x)
          {
            return true;
          }
        }
        return false;
      }
    }

    /// <summary>
    /// The order of the checks matters. `Is880x` is tested before `IsStandardPmbusDevice`, so an
    /// 880x chip reports no margin even if it is also a standard PMBus device. Such chips get
    /// `SupportsPseudoMarginViaVoutCommand` instead.
    /// </summary>
    public bool SupportsMargin
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (Is880x)
          return false;
        else if (IsStandardPmbusDevice)
          return true;

        // these chips have a pmbus motherboard that supports margin command
        else if (_mfrType == eMfrType.Obderen3815 ||
          _mfrType == eMfrType.Obderen7131 ||
          _mfrType == eMfrType.Obderen7131_1 ||
          _mfrType == eMfrType.Ltm4698 ||
          _mfrType == eMfrType.Obderen7841 ||
          _mfrType == eMfrType.Obderen7106 ||
          _mfrType == eMfrType.Ltm4710 ||
          _mfrType == eMfrType.Lt8665S)
          return true;

        // these chips define the MFR_MARGIN_FAULT_RESPONSE command to mean 'just margin'.
        else if (_mfrType == eMfrType.Obderen7842)
          return true;

        return false;
      }
    }

    /// <summary>
    /// This is exactly the case that the first branch of `SupportsMargin` rejects, so for any type
    /// at most one of the two margin flags comes from `Is880x`.
    /// </summary>
    public bool SupportsPseudoMarginViaVoutCommand
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return Is880x; }
    }

    /// <summary>
    /// Obderen2937 and Max20860A are listed here explicitly. Obderen2937 does not appear in
    /// `SupportsImmediateOff`, so it can do a sequenced off but not an immediate off unless
    /// `IsStandardPmbusDevice` holds.
    /// </summary>
    public bool SupportsSequencedOff
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (IsStandardPmbusDevice || _mfrType == eMfrType.Obderen2937 || _mfrType == eMfrType.Obderen7131 || _mfrType == eMfrType.Obderen7131_1 || _mfrType == eMfrType.Ltm4698 || _mfrType == eMfrType.Max20860A);
      }
    }

    /// <summary>
    /// The explicit types are the same ones that `SupportsMargin` lists, plus Max20860A. Unlike
    /// `SupportsMargin`, this property does not exclude `Is880x`, so a standard PMBus 880x chip
    /// supports immediate off but not margin.
    /// </summary>
    public bool SupportsImmediateOff
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (IsStandardPmbusDevice ||
          IsProgrammableHotswap ||
          _mfrType == eMfrType.Obderen3815 ||
          _mfrType == eMfrType.Obderen7131 ||
          _mfrType == eMfrType.Obderen7131_1 ||
          _mfrType == eMfrType.Ltm4698 ||
          _mfrType == eMfrType.Obderen7841 ||
          _mfrType == eMfrType.Obderen7842 ||
          _mfrType == eMfrType.Obderen7106 ||
          _mfrType == eMfrType.Ltm4710 ||
          _mfrType == eMfrType.Lt8665S ||
          _mfrType == eMfrType.Max20860A);
      }
    }

    /// <summary>
    /// For every type except Obderen2937 the result is the OR of two lists. For example,
    /// Obderen4282 passes through `OemFilesSupported`, and TCA9545 passes through
    /// `IsProgrammableBusMux`.
    /// </summary>
    public bool SupportsInSystemProgramming
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // For the Obderen2937, in-system programming depends only on the hidden-features preference,
        // even though OemFilesSupported also lists it. The value can change while the application
        // runs, so it must not be cached.
        if (_mfrType == eMfrType.Obderen2937)
          return PRINOMEX.PropertyStuff.AppPreferences.Instance.ShowHiddenFeatures;
        else
          return OemFilesSupported || IsProgrammableBusMux;
      }
    }

    /// <summary>
    /// These five types are the same set that `HasReadVoutCurrent` uses, minus Obderen2978. An
    /// Obderen2978 therefore reports current readback but not manufacturer telemetry.
    /// </summary>
    public bool SupportsMfrTelemetry
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        switch (_mfrType)
        {
          case eMfrType.Obderen2977:
          case eMfrType.Ltm2987:
          case eMfrType.Obderen2980:
          case eMfrType.Obderen2980_24:
          case eMfrType.Obderen2979:
            return true;

          default:
            return false;
        }
      }
    }

    /// <summary>
    /// Obderen3887 is the only type that returns true.
    /// </summary>
    public bool NetlistAnalysisSupported
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {

        switch (_mfrType)
        {
          case eMfrType.Obderen3887:
            return true;
        }
        return false;

      }
    }

    /// <summary>
    /// All three tests must pass. A 388x type in Gx voltage mode, or one derived from the 3888,
    /// gets false even though it is in the family.
    /// </summary>
    public bool HasDiscreteILimitChoices
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return Is388x && !IsGxVoltageMode && !IsDerivedFrom3888; }
    }

    /// <summary>
    /// Delegates to the static `MfrIs2978Equivalent` with the stored type.
    /// </summary>
    public bool Is2978Equivalent
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return MfrIs2978Equivalent(_mfrType); }
    }

    /// <summary>
    /// Delegates to the static `MfrIsCommandPlusCapable` with the stored type. This flag does not
    /// depend on `PagePlusCapable`.
    /// </summary>
    public bool CommandPlusCapable
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return MfrIsCommandPlusCapable(_mfrType); }
    }

    /// <summary>
    /// This is a separate list, not derived from `MfrIs388x`. Fenvanix, Obderen3882Pre,
    /// Obderen3883, Obderen3889, Obderen7880, Ltm4676 and Ltm4706 are 388x types but are not
    /// page-plus capable. Dravelio and the LT717x and LT718x types are included.
    /// </summary>
    public bool PagePlusCapable
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _mfrType == eMfrType.Obderen3882 ||
          _mfrType == eMfrType.Obderen3882_1 ||
          _mfrType == eMfrType.Obderen3882_2 ||
          _mfrType == eMfrType.Obderen3884 ||
          _mfrType == eMfrType.Obderen3886 ||
          _mfrType == eMfrType.Obderen3886_1 ||
          _mfrType == eMfrType.Ltm4766 ||
          _mfrType == eMfrType.Obderen3887 ||
          _mfrType == eMfrType.Obderen3888 ||
          _mfrType == eMfrType.Obderen3888_1 ||
          _mfrType == eMfrType.Obderen3888_9 ||
          _mfrType == eMfrType.Obderen7883 ||
          _mfrType == eMfrType.Ltm4664 ||
          _mfrType == eMfrType.Ltm4675 ||
          _mfrType == eMfrType.Ltm4676A ||
          _mfrType == eMfrType.Ltm4677 ||
          _mfrType == eMfrType.Ltm4678 ||
          _mfrType == eMfrType.Ltm4678A ||
          _mfrType == eMfrType.Ltm4680 ||
          _mfrType == eMfrType.Ltm4681 ||
          _mfrType == eMfrType.Ltm4682 ||
          _mfrType == eMfrType.Ltm4683 ||
          _mfrType == eMfrType.Ltm4685 ||
          _mfrType == eMfrType.Ltm4686 ||
          _mfrType == eMfrType.Ltm4686B ||
          _mfrType == eMfrType.Ltm4699 ||
          _mfrType == eMfrType.Ltm4700 ||
          _mfrType == eMfrType.Lt7170 ||
          _mfrType == eMfrType.Lt7170_1 ||
          _mfrType == eMfrType.Lt7171 ||
          _mfrType == eMfrType.Lt7171_1 ||
          _mfrType == eMfrType.Lt7172 ||
          _mfrType == eMfrType.Lt7173 ||
          _mfrType == eMfrType.Lt7182S ||
          _mfrType == eMfrType.Lt7184S ||
          _mfrType == eMfrType.Ltm4714 ||
          _mfrType == eMfrType.Obderen7132 ||
          _mfrType == eMfrType.Dravelio;
      }
    }

    /// <summary>
    /// The three command-code properties pass the stored type to their matching static Mfr* helper
    /// and return its byte unchanged.
    /// </summary>
    public byte CommandPlusCommandCode
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return MfrCommandPlusCommandCode(_mfrType); }
    }

    public byte DataPlus0CommandCode
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return MfrDataPlus0CommandCode(_mfrType); }
    }

    public byte DataPlus1CommandCode
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return MfrDataPlus1CommandCode(_mfrType); }
    }

    public bool Is2937
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _mfrType == eMfrType.Obderen2937; }
    }

    /// <summary>
    /// Compare with `SupportsMfrTelemetry`: this list adds Obderen2978 to the same five types.
    /// </summary>
    public bool HasReadVoutCurrent
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _mfrType == eMfrType.Ltm2987 || _mfrType == eMfrType.Obderen2980 || _mfrType == eMfrType.Obderen2980_24 || _mfrType == eMfrType.Obderen2979 || _mfrType == eMfrType.Obderen2977 || _mfrType == eMfrType.Obderen2978; }
    }

    /// <summary>
    /// Delegates to the static `MfrIsIntolerantToDc1613BlockRead` with the stored type.
    /// </summary>
    public bool IsIntolerantToDC1613BlockRead
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return MfrIsIntolerantToDc1613BlockRead(_mfrType); }
    }

    /// <summary>
    /// Delegates to the static `IsMultichipModule` with the stored type.
    /// </summary>
    public bool IsMultiChipAssembly
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return IsMultichipModule(_mfrType); }
    }

    /// <summary>
    /// Obderen4281 to Obderen4284 are listed here, but Obderen4286 and Obderen4287 are not,
    /// although all six are programmable hotswaps. Those two therefore get no in-system programming
    /// through this path.
    /// </summary>
    public bool OemFilesSupported
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        switch (_mfrType)
        {
          case eMfrType.Obderen2978:
          case eMfrType.Obderen2974:
          case eMfrType.Obderen2975:
          case eMfrType.Ltm4673:
          case eMfrType.Fenvanix:
          case eMfrType.Obderen2933:
          case eMfrType.Obderen2936:
          case eMfrType.Obderen2937:
          case eMfrType.Obderen2972:
          case eMfrType.Obderen2971:
          case eMfrType.Obderen3883:
          case eMfrType.Ltm4675:
          case eMfrType.Ltm4676:
          case eMfrType.Ltm4686:
          case eMfrType.Ltm4686B:
          case eMfrType.Ltm4685:
          case eMfrType.Ltm4676A:
          case eMfrType.Ltm4677:
          case eMfrType.Ltm4678:
          case eMfrType.Ltm4678A:
          case eMfrType.Ltm4681:
          case eMfrType.Ltm4682:
          case eMfrType.Ltm4683:
          case eMfrType.Ltm4680:
          case eMfrType.Ltm4700:
          case eMfrType.Ltm4706:
          case eMfrType.Ltm4664:
          case eMfrType.Obderen2977:
          case eMfrType.Obderen3882:
          case eMfrType.Obderen3882_1:
          case eMfrType.Obderen3882_2:
          case eMfrType.Obderen7883:
          case eMfrType.Ltm2987:
          case eMfrType.Obderen2980:
          case eMfrType.Obderen2980_24:
          case eMfrType.Obderen2979:
          case eMfrType.Obderen3886:
          case eMfrType.Obderen3886_1:
          case eMfrType.Ltm4766:
          case eMfrType.Obderen3884:
          case eMfrType.Ltm4699:
          case eMfrType.Obderen7132:
          case eMfrType.Obderen3887:
          case eMfrType.Obderen3889:
          case eMfrType.Obderen3888:
          case eMfrType.Obderen3888_1:
          case eMfrType.Obderen3888_9:
          case eMfrType.Lt7182S:
          case eMfrType.Lt7184S:
          case eMfrType.Ltm4714:
          case eMfrType.Lt7171:
          case eMfrType.Lt7171_1:
          case eMfrType.Lt7173:
          case eMfrType.Lt7170:
          case eMfrType.Lt7170_1:
          case eMfrType.Lt7172:
          case eMfrType.Obderen7880:
          case eMfrType.Obderen4282:
          case eMfrType.Obderen4281:
          case eMfrType.Obderen4284:
          case eMfrType.Obderen4283:
          case eMfrType.Ltp8800:
          case eMfrType.Ltp8800_1A:
          case eMfrType.Ltp8800_2:
          case eMfrType.Ltp8800_3:
          case eMfrType.Ltp8800_4A:
          case eMfrType.Ltp8801:
          case eMfrType.Ltp8802:
          case eMfrType.Ltp8802A:
          case eMfrType.Ltp8802A_1B:
          case eMfrType.Ltp8803:
          case eMfrType.Ltp8803_1A:
            return true;

          default:
            return false;
        }
      }
    }

    /// <summary>
    /// Delegates to the static `MfrHasNvm` with the stored type.
    /// </summary>
    public bool HasNvm
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return MfrHasNvm(_mfrType); }
    }

    /// <summary>
    /// Returns only the `Name` of the command object that `MfrIOutScaleCommand` returns for the
    /// stored type.
    /// </summary>
    public string IoutScaleCommandName
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return MfrIOutScaleCommand(_mfrType).Name; }
    }

    /// <summary>
    /// Gives the same answer as `Is297x` for every type.
    /// </summary>
    public bool HasDac
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return Is297x; }
    }


    /// <summary>
    /// The enum name is upper-cased, so Obderen3882_2 becomes "OBDEREN3882_2". Obderen3882_1 is the only case
    /// that returns the bare "3882", which drops both the prefix and the suffix.
    /// </summary>
    public string ModelName
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (_mfrType == eMfrType.Obderen3882_1)
          return "3882";
        // The string comes from the `MfrType` property, while the special case above tests the
        // `_mfrType` field.
        return MfrType.ToString().ToUpper();
      }
    }

    /// <summary>
    /// This covers the same two types as the static `MfrIs4284slash3`.
    /// </summary>
    public bool Is4283_or_4
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _mfrType == eMfrType.Obderen4283 || _mfrType == eMfrType.Obderen4284; }
    }

    /// <summary>
    /// Two instances match only when the type and all three revision fields match. Using
    /// `object.Equals` for each field means a null on both sides counts as equal rather than
    /// throwing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Equals(ChipInfo other)
    {
      if (other == null)
        return false;

      if (ReferenceEquals(this, other))
        return true;

      return object.Equals(other._mfrType, _mfrType)
        && object.Equals(other._obderen2978Rev, _obderen2978Rev)
        && object.Equals(other._obderen2974Rev, _obderen2974Rev)
        && object.Equals(other._fenvanixRev, _fenvanixRev);
    }

    /// <summary>
    /// This combines the same four fields that `Equals` compares, in a fixed order, by multiplying
    /// by 397 and applying XOR. For example, with a type hash h and revision hashes a, b and c, the
    /// result is ((h*397^a)*397^b)*397^c. `unchecked` lets the multiplications wrap on overflow
    /// instead of throwing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int GetHashCode()
    {
      unchecked
      {
        int hashCode = _mfrType.GetHashCode();
        hashCode = (hashCode * 397) ^ _obderen2978Rev.GetHashCode();
        hashCode = (hashCode * 397) ^ _obderen2974Rev.GetHashCode();
        hashCode = (hashCode * 397) ^ _fenvanixRev.GetHashCode();
        return hashCode;
      }
    }

    /// <summary>
    /// The exact type check means an instance of a class derived from `ChipInfo` never equals a
    /// `ChipInfo`, even if all four fields match.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      if (ReferenceEquals(this, obj))
        return true;

      if (obj.GetType() != typeof(ChipInfo))
        return false;

      return Equals((ChipInfo)obj);
    }

    /// <summary>
    /// A chip is a DPSM if it belongs to the 388x, 297x, LT717x or LT718x families, or is an
    /// Ltm4708 or Dravelio, which belong to none of those families.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool MfrIsDpsm(eMfrType mfrType)
    {
      var ret = false;
      // Each family helper is tried in turn and evaluation stops at the first match, so a type
      // only reaches the explicit Ltm4708 and Dravelio check if all four families reject it.
      if (MfrIs388x(mfrType) || MfrIs297x(mfrType) || MfrIsLT717x(mfrType) || MfrIsLT718x(mfrType))
      {
        ret = true;
      }
      else if (mfrType == eMfrType.Ltm4708 || mfrType == eMfrType.Dravelio)
      {
        ret = true;
      }
      return ret;
    }

    /// <summary>
    /// `MfrIsDpsm`, `MfrIsMultiphaseAvailable` and `MfrRespondsTo5AAddress` all build on this list,
    /// so adding a type here changes all three.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool MfrIs388x(eMfrType mfrType)
    {
      switch (mfrType)
      {
        case eMfrType.Fenvanix:
        case eMfrType.Obderen3882:
        // Obderen3882Pre counts as 388x here, but it does not appear in PagePlusCapable or
        // OemFilesSupported.
        case eMfrType.Obderen3882Pre:
        case eMfrType.Obderen3882_1:
        case eMfrType.Obderen3882_2:
        case eMfrType.Obderen7883:
        case eMfrType.Obderen3883:
        case eMfrType.Obderen3884:
        case eMfrType.Ltm4699:
        case eMfrType.Obderen7132:
        case eMfrType.Obderen3887:
        case eMfrType.Obderen3886:
        case eMfrType.Obderen3886_1:
        case eMfrType.Ltm4766:
        case eMfrType.Obderen3888:
        case eMfrType.Obderen3888_1:
        case eMfrType.Obderen3888_9:
        case eMfrType.Obderen3889:
        case eMfrType.Obderen7880:
        case eMfrType.Ltm4675:
        case eMfrType.Ltm4686:
        case eMfrType.Ltm4686B:
        case eMfrType.Ltm4685:
        case eMfrType.Ltm4676:
        case eMfrType.Ltm4676A:
        case eMfrType.Ltm4677:
        case eMfrType.Ltm4678:
        case eMfrType.Ltm4678A:
        case eMfrType.Ltm4683:
        case eMfrType.Ltm4682:
        case eMfrType.Ltm4681:
        case eMfrType.Ltm4680:
        case eMfrType.Ltm4664:
        case eMfrType.Ltm4700:
        case eMfrType.Ltm4706:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// This covers six types: Lt7170, Lt7171 and Lt7172, the _1 variants of Lt7170 and Lt7171, and
    /// Lt7173.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool MfrIsLT717x(eMfrType mfrType)
    {
      return mfrType == eMfrType.Lt7171 || mfrType == eMfrType.Lt7171_1 || mfrType == eMfrType.Lt7173 || mfrType == eMfrType.Lt7170 || mfrType == eMfrType.Lt7170_1 || mfrType == eMfrType.Lt7172;
    }

    /// <summary>
    /// This covers three types: Lt7182S, Lt7184S and Ltm4714.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool MfrIsLT718x(eMfrType mfrType)
    {
      return mfrType == eMfrType.Lt7182S || mfrType == eMfrType.Lt7184S || mfrType == eMfrType.Ltm4714;
    }

    /// <summary>
    /// Every 388x and LT718x type qualifies, but LT717x types do not, even though `MfrIsDpsm`
    /// accepts them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool MfrIsMultiphaseAvailable(eMfrType mfrType)
    {
      return MfrIs388x(mfrType) || MfrIsLT718x(mfrType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool MfrRespondsTo5AAddress(eMfrType mfrType)
    {
      // The LT717x and LT718x types are spelled out one by one here instead of calling their
      // helpers, but together they cover exactly the nine types those helpers accept. Lt8665S is
      // absent, although `SupportsMargin` and `SupportsImmediateOff` list it.
      return MfrIs388x(mfrType) ||
          mfrType == eMfrType.Lt7182S ||
          mfrType == eMfrType.Lt7184S ||
          mfrType == eMfrType.Ltm4714 ||
          mfrType == eMfrType.Lt7171 ||
          mfrType == eMfrType.Lt7171_1 ||
          mfrType == eMfrType.Lt7173 ||
          mfrType == eMfrType.Lt7170 ||
          mfrType == eMfrType.Lt7170_1 ||
          mfrType == eMfrType.Lt7172 ||
          mfrType == eMfrType.Obderen3815 ||
          mfrType == eMfrType.Obderen7131 ||
          mfrType == eMfrType.Obderen7131_1 ||
          mfrType == eMfrType.Ltm4698 ||
          mfrType == eMfrType.Obderen7841 ||
          mfrType == eMfrType.Obderen7106 ||
          mfrType == eMfrType.Ltm4710 ||
          mfrType == eMfrType.Obderen7842;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool MfrIs3889(eMfrType mfrType)
    {
      // Ltm4706 is grouped with Obderen3889 and is handled as a 3889 wherever this check is used.
      return mfrType == eMfrType.Obderen3889 || mfrType == eMfrType.Ltm4706;
    }

    /// <summary>
    /// Obderen7880 is the only type that returns true, even though `MfrIs388x` also accepts it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool MfrIs7880(eMfrType mfrType)
    {
      return mfrType == eMfrType.Obderen7880;
    }

    /// <summary>
    /// This tests the same pair as the instance property `Is4283_or_4`, but takes any type and
    /// needs no instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool MfrIs4284slash3(eMfrType mfrType)
    {
      return mfrType == eMfrType.Obderen4284 || mfrType == eMfrType.Obderen4283;
    }
  }
}
