/*
 * Supplies telemetry readings, fault and warning lists and limit sets for one device page of the
 * application shell, all taken from values held in page-level and chip-level property bags.
 * ControlActionWatcher.getTelemetryFocus picks the field entries that back a requested telemetry
 * focus. TelemProvider exposes readings as float properties, plus lists and flags built from fault
 * and warning bits. Both branch on the chip's manufacturer type: the Obderen3815 group
 * (Obderen3815, both Obderen7131 variants and Ltm4698) and Obderen7841 use their own direct
 * commands, and every other type uses the standard PMBus reads and limit commands. Each getter
 * rebuilds its result from the bags on every call.
 */
using System;
using System.Web.UI;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Linear.Common.Updater;
using System.Management;
using System.DirectoryServices;

using Skybound.VisualTips;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Properties;
using WeifenLuo.WinFormsUI.Docking;
using Linear.Common.Interfaces;

using PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.PropertyStuff;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;

using System.Linq;
using OBDEREN.PRINOMEX.UserInterface.Controls.Gauge;
using System.Xml.Serialization;
using Linear.Common;

using System.IO.Ports;
using System.Windows.Forms.VisualStyles;
using System.Net.Http;
using System.Reflection.Emit;
using static System.Net.Mime.MediaTypeNames;
using Microsoft.ApplicationBlocks.Updater;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Description of ApplicationShell.
    /// This class contains the GUI shell that makes the visual interface to the system.  It has the toolbar, 
    /// pages, menu bar
    /// </summary>
    public partial class ApplicationShell : AdjustableToolPanel, IApplicationShell,
                                            IListener<HierarchyChanged>, IListener<HierarchyNameChanged>,
                                            IListener<FocusedSubjectChanged>, ISystemObserver,
                                            IListener<LoadingNewProject>, IListener<LoadedNewProject>, IListener<FirstTimeChipSelect>,
                                            IListener<AnyStatusChanged>, IListener<SelectedRegisterChanged>,
                                            IListener<SystemOnlineChanged>, IMainAppControl, IListener<AnyChipLostEvent>
    {
        public partial class ControlActionWatcher : IControlActionWatcher
        {
            /// <summary>
            /// Collects the page bag entries that back a telemetry focus on the current device
            /// page. When no device page is set, it returns an empty list rather than failing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            List<FieldValuePair> getTelemetryFocus(eTelemtryFocus focus)
            {
                // A new list is built on every call, so a caller can change it without affecting
                // later calls.
                List<FieldValuePair> fields = new List<FieldValuePair>();
                if (_devicePage != null)
                {
                    // The Obderen3815 group share the Obderen3815 direct-read commands, so one
                    // branch serves all four types.
                    if (_devicePage.WorkingModes.MfrAndRev.MfrType == eMfrType.Obderen3815
                        || _devicePage.WorkingModes.MfrAndRev.MfrType == eMfrType.Obderen7131 || _devicePage.WorkingModes.MfrAndRev.MfrType == eMfrType.Obderen7131_1 || _devicePage.WorkingModes.MfrAndRev.MfrType == eMfrType.Ltm4698)
                    {
                        // Vout shares its case with default, so any focus value not matched below
                        // yields only the output-voltage entry.
                        switch (focus)
                        {
                            case eTelemtryFocus.Vin:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VIN_DIRECT_OBDEREN3815.Name));
                                break;
                            case eTelemtryFocus.TempInternal:
                            // Internal and external temperature both map to the one direct
                            // temperature field for these chips.
                            case eTelemtryFocus.TempExternal:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN3815.Command));
                                break;
                            case eTelemtryFocus.Vout:
                            default:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN3815.Name));
                                break;
                            case eTelemtryFocus.Iout:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN3815.Name));
                                break;
                            // All adds input voltage, output voltage and temperature in that
                            // order, then adds output current only if the bag holds it, so the
                            // list has three or four entries.
                            case eTelemtryFocus.All:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VIN_DIRECT_OBDEREN3815.Name));
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN3815.Command));
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN3815.Name));
                                if (_pageBag.HasFieldValue(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN3815.Name))
                                {
                                    fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN3815.Name));
                                }

                                break;
                        }
                    }
                    else if (_devicePage.WorkingModes.MfrAndRev.MfrType == eMfrType.Obderen7841)
                    {
                        // Obderen7841 follows the same case layout as the Obderen3815 group but
                        // reads its own direct-read commands.
                        switch (focus)
                        {
                            case eTelemtryFocus.Vin:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VIN_DIRECT_OBDEREN7841.Name));
                                break;
                            case eTelemtryFocus.TempInternal:
                            // As above, both temperature focuses resolve to the same single field.
                            case eTelemtryFocus.TempExternal:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN7841.Command));
                                break;
                            case eTelemtryFocus.Vout:
                            default:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN7841.Name));
                                break;
                            case eTelemtryFocus.Iout:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN7841.Name));
                                break;
                            // Same rule as the Obderen3815 group: output current is appended only
                            // when the bag has it.
                            case eTelemtryFocus.All:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VIN_DIRECT_OBDEREN7841.Name));
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN7841.Command));
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN7841.Name));
                                if (_pageBag.HasFieldValue(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN7841.Name))
                                {
                                    fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN7841.Name));
                                }

                                break;
                        }
                    }
                    else
                    {
                        // Any other manufacturer type uses the standard PMBus read commands.
                        switch (focus)
                        {
                            case eTelemtryFocus.Vin:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VIN.Command));
                                break;
                            case eTelemtryFocus.TempInternal:
                            case eTelemtryFocus.TempExternal:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE1.Command));
                                break;
                            case eTelemtryFocus.Vout:
                            default:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VOUT.Name));
                                break;
                            case eTelemtryFocus.Iout:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_IOUT.Name));
                                break;
                            // In this branch All orders the entries as input voltage, temperature,
                            // output voltage, then the optional output current. The other branches
                            // put output voltage before temperature.
                            case eTelemtryFocus.All:
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VIN.Command));
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE1.Command));
                                fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_VOUT.Name));
                                if (_pageBag.HasFieldValue(CltPmbusCommand.READ_IOUT.Name))
                                {
                                    fields.Add(_pageBag.GetFieldValue(CltPmbusCommand.READ_IOUT.Name));
                                }

                                break;
                        }

                    }


                }

                return fields;
            }
        }

        public partial class TelemProvider : IChannelTelemetryProvider
        {
            /// <summary>
            /// Supplies the chip whose manufacturer type and chip info decide which fields the
            /// getters read.
            /// </summary>
            IDevicePage _devicePage;
            /// <summary>
            /// Per-page values: readings, limits, output state and page-level and chip-level fault
            /// and warning bits.
            /// </summary>
            PagePropertyBag _pageBag;
            /// <summary>
            /// Values shared by the whole chip, read by IIn and by ChipTemp for chips outside the
            /// special groups.
            /// </summary>
            PagePropertyBag _chipBag;
            /// <summary>
            /// In AllLimits, decides whether a current limit value is derived and whether
            /// temperature limits come from paged or global commands.
            /// </summary>
            IChannelCapability _channelCapability;
            /// <summary>
            /// Trailing value of the output-voltage Limits in every branch of AllLimits.
            /// </summary>
            float _defaultVOut = 1.0f;


            /// <summary>
            /// Resolves both bags once from the IPagePropertyRegistry obtained through
            /// ObjectFactory: the page bag by the page's PageRef and the chip bag by its Chip. The
            /// getters then read from these fields without further lookups.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TelemProvider(IDevicePage page, IChannelCapability channelCapability, float defaultVOut)
            {
                _defaultVOut = 1.0f;
                _devicePage = page;
                _pageBag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(_devicePage.PageRef);
                _chipBag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(_devicePage.Chip);
                _channelCapability = channelCapability;
                // This assignment replaces the 1.0 set above, so the supplied defaultVOut is the
                // value AllLimits passes on.
                _defaultVOut = defaultVOut;
            }

            /// <summary>
            /// Sets no page, bags or capability; only _defaultVOut keeps its initializer value of
            /// 1.0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private TelemProvider()
            {
            }

            /// <summary>
            /// VOut, IOut and VIn read the standard PMBus command fields by command byte for every
            /// chip type. ExternalTemp and ChipTemp instead switch on the manufacturer type.
            /// </summary>
            public float VOut
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _pageBag.GetFieldValue(CltPmbusCommand.READ_VOUT.CommandByte).FloatVal;
                }
            }
            /// <summary>
            /// Output current from the page bag, keyed by the READ_IOUT command byte.
            /// </summary>
            public float IOut
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _pageBag.GetFieldValue(CltPmbusCommand.READ_IOUT.CommandByte).FloatVal;
                }
            }
            /// <summary>
            /// Input voltage from the page bag, keyed by the READ_VIN command byte.
            /// </summary>
            public float VIn
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _pageBag.GetFieldValue(CltPmbusCommand.READ_VIN.CommandByte).FloatVal;
                }
            }

            public float IIn
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Presence is checked in the chip bag, and the value is read from the chip
                    // bag. A chip without this reading reports 0 instead of failing.
                    if (!_chipBag.HasFieldValue(CltPmbusCommand.READ_IIN.Command))
                    {
                        return 0.0f;
                    }

                    return _chipBag.GetFieldValue(CltPmbusCommand.READ_IIN.Command).FloatVal;
                }
            }
            /// <summary>
            /// For the Obderen3815 group and Obderen7841, this returns the same direct temperature
            /// field that ChipTemp returns. Only other chips separate external from chip
            /// temperature.
            /// </summary>
            public float ExternalTemp
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (_devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen3815
                        || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen7131 || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen7131_1 || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Ltm4698
                        )
                    {
                        return _pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN3815.Name).FloatVal;
                    }
                    else if (_devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen7841)
                    {
                        return _pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN7841.Name).FloatVal;
                    }
                    else
                    {
                        // When temperature 1 is chip-global, the page bag's READ_TEMPERATURE_2
                        // field is returned; otherwise the paged temperature 1 field is.
                        if (_devicePage.Chip.GetChipInfo.Temp1IsGlobal)
                        {

                            return _pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_2.Name).FloatVal;
                        }
                        else
                        {

                            return _pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_PAGED.Name).FloatVal;
                        }
                    }
                }
            }
            /// <summary>
            /// The special groups are tested in the same order and with the same fields as in
            /// ExternalTemp.
            /// </summary>
            public float ChipTemp
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (_devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen3815
                        || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen7131 || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen7131_1 || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Ltm4698
                        )
                    {
                        return _pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN3815.Name).FloatVal;
                    }
                    if (_devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen7841)
                    {
                        return _pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN7841.Name).FloatVal;
                    }
                    // For other chips this reads from the chip bag, not the page bag. A global
                    // temperature 1 gives READ_TEMPERATURE_1_GLOBAL; otherwise READ_TEMPERATURE_2
                    // is used, which ExternalTemp reads from the page bag when temperature 1 is
                    // global.
                    if (_devicePage.Chip.GetChipInfo.Temp1IsGlobal)
                    {
                        return _chipBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL.Name).FloatVal;
                    }
                    else
                    {
                        return _chipBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_2.Name).FloatVal;
                    }
                }
            }
            /// <summary>
            /// Chip-level faults come from the set items of AllChipLevelFaults, while page-level
            /// faults are split into single flags by FaultUtils.splitFaults. Chip-level entries
            /// come first, and each entry is its enum name as a string.
            /// </summary>
            public List<string> FaultList

            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    List<string> faultList = new List<string>();
                    foreach (eChannelFaults item in _pageBag.AllChipLevelFaults.AllSetItems)
                    {
                        faultList.Add(item.ToString());
                    }
                    foreach (eChannelFaults item in FaultUtils.splitFaults(_pageBag.AllPageLevelFaults))
                    {
                        faultList.Add(item.ToString());
                    }
                    return faultList;
                }
            }
            /// <summary>
            /// Chip-level warnings are split the same way as page-level ones, and chip-level
            /// entries come first.
            /// </summary>
            public List<string> WarnList
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    List<string> warnList = new List<string>();
                    foreach (eChannelFaults item in FaultUtils.splitFaults(_pageBag.AllChipLevelWarnings))
                    {
                        // FAULT_LOG_PRESENT is dropped here, so a stored fault log alone does not
                        // make HasWarnings true; HasFaultLog reports it instead.
                        if (item != eChannelFaults.FAULT_LOG_PRESENT)
                        {
                            warnList.Add(item.ToString());
                        }
                    }
                    foreach (eChannelFaults item in FaultUtils.splitFaults(_pageBag.AllPageLevelWarnings))
                    {
                        warnList.Add(item.ToString());
                    }
                    return warnList;
                }
            }
            /// <summary>
            /// HasFaults is evaluated first, and HasWarnings is skipped when faults exist. Each one
            /// rebuilds its list from the page bag.
            /// </summary>
            public bool HasFaultsOrWarnings
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return (HasFaults || HasWarnings);
                }
            }
            /// <summary>
            /// Builds the full WarnList just to test whether it is empty.
            /// </summary>
            public bool HasWarnings
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return WarnList.Count() > 0;
                }
            }

            /// <summary>
            /// The listed chip types always report no fault log, whatever their warning bits hold.
            /// For any other type the flag is true as soon as FAULT_LOG_PRESENT appears among the
            /// split chip-level warnings.
            /// </summary>
            public bool HasFaultLog
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (_devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen3815
                        || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen7131 || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen7131_1
                        || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Ltm4698

                        || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen7841
                        || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen7106
                        || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Ltm4710
                        || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Lt8665S
                        || _devicePage.Chip.MfrAndRev.MfrType == eMfrType.Obderen7842)
                    {
                        return false;
                    }

                    foreach (eChannelFaults item in FaultUtils.splitFaults(_pageBag.AllChipLevelWarnings))
                    {
                        if (item == eChannelFaults.FAULT_LOG_PRESENT)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// Builds the full FaultList, chip-level and page-level, just to test whether it is
            /// empty.
            /// </summary>
            public bool HasFaults
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return (FaultList.Count > 0);
                }
            }
            /// <summary>
            /// Delegates to the page bag's output-enable check.
            /// </summary>
            public bool IsOutputOn
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _pageBag.IsOutputEnabled();
                }
            }


            /// <summary>
            /// Builds a limit set for each quantity from the page bag. GetFieldValueOrNull lets a
            /// missing limit field pass through as null instead of stopping the build.
            /// </summary>
            public AllLimits AllLimits
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    Limits vout;
                    float ocLimit;
                    Limits iout;
                    Limits et;
                    Limits ict;

                    // This test reads the manufacturer type from the page bag's ChipInfo, whereas
                    // the temperature and fault-log getters read it from the device page's chip.
                    if (_pageBag.ChipInfo.MfrType == eMfrType.Obderen3815
                        || _pageBag.ChipInfo.MfrType == eMfrType.Obderen7131 || _pageBag.ChipInfo.MfrType == eMfrType.Obderen7131_1 || _pageBag.ChipInfo.MfrType == eMfrType.Ltm4698
                        )
                    {
                        // special case, for now
                        Limits vOut3815 = new Limits(
                            null,
                            null,
                            null,
                            null,
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN3815.Name), _defaultVOut);
                        // Only output voltage is filled, with the four limit slots null, the
                        // group's own VOUT command field, and _defaultVOut. The other four sets
                        // are null, so consumers must handle null entries.
                        return new AllLimits(vOut3815, null, null, null, null);

                    }
                    else if (_pageBag.ChipInfo.MfrType == eMfrType.Obderen7841)
                    {
                        // special case, for now
                        Limits vOut3815 = new Limits(
                            null,
                            null,
                            null,
                            null,
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN7841.Name), _defaultVOut);
                        // Same shape as the Obderen3815 group, using the Obderen7841 VOUT command
                        // field.
                        return new AllLimits(vOut3815, null, null, null, null);

                    }
                    else
                    {
                        // Output-voltage limits take the OV fault, OV warn, UV warn and UV fault
                        // fields in that order, then VOUT_COMMAND and _defaultVOut.
                        vout = new Limits(
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Name),
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.VOUT_OV_WARN_LIMIT.Name),
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.VOUT_UV_WARN_LIMIT.Name),
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Name),
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.VOUT_COMMAND.Name), _defaultVOut);

                        // ocLimit stays 0 for channels without output current, and becomes the
                        // trailing value of the iout Limits.
                        ocLimit = 0.0f;
                        if (_channelCapability.HasIOut)
                        {
                            FieldValuePair decimalocLimit = _pageBag.GetFieldValueOrNull(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name);
                            FieldValuePair warnLimit = _pageBag.GetFieldValueOrNull(CltPmbusCommand.IOUT_OC_WARN_LIMIT.Name);

                            ocLimit = 0.0f;
                            if (decimalocLimit != null)
                            {
                                ocLimit = decimalocLimit.FloatVal;
                            }

                            // When only one of the two limits exists, ocLimit is that limit's
                            // value. The warning limit is checked second, so it wins before the
                            // combined rule below.
                            if (warnLimit != null)
                            {
                                ocLimit = warnLimit.FloatVal;
                            }

                            // With both limits present, the result lies as far below the warning
                            // limit as the warning limit lies below the fault limit. For example,
                            // fault 20 and warn 16 give 16 - (20 - 16) = 12.
                            if (warnLimit != null && decimalocLimit != null)
                            {

                                ocLimit = (warnLimit.FloatVal - (decimalocLimit.FloatVal - warnLimit.FloatVal));
                            }

                            // A negative result is replaced by 0.3. For example, fault 30 and warn
                            // 10 give 10 - (30 - 10) = -10, which becomes 0.3.
                            if (ocLimit < 0.0f)
                            {
                                ocLimit = 0.3f;
                            }
                        }


                        // The third slot is null and the IOUT_UC fault field fills the fourth.
                        // There is no command field, so the derived ocLimit is the trailing value.
                        iout = new Limits(
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name),
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.IOUT_OC_WARN_LIMIT.Name),
                            null,
                            _pageBag.GetFieldValueOrNull(
                                CltPmbusCommand.IOUT_UC_FAULT_LIMIT.Name), ocLimit);

                        // A channel with an external sensor gets the paged OT/UT limits in et and
                        // an empty ict. Otherwise the global OT/UT limits go to ict and et is
                        // empty. The filled set uses 25 as trailing value and the empty one uses
                        // 0.
                        if (_channelCapability.HasExternalTemp)
                        {
                            et = new Limits(
                                _pageBag.GetFieldValueOrNull(CltPmbusCommand.OT_FAULT_LIMIT_PAGED.Name),
                                _pageBag.GetFieldValueOrNull(CltPmbusCommand.OT_WARN_LIMIT_PAGED.Name),
                                _pageBag.GetFieldValueOrNull(CltPmbusCommand.UT_WARN_LIMIT_PAGED.Name),
                                _pageBag.GetFieldValueOrNull(CltPmbusCommand.UT_FAULT_LIMIT_PAGED.Name), 25.0f);
                            ict = new Limits(null, null, null, null, null, 0.0f);
                        }
                        else
                        {
                            et = new Limits(null, null, null, null, null, 0.0f);
                            ict = new Limits(
                                _pageBag.GetFieldValueOrNull(CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL.Name),
                                _pageBag.GetFieldValueOrNull(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL.Name),
                                _pageBag.GetFieldValueOrNull(CltPmbusCommand.UT_WARN_LIMIT_GLOBAL.Name),
                                _pageBag.GetFieldValueOrNull(CltPmbusCommand.UT_FAULT_LIMIT_GLOBAL.Name), 25.0f);
                        }




                        // Input-voltage limits are looked up by Command rather than by Name. They
                        // have no command field, so the fifth slot is null.
                        Limits vin = new Limits(
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.VIN_OV_FAULT_LIMIT.Command),
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.VIN_OV_WARN_LIMIT.Command),
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.VIN_UV_WARN_LIMIT.Command),
                            _pageBag.GetFieldValueOrNull(CltPmbusCommand.VIN_UV_FAULT_LIMIT.Command),
                            null, 0.0f);


                        // The sets are passed in the order vout, vin, iout, et, ict.
                        return new AllLimits(vout, vin, iout, et, ict);


                    }
                }
            }
        }
    }
}
