/*
 * These types turn the live readings of one power-rail page into display values for the board
 * bring-up tool. PageInfo reads its page's PagePropertyBag on every property access (TON_DELAY,
 * READ_VOUT, STATUS_BYTE, MFR_CONFIG, fault lists) and gives back numbers, "-"-or-value strings
 * and cell colours; nothing is cached. SequenceDebuggerItem wraps a RailInfo and its PageInfo. It
 * adds a sequence debug state, an include flag and help-tool hints, and otherwise forwards to
 * PageInfo. The three comparers order those items by control pin and TON delay, by TON delay
 * alone, or by power-supply dependency with a chosen fallback. PageActor and ChanSet only hold the
 * objects they were built with.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Utilities;
using PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using WeifenLuo.WinFormsUI.Docking;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class BoardBringUpTool : AdjustableToolPanel, IListener<HierarchyChanged>, ISystemObserver
    {
        public partial class PageInfo
        {
            /// <summary>
            /// Backing bag for every property below. Each getter looks fields up here at call time,
            /// so a refreshed bag changes all displayed values at once.
            /// </summary>
            public PagePropertyBag PageBag { get { return _pageBag; } }

            /// <summary>
            /// Tdelay (if it exists, otherwise zero)
            /// </summary>
            public float OnDelay
            {
                get
                {
                    // The lookup is guarded here so a device without a TON_DELAY field reports 0
                    // instead of failing the field lookup.
                    if (PageBag.HasFieldValue(CltPmbusCommand.TON_DELAY.Name))
                    {
                        return PageBag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal;
                    }
                    return 0;
                }
            }


            /// <summary>
            /// Returns "-" for current-sense pages and non-standard devices. Otherwise it shows the
            /// commanded output voltage with two decimals, e.g. VoutValue 1.2 gives "1.20 V".
            /// </summary>
            public string NomVoltageString
            {
                get
                {
                    if (this.IsISense)
                    {
                        return "-";

                    }
                    if (!this.IsStandardPmBus)
                    {
                        return "-";
                    }
                    return string.Format("{0:f2} V", PageBag.VoutValue); 
                }

            }

            /// <summary>
            /// Empty when the page names no input supply rail. Otherwise it requires Page1 to be a
            /// CltPmbusDeviceBase and formats the supplying page as "name HEX:internalName".
            /// </summary>
            public string DependsOn
            {
                get
                {
                    if (string.IsNullOrEmpty(Page1.InputSupplyRail))
                        return "";
                    CltPmbusDeviceBase o = Page1 as CltPmbusDeviceBase;
                    IDevicePage idp = o.InputSupplyDevicePage;
                    return String.Format("{0} HEX:{1}",idp.Name,idp.InternalName);
                }
            }

            /// <summary>
            /// Non-297x chips use the page number as the control pin. For 297x chips the pin comes
            /// from the control-pin select field of the chip's MFR_CONFIG register, so pages on one
            /// chip can share a pin.
            /// </summary>
            public int ControlPinNumber
            {
                get
                {
                    int pn = this.PageBag.PageRef.PageNum;
                    if (this.PageBag.GetChipInfo.Is297x)
                    {
                        pn = 0;
                        // Chip types are grouped by which MFR_CONFIG layout holds the control-pin
                        // select. The 2978 layout stores it as a boolean; the 2974 and 2972
                        // layouts store it as a value that is cast to int.
                        switch (this.PageBag.GetChipInfo.MfrType)
                        {
                            case eMfrType.Obderen2978:
                                // In the 2978 layout the boolean select maps to pin 1 when true
                                // and pin 0 when false.
                                pn = this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.MfrConfigObderen2978Value.controln_sel ? 1 : 0;
                                break;
                            case eMfrType.Obderen2977:
                                pn = this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.MfrConfigObderen2978Value.controln_sel ? 1 : 0;
                                break;
                            case eMfrType.Ltm2987:
                                pn = this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.MfrConfigObderen2978Value.controln_sel ? 1 : 0;
                                break;
                            case eMfrType.Obderen2974:
                                // In the 2974 layout the select value is used directly as the pin
                                // index.
                                pn = (int)this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Command).CurrentValue.MfrConfigObderen2974Value.controln_sel;
                                break;
                            case eMfrType.Obderen2975:
                                pn = (int)this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Command).CurrentValue.MfrConfigObderen2974Value.controln_sel;
                                break;
                            case eMfrType.Ltm4673:
                                pn = (int)this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Command).CurrentValue.MfrConfigObderen2974Value.controln_sel;
                                break;
                            case eMfrType.Obderen2980:
                                pn = this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.MfrConfigObderen2978Value.controln_sel ? 1 : 0;
                                break;
                            case eMfrType.Obderen2980_24:
                                pn = this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.MfrConfigObderen2978Value.controln_sel ? 1 : 0;
                                break;
                            case eMfrType.Obderen2979:
                                pn = this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.MfrConfigObderen2978Value.controln_sel ? 1 : 0;
                                break;
                            case eMfrType.Obderen2972:
                                pn = (int)this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Command).CurrentValue.MfrConfigObderen2972Value.controln_sel;
                                break;
                            case eMfrType.Obderen2971:
                                pn = (int)this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Command).CurrentValue.MfrConfigObderen2972Value.controln_sel;
                                break;
                            case eMfrType.Obderen2971_1:
                                pn = (int)this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Command).CurrentValue.MfrConfigObderen2972Value.controln_sel;
                                break;
                            case eMfrType.Obderen2971_2:
                                pn = (int)this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Command).CurrentValue.MfrConfigObderen2972Value.controln_sel;
                                break;
                            case eMfrType.Obderen2971_3:
                                pn = (int)this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Command).CurrentValue.MfrConfigObderen2972Value.controln_sel;
                                break;
                            default:
                                // Any 297x manufacturer type not listed throws, so a new chip type
                                // needs its own case here before this property is read.
                                throw new NotImplementedException();
                        }                            
                    }
                    return pn;
                }
            }
            /// <summary>
            /// Current-sense pages get "_Vcc" appended to the page name, e.g. "VDD" becomes
            /// "VDD_Vcc".
            /// </summary>
            public string RailName
            {
                get
                {
                    string nam_ = this.Page1.Name;
                    if (this.IsISense)
                        nam_ += string.Format("_Vcc");
                    return nam_;
                }
            }
            public bool IsOn
            {
                get
                {
                    // Decodes the cached STATUS_BYTE value and treats the rail as on exactly when
                    // its Off bit is clear. Unlike OnDelay, there is no presence check first.
                    StatusByte byt_ = StatusByte.Create(this.PageBag.GetFieldValue(CltPmbusCommand.STATUS_BYTE.Name).CurrentValue.ByteValue);
                    bool isOn = (!byt_.Off);
                    return isOn;
                }
            }
            /// <summary>
            /// The non-standard check comes first, so IsOn (and the STATUS_BYTE lookup) is only
            /// reached for standard, non-current-sense pages.
            /// </summary>
            public string StateString
            {
                get
                {
                    if (!this.IsStandardPmBus)
                        return "-";
                    if (this.IsISense)
                    {
                        return "-";
                    }
                    string ret = this.IsOn ? "On" : "Off";
                    return ret;
                }
            }

            /// <summary>
            /// On/off
            /// </summary>
            public eState State
            {
                // Enum form of IsOn, used to choose the state cell colour.
                get
                {
                    if (!this.IsOn)
                        return eState.Off;
                    return eState.On;
                }
            }
            public System.Drawing.Color StateColorFore
            {
                get
                {
                    if (this.IsISense)
                    {
                        return Color.Black;
                    }
                    return System.Drawing.Color.Black;
                }
            }
            /// <summary>
            /// White for current-sense pages, LimeGreen when on, LightGray when off. The final
            /// White is reached only if State returns a value outside the two cases.
            /// </summary>
            public System.Drawing.Color StateColorBack
            {
                get
                {
                    if (this.IsISense)
                    {
                        return Color.White;
                    }
                    eState val = this.State;
                    switch(val)
                    {
                        case eState.On:
                            return Color.LimeGreen;
                        case eState.Off:
                            return Color.LightGray;
                    }
                    return Color.White;
                }
            }


            /// <summary>
            /// Unlike the voltage strings, there is no IsStandardPmBus check here. With default
            /// number formatting, a device without TON_DELAY shows "0 sec" and 2.5 shows "2.5 sec".
            /// </summary>
            public string OnDelayString
            {
                get
                {
                    if (this.IsISense)
                    {
                        return "-";
                        
                    }
                    return string.Format("{0} sec", this.OnDelay);
                }
            }

            /// <summary>
            /// Rail voltage actual
            /// </summary>
            public float ActualV
            {
                // Returns 0 for non-standard devices. Otherwise it returns the cached READ_VOUT
                // measurement, not a fresh device read.
                get
                {
                    if (!IsStandardPmBus)
                        return 0f;
                    float _v = this.PageBag.GetFieldValue(CltPmbusCommand.READ_VOUT.Name).FloatVal;
                    return _v;
                }
            }
            public string ActualVString
            {
                get
                {
                    // The "-" cases match DeltPercentString and FaultString, so a row shows dashes
                    // consistently for current-sense or non-standard pages.
                    if (!IsStandardPmBus || this.IsISense)
                        return "-";
                    return string.Format("{0} V", this.ActualV);
                }
            }

            public bool IsStandardPmBus
            {
                get { return this.PageBag.GetChipInfo.IsStandardPmbusDevice; }
            }

            public IChipInfo ChipInfo
            {
                get { return this.PageBag.GetChipInfo; }
            }

            /// <summary>
            /// A page counts as current-sense purely by its output voltage format being Linear5_11.
            /// Many display properties check this first and return "-", White or -1.
            /// </summary>
            public bool IsISense
            {
                get
                {
                    return this.PageBag.VoltageFormat == FieldValuePair.eVoutFormat.Linear5_11;
                }
            }

            /// <summary>
            /// Despite the name, this is a fraction, not a percentage: ActualV / VoutValue - 1. For
            /// example, 3.36 V read against 3.30 V nominal gives about 0.0182. A zero nominal value
            /// follows float division rules and does not throw.
            /// </summary>
            public float DeltaPercent
            {
                get
                {
                    if (!IsStandardPmBus)
                        return 0f;
                    float _dnum = this.ActualV;
                    float _ddenom = this.PageBag.VoutValue;
                    float _d = (_dnum / _ddenom) - 1f;

                    return _d;
                }
            }
            public string DeltPercentString
            {
                get
                {
                    if (!IsStandardPmBus || this.IsISense)
                        return "-";
                    // Scales the fraction to percent with three decimals: 0.0182 becomes "1.818%".
                    string _d = string.Format("{0:f3}%", 100*this.DeltaPercent);
                    return _d;
                }
            }

            /// <summary>
            /// Returns "-" unless the chip has a DAC and the page is a standard, non-current-sense
            /// page. For every DAC chip it reads dac_mode through the 2978 MFR_CONFIG layout.
            /// </summary>
            public string DacModeString
            {
                get
                {
                    if (!this.ChipInfo.HasDac)
                        return "-";
                    if (!IsStandardPmBus || this.IsISense)
                        return "-";
                    var t = new CltObderen2978MfrConfigDataValue(null, this.PageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue);
                    return string.Format("{0}", t.dac_mode);
                }
            }

            public System.Drawing.Color DeltaPercentColorFore
            {
                get
                {
                    return Color.Black;
                  
                }
            }
            /// <summary>
            /// Thresholds apply to the fraction from DeltaPercent: below 0.02 (2%) is green, below
            /// 0.05 (5%) is yellow, anything else red. For example, 0.0182 is green and -0.03 is
            /// yellow, because the absolute value is used.
            /// </summary>
            public System.Drawing.Color DeltaPercentColorBack
            {
                get
                {

                    System.Drawing.Color GoodColor = System.Drawing.Color.LimeGreen;
                    System.Drawing.Color BurnishColor = System.Drawing.Color.Yellow;
                    System.Drawing.Color BadColor = System.Drawing.Color.Red;
                    if (this.IsISense)
                    {
                        return Color.White;
                    }
                    // Off rails are grey before the delta is checked, so a rail that is off never
                    // turns red or yellow through this property.
                    if (!this.IsOn)
                        return Color.LightGray;
                    if (Math.Abs(this.DeltaPercent) < 0.02)
                        return GoodColor;
                    if (Math.Abs(this.DeltaPercent) < 0.05)
                        return BurnishColor;
                    return BadColor;
                }
            }




            /// <summary>
            /// Shows the cached FAULT_WARN_LIST text as stored, with no further formatting.
            /// </summary>
            public String FaultString
            {
                get
                {
                    if (!IsStandardPmBus || this.IsISense)
                        return "-";               
                    string fws =  PageBag.GetFieldValue(CltPmbusCommand.FAULT_WARN_LIST.Name).CurrentValue.StringValue;
                    return fws;
                }
            }
            /// <summary>
            /// Priority is faults, then warnings, then off, then good. An off rail with a warning
            /// reports Warn, and Indifferent is only for an off rail with nothing flagged.
            /// </summary>
            public eFaultWarnState FaultWarnState
            {
                get
                {
                    if (this.PageBag.AnyFaults)
                        return eFaultWarnState.Bad;
                    if (this.PageBag.AnyWarns)
                        return eFaultWarnState.Warn;                                       
                    if (!this.IsOn)
                        return eFaultWarnState.Indifferent;
                    return eFaultWarnState.Good;
                }
            }
            /// <summary>
            /// Current-sense pages are White whatever their fault state. The default case throws
            /// only for a value outside the four enum members.
            /// </summary>
            public System.Drawing.Color FaultColorBack
            {
                get
                {
                    if (this.IsISense)
                    {
                        System.Drawing.Color skyblue = System.Drawing.Color.White;
                        return skyblue;
                    }
                    switch (this.FaultWarnState)
                    {
                        case eFaultWarnState.Good:
                            return Color.LimeGreen;
                        case eFaultWarnState.Bad:
                            return Color.Red;
                        case eFaultWarnState.Warn:
                            return Color.Yellow;
                        case eFaultWarnState.Indifferent:
                            return Color.White;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }                   
                }
            }

            public System.Drawing.Color FaultColorFore
            {
                get
                {
                    return System.Drawing.Color.Black;
                }
            }

            /// <summary>
            /// nominal rail voltage
            /// </summary>
            public float NomVoltage
            {
                // Returns -1 as a marker for current-sense and non-standard pages, where there is
                // no meaningful nominal voltage; otherwise it returns VoutValue.
                get
                {
                    if (this.IsISense)
                    {
                        return -1;
                    }
                    if (!IsStandardPmBus)
                        return -1f;
                    float _value = this.PageBag.VoutValue;
                    return _value;
                }
            }

            /// <summary>
            /// On/off
            /// </summary>
            public enum eState { On,Off }

            /// <summary>
            /// Feeds FaultColorBack and the help-tool choice in SequenceDebuggerItem.
            /// </summary>
            public enum eFaultWarnState { Good, Bad, Warn, Indifferent }
        }

        /// <summary>
        /// Handles telling all the pages to start up.
        /// </summary>
        private partial class PageActor : IPageActor
        {
            /// <summary>
            /// Page this actor works on, fixed at creation.
            /// </summary>
            private PageInfo _pageInfo;
            /// <summary>
            /// Popup form passed in at creation and kept alongside the page.
            /// </summary>
            private TranslucentForm _popupForm;

            #region Private Constructor (1 constructors) 

            /// <summary>
            /// Private, so instances come only from Create.
            /// </summary>
            private PageActor(PageInfo pageInfo, TranslucentForm popupForm)
            {
                this._pageInfo = pageInfo;
                this._popupForm = popupForm;
            }

  
            #endregion Private Constructor

            #region Properties 

            #region IPageActor Property PageInfo

            public PageInfo PageInfo
            {
                get
                {
                    return this._pageInfo;
                }
            }

            #endregion IPageActor Property PageInfo

            #endregion Properties

            #region Creation Method 

            /// <summary>
            /// Factory that simply forwards both arguments to the private constructor.
            /// </summary>
            public static PageActor Create(PageInfo pageInfo, TranslucentForm popupForm)
            {
                PageActor t = new PageActor(pageInfo, popupForm);
                return t;
            }

            #endregion Creation Method 
        }

        /// <summary>
        /// Holds the page list it is given; the caller's list object is stored, not a copy.
        /// </summary>
        public class ChanSet
        {
            private List<IDevicePage> _channels;


            public ChanSet(List<IDevicePage> pages)
            {
                _channels = new List<IDevicePage>();
                _channels = pages;
            }
        }

        /// <summary>
        /// One row of the sequence debugger. Live rail values come from the PageInfo taken from
        /// RailInfo at construction; debug state, RailUp and Problems are stored here and set by
        /// callers.
        /// </summary>
        public class SequenceDebuggerItem
        {
            #region Constructors
            public SequenceDebuggerItem(RailInfo railInfo)
            {
                this._railInfo = railInfo;
                _pageInfo = railInfo.PageInfo;
            }
            #endregion

            #region Properties

            /// <summary>
            /// Set from outside as a sequence run progresses. It drives SequenceStatusImageIndex,
            /// and only DoneProblem lets RelevantHelpTools return anything but None.
            /// </summary>
            public eDebugState DebugState
            {
                get
                {
                    return _debugState;

                }
                set
                {
                    _debugState = value;
                }
            }
            /// <summary>
            /// Stored inverted on the device page as IgnoreInBoardBringUpSequence, so the setting
            /// lives with the page. Excluding a rail also marks it Skipped; re-including it leaves
            /// DebugState as it was.
            /// </summary>
            public bool Include
            {
                get { return !this._pageInfo.Page1.IgnoreInBoardBringUpSequence; }
                set {
                    this._pageInfo.Page1.IgnoreInBoardBringUpSequence = !value;
                    if (!value)
                        DebugState = eDebugState.Skipped;
                }
            }

            /// <summary>
            /// Rail name
            /// </summary>
            public string RailName
            {
                get { return this._pageInfo.RailName; }
            }
            /// <summary>
            /// Mirrors PageInfo.IsOn with the rail state enum.
            /// </summary>
            public eRailState State
            {
                get
                {
                    if (!this._pageInfo.IsOn)
                        return eRailState.Off;
                    return eRailState.On;
                }
            }

            /// <summary>
            /// control pin of rail
            /// </summary>
            public int ControlPinNumber
            {
                get { return this._pageInfo.ControlPinNumber; }
            }


            /// <summary>
            ///input supply rail
            /// </summary>
            public string InputSupplyRail
            {
                get { return this._pageInfo.DependsOn; }

            }


            /// <summary>
            /// ton delay
            /// </summary>
            public float OnDelay
            {
                get { return this._pageInfo.OnDelay; }
            }
            public string OnDelayString
            {
                get { return this._pageInfo.OnDelayString; }
            }

            /// <summary>
            /// Maps each debug state to an image slot: Inited -1, DoneOK 0, DoneProblem 1, UpNext
            /// 4, Doing 5, Skipped 6. Any other value throws.
            /// </summary>
            public int SequenceStatusImageIndex
            {
                get
                {
                    switch (this._debugState)
                    {
                        case eDebugState.Inited:
                            return -1;
                        case eDebugState.Doing:
                            return 5;
                        case eDebugState.UpNext:
                            return 4;
                        case eDebugState.DoneOK:
                            return 0;
                        case eDebugState.DoneProblem:
                            return 1;
                        case eDebugState.Skipped:
                            return 6;

                        default:
                            throw new ArgumentOutOfRangeException();

                    }
                }

            }





            /// <summary>
            /// Nominal rail voltage
            /// </summary>
            public float VoutNom
            {
                get
                {
                    return _pageInfo.NomVoltage;
                }
            }
            public string NomVoltageString
            {
                get { return _pageInfo.NomVoltageString; }
            }

            /// <summary>
            /// REad-Vout
            /// </summary>
            public float ActualVout
            {
                get
                {
                    return this._pageInfo.ActualV;
                    
                }
            }
            public string ActualVString
            {
                get {
                    return this._pageInfo.ActualVString;
                }
            }

            public float PercentDelta
            {
                get
                {
                    return this._pageInfo.DeltaPercent;
                }
            }
            public string DeltPercentString
            {
                get
                {
                    return _pageInfo.DeltPercentString;
                }
            }


            public string StatusList
            {
                get
                {
                     return _pageInfo.FaultString;
                }
            }

            public PageInfo PageInfo { get { return _pageInfo; } }

            public RailInfo RailInfo
            {
                get
                {
                    return _railInfo;
                }
            }


            /// <summary>
            /// Which help tool is relevant for this situation?
            /// </summary>
            public eHelpTool RelevantHelpTools
            {
                // Builds a flag set only for rows that ended in DoneProblem. For example, an off
                // rail with a warning gives WhatsThisFault | WhyAmIOff = 3, and a DAC_SATURATED or
                // VOUT_OV_FAULT bit adds DACAssessmentTool, giving 7.
                get
                {
                    eHelpTool helpTool = eHelpTool.None;
                    if (this.DebugState != eDebugState.DoneProblem)
                        return eHelpTool.None;
                    
                    //fault or warning present?
                    if (this.PageInfo.FaultWarnState == PageInfo.eFaultWarnState.Bad || this.PageInfo.FaultWarnState == PageInfo.eFaultWarnState.Warn)
                        helpTool |= eHelpTool.WhatsThisFault;

                    //deeply unhappy
                    if (!_pageInfo.IsOn)
                        helpTool |= eHelpTool.WhyAmIOff;

                    //is it a dac-sat issue?
                    IPagePropertyRegistry _pagePropertyRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                    // Fetches the bag again from the registry by page reference instead of using
                    // PageInfo.PageBag, so the fault bits come from whatever bag the registry
                    // holds for that page.
                    PagePropertyBag galbao = _pagePropertyRegistry.GetPageBag(_pageInfo.Page1.PageRef);
                    eChannelFaults _faultAndWarnings = galbao.AllFaultsAndWarnings;
                    // Both the DAC-saturated and the output over-voltage bits point to the same
                    // DAC assessment tool; OR-ing the flag twice is harmless.
                    if ((_faultAndWarnings & eChannelFaults.DAC_SATURATED) != eChannelFaults.None)
                        helpTool |= eHelpTool.DACAssessmentTool;
                    if ((_faultAndWarnings & eChannelFaults.VOUT_OV_FAULT) != eChannelFaults.None)
                        helpTool |= eHelpTool.DACAssessmentTool;
                    return helpTool;
                }
            }

            /// <summary>
            /// is it on or off?
            /// </summary>
            public bool RailUp
            {
                // Plain stored flag with no link to PageInfo.IsOn; callers must keep it current.
                get
                {
                    return _railUp;
                }
                set
                {
                    _railUp = value;
                }
            }

            /// <summary>
            /// is there a problem??
            /// </summary>
            public bool Problems
            {
                // Plain stored flag, independent of DebugState and of the page's fault state.
                get {
                    return _problems;
                }
                set
                {
                    _problems = value;
                }
            }


            /// <summary>
            /// Do we display this helptool??  
            /// </summary>
            [Flags]
            public enum eHelpTool
            {
                /// <summary>
                /// Values are distinct powers of two, so several tools can be combined with | and
                /// tested with &amp;.
                /// </summary>
                None = 0, 
                WhyAmIOff = 1,
                WhatsThisFault = 2,
                DACAssessmentTool=4,
                RampHelper=8
            }
            #endregion

            #region Data Members

            /// <summary>
            /// Control pin number
            /// </summary>
            private int controlPinNum;

            /// <summary>
            /// Tdelay
            /// </summary>
            private float tonDelay;

            private PageInfo _pageInfo;

            private eDebugState _debugState;
            
            private RailInfo _railInfo;
            bool _railUp;
            private bool _problems;

            #endregion
        }


        /// <summary>
        /// For control-pin indexing, groups
        /// </summary>
        public class SequenceDebuggerComparerControlPinThenTonDelay : Comparer<SequenceDebuggerItem>
        {
            #region Public Methods (1) 

            /// <summary>
            /// A null item sorts before any non-null item. Items are ordered by control pin first,
            /// then by TON delay within a pin, e.g. pin 0 at 5 s comes before pin 1 at 0 s.
            /// </summary>
            public override int Compare(SequenceDebuggerItem x, SequenceDebuggerItem y)
            {
                if (ReferenceEquals(x, y))
                {
                    return 0;
                }
                if (ReferenceEquals(y, null))
                {
                    return 1;
                }
                if (ReferenceEquals(x, null))
                    return -1;

                int ans = x.PageInfo.ControlPinNumber.CompareTo(y.PageInfo.ControlPinNumber);
                if (ans != 0)
                {
                    return ans;
                }
                return x.OnDelay.CompareTo(y.OnDelay);
            }

            #endregion Public Methods
        }

        /// <summary>
        /// This class sorts rails according to Tdelay.
        /// </summary>
        public class SequenceDebuggerComparerTonDelay : Comparer<SequenceDebuggerItem>
        {
            #region Public Methods (1) 

            /// <summary>
            /// Same null handling as the control-pin comparer, but ordered by TON delay only.
            /// </summary>
            public override int Compare(SequenceDebuggerItem x, SequenceDebuggerItem y)
            {
                if (ReferenceEquals(x, y))
                {
                    return 0;
                }
                if (ReferenceEquals(y, null))
                {
                    return 1;
                }
                if (ReferenceEquals(x, null))
                    return -1;

                return x.OnDelay.CompareTo(y.OnDelay);
            }

            #endregion Public Methods
        }


        /// <summary>
        /// The dependency graph is taken once at construction, so graph changes made after that are
        /// not seen by this comparer instance.
        /// </summary>
        public class SequenceDebuggerComparerPowerDependcyGroups : Comparer<SequenceDebuggerItem>
        {
            private PowerDependencyGraph _dependencyGraph;
            private IComparer<SequenceDebuggerItem> _fallbackComparer;

            public SequenceDebuggerComparerPowerDependcyGroups(IComparer<SequenceDebuggerItem> fallbackComparer)
            {
                _fallbackComparer = fallbackComparer;
                _dependencyGraph = ObjectFactory.GetInstance<IProjectHierarchy>().GetPowerDependencyGraph();
            }

            /// <summary>
            /// Dependency order first; pairs with no dependency either way are ordered by the
            /// fallback comparer passed in, or compare equal when there is none.
            /// </summary>
            public override int Compare(SequenceDebuggerItem x, SequenceDebuggerItem y)
            {
                if (ReferenceEquals(x, y))
                {
                    return 0;
                }
                if (ReferenceEquals(y, null))
                {
                    return 1;
                }
                if (ReferenceEquals(x, null))
                    return -1;

                IDevicePage xPage = x.PageInfo.Page1;
                IDevicePage yPage = y.PageInfo.Page1;
                DependencyNode xNode = _dependencyGraph.GetNode(xPage);
                DependencyNode yNode = _dependencyGraph.GetNode(yPage);
                // If x depends on y, x sorts after y (returns 1). If y depends on x, the result is
                // -1, so a supply rail sorts ahead of the rails it feeds.
                if (xNode.DependsOn(yPage))
                {
                    return 1.CompareTo(0);
                }
                if (yNode.DependsOn(xPage))
                {
                    return 0.CompareTo(1);
                }
                // When neither page depends on the other, the fallback comparer decides (for
                // example TON delay); with no fallback the pair compares equal.
                return _fallbackComparer != null ? _fallbackComparer.Compare(x, y) : 0;
            }
        }
    }
}
