/*
 * Derives rail-level pseudo telemetry for one page and runs that page's telemetry poll.
 * UpdateSystemLevelPseudoCommands starts from the page's own current and temperature fields and
 * turns them into total rail current, raw rail current, optional total rail power and per-phase
 * deviation percentages. Each result may be recorded through CltParameterDataManager, and each is
 * then stored back into mFieldValues. ReadPagedTelemetryLoopDataFromDevice picks the status fields
 * to poll, may write PAGE, batch-reads them with page writes suspended, then converts each
 * plottable field to a float, records it and writes the recorded value back. It then fills the
 * percent, DAC and fault/warning text fields, and a finally block always clears SuspendPageWrites
 * once the batch read has been attempted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using Linear.Common.PmbusNumLib;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.GroupPropertyBag;
using System.Diagnostics;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.Domain;
using Linear.Common;
using Linear.Common.Utilities;
using Linear.Common.Interfaces;
using PRINOMEX.PropertyStuff;
using PRINOMEX.Engine;
using PRINOMEX.Domain.Protocols;
using PRINOMEX.Domain.Protocols.PmBus;



namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class PagePropertyBag : PropertyBag, IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, IIOutInfo
    {
        /// <summary>
        /// All of this page's telemetry
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSystemLevelPseudoCommands(List<ParamData> paramData, bool updatePlotHistory, double? timeValue)
        {

            //update calculated systemLevel commands here
            if ((mFieldValues.ContainsKey(CltPmbusCommand.READ_IOUT.Name)) && (mFieldValues.ContainsKey(CltPmbusCommand.TOTAL_RAIL_CURRENT.Name)))
            {
                // Everything below needs both the per-page READ_IOUT and the TOTAL_RAIL_CURRENT
                // pseudo field. PMBUS_RAIL_CURRENT and READ_TEMPERATURE_1_PAGED are read by plain
                // indexing, so this page's field set must also contain those two.
                FieldValuePair iouTot = mFieldValues[CltPmbusCommand.TOTAL_RAIL_CURRENT.Name];
                FieldValuePair poutTot = null;
                if (this.mFieldValues.ContainsKey(CltPmbusCommand.TOTAL_RAIL_POUT.Name))
                {
                    poutTot = this.mFieldValues[CltPmbusCommand.TOTAL_RAIL_POUT.Name];
                }

                // iouTotRaw receives the unscaled phase current (adjIout), while iouTot receives
                // the value scaled up for slave phases.
                FieldValuePair iouTotRaw = mFieldValues[CltPmbusCommand.PMBUS_RAIL_CURRENT.Name];
                FieldValuePair iout = mFieldValues[CltPmbusCommand.READ_IOUT.Name];
                FieldValuePair temp = mFieldValues[CltPmbusCommand.READ_TEMPERATURE_1_PAGED.Name];
                FieldValuePair fullFilledDeviation = null;
                FieldValuePair tempVariance = null;

                // The two deviation fields are handled only as a pair; if either is missing,
                // neither percentage is computed.
                bool handleDeviations = ((this.mFieldValues.ContainsKey(CltPmbusCommand.PHASE_CURRENT_DEVIATION.Name)) && (this.mFieldValues.ContainsKey(CltPmbusCommand.PHASE_TEMP_DEVIATION.Name)));
                if (handleDeviations)
                {
                    fullFilledDeviation = mFieldValues[CltPmbusCommand.PHASE_CURRENT_DEVIATION.Name];
                    tempVariance = mFieldValues[CltPmbusCommand.PHASE_TEMP_DEVIATION.Name];
                }

                // This flag is true exactly when poutTot was assigned above, so poutTot is only
                // dereferenced inside blocks guarded by it.
                bool performTotalPoutCalc = (this.mFieldValues.ContainsKey(CltPmbusCommand.TOTAL_RAIL_POUT.Name));
                
                
                // These defaults are this page's own readings, so when no multiphase calculation
                // applies, the totals below equal the measured READ_IOUT, READ_POUT and
                // temperature, and both deviations come out as zero.
                float iOutValue = iout.FloatVal;
                
                float tempValue = temp.FloatVal;
                
                float poutTotalVal = 0;
                if (performTotalPoutCalc)
                {
                    poutTotalVal = GetFieldValue(CltPmbusCommand.READ_POUT.Command).FloatVal;
                }
                IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
                float adjIout = iOutValue;
                float adjTemp = temp.FloatVal;
                float iOutAdjTot = iout.FloatVal;
                float iTotal=0;
                float pTotal = 0;
                
                // Although CalculateReadTotalIOut opens this block, the values only change inside
                // the HasMultiphaseConfig branch; with that flag alone, everything keeps the
                // single-page defaults.
                if (_page.CalculateReadTotalIOut || projectConfigState.HasMultiphaseConfig)
                {
                    // numberOfPhases stays 1 unless this page belongs to a folded rail group, so
                    // the slave scaling below then becomes 1 + ratio * numSlaves.
                    int numberOfPhases = 1;
                    int numSlaves = _page.NumSlavePhases;
                    float ratio = _page.SlaveToMasterSharingRatio;
                    if (projectConfigState.HasMultiphaseConfig)
                    {
                        //In this case, need to account for folded ICs
                        PRINOMEX.Domain.MultiphaseRailGroup foldedIc = projectConfigState.MultiphaseConfigState.GetRailForChan(_page.PageRef);
                        IPagePropertyRegistry pagePropertyRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                        if (foldedIc != null)
                        {//on a folded ic
                            // For a folded group, temperature, current and (optionally) power are
                            // summed over every member channel's bag from the registry, including
                            // this page if it is a member. For example, member currents 10, 12 and
                            // 14 give iTotal 36 and a per-phase average iOutAdjTot of 12.
                            numberOfPhases = foldedIc.NumberOfPhases;
                            iTotal = 0;
                            adjTemp = 0;
                          
                            foreach (IDevicePage bdg in foldedIc.MemberChannels)
                            {
                                adjTemp += pagePropertyRegistry.GetPageBag(bdg.PageRef).GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_PAGED.Name).FloatVal;
                                iTotal += pagePropertyRegistry.GetPageBag(bdg.PageRef).GetFieldValue(CltPmbusCommand.READ_IOUT.Name).FloatVal;

                                if (performTotalPoutCalc)
                                {
                                    pTotal += pagePropertyRegistry.GetPageBag(bdg.PageRef).GetFieldValue(CltPmbusCommand.READ_POUT.Command).FloatVal;
                                }

                            }
                            // Dividing by the group's phase count turns the summed temperature
                            // into the average that the temperature deviation below compares
                            // against.
                            adjTemp /= numberOfPhases;
                            iOutAdjTot = iTotal * 1.0f / numberOfPhases;
                        }
                        else
                        {
                            // When this page is not part of a folded group, the page acts as its
                            // own rail, and its measured values become the totals.
                            iTotal = iOutValue;
                            iOutAdjTot = iOutValue;
                            pTotal = poutTotalVal;
                            adjTemp = tempValue;
                        }
                        //Get the factor we need to apply the measured slave values to...
                        iOutValue = iTotal * (1.0f + ((ratio / numberOfPhases) * numSlaves));
                        poutTotalVal = pTotal * (1.0f + ((ratio / numberOfPhases) * numSlaves));
                        // adjIout keeps the measured sum without the slave estimate; it feeds
                        // PMBUS_RAIL_CURRENT.
                        adjIout = iTotal;
                    }
                }

                PropertyIdentifier identifier;
                // When plot history is off, the computed value is stored directly. When it is on,
                // the value returned by AddOne is stored instead, so any averaging the data
                // manager applies for IsAveragable fields shows up in the field too.
                float val = iOutValue;
                if (updatePlotHistory)
                {
                    identifier = PropertyIdentifiers.Get(this.PageRef, iouTot.FieldInformation.Name, iouTot.PmbusCommand.Global);

                    
                    // A supplied timeValue selects the AddOne overload that records the sample at
                    // that time; otherwise the overload without a time argument is used.
                    if (timeValue != null)
                    {
                        val = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, timeValue.Value, iOutValue, iouTot.IsAveragable);
                    }
                    else
                    {
                        val = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, iOutValue, iouTot.IsAveragable);
                    }
                    paramData.Add(new ParamData(identifier, val));
                }
                iouTot.SetFloatVal((float)val);
                val = adjIout;
                if (updatePlotHistory)
                {
                    identifier = PropertyIdentifiers.Get(this.PageRef, iouTotRaw.FieldInformation.Name, iouTotRaw.PmbusCommand.Global);
                    if (timeValue!= null)
                    {
                        val = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, timeValue.Value, adjIout, iouTotRaw.IsAveragable);
                    }
                    else
                    {
                        val = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, adjIout, iouTotRaw.IsAveragable);
                    }
                    paramData.Add(new ParamData(identifier, val));
                }
                iouTotRaw.SetFloatVal((float)val);
                if (performTotalPoutCalc)
                {
                    val = poutTotalVal;
                    if (updatePlotHistory)
                    {
                        identifier = PropertyIdentifiers.Get(this.PageRef, poutTot.FieldInformation.Name, poutTot.PmbusCommand.Global);
                        if (timeValue != null)
                        {
                            val = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, timeValue.Value, poutTotalVal, poutTot.IsAveragable);
                        }
                        else
                        {
                            val = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, poutTotalVal, poutTot.IsAveragable);
                        }
                        paramData.Add(new ParamData(identifier, val));
                    }
                    poutTot.SetFloatVal((float)val);
                }
                if (handleDeviations)
                {
                    // This is the percentage by which this page's current differs from the
                    // per-phase average. For example, 14 A against an average of 12 gives (14/12 -
                    // 1) * 100 ≈ 16.7. A zero average makes the quotient infinite, and that result
                    // is reported as 0.
                    float val1 = ((iout.FloatVal / iOutAdjTot) - 1) * 100;
                    if (Single.IsInfinity(val1))
                    {
                        val1 = 0;
                    }
                    val = val1;
                    if (updatePlotHistory)
                    {
                        identifier = PropertyIdentifiers.Get(this.PageRef, fullFilledDeviation.FieldInformation.Name, fullFilledDeviation.PmbusCommand.Global);
                        if (timeValue != null)
                        {
                            val = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, timeValue.Value, val1, fullFilledDeviation.IsAveragable);
                        }
                        else
                        {
                            val = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, val1, fullFilledDeviation.IsAveragable);
                        }
                        paramData.Add(new ParamData(identifier, val));
                    }
                    fullFilledDeviation.SetFloatVal((float)val);


                    // Temperature deviation is computed the same way against the averaged
                    // temperature adjTemp; unlike the current deviation, the result is not checked
                    // for infinity.
                    float val2 = ((tempValue / adjTemp) - 1) * 100;
                    val = val2;
                    if (updatePlotHistory)
                    {
                        identifier = PropertyIdentifiers.Get(this.PageRef, tempVariance.FieldInformation.Name, tempVariance.PmbusCommand.Global);
                        if (timeValue != null)
                        {
                            val = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, timeValue.Value, val2, tempVariance.IsAveragable);
                        }
                        else
                        {
                            val = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, val2, tempVariance.IsAveragable);
                        }
                        paramData.Add(new ParamData(identifier, val));
                    }
                    tempVariance.SetFloatVal((float)val);
                }


            }
        }

        /// <summary>
        /// Polls one page's telemetry and updates its fields. It returns true when the page is
        /// filtered out, when the poll completes, or when there is nothing to read, and returns
        /// false only when the batch read reports failure. paramData receives one entry per
        /// reported field plus the derived DAC percentage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadPagedTelemetryLoopDataFromDevice(PollFilter pollFilter, List<ParamData>paramData)
        {
            // The status is marked as known before the filter check, so even a skipped page counts
            // as having a known status.
            _statusIsKnown = true;
            if (!pollFilter.ContainsPage(_page))
            {
                return true;
            }
            try
            {
                List<FieldValuePair> commandsToRead = new List<FieldValuePair>();
                // The poll strategy supplies the candidate fields for this bag. Only status fields
                // that are paged (not global), backed by a real command and enabled for polling
                // are read from the device.
                List<FieldValuePair> loopCmds = TelemetryPollStrategy.Instance.GetFvpsToPoll(this);
                foreach (FieldValuePair fieldValuePair in loopCmds)
                {
                    if ((fieldValuePair.IsStatus) && (!(fieldValuePair.PmbusCommand.Global))
                          && (fieldValuePair.HasRealCommand) && (fieldValuePair.ShouldPoll
                          && (fieldValuePair.IsStatus)))
                    {
                        commandsToRead.Add(fieldValuePair);



                    }

                }

                // With nothing selected, both the PAGE write and the batch read are skipped, but
                // the Mfr telemetry, conversion and derived-field steps below still run.
                if (commandsToRead.Count>0)
                {
                    // PAGE is written only for standard PMBus devices that support paging, and
                    // only when neither Command Plus nor Page Plus polling is in use, each being
                    // either unsupported by the chip or disabled in preferences.
                    if ((_page.Chip.GetChipInfo.IsStandardPmbusDevice) && (_page.Chip.GetChipInfo.SupportsPage))
                    {
                        if ((!(_page.Chip.GetChipInfo.CommandPlusCapable)) || (!AppPreferences.Instance.UseCommandPlusToPollTelemetry))
                        {
                            if ((!(_page.Chip.GetChipInfo.PagePlusCapable)) || (!AppPreferences.Instance.UsePagePlusToPollTelemetry))
                            {
                                // In fast monitor mode, the PAGE write is sent only when the
                                // cached last-written PAGE value differs from this page's number.
                                // The cache is updated first, so consecutive polls of the same
                                // page skip the bus write.
                                if (AppPreferences.Instance.FastMonitorEnabled)
                                {
                                    PmBusDataValue val = PmBusDataValue.CreateByte((byte)_page.PageRef.PageNum);

                                    if (_page.Transport.DifferentFromLastWrittenValue(PropertyIdentifiers.Get(PageRef, CltPmbusCommand.PAGE.Name, true), val))
                                    {
                                        _page.Transport.SetCachedWriteValue(PropertyIdentifiers.Get(PageRef, CltPmbusCommand.PAGE.Name, true), val);
                                        //Fast feedback enabling for telemetry polling=>restore page change code
                                        SmbusHelper.WritePage(_page.Transport.SmBusTransport, _page);
                                    }
                                }
                                else
                                {

                                    // Outside fast monitor mode, the cached PAGE value is replaced
                                    // with a fixed byte before PAGE is written unconditionally, so
                                    // the next fast-mode comparison always sees a difference.
                                    _page.Transport.SetCachedWriteValue(PropertyIdentifiers.Get(PageRef, CltPmbusCommand.PAGE.Name, true), PmBusDataValue.CreateByte(252));
                                    SmbusHelper.WritePage(_page.Transport.SmBusTransport, _page);
                                }
                            }
                        }
                    }
                    // Page writes stay suspended for the whole batch read and everything after it.
                    // The finally block clears the flag on every exit from the try, including the
                    // early false return and exceptions.
                    this._page.SuspendPageWrites = true;
                    bool success = this.BatchReadFvps(AppPreferences.Instance.PollFilter, commandsToRead);
                    // A failed batch read aborts before anything is recorded, so paramData
                    // receives nothing from this page.
                    if (!success)
                    { return false; }
                }



                //Mfr telemetry
                ICustomCommands propertyMonitorCmds = CustomCommandRegistry.Instance[MfrAndRev];
                // Fields covered by the custom command set's Mfr telemetry are appended here, with
                // Contains preventing duplicates. They are added after the batch read, so their
                // existing CurrentValue is what gets converted and recorded below.
                if ((AppPreferences.Instance.UseMfrTelemetryToPollTelemetry) && (_chipInfo.SupportsMfrTelemetry))
                {
                    foreach (FieldValuePair fieldValuePair in mFieldValues.Values)
                    {
                        if ((fieldValuePair.IsStatus) && (!(fieldValuePair.PmbusCommand.Global))
                              && (fieldValuePair.HasRealCommand) && (fieldValuePair.ShouldPoll)
                              && (propertyMonitorCmds.MfrTelemetryIncludes(fieldValuePair.PmbusCommand.Name))
                              && (!(commandsToRead.Contains(fieldValuePair))))
                        {
                            commandsToRead.Add(fieldValuePair);
                        }
                    }
                }

                // Each selected field is converted to a display float, recorded in the parameter
                // data manager, and the recorded value is then converted back into the field's
                // storage. The write-back branches mirror the read branches, so a value survives
                // the round trip unchanged apart from any change AddOne makes.
                foreach (FieldValuePair fieldValuePair in commandsToRead)
                {
                    if ((fieldValuePair.IsPlottable) && (fieldValuePair.HasRealCommand))
                    {
                        float fVal = 0;
                        // These current readings and limits go through the scaled L11 current
                        // converter in both directions (GetCurrent here, GetRawValue on
                        // write-back). The identical command list at the write-back must stay in
                        // step with this one.
                        if ((fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT_GLOBAL) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_GLOBAL) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_MIN_OBDEREN) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.IOUT_UC_FAULT_LIMIT)))
                        {
                            fVal = (float)CltObderenL11ScaledIOutConverter.GetCurrent(fieldValuePair);
                        }
                        else if ((fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.LinearFloat5_11) && (!fieldValuePair.DisplayVoltageHiRes))
                        {
                            fVal = fieldValuePair.FloatVal;
                        }
                        else if (fieldValuePair.DisplayVoltageHiRes)
                        {
                            // High-resolution output voltage decodes the raw word as a linear
                            // float, then scales it and adds the offset. For example, 1.0 with
                            // scale 2 and offset 0.1 gives 2.1; the write-back reverses this as
                            // (2.1 - 0.1) / 2 = 1.0.
                            fVal = CltNumberTransforms.LinearFloatingPointValue(fieldValuePair.CurrentValue.RawUShortVal);
                            fVal = (float)(fVal * fieldValuePair.WorkingModes.TotalVoutScaleFactor);
                            fVal = (float)(fVal + fieldValuePair.WorkingModes.VoutOffsetValue);
                        }
                        else if (!getRegModelRealWorldValue(fieldValuePair, ref fVal))
                        {

                            // The register model converter is tried first. Only when it declines
                            // does the generic UI conversion run, and its result type chooses the
                            // branch below. If no branch matches, fVal stays 0.
                            object val = fieldValuePair.CurrentValue.ConvertToUIType(fieldValuePair.PmbusCommand, fieldValuePair.WorkingModes, false);

                            if (val is float)
                            {
                                fVal = (float)val;
                            }
                            else if (fieldValuePair.DataType == PmBusDataValue.eDataType.Word)
                            {
                                // A Word field whose UI conversion yields a data value object
                                // rather than a number is reported as its raw 16-bit word.
                                if (val is PmBusDataValue || val is PmbusDataValueWrapperBase)
                                {
                                    fVal = fieldValuePair.CurrentValue.RawUShortVal;
                                    
                                }
                                else
                                {
                                    //Apparently we don't know how to handle it any other way than to give up and try our conversion on whatever it is
                                    fVal = Convert.ToSingle(val);
                                }


                            }
                            else if ((fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.PmBusDirect) || (fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.Direct) || (fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.DirectByte))
                            {
                                fVal = (float)fieldValuePair.CurrentValue.ConvertToUIType(fieldValuePair.PmbusCommand, fieldValuePair.WorkingModes);
                            }
                            else if (fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.Byte)
                            {
                                fVal = fieldValuePair.CurrentValue.ByteValue;
                            }
                            else if (fieldValuePair.IsFloatType)
                            {
                                fVal = fieldValuePair.FloatVal;
                                Debug.Assert(false, "I believe we believe we must have addressed this case.");
                            }
                            else if (fieldValuePair.IsStatus && (!fieldValuePair.IsTelemetry))
                            {
                                // A status field that is not telemetry is reported as its raw
                                // status word.
                                fVal = fieldValuePair.CurrentValue.RawUShortVal;
                            }
                        }

                        // Temperatures are recorded in Fahrenheit when preferences say so. For
                        // example, 25 °C becomes 25 * 9 / 5 + 32 = 77.
                        if (fieldValuePair.IsTelemetry &&(fieldValuePair.IsTemperature) && (!AppPreferences.Instance.DisplayTemperaturesInC))
                        {
                            //Convert the temperature value from C to F
                            fVal = (fVal * 9 / 5) + 32;
                        }


                        PropertyIdentifier identifier = PropertyIdentifiers.Get(this.PageRef, fieldValuePair.FieldInformation.Name, fieldValuePair.PmbusCommand.Global);


                        // Unlike UpdateSystemLevelPseudoCommands, samples here are always added
                        // without an explicit time value, and the returned value is what gets
                        // reported and written back.
                        float val2 = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, fVal, fieldValuePair.IsAveragable);
                        paramData.Add(new ParamData(identifier, val2));

                        

                            
                      
                        // The stored field stays in Celsius whatever the display unit, so the
                        // recorded Fahrenheit value is converted back, for example 77 back to 25.
                        if (fieldValuePair.IsTelemetry && (fieldValuePair.IsTemperature) && (!AppPreferences.Instance.DisplayTemperaturesInC))
                        {
                            //Convert back to C because we want to set it to the internal value
                            val2 = (val2 - 32) * 5.0f / 9.0f;
                        }
                       
                        // Pure status fields (status but not telemetry) keep the raw value just
                        // read; only telemetry and non-status fields are overwritten with the
                        // recorded value.
                        if ((!(fieldValuePair.IsStatus)) || (fieldValuePair.IsTelemetry))
                        {
                            if (fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT_GLOBAL) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_GLOBAL) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_MIN_OBDEREN) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT) || fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.IOUT_UC_FAULT_LIMIT))
                            {
                                fieldValuePair.CurrentValue.RawUShortVal = CltObderenL11ScaledIOutConverter.GetRawValue(fieldValuePair, val2);
                            }
                            else if (fieldValuePair.DisplayVoltageHiRes)
                            {
                                float tmpFloat = (float)(val2-fieldValuePair.WorkingModes.VoutOffsetValue);
                                tmpFloat = (float)(tmpFloat / fieldValuePair.WorkingModes.TotalVoutScaleFactor);
                                fieldValuePair.CurrentValue.RawUShortVal = CltNumberTransforms.FloatingPointToLinearWord5_11(tmpFloat);
                            }
                            else if (!setRegModelRealWorldValue(fieldValuePair, val2))
                            {
                                if (fieldValuePair.IsFloatType)
                                {
                                    fieldValuePair.FloatVal = val2;
                                }
                                else if (fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.Word)
                                {

                                    fieldValuePair.CurrentValue.ConvertFromFromUIType(fieldValuePair.PmbusCommand, fieldValuePair.WorkingModes, val2);
                                }
                                else if ((fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.PmBusDirect) || (fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.Direct) || (fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.DirectByte))
                                {
                                    fieldValuePair.CurrentValue.ConvertFromFromUIType(fieldValuePair.PmbusCommand, fieldValuePair.WorkingModes, val2);
                                }
                                else if ((fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.Byte) || (fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.Word))
                                {
                                    fieldValuePair.CurrentValue.RawUShortVal = (ushort)val2;
                                }
                                else if (fieldValuePair.DisplayVoltageHiRes)
                                {
                                    fieldValuePair.CurrentValue.RawUShortVal = CltNumberTransforms.FloatingPointToLinearWord5_11(val2);
                                }
                                else if (((fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.ByteBlockRead)) || ((fieldValuePair.CurrentValue.DataType == PmBusDataValue.eDataType.FixedByteBlock)))
                                {
                                }
                                else
                                {
                                    fieldValuePair.FloatVal = val2;
                                }
                            }



                        }//end if (fvp.IsStatus) == false)
                    }//end if (fieldValuePair.IsPlottable)
                    else if (fieldValuePair.HasRealCommand)
                    {
                        PropertyIdentifier identifier = PropertyIdentifiers.Get(this.PageRef, fieldValuePair.FieldInformation.Name, fieldValuePair.PmbusCommand.Global);
                        paramData.Add(new ParamData(identifier, fieldValuePair.CurrentValue.RawUShortVal));
                    }


                }
                // The derived fields below are filled only for standard PMBus devices and the
                // Max20860A.
                if ((_chipInfo.IsStandardPmbusDevice) || (_chipInfo.MfrType == eMfrType.Max20860A))
                {
                    // Each call derives a percent pseudo field from its absolute voltage command.
                    // The true argument and null match how these three pairs are handled together.
                    updatePercentFromAbs(CltPmbusCommand.READ_VOUT, CltPmbusCommand.READ_VOUT_PERCENT, true, null);
                    updatePercentFromAbs(CltPmbusCommand.MFR_VOUT_MIN_OBDEREN, CltPmbusCommand.MFR_VOUT_MIN_OBDEREN_PERCENT, true, null);
                    updatePercentFromAbs(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN, CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT, true, null);
                    if (this.mFieldValues.ContainsKey(CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN.Name))
                    {
                        // The DAC word is centred on 512 and expressed as a percentage of that
                        // span. For example, 768 gives (768 - 512) / 512 * 100 = 50, and 0 gives
                        // -100.
                        float val = ((((this.mFieldValues[CltPmbusCommand.MFR_DAC_LIVE_OBDEREN.Name]).CurrentValue.WordValue.EntireWord) - 512) / 512.0f) * 100;
                        PropertyIdentifier identifier = PropertyIdentifiers.Get(this.PageRef, CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN.Name, CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN.Global);
                        float val1 = CltParameterDataManager<string>.Instance.AddOne(identifier.FullyQualifiedName, val, true);
                        paramData.Add(new ParamData(identifier, val1));
                        // The recorded DAC percentage is stored through the linear 5/11 setter of
                        // the percent field.
                        this.mFieldValues[CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN.Name].CurrentValue.LinearFloatValue5_11 = val1;
                    }

                    // Chip-level faults and warnings come from the chip-wide bag in the registry,
                    // not from this page bag.
                    PagePropertyBag pagePropertyBag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this._page.Chip);
                    eChannelFaults chipLevelWarn = pagePropertyBag.AllChipLevelWarnings;
                    eChannelFaults channelLevelFaults = this.AllPageLevelFaults;
                    eChannelFaults channelLevelWarns = this.AllPageLevelWarnings;
                    List<eChannelFaults> chanLevelFaults = new List<eChannelFaults>();
                    // The list holds chip faults, chip warnings, page faults and page warnings in
                    // that order. Duplicates are kept, so one fault present at both levels is
                    // listed twice.
                    chanLevelFaults.AddRange(pagePropertyBag.AllChipLevelFaults.AllSetItems);
                    chanLevelFaults.AddRange(FaultUtils.splitFaults(chipLevelWarn));

                    chanLevelFaults.AddRange(FaultUtils.splitFaults(channelLevelFaults));
                    chanLevelFaults.AddRange(FaultUtils.splitFaults(channelLevelWarns));


                    if (this.mFieldValues.ContainsKey(CltPmbusCommand.FAULT_WARN_LIST.Name))
                    {
                        List<string> strings = new List<string>();
                        foreach (eChannelFaults fault in chanLevelFaults)
                        {
                            strings.Add(fault.ToString());
                        }
                        // Two STATUS_WORD conditions are appended after the fault names, when that
                        // field exists.
                        if (this.mFieldValues.ContainsKey(CltPmbusCommand.STATUS_WORD.Name))
                        {
                            StatusWord statusWord = StatusWord.Create(this.mFieldValues[CltPmbusCommand.STATUS_WORD.Name].CurrentValue.WordValue.EntireWord);
                            if (statusWord.Off)
                            {
                                strings.Add("Off");
                            }
                            if (statusWord.PowerNotGood)
                            {
                                strings.Add("Pwr Not Good");
                            }
                        }

                        string val = String.Format("Faults/Warns: {0}", string.Join(", ", strings.ToArray()));
                        // An empty list shows as "None" instead of an empty join.
                        if (strings.Count == 0)
                        {
                            val = "Faults/Warns: None";
                        }

                        this.mFieldValues[CltPmbusCommand.FAULT_WARN_LIST.Name].CurrentValue.StringValue = val;
                    }
                    if (HasFieldValue(CltPmbusCommand.EXT_POWER_STAGE_FAULT_OBDEREN3888.Name))
                    {
                        // The external power stage fault field is copied from this bag's
                        // ExtPowerStageFault property instead of being decoded from a reading
                        // here.
                        this.mFieldValues[CltPmbusCommand.EXT_POWER_STAGE_FAULT_OBDEREN3888.Name].CurrentValue.MfrObderen3888ExtPowerStageFaultValue.EXT_POWER_STAGE_FAULT = this.ExtPowerStageFault;
                    }
                }
            }
            finally
            {
                // This runs after every path through the try, including the early false return, so
                // later page writes are never left suspended.
                this._page.SuspendPageWrites = false;

            }
            // Reaching this point means the poll succeeded or had nothing to read; true does not
            // mean any field was read from the device.
            return true;
        }   //end of ReadPagedTelemetryLoopDataFromDevice 
    }
}
