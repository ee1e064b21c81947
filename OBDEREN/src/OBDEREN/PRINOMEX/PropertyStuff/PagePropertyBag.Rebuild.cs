/*
 * Exposes a PMBus page's derived state for a property grid: high-side sense and scale values
 * passed through to the page's chip, fault and warning flags combined from the status registers
 * held in mFieldValues, a custom-scaling check and a dirty check. Rebuild installs a field-value
 * dictionary as mFieldValues, points each pair's WorkingModes at this bag, rebuilds the command
 * lookup, hooks the get and set handlers, sets write orders and refills Properties through
 * mSetupBag. CopyAllValuesFrom instead keeps the existing pairs and copies values into those whose
 * names match, applying per-chip bit fixups. Most getters index mFieldValues by command name, so
 * the installed dictionary must hold the commands each chip type reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusSystemFactory;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Data;
using Linear;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    // A class of properties to wrap <FieldValueInfo> classes.
    //
    public partial class PagePropertyBag : PropertyBag, FieldValuePair.IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, FieldValuePair.IIOutInfo
    {
        public IChipInfo GetChipInfo
        {
            get { return this.ChipInfo; }
        }

        /// <summary>
        /// Passes through the ADC unit name of the page this bag wraps.
        /// </summary>
        public string AdcUnit
        {
            get
            {
                return _page.ADCUnitName;
            }
        }

        /// <summary>
        /// Recomputed on every read from the current scale, offset and unit values, so it reflects
        /// edits made since the last rebuild.
        /// </summary>
        public bool HasCustomScaling
        {
            get { return anyCustomScaling; }
        }

        public bool HS_UseDrnsForPower
        {
            get
            {
                // Reads VPWR_SELECT through the chip model, so this has the same chip-type
                // precondition as Obderen4284_3ChipModel.
                return Obderen4284_3ChipModel.CONFIG.VPWR_SELECT;
            }
        }

        /// <summary>
        /// Chooses which power scale factor applies from the VPWR_SELECT bit: when it is set the
        /// DRNS factor K2 is returned, otherwise the RTNS factor K1. Reading this throws on chips
        /// outside the family Obderen4284_3ChipModel accepts.
        /// </summary>
        public double HS_KPowerScaleFactor
        {
            get
            {
                if (this.HS_UseDrnsForPower)
                {
                    return _page.Chip.HS_K2DrnsScaleFactor;
                }
                else
                {
                    return _page.Chip.HS_K1RtnsScaleFactor;
                }
            }
        }

        /// <summary>
        /// These properties read and write the chip object directly, so a set here changes the
        /// chip's value at once rather than a field value in this bag. HSRSenseValue maps to the
        /// chip's power sense resistor value.
        /// </summary>
        public double HSRSenseValue { get { return _page.Chip.HS_PowerRSenseValue; } set { _page.Chip.HS_PowerRSenseValue = value; } }

        public double HSRSense1Value { get { return _page.Chip.HS_RSense1Value; } set { _page.Chip.HS_RSense1Value = value; } }

        public double HS_K1RtnsScaleFactor { get { return _page.Chip.HS_K1RtnsScaleFactor; } set { _page.Chip.HS_K1RtnsScaleFactor = value; } }

        public double HS_K2DrnsScaleFactor { get { return _page.Chip.HS_K2DrnsScaleFactor; } set { _page.Chip.HS_K2DrnsScaleFactor = value; } }

        public double HSRSense2Value { get { return _page.Chip.HS_RSense2Value; } set { _page.Chip.HS_RSense2Value = value; } }

        public double MonitorRSenseValue { get { return _page.Chip.MonitorRSenseValue; } set { _page.Chip.MonitorRSenseValue = value; } }

        protected Obderen4283__SLASH__4ChipModelBase Obderen4284_3ChipModel
        {
            // Valid only when the page's chip is a CObderen4283__SLASH__4Chip. For any other chip
            // the as-cast yields null and reading Model throws a NullReferenceException, so only
            // call this on pages of that chip family.
            get { return (_page.Chip as CObderen4283__SLASH__4Chip).Model; }
        }

        /// <summary>
        /// Builds _commandIdLookup on first access and reuses it afterwards; mRebuildCmdLookup in
        /// Rebuild is the step that brings it up to date after the field values change.
        /// </summary>
        private Dictionary<int, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair> mCommandIdLookup
        {
            get
            {
                if (_commandIdLookup == null)
                    buildCommandValueLookup();

                return _commandIdLookup;
            }
        }

        /// <summary>
        /// The output limits, margins and power-good levels this bag has, set in volts of VOUT.
        /// </summary>
        private IEnumerable<FieldValuePair> AllVoutValues
        {
            // Yields only the commands present in mFieldValues, in the fixed order listed, so a
            // page without margin registers yields just its limits and power-good levels. The
            // enumeration is deferred, so the dictionary is read when the caller iterates.
            get
            {
                foreach (var cmd in new[] { CltPmbusCommand.VOUT_OV_FAULT_LIMIT, CltPmbusCommand.VOUT_OV_WARN_LIMIT,
                                            CltPmbusCommand.VOUT_MARGIN_HIGH, CltPmbusCommand.VOUT_MARGIN_LOW,
                                            CltPmbusCommand.VOUT_UV_WARN_LIMIT, CltPmbusCommand.VOUT_UV_FAULT_LIMIT,
                                            CltPmbusCommand.POWER_GOOD_ON, CltPmbusCommand.POWER_GOOD_OFF })
                {
                    if (mFieldValues.ContainsKey(cmd.Name))
                        yield return mFieldValues[cmd.Name];
                }
            }
        }

        private IEnumerable<FieldValuePair> AllPercentOfVOutValues
        {
            get
            {
                // offset values and ADC underflow and overflow are in percent of VOUT.
                //
                foreach (var fv in AllVoutValues)
                    yield return fv;
                // These four are indexed without a key check, so a bag lacking any of them throws
                // KeyNotFoundException during enumeration, after the VOUT values have already been
                // yielded.
                yield return mFieldValues[CltPmbusCommand.ADC_UNDERFLOW.Name];
                yield return mFieldValues[CltPmbusCommand.ADC_OVERFLOW.Name];
                yield return mFieldValues[CltPmbusCommand.VOUT_CUSTOM_VAL3.Name];
                yield return mFieldValues[CltPmbusCommand.VOUT_CUSTOM_VAL3_POSITION.Name];
            }
        }

        // Returns all faults and warns (combined), as an enum.  This includes master and specific to this chip.
        private ChannelFaults allFaultsAndWarnsBitArray
        {
            // Recomputes the combined flags on each access, splits them into the individual
            // eChannelFaults values and wraps that array, so callers get one entry per set flag.
            get
            {
                var faults = new List<eChannelFaults>(FaultUtils.splitFaults(this.allFaultsAndWarns));
                return new ChannelFaults(faults.ToArray());
            }
        }
        // Returns all faults and warns (combined), as an enum.  This includes master and specific to this chip.
        //
        private eChannelFaults allFaultsAndWarns
        {
            get
            {
                // Starts from None and ORs in the flags each decoded register reports. Standard
                // PMBus devices go through the status-register branch; other devices, except
                // Obderen2933, use a register model; Obderen2933 and any non-standard type not
                // matched below return None.
                eChannelFaults retv = eChannelFaults.None;

                if (_chipInfo.IsStandardPmbusDevice)
                {
                    // STATUS_WORD is indexed without a key check, so every standard device other
                    // than Lt8665S must have it; only its Busy bit is used here, adding BUSY.
                    if (_chipInfo.MfrType != eMfrType.Lt8665S
                        && (StatusWord.Create(this.mFieldValues[CltPmbusCommand.STATUS_WORD.Name].CurrentValue.WordValue.EntireWord).Busy))
                        retv |= eChannelFaults.BUSY;

                    // STATUS_VOUT and STATUS_CML are optional: each is decoded only when the bag
                    // holds it.
                    if (this.mFieldValues.ContainsKey(CltPmbusCommand.STATUS_VOUT.Name))
                    {
                        var statusVOut = StatusVOut.Create(this.mFieldValues[CltPmbusCommand.STATUS_VOUT.Name].CurrentValue.ByteValue);
                        retv |= statusVOut.GetChannelFaults();
                    }

                    if (this.mFieldValues.ContainsKey(CltPmbusCommand.STATUS_CML.Name))
                    {
                        var statusCml = StatusCml.Create(this.mFieldValues[CltPmbusCommand.STATUS_CML.Name].CurrentValue.ByteValue);
                        retv |= statusCml.GetChannelFaults();
                    }

                    // Only one input status register is decoded, in order of preference: the 7880
                    // paged register, then STATUS_INPUT, then STATUS_INPUT_PAGED. A bag with both
                    // STATUS_INPUT and the paged form uses only STATUS_INPUT.
                    if( this.mFieldValues.ContainsKey ( CltPmbusCommand.STATUS_INPUT_7880_PAGED.Name))
                    {
                        var statusInput = StatusInput7880.Create(this.mFieldValues[CltPmbusCommand.STATUS_INPUT_7880_PAGED.Name].CurrentValue.ByteValue);
                        retv |= statusInput.GetChannelFaults();
                    }
                    else if (this.mFieldValues.ContainsKey(CltPmbusCommand.STATUS_INPUT.Name))
                    {
                        var statusInput = StatusInput.Create(this.GetFieldValue(CltPmbusCommand.STATUS_INPUT.Name).CurrentValue.ByteValue);
                        retv |= statusInput.GetChannelFaults();
                    }
                    else if (this.mFieldValues.ContainsKey(CltPmbusCommand.STATUS_INPUT_PAGED.Name))
                    {
                        var statusInput = StatusInput.Create(this.GetFieldValue(CltPmbusCommand.STATUS_INPUT_PAGED.Name).CurrentValue.ByteValue);
                        retv |= statusInput.GetChannelFaults();
                    }

                    // Add linear protocol faults.
                    //
                    bool is2978RevQq = this._chipInfo.Is2978Equivalent;
                    // Groups Obderen2977, Ltm2987, Obderen2980, Obderen2980_24 and Obderen2979;
                    // these, plus 2978-equivalent chips, take temperature and
                    // manufacturer-specific faults from the global registers below.
                    bool is2977Or87 = _chipInfo.MfrType == eMfrType.Obderen2977 || _chipInfo.MfrType == eMfrType.Ltm2987 || _chipInfo.MfrType == eMfrType.Obderen2980 || _chipInfo.MfrType == eMfrType.Obderen2980_24 || _chipInfo.MfrType == eMfrType.Obderen2979;
                    bool is2974 = _chipInfo.MfrType == eMfrType.Obderen2974;
                    bool is297x4And3 = _chipInfo.MfrType == eMfrType.Obderen2975 || _chipInfo.MfrType == eMfrType.Ltm4673;
                    bool is297flt = _chipInfo.IsDerivedFrom2972;
                    bool isUberLinTMon = (_chipInfo.MfrType == eMfrType.UberLinTMon);

                    // Adds FAULT_LOG_PRESENT whenever FaultLogPresent reports a log, independent
                    // of chip type.
                    if (this.FaultLogPresent())
                    {
                        retv |= eChannelFaults.FAULT_LOG_PRESENT;
                    }

                    // These chip types read STATUS_TEMP_GLOBAL and
                    // STATUS_MFR_SPECIFIC_OBDEREN2978 without a key check, so both fields must
                    // exist in the bag for them.
                    if (is2978RevQq | is2977Or87 || _chipInfo.MfrType == eMfrType.Ltm2987 || _chipInfo.MfrType == eMfrType.Obderen2980 || _chipInfo.MfrType == eMfrType.Obderen2980_24 || _chipInfo.MfrType == eMfrType.Obderen2979)
                    {
                        var statusTemperature = StatusTemperature.Create(this.mFieldValues[CltPmbusCommand.STATUS_TEMP_GLOBAL.Name].CurrentValue.ByteValue);
                        retv |= statusTemperature.GetChannelFaults();

                        var statusMfrSpecific = StatusMfrSpecificObderen2978.Create(this.mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978.Name].CurrentValue.ByteValue);
                        retv |= statusMfrSpecific.GetChannelFaults();

                        // Only the 2977 group also decodes the 16-bit MFR_STATUS_2 word; a chip
                        // that is only 2978-equivalent skips it.
                        if (is2977Or87 || _chipInfo.MfrType == eMfrType.Ltm2987 || _chipInfo.MfrType == eMfrType.Obderen2980 || _chipInfo.MfrType == eMfrType.Obderen2980_24 || _chipInfo.MfrType == eMfrType.Obderen2979)
                        {
                            var statusMfrSpecific2 = StatusMfrSpecific2Obderen297x.Create(this.mFieldValues[CltPmbusCommand.MFR_STATUS_2_OBDEREN297X.Name].CurrentValue.WordValue.EntireWord);
                            retv |= statusMfrSpecific2.GetChannelFaults();
                        }
                    }

                    // The LT717x and LT718x checks are independent of each other and of the
                    // branches above, so a chip matching one of them also gets any flags those
                    // branches added.
                    if (_chipInfo.IsLT717x)
                    {
                        var statusMfrSpecific = StatusMfrSpecificLt717x.Create(this.mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X.Name].CurrentValue.ByteValue);
                        retv |= statusMfrSpecific.GetChannelFaults();
                    }

                    if (_chipInfo.IsLT718x)
                    {
                        var statusMfrSpecific = StatusMfrSpecificLt7182S.Create(this.mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S.Name].CurrentValue.ByteValue);
                        retv |= statusMfrSpecific.GetChannelFaults();

                    }

                    // Ltp8800, Dravelio and all other types are mutually exclusive here. Only the
                    // final branch looks at STATUS_TEMP_PAGED, so Ltp8800 and Dravelio take
                    // temperature faults only from their own registers.
                    if (_chipInfo.MfrType == eMfrType.Ltp8800)
                    {
                        var statusTemperature = StatusTemperature.Create(this.mFieldValues[CltPmbusCommand.STATUS_TEMP_GLOBAL.Name].CurrentValue.ByteValue);
                        retv |= statusTemperature.GetChannelFaults();

                        var statusMfrSpecific = StatusMfrSpecificLtp8800.Create(this.mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LTP88XX.Name].CurrentValue.ByteValue);
                        retv |= statusMfrSpecific.GetChannelFaults();

                        var statusMfrSpecificUnknown = StatusMfrUnknownLtp8800.Create(this.mFieldValues[CltPmbusCommand.MFR_STATUS_UNKNOWN_LTP88XX.Name].CurrentValue.WordValue.EntireWord);
                        retv |= statusMfrSpecificUnknown.GetChannelFaults();
                    }
                    else if (_chipInfo.MfrType == eMfrType.Dravelio)
                    {
                        // Every Dravelio register below is read without a key check, so all five
                        // must be present for Dravelio chips.
                        var statusMfrSpecific = StatusMfrSpecificDravelio.Create(this.mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_DRAVELIO.Name].CurrentValue.ByteValue);
                        retv |= statusMfrSpecific.GetChannelFaults();

                        var statusMfrAll = StatusOtherDravelio.Create(this.mFieldValues[CltPmbusCommand.STATUS_OTHER_DRAVELIO.Name].CurrentValue.ByteValue);
                        retv |= statusMfrAll.GetChannelFaults();

                        var mfrStatusAll = CltMfrStatusAllDravelio.Create(this.mFieldValues[CltPmbusCommand.MFR_STATUS_ALL_DRAVELIO.Name].CurrentValue.ByteValue);
                        retv |= mfrStatusAll.GetChannelFaults();

                        var mfrDiag = MfrStatusDiagDravelio.Create(this.mFieldValues[CltPmbusCommand.MFR_STATUS_DIAG_DRAVELIO.Name].CurrentValue.ByteValue);
                        retv |= mfrDiag.GetChannelFaults();

                        var mfrCommon = MfrCommonDravelio.Create(this.mFieldValues[CltPmbusCommand.MFR_COMMON_DRAVELIO.Name].CurrentValue.ByteValue);
                        retv |= mfrCommon.GetChannelFaults();
                    }
                    else
                    {
                        // STATUS_TEMP_PAGED is optional and read only for chip types that are
                        // neither Ltp8800 nor Dravelio.
                        if (this.mFieldValues.ContainsKey(CltPmbusCommand.STATUS_TEMP_PAGED.Name))
                        {
                            var statusTemp = StatusTemperature.Create(this.mFieldValues[CltPmbusCommand.STATUS_TEMP_PAGED.Name].CurrentValue.ByteValue);
                            retv |= statusTemp.GetChannelFaults();
                        }

                        // The 2974, the 2975 and Ltm4673, and 2972-derived chips all decode the
                        // 2974 manufacturer-specific byte, which must be present for them.
                        if (is2974 | is297x4And3 || is297flt)
                        {
                            var statusMfrSpecificObderen297x = StatusMfrSpecificObderen2974.Create(this.mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974.Name].CurrentValue.ByteValue);
                            retv |= statusMfrSpecificObderen297x.GetChannelFaults();
                        }

                        // Only one of these three follows: 2972-derived chips read the
                        // MFR_STATUS_2 word, 388x devices read their register only at revision 2.0
                        // and add nothing at other revisions, and UberLinTMon reads its own byte.
                        if (is297flt)
                        {
                            var statusMfrSpecific2Obderen297x = StatusMfrSpecific2Obderen297x.Create(this.mFieldValues[CltPmbusCommand.MFR_STATUS_2_OBDEREN297X.Name].CurrentValue.WordValue.EntireWord);
                            retv |= statusMfrSpecific2Obderen297x.GetChannelFaults();
                        }
                        else if (_chipInfo.Is388xDevice)
                        {
                            if (_chipInfo.FenvanixRev == eFenvanixRev.FenvanixRev2_0)
                            {
                                var statusMfrSpecificFenvanix = StatusMfrSpecificFenvanix_Rev2_0.Create(this.mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X.Name].CurrentValue.ByteValue);
                                retv |= statusMfrSpecificFenvanix.GetChannelFaults();
                            }
                        }
                        else if (isUberLinTMon)
                        {
                            var statusMfrSpecific = StatusMfrSpecificUberLinTMon.Create(this.mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LTCUBER.Name].CurrentValue.ByteValue);
                            retv |= statusMfrSpecific.GetChannelFaults();
                        }
                    }

                    // MFR_COMMON is indexed without a key check, so it must exist for
                    // 2978-equivalent chips at revision 2.0, 388x devices, the 2974 family,
                    // 2972-derived chips and UberLinTMon; 2978-equivalent chips at other revisions
                    // skip it.
                    if ((is2978RevQq && _chipInfo.Obderen2978Rev == eObderen2978Rev.Obderen2978Rev2_0) || _chipInfo.Is388xDevice || is2974 || is297x4And3 || is297flt
                        || _chipInfo.MfrAndRev.MfrType == eMfrType.UberLinTMon
                        )
                    {
                        var mfrCommon = MfrCommon.Create(this.mFieldValues[CltPmbusCommand.MFR_COMMON.Name].CurrentValue.ByteValue);
                        retv |= mfrCommon.GetChannelFaults();
                    }

                    // STATUS_IOUT is read only when the chip info says the device has it, and must
                    // then be present.
                    if (_chipInfo.PmBusDeviceHasStatusIoutPout)
                    {
                        var statusIout = StatusIOut.Create(this.mFieldValues[CltPmbusCommand.STATUS_IOUT.Name].CurrentValue.ByteValue);
                        retv |= statusIout.GetChannelFaults();
                    }
                }
                else if (MfrType != eMfrType.Obderen2933)
                {
                    // Register-based devices decode faults from a single register model and pass
                    // the page number, so each page reports only the bits that belong to its
                    // channel.
                    if (_chipInfo.MfrType == eMfrType.Obderen4305)
                    {
                        var reg0 = new Obderen4306Reg0RegModel(this.mFieldValues[CltPmbusCommand.REG0_OBDEREN4305.Name]);
                        retv |= reg0.GetChannelFaults(PageRef.PageNum);
                    }
                    else if (_chipInfo.MfrType == eMfrType.Obderen4306)
                    {
                        var reg0 = new Obderen4306Reg0RegModel(this.mFieldValues[CltPmbusCommand.REG0_OBDEREN4306.Name]);
                        retv |= reg0.GetChannelFaults(PageRef.PageNum);
                    }
                    else if (_chipInfo.MfrType == eMfrType.TCA9545)
                    {
                        var reg0 = new TCA9545AControlStatusRegModel(this.mFieldValues[CltPmbusCommand.CONTROL_STATUS_TCA9545A.Name]);
                        retv |= reg0.GetChannelFaults(PageRef.PageNum);
                    }
                }

                return retv;
            }
        }


        // Returns true if any field value indicates nontrivial scaling.
        //
        private bool anyCustomScaling
        {
            get
            {
                // Compares exactly against the identity values: scale 1, offset 0, unit "Volts".
                // Any difference counts, so a VOUT scale of 0.999 or a channel unit of "mV" makes
                // this true, and every member listed must be readable for the current page.
                return this.VoutScaleFactor != 1
                    || this.VoutOffsetValue != 0
                    || this.VoutDisplayUnit != "Volts"
                    || this.IoutScaleFactor != 1
                    || this.IoutOffsetValue != 0
                    || this.Obderen2970_Ch0AOffsetFactor != 0
                    || this.Obderen2970_Ch0BOffsetFactor != 0
                    || this.Obderen2970_Ch1AOffsetFactor != 0
                    || this.Obderen2970_Ch1BOffsetFactor != 0
                    || this.Obderen2970_Ch0AScaleFactor != 1
                    || this.Obderen2970_Ch0BScaleFactor != 1
                    || this.Obderen2970_Ch1AScaleFactor != 1
                    || this.Obderen2970_Ch1BScaleFactor != 1
                    || this.Obderen2970_Ch0AUnitName != "Volts"
                    || this.Obderen2970_Ch0BUnitName != "Volts"
                    || this.Obderen2970_Ch1AUnitName != "Volts"
                    || this.Obderen2970_Ch1BUnitName != "Volts"

                    || this.HS_Gpio2ScaleFactor != 1
                    || this.HS_Gpio2OffsetValue != 0
                    || this.HS_Gpio3ScaleFactor != 1
                    || this.HS_Gpio3OffsetValue != 0
                    || this.HS_VGpioScale != 1
                    || this.HS_VGpioOffset != 0
                    || (this.ImplicitVoutScale != 1);
            }
        }

        public bool IsDirty
        {
            get
            {
                // Status fields are skipped because they change on every device read; the first
                // changed non-status field returns true, and an empty dictionary reports clean.
                foreach (var value in this.mFieldValues.Values)
                    if (!value.IsStatus
                        && value.Changed
                        )
                        return true;

                return false;
            }
        }
        public void Rebuild(bool markClean)
        {
            // Rebuilds from the dictionary already installed, reusing its pairs rather than taking
            // new ones.
            this.Rebuild(this.mFieldValues, markClean);
        }

        public void Rebuild(bool markClean, ChipModel chipModel)
        {
            this.Rebuild(this.mFieldValues, markClean, chipModel);
        }

        // Sets the practical value of every field.
        //
        public void CopyAllValuesFrom(Dictionary<string, FieldValuePair> fieldValues)
        {
            // Copies with fixups on, so the per-chip bit adjustments below are applied.
            this.CopyAllValuesFrom(fieldValues, true);
        }

        // Sets the practical value of every field.
        //
        public void CopyAllValuesFrom(Dictionary<string, FieldValuePair> fieldValues, bool fixupValues)
        {
            // Only names present in both dictionaries are touched; fields absent from the source
            // keep their values and source entries with no matching field are ignored.
            foreach (var fieldValue in fieldValues.Values)
            {
                if (this.mFieldValues.ContainsKey(fieldValue.FieldInformation.Name))
                {
                    var field = this.mFieldValues[fieldValue.FieldInformation.Name];

                    if (field != null)
                    {
                        // Momentary fields keep their own value and register model, but the fixups
                        // below still run for them.
                        if (!field.IsMomentary)
                        {
                            field.CopyValueFrom(fieldValue);
                            field.SetRegModel(fieldValue.RegModel);
                        }

                        if (fixupValues)
                        {
                            // The fixup writes the source value with bits adjusted. On 297x chips
                            // ON_OFF_CONFIG gets bit 1 forced on, so a source of 0x1C becomes 0x1E
                            // and 0x1E stays 0x1E.
                            if (fieldValue.PmbusCommand.Equals(CltPmbusCommand.ON_OFF_CONFIG) && this._chipInfo.Is297x)
                            {
                                field.CurrentValue.ByteValue = (byte)(fieldValue.CurrentValue.ByteValue | 0x02);
                            }
                            else if (fieldValue.FieldInformation.Name == CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.Name
                                  && this._chipInfo.Obderen2978Rev != eObderen2978Rev.Obderen2978Rev2_0)
                            {
                                // For MFR_CONFIG_ALL_OBDEREN2978 below revision 2.0 only bit 0
                                // survives: a source of 0x5B becomes 0x01 and 0x5A becomes 0x00.
                                field.CurrentValue.ByteValue = (byte)(fieldValue.CurrentValue.ByteValue & 0x01);
                            }
                        }
                    }
                }
            }
        }

        // Resets the master field-value list, and associated property bags.
        //
        public void Rebuild(Dictionary<string, FieldValuePair> fieldValues, bool markClean, ChipModel chipModel = null)
        {
            // The dictionary passed in becomes the bag's storage itself, so later edits through
            // this bag change the caller's pairs too.
            this.mFieldValues = fieldValues;

            // Copy new known values into our storage
            //
            foreach (var fvKvp in fieldValues)
            {
                // Each pair is pointed back at this bag for its working-mode queries before the
                // command lookup is rebuilt from the new entries.
                fvKvp.Value.WorkingModes = this;
                mFieldValues[fvKvp.Key].CopyFrom(fvKvp.Value.CurrentValue);
            }

            // The lookup is rebuilt before the bag is set up, so mSetupBag and the lazy
            // mCommandIdLookup see the new dictionary.
            mRebuildCmdLookup();

            // The get and set handlers are attached on each call to this method.
            this.GetValue += new PropertySpecEventHandler(mBag_GetValue);
            this.SetValue += new PropertySpecEventHandler(mBag_SetValue);

            mSetupCriticalWriteOrders();

            // Properties is cleared before mSetupBag so the grid lists only properties built from
            // the new field values.
            this.Properties.Clear();

            mSetupBag(chipModel);

            // Mark the new field properties as clean
            //
            if (markClean)
                MarkAllClean();
        }

        // Returns an inteface representing the data of the device's STATUS_BYTE command.
        //
        public IStatusSummary GetStatusByteSummary()
        {
            // Summarises only AnyFaults and AnyWarns, so it yields the same summary as
            // GetStatusWordSummary for the same state.
            return new StatusSummary(this.AnyFaults, this.AnyWarns);
        }

        // Returns an inteface representing the data of the device's STATUS_WORD command.
        //
        public IStatusSummary GetStatusWordSummary()
        {
            return new StatusSummary(this.AnyFaults, this.AnyWarns);
        }

        public static void StartCommand()
        {
            // Takes the snapshot only once: while mStartedCommand is true, repeated calls leave
            // mBagCount unchanged, and with no current bags nothing is recorded and the flag stays
            // false.
            if (!mStartedCommand
            && mCurrentBags != null)
            {
                mBagCount = mCurrentBags.Count; // BagCount is just a copy of the # of pagebags stored by PropertyBag, and set within this function.
                mStartedCommand = true;
            }
        }
    }
}
