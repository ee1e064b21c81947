/*
 * Validates a pending register write against the value read back from the chip and applies
 * chip-specific adjustments to page values. ValidateRegChange compares the write with the chip's
 * register before it is committed, and blocks it, asks the user, or clears faults depending on the
 * chip family and on the lockout preferences. ConnectDac edits the DAC mode field of a config
 * register and writes it at once. ConvertLtm4676ToLtm4676A backs up both pages, switches their
 * chip type, restores the matching values and then rewrites several bit fields from the backed-up
 * settings.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using OBDEREN.PRINOMEX.Domain;
  using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
  using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
  using global::PRINOMEX;
  using global::PRINOMEX.PropertyStuff;
  using Linear.Common;
  using Linear.Common.Interfaces;

  public partial class PagePropertyBag : PropertyBag, IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, IIOutInfo
  {
      /// <summary>
      /// Returns true when the write in fvp may go ahead. It reads the live register over the
      /// chip's transport and compares it with fvp.CurrentValue. Some outcomes show a blocking
      /// error, and some let the user decide through a Yes/No or OK/Cancel box. Chip types other
      /// than the three checked, and commands no branch matches, return true without any chip
      /// access.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ValidateRegChange(IChip chip, FieldValuePair fvp)
    {
      // Starts as true, so every path that neither blocks nor asks the user allows the write.
      bool retVal = true;

      // The chip type comes from the page's working modes, not from the chip argument, which this
      // method never reads.
      if (fvp.WorkingModes.GetChipInfo.MfrType == eMfrType.Obderen2937)
      {
        // isError blocks the write outright, while isChanged (below) only leads to a warning and a
        // fault clear.
        bool isError = false;
        string fullMsg = string.Empty;

        // Holds both the DOWN and the UP position commands, so an UP position write is checked
        // here and again by the async loop that follows.
        var fRespCommands = new List<CltPmbusCommand>(new[] { CltPmbusCommand.SEQ_DOWN_POSITION_1_OBDEREN2937, CltPmbusCommand.SEQ_DOWN_POSITION_2_OBDEREN2937, CltPmbusCommand.SEQ_DOWN_POSITION_3_OBDEREN2937, CltPmbusCommand.SEQ_DOWN_POSITION_4_OBDEREN2937, CltPmbusCommand.SEQ_DOWN_POSITION_5_OBDEREN2937, CltPmbusCommand.SEQ_DOWN_POSITION_6_OBDEREN2937, CltPmbusCommand.SEQ_UP_POSITION_1_OBDEREN2937, CltPmbusCommand.SEQ_UP_POSITION_2_OBDEREN2937, CltPmbusCommand.SEQ_UP_POSITION_3_OBDEREN2937, CltPmbusCommand.SEQ_UP_POSITION_4_OBDEREN2937, CltPmbusCommand.SEQ_UP_POSITION_5_OBDEREN2937, CltPmbusCommand.SEQ_UP_POSITION_6_OBDEREN2937 });
        var syncCommands = new List<CltPmbusCommand>(new[] { CltPmbusCommand.SEQ_UP_POSITION_1_OBDEREN2937, CltPmbusCommand.SEQ_UP_POSITION_2_OBDEREN2937, CltPmbusCommand.SEQ_UP_POSITION_3_OBDEREN2937, CltPmbusCommand.SEQ_UP_POSITION_4_OBDEREN2937, CltPmbusCommand.SEQ_UP_POSITION_5_OBDEREN2937, CltPmbusCommand.SEQ_UP_POSITION_6_OBDEREN2937 });
        // Collects one formatted reason per tripped lockout, and these are joined into the single
        // error message.
        var isErrorList = new List<string>();

        // OBDEREN2937 Writing Safety Lockouts

        var readFromChip = ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(fvp.WorkingModes.PageRef).Chip;
        // Set when a sequencing bit differs from the chip even if the chip is sequenced off, so
        // the later fault-clear prompt still runs in that case.
        bool isChanged = false;

        // With the master lockout preference off, none of the lockout checks run, so isError and
        // isChanged stay false and the method returns true.
        if (AppPreferences.Instance.EnabledObderen2937SafetyLockoutsForF12Writes)
        {
          // Safety lockout - Fault Response register change while SeqOn=1
          if (AppPreferences.Instance.EnableObderen2937SafetyLockoutForFaultResponseChangeWhileOn && fvp.PmbusCommand.Equals(CltPmbusCommand.FAULT_RESPONSE_OBDEREN2937))
          {
            // This reads the register from the device on every validation, rather than using a
            // cached value.
            var readFromChipVal = readFromChip.Transport.ReadCommandValue(readFromChip.Address, CltPmbusCommand.FAULT_RESPONSE_OBDEREN2937);
            var currentValue = fvp.CurrentValue;
            ushort OBDEREN2937_FAULT_RESPONSE_MASK = 0x3F; // first 6 bits

            // Only the low six bits are compared. For example, chip 0x00C5 and pending 0x0085 both
            // mask to 0x05, so no error is raised. The write is blocked only while the chip is not
            // sequenced off.
            if ((readFromChipVal.WordValue.EntireWord & OBDEREN2937_FAULT_RESPONSE_MASK) != (currentValue.WordValue.EntireWord & OBDEREN2937_FAULT_RESPONSE_MASK) && readFromChip.Obderen2937NotSequencedOff)
            {
              isErrorList.Add(string.Format(ChipUIStrings.Obderen2937SequencingBitsDuringOn, readFromChip.Name, CltPmbusCommand.FAULT_RESPONSE_OBDEREN2937.Name));
              isError = true;
            }
          }

          // Safety lockout - sequencing change while SeqOn=1
          if (AppPreferences.Instance.EnableObderen2937ChangeSequencingParticipationWhileOnLockout)
          {
            // A plain loop over the list, used as a membership test. At most one entry can match
            // fvp.PmbusCommand.
            foreach (var frCommand in fRespCommands)
            {
              if (fvp.PmbusCommand.Equals(frCommand))
              {
                var readFromChipVal = readFromChip.Transport.ReadCommandValue(readFromChip.Address, frCommand);
                var currentValue = fvp.CurrentValue;

                // Any nonzero value in the low 10 bits counts as "Up". For example, 0x0400 masks
                // to 0 and reads as "Down", because bit 10 is checked separately by the async
                // loop.
                var readFromChipHasSeqOnFlip = (readFromChipVal.WordValue.EntireWord & 0x03ff) != 0;
                var currentValueHasSeqOnFlip = (currentValue.WordValue.EntireWord & 0x03ff) != 0;

                // Only an Up/Down flip matters here. A change from 0x0003 to 0x0005 stays "Up" and
                // passes.
                if (readFromChipHasSeqOnFlip != currentValueHasSeqOnFlip)
                {
                  isErrorList.Add(string.Format(ChipUIStrings.Obderen2937SeqOnToggleHasChanged, readFromChip.Name, frCommand.Name, readFromChipHasSeqOnFlip ? ChipUIStrings.Up : ChipUIStrings.Down, currentValueHasSeqOnFlip ? ChipUIStrings.Up : ChipUIStrings.Down));

                  // A flip is always reported in the list, but it blocks the write only while the
                  // chip is not sequenced off.
                  if (readFromChip.Obderen2937NotSequencedOff)
                  {
                    isError = true;
                  }
                  isChanged = true; // need to issue clear fault
                }
              }
            }
          }

          // Only the six UP position commands carry the sync/async bit checked here.
          if (AppPreferences.Instance.EnableObderen2937AsyncToggleWhileOnLockout)
          {
            foreach (var syncCommand in syncCommands)
            {
              if (fvp.PmbusCommand.Equals(syncCommand))
              {
                var readFromChipVal = readFromChip.Transport.ReadCommandValue(readFromChip.Address, syncCommand);
                var currentValue = fvp.CurrentValue;

                // Bit 10 (0x0400) set is shown as "Sync" and clear as "Async".
                var readFromChipHasAsyncFlip = (readFromChipVal.WordValue.EntireWord & 0x0400) != 0;
                var currentValueHasAsyncFlip = (currentValue.WordValue.EntireWord & 0x0400) != 0;

                if (currentValueHasAsyncFlip != readFromChipHasAsyncFlip)
                {
                  isErrorList.Add(string.Format(ChipUIStrings.Obderen2937AsyncToggleHasChanged, readFromChip.Name, syncCommand.Name, readFromChipHasAsyncFlip ? ChipUIStrings.Sync : ChipUIStrings.Async, currentValueHasAsyncFlip ? ChipUIStrings.Sync : ChipUIStrings.Async));

                  if (readFromChip.Obderen2937NotSequencedOff)
                  {
                    isError = true;
                  }
                  isChanged = true; // need to issue clear fault
                }
              }
            }
          }

          if (isError)
          {
            // Reasons are joined with a comma and CRLF, so each one appears on its own line of the
            // message box.
            fullMsg = string.Format(ChipUIStrings.TheChangeFailedBecause, string.Join(",\r\n", isErrorList.ToArray()));
          }
        }

        // Blocking wins over the fault-clear path, so a blocked write never triggers CLEAR_FAULTS.
        if (isError)
        {
          MessageBox.Show(fullMsg, ChipUIStrings.YourChangeWasBlockedBySafetyLockouts, MessageBoxButtons.OK, MessageBoxIcon.Error);
          retVal = false;
        }
        else if (isChanged)
        {
          var MAX_SEQ_MASK = 0x03ff;
          // Only the low 10 bits of the position-count register are used. For example, a read of
          // 0x0C05 gives 5, so the prompt is shown, while a read with those bits all clear skips
          // both the prompt and the fault clear.
          ushort MAX_SEQ = (ushort)(readFromChip.Transport.ReadCommandValue(readFromChip.Address, CltPmbusCommand.SEQ_POSITION_COUNT_OBDEREN2937).WordValue.EntireWord & MAX_SEQ_MASK);
          if (MAX_SEQ != 0)
          {
            // Cancel rejects the write. OK keeps retVal true and clears faults on the chip before
            // the write goes through.
            if (DialogResult.OK != MessageBox.Show(ChipUIStrings.Warning_FaultsMayTriggerDueToSeqOnFlips, ChipUIStrings.SequencingChanges, MessageBoxButtons.OKCancel, MessageBoxIcon.Error))
            {
              retVal = false;
            }
            else
            {
              readFromChip.CLEAR_FAULTS();
            }
          }
        }
      }
      else if (fvp.WorkingModes.GetChipInfo.MfrType == eMfrType.Obderen7106 ||
        fvp.WorkingModes.GetChipInfo.MfrType == eMfrType.Ltm4710)
      {
        // Looks up the physical chip behind this page so its live registers can be read.
        var readFromChip = ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(fvp.WorkingModes.PageRef).Chip;

        // Safety lockout - DAC config change while the load is on
        if (ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_DAC_CTRL_OBDEREN7106))
        {
          var readFromChipVal = readFromChip.Transport.ReadCommandValue(readFromChip.Address, CltPmbusCommand.MFR_DAC_CTRL_OBDEREN7106);
          var currentValue = fvp.CurrentValue;
          byte OBDEREN7106_DAC_CONFIG_MASK = 0xC0; // top 2 bits

          // Only the top two bits of the byte are compared. A change confined to the low six bits
          // skips every warning.
          if ((readFromChipVal.ByteValue & OBDEREN7106_DAC_CONFIG_MASK) != (currentValue.ByteValue & OBDEREN7106_DAC_CONFIG_MASK))
          {
            // These load values come from the page's pending working-mode values, not from the
            // chip.
            ushort iout = (fvp.WorkingModes.GetFieldValuePair(
                  CltPmbusCommand.MFR_IOUT_COMMAND_OBDEREN7106.Name)
                .CurrentValue).WordValue.EntireWord;

            ushort ihi = (fvp.WorkingModes.GetFieldValuePair(
                  CltPmbusCommand.MFR_IOUT_MARGIN_HIGH_OBDEREN7106
                    .Name)
                .CurrentValue).WordValue.EntireWord;

            ushort ilo = fvp.WorkingModes.GetFieldValuePair(
                  CltPmbusCommand.MFR_IOUT_MARGIN_LOW_OBDEREN7106
                    .Name)
                .CurrentValue.WordValue.EntireWord;

            // The operation byte is also taken from the pending page values, so it reflects the
            // configured state rather than the live device.
            byte operationState = (fvp.WorkingModes.GetFieldValuePair(
                  CltPmbusCommand.OPERATION.Name)
                .CurrentValue).ByteValue;

            // At most one branch fires, chosen by the exact operation byte with the matching load
            // value nonzero. If none match, retVal stays true and no prompt appears.
            if (iout != 0 && (operationState == 0x80))
            {
              retVal = MessageBox.Show(ChipUIStrings.Warning_TheDacConfigChange, ChipUIStrings.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
            }
            else if (ihi != 0 && (operationState == 0xA8))
            {
              retVal = MessageBox.Show(ChipUIStrings.Warning_TheDacConfigChange, ChipUIStrings.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
            }
            else if (ilo != 0 && (operationState == 0x98))
            {
              retVal = MessageBox.Show(ChipUIStrings.Warning_TheDacConfigChange, ChipUIStrings.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
            }
          }
        }
        else if (ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_IOUT_MAX_OBDEREN7106))
        {
          // FloatVal is the pending value in engineering units, and it is compared with chip
          // values that have been converted by the commands' direct coefficients.
          var value = fvp.FloatVal;

          var iout = (float)readFromChip.Transport.ReadCommandValue(readFromChip.Address, CltPmbusCommand.MFR_IOUT_COMMAND_OBDEREN7106).GetDirectFloatVal(CltPmbusCommand.MFR_IOUT_COMMAND_OBDEREN7106.DirectCoefs);
          var imh = (float)readFromChip.Transport.ReadCommandValue(readFromChip.Address, CltPmbusCommand.MFR_IOUT_MARGIN_HIGH_OBDEREN7106).GetDirectFloatVal(CltPmbusCommand.MFR_IOUT_MARGIN_HIGH_OBDEREN7106.DirectCoefs);
          var iml = (float)readFromChip.Transport.ReadCommandValue(readFromChip.Address, CltPmbusCommand.MFR_IOUT_MARGIN_LOW_OBDEREN7106).GetDirectFloatVal(CltPmbusCommand.MFR_IOUT_MARGIN_LOW_OBDEREN7106.DirectCoefs);

          // One prompt covers all three comparisons. For example, a pending 5.0 against a chip
          // value of 4.0 for any one of them triggers it, and answering No rejects the write.
          if ((value > iout) || (value > imh) || (value > iml))
            retVal = MessageBox.Show(ChipUIStrings.Warning_ConfiguredLoadToHigh, ChipUIStrings.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }
        else if (ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_IOUT_COMMAND_OBDEREN7106))
        {
          var imax = (float)readFromChip.Transport.ReadCommandValue(readFromChip.Address, CltPmbusCommand.MFR_IOUT_MAX_OBDEREN7106).
            GetDirectFloatVal(CltPmbusCommand.MFR_IOUT_MAX_OBDEREN7106.DirectCoefs);

          if (fvp.FloatVal < imax)
            retVal = MessageBox.Show(ChipUIStrings.Warning_ConfiguredLoadToHigh, ChipUIStrings.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }
        else if (ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_IOUT_MARGIN_HIGH_OBDEREN7106))
        {
          var imax = (float)readFromChip.Transport.ReadCommandValue(readFromChip.Address, CltPmbusCommand.MFR_IOUT_MAX_OBDEREN7106).
            GetDirectFloatVal(CltPmbusCommand.MFR_IOUT_MAX_OBDEREN7106.DirectCoefs);

          if (fvp.FloatVal < imax)
            retVal = MessageBox.Show(ChipUIStrings.Warning_ConfiguredLoadToHigh, ChipUIStrings.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }
        else if (ReferenceEquals(fvp.PmbusCommand, CltPmbusCommand.MFR_IOUT_MARGIN_LOW_OBDEREN7106))
        {
          var imax = (float)readFromChip.Transport.ReadCommandValue(readFromChip.Address, CltPmbusCommand.MFR_IOUT_MAX_OBDEREN7106).
            GetDirectFloatVal(CltPmbusCommand.MFR_IOUT_MAX_OBDEREN7106.DirectCoefs);

          if (fvp.FloatVal < imax)
            retVal = MessageBox.Show(ChipUIStrings.Warning_ConfiguredLoadToHigh, ChipUIStrings.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }
      }

      return retVal;
    }

    /// <summary>
    /// Passes the call to the underlying page object with no checks of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ClearFvp(FieldValuePair fvp)
    {
      _page.ClearFVP(fvp);
    }

    /// <summary>
    /// Edits only the in-memory DAC mode field, writes the register, and then records the new value
    /// as the last value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ConnectDac(bool connect)
    {
      // Chips without a DAC return at once, and nothing is written.
      if (!GetChipInfo.HasDac)
        return;

      var fvp = GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command);
      // The register's data width picks which typed view of the value gets edited: 2 bytes uses
      // the 2977 view, and any other width uses the 2978 view.
      if (fvp.PmbusCommand.NumDataBytes == 2)
        fvp.CurrentValue.MfrConfigObderen2977Value.dac_mode = connect ? CltObderen2978MfrConfigDataValue.eDacMode.DacSoftConnect : CltObderen2978MfrConfigDataValue.eDacMode.DacDisconnected;
      else
        fvp.CurrentValue.MfrConfigObderen2978Value.dac_mode = connect ? CltObderen2978MfrConfigDataValue.eDacMode.DacSoftConnect : CltObderen2978MfrConfigDataValue.eDacMode.DacDisconnected;
      // The write comes before SetLastValueReference, so the last-value reference is updated only
      // after WriteFvp returns without throwing.
      WriteFvp(fvp, false);
      fvp.SetLastValueReference(fvp.CurrentValue);
    }

    /// <summary>
    /// Works on both pages of the chip, and only when it is called on the bag for page 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ConvertLtm4676ToLtm4676A()
    {
      // Built before the page guard, so it goes unused when the guard returns early.
      var fullChipInfo = new ChipInfo(eMfrType.Ltm4676A, eObderen2978Rev.Obderen2978Rev1_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0);
      if (PageRef.PageNum != 0)
        return; // do page on page 0

      var projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();

      // Back up page contents before changing old chip type to new
      var pages = new List<PagePropertyBag>();
      var backLists = new List<Dictionary<ushort, FieldValuePair>>();
      // Indexes 0 and 1 of pages and backLists refer to page numbers 0 and 1 throughout the rest
      // of the method.
      for (int i = 0; i < 2; ++i)
      {
        // Each backup dictionary keeps the old page's FieldValuePair objects keyed by command
        // code, and the later restore and bit decisions read from it.
        pages.Add(projectConfigState.GetBag(new PageRef(PageRef.ChipId, i)));
        var backList = new Dictionary<ushort, FieldValuePair>();
        backLists.Add(backList);
        foreach (var fvp in pages[i].AllCurrentValues)
        {
          // When a command code repeats, only the first entry is kept.
          if (!backList.ContainsKey(fvp.PmbusCommand.Command))
            backList.Add(fvp.PmbusCommand.Command, fvp);
        }
      }

      // This is the page 0 bag before the type change. io maps command name to value, so settings
      // from the old chip type can be looked up by name later.
      var chipBag = projectConfigState.GetBag(new PageRef(PageRef.ChipId, 0)); // get fvps by name
      var io = new Dictionary<string, FieldValuePair>();
      foreach (var fvp in chipBag.AllCurrentValues)
      {
        if (!io.ContainsKey(fvp.PmbusCommand.Name))
          io.Add(fvp.PmbusCommand.Name, fvp);
      }

      //Change the chip type
      for (int i = 0; i < 2; ++i)
      {
        // The order matters: change the type, rebuild, then fetch the bag again, so later code
        // works on whatever bag the config state now holds for that page.
        projectConfigState.ChangeChipType(pages[i].PageRef, fullChipInfo);
        pages[i].Rebuild(true);
        pages[i] = projectConfigState.GetBag(pages[i].PageRef);
      }

      // Fetched again for the same reason, after the type change.
      chipBag = projectConfigState.GetBag(new PageRef(PageRef.ChipId, 0));
      // Retrieve values backed up from old chip type
      for (int i = 0; i < 2; ++i)
      {
        foreach (var fvp in pages[i].AllCurrentValues)
        {
          // A value is copied only if it is writable, backed by a real command and present in that
          // page's backup by command code. Other values keep what the rebuild gave them.
          if (!fvp.IsReadOnly && fvp.HasRealCommand && backLists[i].ContainsKey(fvp.PmbusCommand.Command))
            fvp.CopyFrom(backLists[i][fvp.PmbusCommand.Command].CurrentValue);
        }
      }
      //Mfr Config All
      var mfrPwmConfig = chipBag.GetFieldValuePair(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886.Name);
      // Clears bit 5 and then bit 3 of the new chip's config-all register. For example, 0x002C
      // becomes 0x000C and then 0x0004.
      mfrPwmConfig.CurrentValue.RawUShortVal = (ushort)(mfrPwmConfig.CurrentValue.RawUShortVal & ~0x20);
      mfrPwmConfig.CurrentValue.RawUShortVal = (ushort)(mfrPwmConfig.CurrentValue.RawUShortVal & ~0x0008);

      // Loop pages
      for (int i = 0; i < 2; ++i)
      {
        var page = pages[i];

        // Mfr Chan Config
        var CHAN_CONFIG = page.GetFieldValuePair(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Name);
        CHAN_CONFIG.CurrentValue.RawUShortVal = (ushort)(CHAN_CONFIG.CurrentValue.RawUShortVal & ~0x02);

        var PWM_CONFIG = page.GetFieldValuePair(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887.Name);
        // Clears bit 7 of the new PWM config.
        PWM_CONFIG.CurrentValue.RawUShortVal = (ushort)(PWM_CONFIG.CurrentValue.RawUShortVal & ~0x80);

        // 4676A Should be polling PGOOD 
        if ((io[CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX.Name].CurrentValue.RawUShortVal & 0x0008) != 0) // If FENVANIX driving PGOOD
        {
          PWM_CONFIG = page.GetFieldValuePair(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X.Name); // Mask VOUT OV individually per page
          PWM_CONFIG.CurrentValue.RawUShortVal = (ushort)(PWM_CONFIG.CurrentValue.RawUShortVal | 0x10);
        }

        // When bit 1 was set in the old channel config, bit 0 of the new mask register is set.
        if ((backLists[i][CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Command].CurrentValue.RawUShortVal & 0x02) != 0) // If LTM4676 not pin configurable
        {
          PWM_CONFIG = page.GetFieldValuePair(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X.Name); // Mask VOUT UV here
          PWM_CONFIG.CurrentValue.RawUShortVal = (ushort)(PWM_CONFIG.CurrentValue.RawUShortVal | 0x01);
        }

        // FENVANIX uses 3886 MODE bit for pin detect(1). Page 0 if set to PWM polarity 4676=3886  else 4676 !=3886
        if (i == 0)
        {
          if ((io[CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name].CurrentValue.RawUShortVal & 0x0040) == 0)
          {
            PWM_CONFIG = page.GetFieldValuePair(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
            PWM_CONFIG.CurrentValue.RawUShortVal = (ushort)(PWM_CONFIG.CurrentValue.RawUShortVal & ~0x02);
          }
          else
          {
            PWM_CONFIG = page.GetFieldValuePair(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
            PWM_CONFIG.CurrentValue.RawUShortVal = (ushort)(PWM_CONFIG.CurrentValue.RawUShortVal | 0x02);
          }
        }
        else if (i == 1)
        {

          // Same rule as for page 0, but driven by bit 5 (0x0020).
          if ((io[CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name].CurrentValue.RawUShortVal & 0x0020) == 0)
          {
            PWM_CONFIG = page.GetFieldValuePair(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
            PWM_CONFIG.CurrentValue.RawUShortVal = (ushort)(PWM_CONFIG.CurrentValue.RawUShortVal & ~0x02);
          }
          else
          {
            PWM_CONFIG = page.GetFieldValuePair(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
            PWM_CONFIG.CurrentValue.RawUShortVal = (ushort)(PWM_CONFIG.CurrentValue.RawUShortVal | 0x02);
          }
        }

        // The old PWM mode is read from the backup by command code, and it decides bit 0 of the
        // new PWM mode register.
        var ltm4676Config = backLists[i][CltPmbusCommand.MFR_PWM_MODE_LTM4676.Command];
        PWM_CONFIG = page.GetFieldValuePair(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
        // Burst and forced-continuous modes set bit 0, and discontinuous mode clears it. Any other
        // mode throws, after this page's earlier bit edits have already been applied.
        switch (ltm4676Config.CurrentValue.PwmModeLtm4676Value.PWM_MODE)
        {
            case CltPwmModeLtm4676DataValue.ePwmMode.Burst_Mode: // Also OBDEREN3887 Page 1 option
            case CltPwmModeLtm4676DataValue.ePwmMode.Forced_Continuous: // Both Page 1 & 2
                PWM_CONFIG.CurrentValue.RawUShortVal = (ushort)(PWM_CONFIG.CurrentValue.RawUShortVal | 0x01);
                break;
            case CltPwmModeLtm4676DataValue.ePwmMode.Discontinuous: //OBDEREN3887 Page 1 option
                PWM_CONFIG.CurrentValue.RawUShortVal = (ushort)(PWM_CONFIG.CurrentValue.RawUShortVal & ~0x01);
                break;
            default:
                  throw new ArgumentOutOfRangeException();
        }

        // Called only after all of this page's edits, so every change above comes before it.
        pages[i].MarkAllClean();
      }
    }
  }
}
