/*
 * Works out whether one PMBus page reports any warning or fault by decoding register values
 * already cached in mFieldValues, keyed by command name, without reading the device; which
 * registers it decodes depends on the chip type reported by _chipInfo. It also splits the
 * allFaultsAndWarns flag value into chip-level and page-level faults and warnings using
 * chipLevelMask, pageLevelMask and warningMask. It turns the stored field values into lists sorted
 * by command code, keeping one value per code. The remaining members forward capability flags from
 * _chipInfo unchanged.
 */
#region Using

using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using Linear.Common.Interfaces;

#endregion

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class PagePropertyBag : PropertyBag, IWorkingModes , IVoutExponent, IChipInfo, ICommandPlusCapability, IIOutInfo
    {
        #region Facets

        /// <summary>
        /// The result depends only on the CurrentValue held for each register, so it is only as
        /// fresh as the last read that filled mFieldValues. Chips fall into three groups:
        /// STATUS_BYTE chips, STATUS_WORD chips, and 293x/2937 chips that use a history word. A
        /// chip that matches none of the groups gives false.
        /// </summary>
        public bool AnyWarns
        {
            // NoInlining keeps this getter a separate method at run time, so it shows as its own
            // frame in stack traces and profilers; every getter in this region carries the same
            // attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool rval = false;
                // For these four chip types, only STATUS_BYTE is consulted, and a fault bit alone
                // makes the property true. The lookup has no ContainsKey guard, so these chip
                // types need STATUS_BYTE in the bag.
                if (_chipInfo.MfrType == eMfrType.Obderen7106
                    || _chipInfo.MfrType == eMfrType.Ltm4710
                    || _chipInfo.MfrType == eMfrType.Lt8665S
                    || _chipInfo.MfrType == eMfrType.Obderen7842)
                {
                    StatusByte statusByte = StatusByte.Create(mFieldValues[CltPmbusCommand.STATUS_BYTE.Name].CurrentValue.ByteValue);
                    return statusByte.AnyWarns || statusByte.AnyFaults;
                }
                else if (_chipInfo.IsStandardPmbusDevice
                    || _chipInfo.MfrType == eMfrType.Obderen3815
                    || _chipInfo.MfrType == eMfrType.Obderen7131
                    || _chipInfo.MfrType == eMfrType.Obderen7131_1
                    || _chipInfo.MfrType == eMfrType.Ltm4698
                    || _chipInfo.MfrType == eMfrType.Obderen7841)
                {
                    // STATUS_WORD is read without a guard, so every chip in this branch needs it.
                    // Its summary bits VOut, Temperature and IOutPOut later decide which detailed
                    // registers are decoded.
                    StatusWord statusWord = StatusWord.Create(mFieldValues[CltPmbusCommand.STATUS_WORD.Name].CurrentValue.WordValue.EntireWord);
                    // Standard PMBus devices that are not in this list go on to the detailed
                    // per-register checks below.
                    if (_chipInfo.MfrType == eMfrType.Obderen3815
                        || _chipInfo.MfrType == eMfrType.Obderen7131
                        || _chipInfo.MfrType == eMfrType.Obderen7131_1
                        || _chipInfo.MfrType == eMfrType.Ltm4698
                        || _chipInfo.MfrType == eMfrType.Obderen7841)
                    {
                        // there is no other status beyond this level
                        return statusWord.AnyWarns || statusWord.AnyFaults;
                    }

                    // This is the starting value; the final step ORs it with every detailed
                    // source, so a word-level fault or warning can never be cleared by those
                    // checks.
                    rval = statusWord.AnyFaults || statusWord.AnyWarns;

                    bool specificWarn = false;
                    bool voutWarn = false;
                    bool tempWarn = false;
                    bool iwarn = false;
                    // PGB_DG starts true because the final expression uses its negation: true
                    // means no power-good warning. If no pads register is found, it stays true and
                    // adds nothing.
                    bool PGB_DG = true;
                    bool inputwarn = false;
                    bool commonWarn = false;
                    bool hasFaultLog = false;

                    // Is2978Equivalent also picks the global temperature status register further
                    // down.
                    bool isObderen2978 = _chipInfo.Is2978Equivalent;
                    bool isObderen297x = _chipInfo.MfrType == eMfrType.Obderen2977
                                     || _chipInfo.MfrType == eMfrType.Ltm2987
                                     || _chipInfo.MfrType == eMfrType.Obderen2980
                                     || _chipInfo.MfrType == eMfrType.Obderen2980_24
                                     || _chipInfo.MfrType == eMfrType.Obderen2979;

                    bool isObderen2974 = _chipInfo.MfrType == eMfrType.Obderen2974;
                    bool isObderen2975 = _chipInfo.MfrType == eMfrType.Obderen2975 || _chipInfo.MfrType == eMfrType.Ltm4673;
                    bool is2972 = _chipInfo.MfrType == eMfrType.Obderen2972;
                    bool is2971flavor = _chipInfo.Is2971Flavor;

                    // A fault log that is present counts as a warning even when every status bit
                    // is clear.
                    if (FaultLogPresent())
                    {
                        hasFaultLog = true;
                    }

                    // Only the first matching pads register is used. In the 2974/2975 test, |
                    // binds tighter than &&, so it reads as (2974 or 2975) and the key is present.
                    // A cleared PWRGDB_DG bit becomes a warning.
                    if (isObderen2978 && mFieldValues.ContainsKey(CltPmbusCommand.MFR_PADS_OBDEREN2978.Name))
                    {
                        /* L2978*/
                        PGB_DG = Obderen2978MfrStatusPads.Create(mFieldValues[CltPmbusCommand.MFR_PADS_OBDEREN2978.Name].CurrentValue.WordValue.EntireWord).PWRGDB_DG;
                    }
                    else if (isObderen2974 | isObderen2975 && mFieldValues.ContainsKey(CltPmbusCommand.MFR_PADS_OBDEREN2974.Name))
                    {
                        /* Obderen2974 and Obderen2975 */
                        PGB_DG = Obderen2974MfrStatusPads.Create(mFieldValues[CltPmbusCommand.MFR_PADS_OBDEREN2974.Name].CurrentValue.WordValue.EntireWord).PWRGDB_DG;
                    }
                    else if (_chipInfo.IsDerivedFrom2972 && mFieldValues.ContainsKey(CltPmbusCommand.MFR_PADS_OBDEREN2972.Name))
                    {
                        // Chips derived from the 2972 expose the drive state as pwrgd_drive. It is
                        // treated with the same polarity as PWRGDB_DG.
                        PGB_DG = Obderen2972MfrStatusPads.Create(mFieldValues[CltPmbusCommand.MFR_PADS_OBDEREN2972.Name].CurrentValue.WordValue.EntireWord).pwrgd_drive;
                    }

                    if (isObderen2978 && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978.Name))
                    {
                        // This assignment stands outside the chain below. If a chip also meets a
                        // later condition in that chain, the later match assigns specificWarn
                        // again.
                        specificWarn = StatusMfrSpecificObderen2978.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978.Name].CurrentValue.ByteValue).AnyWarns;
                    }

                    // The first condition in this chain that holds decides specificWarn. A chip
                    // that matches more than one test is therefore decoded only by the earliest
                    // one.
                    if (_chipInfo.MfrType == eMfrType.Ltp8800 && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_LTP88XX.Name))
                    {
                        specificWarn = StatusMfrSpecificLtp8800.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LTP88XX.Name].CurrentValue.ByteValue).AnyWarns;
                    }
                    else if (_chipInfo.MfrType == eMfrType.Dravelio && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_DRAVELIO.Name))
                    {
                        // Dravelio tries three registers in order and uses only the first one
                        // present.
                        specificWarn = StatusMfrSpecificDravelio.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_DRAVELIO.Name].CurrentValue.ByteValue).AnyWarns;
                    }
                    else if (_chipInfo.MfrType == eMfrType.Dravelio && mFieldValues.ContainsKey(CltPmbusCommand.MFR_STATUS_ALL_DRAVELIO.Name))
                    {
                        specificWarn = CltMfrStatusAllDravelio.Create(mFieldValues[CltPmbusCommand.MFR_STATUS_ALL_DRAVELIO.Name].CurrentValue.ByteValue).AnyWarns;
                    }
                    else if (_chipInfo.MfrType == eMfrType.Dravelio && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_OTHER_DRAVELIO.Name))
                    {
                        // If none of the three Dravelio registers is present, specificWarn stays
                        // false.
                        specificWarn = StatusOtherDravelio.Create(mFieldValues[CltPmbusCommand.STATUS_OTHER_DRAVELIO.Name].CurrentValue.ByteValue).AnyWarns;
                    }
                    else if (_chipInfo.IsLT717x && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X.Name))
                    {
                        specificWarn = StatusMfrSpecificLt717x.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X.Name].CurrentValue.ByteValue).AnyWarns;
                    }
			        else if (_chipInfo.IsLT718x && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S.Name))
			        {
				        specificWarn = StatusMfrSpecificLt7182S.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S.Name].CurrentValue.ByteValue).AnyWarns;
			        }
                    else if (isObderen297x && mFieldValues.ContainsKey(CltPmbusCommand.MFR_STATUS_2_OBDEREN297X.Name))
                    {
                        /* Same as Obderen2978 */
                        specificWarn = StatusMfrSpecificObderen2978.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978.Name].CurrentValue.ByteValue).AnyWarns;
                        // The second register is decoded only when the first showed no warning, so
                        // the result is the OR of the two.
                        if (!specificWarn)
                        {
                            specificWarn = StatusMfrSpecific2Obderen297x.Create(mFieldValues[CltPmbusCommand.MFR_STATUS_2_OBDEREN297X.Name].CurrentValue.WordValue.EntireWord).AnyWarns;
                        }
                    }
                    else if ((isObderen2974 | isObderen2975 | is2972 | is2971flavor) && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974.Name))
                    {
                        // The 2974, the 2975, the 2972 and the 2971 flavors share one decoder for
                        // their manufacturer-specific status byte.
                        specificWarn = StatusMfrSpecificObderen2974.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974.Name].CurrentValue.ByteValue).AnyWarns;
                        // MFR_STATUS_2_OBDEREN297X is read here without a ContainsKey check.
                        // 2972-derived chips must therefore carry it.
                        if (!specificWarn && _chipInfo.IsDerivedFrom2972)
                        {
                            StatusMfrSpecific2Obderen297x temp = StatusMfrSpecific2Obderen297x.Create((byte)mFieldValues[CltPmbusCommand.MFR_STATUS_2_OBDEREN297X.Name].CurrentValue.WordValue.EntireWord);
                            specificWarn |= temp.AnyWarns;
                        }
                    }
                    else if (_chipInfo.Is388xDevice && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X.Name))
                    {
                        specificWarn = StatusMfrSpecificFenvanix_Rev2_0.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X.Name].CurrentValue.ByteValue).AnyWarns;
                    }
                    else if (_chipInfo.MfrType == eMfrType.UberLinTMon)
                    {
                        // This branch has no ContainsKey guard, so an UberLinTMon chip needs the
                        // LTCUBER status register in the bag.
                        specificWarn = StatusMfrSpecificUberLinTMon.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LTCUBER.Name].CurrentValue.ByteValue).AnyWarns;
                    }

                    // Detailed registers are decoded only when their summary bit in STATUS_WORD is
                    // set. A cached detail register with warning bits is ignored while that
                    // summary bit is clear.
                    if (statusWord.VOut && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_VOUT.Name))
                    {
                        voutWarn = StatusVOut.Create(mFieldValues[CltPmbusCommand.STATUS_VOUT.Name].CurrentValue.ByteValue).AnyWarns;
                    }

                    if (statusWord.Temperature)
                    {
                        // The paged temperature status is the default, and 2978-equivalent chips
                        // switch to the global one. If the chosen register is absent, tempWarn
                        // stays false even with the summary bit set.
                        CltPmbusCommand tempReadByte = CltPmbusCommand.STATUS_TEMP_PAGED;
                        if (_chipInfo.Is2978Equivalent)
                        {
                            tempReadByte = CltPmbusCommand.STATUS_TEMP_GLOBAL;
                        }

                        if (mFieldValues.ContainsKey(tempReadByte.Name))
                        {
                            tempWarn = StatusTemperature.Create(mFieldValues[tempReadByte.Name].CurrentValue.ByteValue).AnyWarns;
                        }
                    }

                    if (statusWord.IOutPOut && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_IOUT.Name))
                    {
                        iwarn = StatusIOut.Create(mFieldValues[CltPmbusCommand.STATUS_IOUT.Name].CurrentValue.ByteValue).AnyWarns;
                    }
                    // MFR_COMMON is considered only for standard PMBus devices. 2978 chips of
                    // unknown revision or revision 1.1 are excluded, and so is any chip whose bag
                    // lacks the register.
                    bool supportsMfrCommon = false;
                    if (_chipInfo.IsStandardPmbusDevice)
                    {
                        supportsMfrCommon = true;
                        if (isObderen2978)
                        {
                            if (_chipInfo.Obderen2978Rev == eObderen2978Rev.Unknown || _chipInfo.Obderen2978Rev == eObderen2978Rev.Obderen2978Rev1_1)
                            {
                                supportsMfrCommon = false;
                            }
                        }

                        if (!mFieldValues.ContainsKey(CltPmbusCommand.MFR_COMMON.Name))
                        {
                            supportsMfrCommon = false;
                        }
                    }

                    if (supportsMfrCommon)
                    {
                        MfrCommon mfrCommon = MfrCommon.Create(mFieldValues[CltPmbusCommand.MFR_COMMON.Name].CurrentValue.ByteValue);
                        commonWarn = mfrCommon.AnyWarns;
                    }

                    // Only the first present of three input registers is decoded: the 7880 paged
                    // form, then STATUS_INPUT, then STATUS_INPUT_PAGED. Unlike the vout,
                    // temperature and iout checks, no STATUS_WORD summary bit gates this one.
                    if (mFieldValues.ContainsKey(CltPmbusCommand.STATUS_INPUT_7880_PAGED.Name))
                    {
                        inputwarn = StatusInput7880.Create(mFieldValues[CltPmbusCommand.STATUS_INPUT_7880_PAGED.Name].CurrentValue.ByteValue).AnyWarns;
                    }
                    else if (mFieldValues.ContainsKey(CltPmbusCommand.STATUS_INPUT.Name))
                    {
                        inputwarn = StatusInput.Create(mFieldValues[CltPmbusCommand.STATUS_INPUT.Name].CurrentValue.ByteValue).AnyWarns;
                    }
                    else if (mFieldValues.ContainsKey(CltPmbusCommand.STATUS_INPUT_PAGED.Name))
                    {
                        inputwarn = StatusInput.Create(mFieldValues[CltPmbusCommand.STATUS_INPUT_PAGED.Name].CurrentValue.ByteValue).AnyWarns;
                    }
				

                    // Any single source makes the result true. For example, with STATUS_WORD fault
                    // and warning bits clear, no fault log and PGB_DG true, a STATUS_IOUT warning
                    // with IOutPOut set makes iwarn true, and so the result is true.
                    rval = (rval || !PGB_DG || specificWarn || voutWarn || tempWarn || inputwarn || iwarn || commonWarn || hasFaultLog);
                }
                else if (_chipInfo.Is293xDevice && mFieldValues.ContainsKey(CltPmbusCommand.HISTORY_WORD_OBDEREN2933.Name))
                {
                    rval = StatusWordObderen2933.Create(mFieldValues[CltPmbusCommand.HISTORY_WORD_OBDEREN2933.Name].CurrentValue.WordValue.EntireWord).AnyWarns;
                }
                else if (_chipInfo.Is2937 && mFieldValues.ContainsKey(CltPmbusCommand.MONITOR_STATUS_HISTORY_OBDEREN2937.Name))
                {
                    // The 2937 uses the same decoder as the 2933 on its monitor status history
                    // register.
                    rval = StatusWordObderen2933.Create(mFieldValues[CltPmbusCommand.MONITOR_STATUS_HISTORY_OBDEREN2937.Name].CurrentValue.WordValue.EntireWord).AnyWarns;
                }
                return rval;            
            }
        }

        /// <summary>
        /// Yields every stored pair in mFieldValues' own order, unsorted. Pairs that share a
        /// command code are all included.
        /// </summary>
        public IEnumerable<FieldValuePair> AllCurrentValues
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mFieldValues.Values; }
        }

        public ChannelFaults AllChipLevelFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A fault here is a chip-level bit outside warningMask. The masked value is split
                // by FaultUtils.splitFaults and wrapped in a ChannelFaults. This is the only mask
                // getter that does not return a raw flag value.
                List<eChannelFaults> maskedFaultsList = new List<eChannelFaults>(FaultUtils.splitFaults(allFaultsAndWarns & chipLevelMask & ~warningMask));

                ChannelFaults rval = new ChannelFaults(maskedFaultsList.ToArray());
                return rval;
            }
        }

        public eChannelFaults AllChipLevelWarnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The chip-level and page-level getters split allFaultsAndWarns the same way. If
                // the flags hold a chip-level warning bit A and a chip-level fault bit B, this
                // getter gives A and AllChipLevelFaults gives B.
                return(allFaultsAndWarns & chipLevelMask & warningMask);
            }
        }

        public eChannelFaults AllPageLevelFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A page-level fault is a bit in pageLevelMask and outside warningMask. A bit in
                // both level masks shows in both the chip and the page results.
                return (allFaultsAndWarns & pageLevelMask & ~warningMask);
            }
        }

        public eChannelFaults AllPageLevelWarnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (allFaultsAndWarns & pageLevelMask & warningMask); }
        }

        public eChannelFaults AllFaultsAndWarnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return allFaultsAndWarns; }
        }

        public IEnumerable<FieldValuePair> SortedCurrentWritableValues
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Keyed by command code, so the values come out in ascending code order.
                SortedList<ushort, FieldValuePair> tempList = new SortedList<ushort, FieldValuePair>();
                foreach (FieldValuePair fieldValuePair in AllCurrentValues)
                {
                    // The ContainsKey test stops SortedList.Add from throwing on a repeated code.
                    // A pair that fails the filter does not block a later pair with the same code,
                    // but once a pair is accepted it is kept over later ones.
                    if (!tempList.ContainsKey(fieldValuePair.PmbusCommand.Command) && fieldValuePair.IsStoredInEEPROM && !fieldValuePair.IsStatus && fieldValuePair.HasRealCommand)
                        tempList.Add(fieldValuePair.PmbusCommand.Command, fieldValuePair);
                }

                return tempList.Values;
            }
        }

        public IEnumerable<FieldValuePair> AllGlobalVals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // An SMBALERT mask shares its status register's code (SMBAlertMaskWrite sends that
                // code) and is declared before it: a mask gives way to a later value of its code, so
                // that the telemetry poll reads the status register; otherwise the first is kept.
                SortedList<ushort, FieldValuePair> tempList = new SortedList<ushort, FieldValuePair>();
                // Example: a mask with code c followed by a status value with code c leaves the
                // status value. In the reverse order the status value stays, and of two masks with
                // one code the later wins. The result holds one value per code, in ascending code
                // order.
                foreach (FieldValuePair fieldValuePair in mFieldValues.Values)
                    if (!tempList.ContainsKey(fieldValuePair.PmbusCommand.Command) || tempList[fieldValuePair.PmbusCommand.Command].PmbusCommand.CommandType == CltPmbusCommand.eCommandType.SMBAlertMAsk)
                        tempList[fieldValuePair.PmbusCommand.Command] = fieldValuePair;

                return tempList.Values;
            }
        }

        public IEnumerable<FieldValuePair> AllPageVals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                SortedList<ushort, FieldValuePair> tempList = new SortedList<ushort, FieldValuePair>();
                // Here the first value for each code always wins, and masks get no special
                // treatment. A mask declared before its status register is therefore the value
                // listed for that code.
                foreach (FieldValuePair fieldValuePair in mFieldValues.Values)
                {
                    if (tempList.ContainsKey(fieldValuePair.PmbusCommand.Command))
                        continue;
                    tempList.Add(fieldValuePair.PmbusCommand.Command, fieldValuePair);
                }
                return tempList.Values;
            }
        }

        #endregion
        
        #region Fields

        /// <summary>
        /// These members forward to _chipInfo on every read, so they report whatever _chipInfo
        /// holds at that moment. None of them are cached here.
        /// </summary>
        public bool Is297x => _chipInfo.Is297x;
        public bool Is2971Flavor => _chipInfo.Is2971Flavor;

        public bool IsDerivedFrom2972 => _chipInfo.IsDerivedFrom2972;

        public bool IsDerivedFrom3888 => _chipInfo.IsDerivedFrom3888;

        public bool Is2978Equivalent => _chipInfo.Is2978Equivalent;

        public bool Is880x => _chipInfo.Is880x;

        public bool IsMultiphaseAvailable => _chipInfo.IsMultiphaseAvailable;

        public bool ClearFaultsIsPaged => _chipInfo.ClearFaultsIsPaged;


        public bool HasChannelAddress => _chipInfo.HasChannelAddress;

        /// <summary>
        /// The channel count comes from _chipInfo; it is not counted from the stored field values.
        /// </summary>
        public int NumChans => _chipInfo.NumChans;

        public bool HasRampControl => _chipInfo.HasRampControl;
        public bool HasReadIOut => _chipInfo.HasReadIOut;
        public bool HasReadIIN => _chipInfo.HasReadIIN;
        public bool HasExternalTemp => _chipInfo.HasExternalTemp;
        public bool SupportsPage => _chipInfo.SupportsPage;
        public bool ChipModelDefinedTelem => _chipInfo.ChipModelDefinedTelem;

        public bool PingCanNack => _chipInfo.PingCanNack;
        public bool SupportsClearFaults => _chipInfo.SupportsClearFaults;
        public bool SupportsReboot => _chipInfo.SupportsReboot;
        public bool SupportsClearPeaks => _chipInfo.SupportsClearPeaks;
        public bool SupportsOperation => _chipInfo.SupportsOperation;
        public bool SupportsPmbusSequencing => _chipInfo.SupportsPmbusSequencing;
        public bool UsesChipModel => _chipInfo.UsesChipModel;
        public bool VoutRangeIsGlobal => _chipInfo.VoutRangeIsGlobal;
        public bool IsGxVoltageMode => _chipInfo.IsGxVoltageMode;

		public bool ForceOneFrequencyMaster => _chipInfo.ForceOneFrequencyMaster;

		public bool IsG2X => _chipInfo.IsG2X;

		public bool HasChipTemp => _chipInfo.HasChipTemp;

		public bool HasVin => _chipInfo.HasVin;


		public bool HasVout => _chipInfo.HasVout;

		public bool IsMultiChipAssembly => _chipInfo.IsMultiChipAssembly;

		public bool OemFilesSupported => _chipInfo.OemFilesSupported;

		public bool HasNvm => _chipInfo.HasNvm;

		public bool HasDac => _chipInfo.HasDac;

		public string IoutScaleCommandName => _chipInfo.IoutScaleCommandName;

		public eMfrType MfrType => _chipInfo.MfrType;

		public eDeviceAbility DeviceAbility => _chipInfo.DeviceAbility;

		/// <summary>
		/// The exponent is forwarded from _chipInfo, not derived from any value in mFieldValues.
		/// </summary>
		public int VoutModeExponent => _chipInfo.VoutModeExponent;

		#endregion
    }
}
