/*
 * Classifies PMBus commands for a given device. It decides which commands hold bit-flag values,
 * which are volatile, which scale with output voltage or current, and which belong to EEPROM, the
 * NVM block, scratchpad or user data. Instance properties compare this command against static
 * command members through Equals. The static predicates take a command plus an IMfrAndRev part
 * description and walk ordered rules, where the first rule that matches returns.
 * IsIncludedInNVMBlock builds on IsStoredInEEPROM, which in turn uses IsUserData,
 * IsCommandPlusRegister and the custom command registry. Several results read
 * AppPreferences.Instance, so they can change while the program runs.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using PRINOMEX;
using PRINOMEX.PropertyStuff;
using PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  public partial class CltPmbusCommand : SmBusCommand, IEquatable<CltPmbusCommand>, ISerializable
  {
    #region Flag enums
    /// <summary>
    /// Membership test against a fixed list of commands whose values are treated as bit fields. A
    /// command must be added to the array below to be handled as flags.
    /// </summary>
    public bool IsBitFlagEnum
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The array is rebuilt on every get, so each access costs a fresh allocation plus a linear
        // search.
        CltPmbusCommand[] commands = {
          ON_OFF_CONFIG, MFR_CONFIG_ALL_OBDEREN2978, MFR_CONFIG_ALL_OBDEREN2974, MFR_CONFIG_ALL_OBDEREN2972, MFR_CONFIG_ALL_OBDEREN2977, MFR_CONFIG_ALL_FENVANIX, MFR_CONFIG_ALL_OBDEREN3883, MFR_CONFIG_ALL_OBDEREN3886, 
          MFR_CONFIG_ALL_LT717X, MFR_CONFIG_ALL_LT7182S, MFR_CONFIG_ALL_OBDEREN3882, MFR_PAGE_FF_MASK_OBDEREN2978, MFR_PAGE_FF_MASK_OBDEREN2974, MFR_PAGE_FF_MASK_OBDEREN2972, MFR_CHAN_CONFIG_OBDEREN388X, MFR_CHAN_CONFIG_OBDEREN3886_1, MFR_CHAN_CONFIG_OBDEREN3888, MFR_SYNC_CONFIG_LT71XX, MFR_ADC_CONTROL_LT7182S, MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978, MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978, 
          MFR_CONFIG2_OBDEREN2974, MFR_CONFIG3_OBDEREN2974, MFR_CONFIG2_OBDEREN2972, MFR_CONFIG3_OBDEREN2972, MFR_FAULTB00_RESPONSE_OBDEREN2978, MFR_FAULTB01_RESPONSE_OBDEREN2978, MFR_FAULTB10_RESPONSE_OBDEREN2978, MFR_FAULTB11_RESPONSE_OBDEREN2978, MFR_FAULTB0_RESPONSE_OBDEREN2974, MFR_FAULTB1_RESPONSE_OBDEREN2974, MFR_FAULTB0_RESPONSE_OBDEREN2972, MFR_FAULTB1_RESPONSE_OBDEREN2972,
          MFR_FAULT_RESPONSE_OBDEREN7131, MFR_PWRGD_EN_OBDEREN2978, MFR_PWRGD_EN_OBDEREN2974, MFR_PWRGD_EN_OBDEREN2972, MFR_PADS_OBDEREN2978, MFR_PADS_OBDEREN2974,
          MFR_PADS_OBDEREN2972, MFR_PADS_LT717X, MFR_PADS_LT7182S, MFR_PIN_CONFIG_STATUS_LT717X, MFR_PIN_CONFIG_STATUS_LT7182S,

          STATUS_BYTE, MFR_COMMON, STATUS_CML, STATUS_INPUT, STATUS_INPUT_PAGED, STATUS_INPUT_7880_PAGED, STATUS_IOUT, STATUS_MFR_SPECIFIC_OBDEREN2978,
          STATUS_MFR_SPECIFIC_LTP88XX, STATUS_MFR_SPECIFIC_LT717X, STATUS_MFR_SPECIFIC_LT7182S, MFR_STATUS_2_OBDEREN297X,
          MFR_STATUS_UNKNOWN_LTP88XX, STATUS_MFR_SPECIFIC_OBDEREN2974, STATUS_MFR_SPECIFIC_LTCUBER, STATUS_MFR_SPECIFIC_OBDEREN388X, 
          MFR_FAULT_LOG_STATUS_OBDEREN, STATUS_MFR_SPECIFIC_FENVANIXMPW, MFR_PADS_FENVANIX, MFR_PADS_OBDEREN3882, MFR_PADS_OBDEREN3886, MFR_PADS_OBDEREN3888,
          MFR_PADS_OBDEREN3883, MFR_PADS_FENVANIXMPW, MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X, MFR_GPIO_PROPAGATE_OBDEREN7880, MFR_GPIO_FEN_FENVANIXMPW,
          STATUS_TEMP_PAGED, STATUS_TEMP_GLOBAL, STATUS_VOUT, STATUS_WORD, STATUS_WORD_OBDEREN2933, FAULT_OBDEREN2970, FAULT_LTM4708, BACKUP_WORD_OBDEREN2933, 
          HISTORY_WORD_OBDEREN2933, PADS_OBDEREN2936, ADC_MON_OBDEREN2970, ADC_MON_LTM4708,
          MASK_STATUS_BYTE, MASK_STATUS_WORD, MASK_STATUS_CML, MASK_STATUS_INPUT, MASK_STATUS_INPUT_PAGED, MASK_STATUS_IOUT,
          MASK_STATUS_MFR_SPECIFIC_OBDEREN388X, MASK_STATUS_MFR_SPECIFIC_LTP88XX, MASK_STATUS_TEMP, 
          MASK_STATUS_MFR_SPECIFIC_LT717X, MASK_STATUS_MFR_SPECIFIC_LT7182S, MASK_STATUS_TEMP_GLOBAL,
          MASK_STATUS_VOUT, 
          STATUS_OBDEREN4281__SLASH__2, SYSTEM_STATUS_OBDEREN4283__SLASH__4, FAULT_LOG_OBDEREN4281__SLASH__2, ADC_ALERT_LOG_OBDEREN4281__SLASH__2,
          MFR_COMMON_DRAVELIO, STATUS_MFR_SPECIFIC_DRAVELIO, STATUS_OTHER_DRAVELIO, MFR_STATUS_ALL_DRAVELIO, MFR_STATUS_DIAG_DRAVELIO,
          MASK_STATUS_MFR_SPECIFIC_DRAVELIO, MASK_STATUS_OTHER_DRAVELIO, MASK_MFR_STATUS_ALL_DRAVELIO, MASK_MFR_STATUS_DIAG_DRAVELIO};
        // Contains goes through the default equality comparer, which uses this type's IEquatable
        // Equals rather than reference identity.
        return commands.Contains(this);
      }
    }

    #endregion

    /// <summary>
    /// The stored flag only enables the percent display. For example, with the flag set, the
    /// preference off and IsStatusReadVoutPercent true, the result is true. With the flag cleared,
    /// the result is false whatever the preference says. A get right after set(true) can therefore
    /// still return false.
    /// </summary>
    public bool ShowValueAsPercentOfVout
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return
          _showValueAsPercentOfVout &&
          (
          AppPreferences.Instance.RepresentOutputsAsPercentOfVout
          || IsStatusReadVoutPercent
          );
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { _showValueAsPercentOfVout = value; }
    }

    /// <summary>
    /// Only the OPERATION command counts as volatile; every other command returns false.
    /// </summary>
    public bool IsVolatile
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return Equals(OPERATION);
      }
    }


    public CltPmbusCommand.eCommandType CommandType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _commandType; }
    }

    public bool WireBigEndian
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _wireBigEndian; }
    }

    public bool ForceBytewiseWrite
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _forceBytewiseWrite; }
    }

    public bool TwoAddressRead
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _twoAddressRead; }
    }

    /// <summary>
    /// A listed command scales with Vout unless it is shown in percent-of-Vout units while the
    /// preference to show outputs as percent is on. VOUT_COMMAND is the one exception: it is always
    /// scalable when listed. For example, a listed percent-unit command other than VOUT_COMMAND
    /// gives false with the preference on and true with it off.
    /// </summary>
    public bool IsScalableOutputVoltage
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (_scalableOutputVoltageCommands.Contains(this))
        {
          if (UnitType == eUnitType.PercentOfVout && !Equals(VOUT_COMMAND))
          {
            if (AppPreferences.Instance.RepresentOutputsAsPercentOfVout) return false;
          }
          return true;
        }
        return false;
      }
    }


    public bool IsScalableOutputCurrent
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _outputCurrentCommands.Contains(this);
      }
    }

    /// <summary>
    /// Picks the wrapper class from IsFaultResponse and hands it the same data value; no other
    /// state is used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public PmbusDataValueWrapperBase CreateWrapper(PmBusDataValue dv)
    {
      PmbusDataValueWrapperBase wrapper = null;
      if (IsFaultResponse)
      {
        wrapper = new FaultResponseWrapper(dv); 
      }
      else
      {
        wrapper = new StandardPmbusDataValueWrapper(dv); 
      }
      return wrapper;
    }


    /// <summary>
    /// The data types must match unless both are float types; any other mismatch throws before
    /// anything is copied. The command instance itself plays no part in the copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CopyValue(PmBusDataValue from, PmBusDataValue to)
    {
      if (from.DataType != to.DataType)
      {
        if (!(from.IsFloatType && to.IsFloatType))
          throw new Exception("CopyValue: Invalid assumption that types must be equivalent");
      }
      to.CopyFrom(from);
    }



    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsScratchpad(CltPmbusCommand command, IMfrAndRev mfrAndRef)
    {
      // Because && binds tighter than ||, the part-type test guards only MFR_SPARE0_OBDEREN2978;
      // MFR_SPARE1 to MFR_SPARE3 match for any part type.
      if (ChipInfo.MfrIs2978Equivalent(mfrAndRef.MfrType) && command.Equals(MFR_SPARE0_OBDEREN2978) ||
          command.Equals(MFR_SPARE1_OBDEREN2978) ||
          command.Equals(MFR_SPARE2_OBDEREN2978) ||
          command.Equals(MFR_SPARE3_OBDEREN2978))
        return true;
      // The sixteen USER_DATA commands count as scratchpad for every part type.
      if (IsUserData(command)) return true;

      return false;
    }

    
    /// <summary>
    /// Anything stored in EEPROM is in the NVM block. Beyond that, only the IOUT calibration gain
    /// commands are added, and only for the listed module types.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsIncludedInNVMBlock(CltPmbusCommand pmbusCommand, IMfrAndRev mfrAndRef)
    {
      if (IsStoredInEEPROM(pmbusCommand, mfrAndRef)) return true;
      // This must stay ahead of the broader module list below. For these three parts
      // MFR_IOUT_CAL_GAIN_OBDEREN is excluded here, and the later check would otherwise include
      // it.
      if (mfrAndRef.MfrType == eMfrType.Ltm4686 || mfrAndRef.MfrType == eMfrType.Ltm4686B ||
          mfrAndRef.MfrType == eMfrType.Ltm4685)
      {
        if (pmbusCommand.Equals(MFR_IOUT_CAL_GAIN_OBDEREN)) return false;
      }
      // IsStoredInEEPROM returns false for these gain commands on the same module types. That
      // makes them the case where the NVM block and the EEPROM set differ.
      if (mfrAndRef.MfrType == eMfrType.Ltm4676 || mfrAndRef.MfrType == eMfrType.Ltm4676A ||
          mfrAndRef.MfrType == eMfrType.Ltm4675 ||
          mfrAndRef.MfrType == eMfrType.Ltm4686 || mfrAndRef.MfrType == eMfrType.Ltm4686B ||
          mfrAndRef.MfrType == eMfrType.Ltm4685 || mfrAndRef.MfrType == eMfrType.Ltm4677 ||
          mfrAndRef.MfrType == eMfrType.Ltm4678 || mfrAndRef.MfrType == eMfrType.Ltm4678A ||
          mfrAndRef.MfrType == eMfrType.Ltm4683 || mfrAndRef.MfrType == eMfrType.Ltm4682 ||
          mfrAndRef.MfrType == eMfrType.Ltm4681 ||
          mfrAndRef.MfrType == eMfrType.Ltm4680 || mfrAndRef.MfrType == eMfrType.Ltm4664 ||
          mfrAndRef.MfrType == eMfrType.Ltm4700)
      {
        if (mfrAndRef.MfrType == eMfrType.Ltm4676 && pmbusCommand.Equals(MFR_ADDRESS_OBDEREN)) return false;
        if (pmbusCommand.Equals(IOUT_CAL_GAIN) || pmbusCommand.Equals(MFR_IOUT_CAL_GAIN_OBDEREN) || pmbusCommand.Equals(MFR_IOUT_CAL_GAIN_LTM4678)
          ) return true;
      }

      return false;
    }


    /// <summary>
    /// Ordered rules in which the first match wins. Fixed per-part exclusions and inclusions come
    /// first, then the custom field registry, then the register-window check, then a default of
    /// true. For example, LTM4676 with MFR_IIN_CAL_GAIN returns true before the registry is ever
    /// consulted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsStoredInEEPROM(CltPmbusCommand pmbusCommand, IMfrAndRev mfrAndRef)
    {
      if (mfrAndRef.MfrType == eMfrType.Obderen4282 || mfrAndRef.MfrType == eMfrType.Obderen4281)
      {
        if (pmbusCommand.Equals(ALERT_CONTROL_OBDEREN4281__SLASH__2) || pmbusCommand.Equals(ADC_CONTROL_OBDEREN4281__SLASH__2)) return false;
      }
      if (mfrAndRef.IsDerivedFromObderen2972)
      {
        if (pmbusCommand.Equals(MFR_DAC) || pmbusCommand.Equals(MFR_DAC_OBDEREN)) return false;
      }
      if (mfrAndRef.MfrType == eMfrType.Ltm4676 || mfrAndRef.MfrType == eMfrType.Ltm4676A || mfrAndRef.MfrType == eMfrType.Ltm4675 ||
          mfrAndRef.MfrType == eMfrType.Ltm4686 || mfrAndRef.MfrType == eMfrType.Ltm4686B ||
          mfrAndRef.MfrType == eMfrType.Ltm4685 || mfrAndRef.MfrType == eMfrType.Ltm4677 ||
          mfrAndRef.MfrType == eMfrType.Ltm4678 || mfrAndRef.MfrType == eMfrType.Ltm4678A || mfrAndRef.MfrType == eMfrType.Ltm4683 ||
          mfrAndRef.MfrType == eMfrType.Ltm4682 || mfrAndRef.MfrType == eMfrType.Ltm4681 || mfrAndRef.MfrType == eMfrType.Ltm4680 || mfrAndRef.MfrType == eMfrType.Ltm4664 ||
          mfrAndRef.MfrType == eMfrType.Ltm4700)
      {
        if (mfrAndRef.MfrType == eMfrType.Ltm4676 && pmbusCommand.Equals(MFR_ADDRESS_OBDEREN)) return false;
        if (pmbusCommand.Equals(IOUT_CAL_GAIN) || pmbusCommand.Equals(MFR_IOUT_CAL_GAIN_OBDEREN) || pmbusCommand.Equals(MFR_IOUT_CAL_GAIN_LTM4678)
          ) return false;
        if (pmbusCommand.Equals(MFR_IIN_CAL_GAIN) || pmbusCommand.Equals(MFR_RVIN) || pmbusCommand.Equals(MFR_RVIN_READONLY)) return true;
      }
      // For the Obderen2978, VOUT_MODE counts as stored only while the preferred supported
      // revision, compared as an int, is below 2. Otherwise it falls through to the later rules.
      if (mfrAndRef.MfrType == eMfrType.Obderen2978 && (int)AppPreferences.Instance.SingleSupportedObderen2978Rev < 2 &&
          pmbusCommand.Equals(VOUT_MODE)) return true;
      // MFR_ADC_CONTROL is excluded on every part except LT718x ones, which continue on to the
      // later rules.
      if (pmbusCommand.Equals(MFR_ADC_CONTROL) &&
          !ChipInfo.MfrIsLT718x(mfrAndRef.MfrType)) return false;
      if (pmbusCommand.Equals(MFR_DISABLE_OUTPUT_OBDEREN))
      {
        if (ChipInfo.MfrIsLT718x(mfrAndRef.MfrType) ||
          ChipInfo.MfrIsLT717x(mfrAndRef.MfrType)) return false;
      }
      if (pmbusCommand.Equals(MFR_LOAD_EMULATION_OBDEREN)) return false;
      if (pmbusCommand.Equals(BREAK_POINT_OBDEREN2937)) return false;
      if (pmbusCommand.Equals(MFR_IOUT_CAL_GAIN_OBDEREN3888) &&
          ChipInfo.MfrIsDerivedFrom3888_9(mfrAndRef.MfrType)) return true;
      if (mfrAndRef.MfrType == eMfrType.Ltm4673)
      {
        if (pmbusCommand.Equals(MFR_IOUT_CAL_GAIN_TC) ||
            pmbusCommand.Equals(MFR_IOUT_CAL_GAIN_TAU_INV) ||
            pmbusCommand.Equals(MFR_IOUT_CAL_GAIN_THETA)) return true;
      }
      if (mfrAndRef.MfrType == eMfrType.LT4201)
      {
        if (pmbusCommand.Equals(OPERATION_REGMODEL)) return false;
      }

      // The lookup is keyed by the command Name for this part. A null result means the registry
      // holds no custom information for the command.
      ProjectConfigState.CustomFieldInfo customFieldInfo = 
        CustomCommandRegistry.Instance[mfrAndRef].GetCustomFieldInfo(pmbusCommand.Name);



      // The block is entered when there is no custom info, or the info is momentary or read-only,
      // or the command is PAGE. The specific inclusions inside it are checked before the general
      // exclusion.
      if (customFieldInfo == null || customFieldInfo.IsMomentary || customFieldInfo.IsReadOnly || pmbusCommand.Equals(
            PAGE))
      {
        if (ChipInfo.MfrIs2978Equivalent(mfrAndRef.MfrType))
        {
          if (pmbusCommand.Equals(MFR_SPARE1_OBDEREN2978) || pmbusCommand.Equals(MFR_SPARE3_OBDEREN2978))
            return true;
        }
        // 717X uses MFR_ADDRESS_OBDEREN to store its revision number instead of MFR_REVISION_OBDEREN, so reads
        // on this command are allowed for this chip. 
        if (ChipInfo.MfrIsLT717x(mfrAndRef.MfrType) && pmbusCommand.Equals(MFR_ADDRESS_OBDEREN))
          return true;
        // A read-only entry is still stored when it is one of the USER_DATA commands.
        if (customFieldInfo != null && customFieldInfo.IsReadOnly && IsUserData(pmbusCommand))
          return true;
        // When the info is non-null inside this block, it must be momentary or read-only, or the
        // command is PAGE, so this returns false. Only a command with null info other than PAGE
        // falls through.
        if (customFieldInfo != null && (customFieldInfo.IsMomentary || customFieldInfo.IsReadOnly || 
           customFieldInfo.HasRealCommand) || pmbusCommand.Equals(PAGE))
             return false; 
      }
      // Info that reaches this point must be backed by a real command and must not be a status
      // entry to be stored.
      if (customFieldInfo != null)
      {
        if (!customFieldInfo.HasRealCommand ||
            customFieldInfo.IsMomentary ||
            customFieldInfo.IsReadOnly ||
            customFieldInfo.IsStatus) return false;
      }

      // Commands that use the register window - register address commands - are
      // not included in the EEPROM restore and backup. 
      if (IsCommandPlusRegister(pmbusCommand, mfrAndRef)) return false;
      // The exclusion works by name, so renaming such a command changes whether it is backed up.
      if (pmbusCommand.Name.StartsWith("Register_0x")) return false;
      // Any command not caught above counts as stored, including one with no registry entry.
      return true;
    }


    /// <summary>
    /// Exactly the sixteen commands USER_DATA_00 through USER_DATA_15 match; the part type plays no
    /// role.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsUserData(CltPmbusCommand pmbusCommand)
    {
      return pmbusCommand.Equals(USER_DATA_00) ||
             pmbusCommand.Equals(USER_DATA_01) ||
             pmbusCommand.Equals(USER_DATA_02) ||
             pmbusCommand.Equals(USER_DATA_03) ||
             pmbusCommand.Equals(USER_DATA_04) ||
             pmbusCommand.Equals(USER_DATA_05) ||
             pmbusCommand.Equals(USER_DATA_06) ||
             pmbusCommand.Equals(USER_DATA_07) ||
             pmbusCommand.Equals(USER_DATA_08) ||
             pmbusCommand.Equals(USER_DATA_09) ||
             pmbusCommand.Equals(USER_DATA_10) ||
             pmbusCommand.Equals(USER_DATA_11) ||
             pmbusCommand.Equals(USER_DATA_12) ||
             pmbusCommand.Equals(USER_DATA_13) ||
             pmbusCommand.Equals(USER_DATA_14) ||
             pmbusCommand.Equals(USER_DATA_15); 
    }

    /// <summary>
    /// For parts with command-plus support, this compares the raw command code with the part's
    /// three window codes. Any command that shares one of those codes matches, whatever its name.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsCommandPlusRegister(CltPmbusCommand pmbusCommand, IMfrAndRev mfrAndRev)
    {
      if (!ChipInfo.MfrIsCommandPlusCapable(mfrAndRev.MfrType)) return false;

      if (pmbusCommand.Command == ChipInfo.MfrCommandPlusCommandCode(mfrAndRev.MfrType) ||
          pmbusCommand.Command == ChipInfo.MfrDataPlus0CommandCode(mfrAndRev.MfrType) ||
          pmbusCommand.Command == ChipInfo.MfrDataPlus1CommandCode(mfrAndRev.MfrType))
        return true;
      return false; 
    }
  }
}
