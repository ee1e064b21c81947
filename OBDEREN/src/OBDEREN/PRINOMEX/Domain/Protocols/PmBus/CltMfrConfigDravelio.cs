/*
 * Presents two PMBus manufacturer configuration words, MFR_CONFIG_DRAVELIO and
 * MFR_CONFIG_ALL_DRAVELIO, as sets of typed properties that a SmartPropertyGrid can show and edit
 * one bit field at a time. Each nested DataValue extends WordDataValueBase, which holds the word.
 * Each DataValue builds one static FieldDef per bit field in its static constructor. Every
 * property passes its FieldDef to the inherited getField or setField, turning the raw field into
 * an enum or bool and back. So all properties of one instance read and write the same underlying
 * word. MAX_MIN_FILTER codes 2 and 3 in the first word select time constants stored in the second
 * word's SVID_TAU and PMBUS_TAU fields.
 */
using System;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Wraps the MFR_CONFIG_DRAVELIO configuration word so each bit field can be shown and edited as
    /// its own property in the grid.
    /// </summary>
    public class CltMfrConfigDravelio
    {
        /// <summary>
        /// Value wrapper for the MFR_CONFIG_DRAVELIO word. The base class holds the word and the
        /// per-instance state. The bit layout lives in static FieldDefs shared by every instance.
        /// </summary>
        [Serializable]
        public class DataValue : WordDataValueBase
        {
            /// <summary>
            /// Properties cast these members directly to and from the raw field, so each numeric
            /// value must stay equal to the bit code shown in its display text (00b to 11b).
            /// </summary>
            public enum eTransitionRate
            {
                FastSlewRate = 0,
                FastSlewRateUpDecayDown = 1,
                SlowSlewRate = 2,
                SlowSlewRateUpDecayDown = 3
            }

            /// <summary>
            /// Codes 0 and 1 both mean raw ADC output, so two members are needed to give every
            /// 2-bit code a name. Codes 2 and 3 point at filter constants held in
            /// MFR_CONFIG_ALL_DRAVELIO.
            /// </summary>
            public enum eMaxMinFilter
            {
                Unfiltered = 0,
                Unfiltered2 = 1,
                SvidConstant = 2,
                PmbusConstant = 3
            }


            /// <summary>
            /// Reserved fills code 3 so any 2-bit value still casts to a named member, although
            /// IOUT_DELAY_MULTIPLIER gives display text only for codes 0 to 2.
            /// </summary>
            public enum eIoutDelay
            {
                x1 = 0,
                x10 = 1,
                x100 = 2,
                Reserved = 3
            }

            /// <summary>
            /// The same codes are the fault-off action that OV_ACTION, TSNS_OT, TSNS_FAULT and
            /// TSNS_UVLO refer to in their display text.
            /// </summary>
            public enum eFaultAction
            {
                DecayOff = 0, // Decay off (PWM outputs Hi-Z)
                SlowSlew = 1, // Slow slew to 0V (SVID register 25h)
                FastSlew = 2, // Fast slew to 0V (SVID register 24h)
                SameAsTurnOff = 3 // Same as turn off response setting (SVID register 55h)
            }

            #region Private Variables
            /// <summary>
            /// Records which PMBus command this word belongs to; assigned once in the constructor.
            /// </summary>
            private CltPmbusCommand mCommand;

            #endregion

            #region Constructors

            /// <summary>
            /// The base constructor receives the device page and the raw value; this constructor
            /// only tags the instance with its command.
            /// </summary>
            public DataValue(IDevicePage devicePage, PmBusDataValue dv) : base(devicePage, dv)
            {
                mCommand = CltPmbusCommand.MFR_CONFIG_DRAVELIO;
            }

            /// <summary>
            /// The static constructor runs once, before the type is first used, so every instance
            /// shares one layout. If each pair is read as highest bit then width, the fields tile
            /// bits 15 to 0 with no gap or overlap: TRANSITION_RATE 15-14, MAX_MIN_FILTER 13-12,
            /// reserved 11, PULL_DOWN 10, IOUT_DELAY 9-8, FAULT_ACTION 7-6, then one bit each from
            /// 5 down to 0. Any edit here must keep that tiling.
            /// </summary>
            static DataValue()
            {
                mTransitionRate = new FieldDef(15, 2);
                mMaxMinFilter = new FieldDef(13, 2);
                mReserved2 = new FieldDef(11, 1);

                mPullDown = new FieldDef(10, 1);
                mIoutDelay = new FieldDef(9, 2);
                mFaultAction = new FieldDef(7, 2);

                mOvAction = new FieldDef(5, 1);
                mOcSelect = new FieldDef(4, 1);
                mTsnsClearFaults = new FieldDef(3, 1);
                mTsnsOT = new FieldDef(2, 1);
                mTsnsFault = new FieldDef(1, 1);
                mTsnsUvlo = new FieldDef(0, 1);
            }


            #endregion

            #region Field Access

            /// <summary>
            /// Being static readonly, these can only be assigned in the static constructor above,
            /// which is why the layout is set up there.
            /// </summary>
            private static readonly FieldDef mTransitionRate;
            private static readonly FieldDef mMaxMinFilter;
            /// <summary>
            /// The reserved bit gets a FieldDef but no property, so the grid does not show it.
            /// </summary>
            private static readonly FieldDef mReserved2;

            private static readonly FieldDef mPullDown;
            private static readonly FieldDef mIoutDelay;
            private static readonly FieldDef mFaultAction;

            private static readonly FieldDef mOvAction;
            private static readonly FieldDef mOcSelect;
            private static readonly FieldDef mTsnsClearFaults;
            private static readonly FieldDef mTsnsOT;
            private static readonly FieldDef mTsnsFault;
            private static readonly FieldDef mTsnsUvlo;


            #endregion

            #region Public Proeprties

            /// <summary>
            /// The getter casts the raw 2-bit field to the enum. All four codes have members, so
            /// any word decodes to a named value. For example, if the layout is read as top bit and
            /// width, word 0x8000 gives bits 15-14 = 10b = 2, which is SlowSlewRate. The setter
            /// casts the enum back to a byte. The attributes draw radio buttons with the listed
            /// text, and SortedProperty fixes the position in the grid.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, eTransitionRate.FastSlewRate, "00b: Fast slew rate (SVID register 25h)"
                                , eTransitionRate.FastSlewRateUpDecayDown, "01b: Fast slew rate up, decay down"
                                , eTransitionRate.SlowSlewRate, "10b: Slow slew rate (SVID register 25h)"
                                , eTransitionRate.SlowSlewRateUpDecayDown, "11b: Slow slew rate up, decay down")]
            [SortedProperty(1)]
            public eTransitionRate TRANSITION_RATE
            {
                get { return (eTransitionRate)(getField(mTransitionRate)); }
                set { setField(mTransitionRate, (byte)value); }
            }

            /// <summary>
            /// Same decoding as TRANSITION_RATE on bits 13-12. Choosing code 2 or 3 makes the
            /// result depend on SVID_TAU or PMBUS_TAU in the other configuration word.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, eMaxMinFilter.Unfiltered, "00b: Unfiltered (raw ADC output)"
                                        , eMaxMinFilter.Unfiltered2, "01b: Unfiltered (raw ADC output)"
                                        , eMaxMinFilter.SvidConstant, "10b: SVID telemetry filter time constant (SVID_TAU in MFR_CONFIG_ALL_DRAVELIO)"
                                        , eMaxMinFilter.PmbusConstant, "11b: PMBus telemetry filter time constant (PMBUS_TAU in MFR_CONFIG_ALL_DRAVELIO)")]
            [SortedProperty(2)]
            public eMaxMinFilter MAX_MIN_FILTER
            {
                get { return (eMaxMinFilter)(getField(mMaxMinFilter)); }
                set { setField(mMaxMinFilter, (byte)value); }
            }

            /// <summary>
            /// Shown as a checkbox rather than radio buttons. The getter treats any nonzero field
            /// as true, and the setter always writes exactly 1 or 0.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyCheckboxLook))]
            [PropertyFeelAttribute("checkbox")]
            [PropertyValueDisplayedAs(new string[] { "0x01: ENABLED (VSNSPn pull-down current when rail is disabled)"
                                                   , "0x00: DISABLED (VSNSPn pull-down current when rail is disabled)" })]
            [SortedProperty(4)]
            public bool PULL_DOWN
            {
                get { return getField(mPullDown) != 0; }
                set { setField(mPullDown, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// Only codes 0 to 2 have display text. A word that already holds 3 still reads back as
            /// eIoutDelay.Reserved, because the enum cast does not check its range.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, eIoutDelay.x1, "00b: 1x (delay multiplier for output current faults)"
                                    , eIoutDelay.x10, "01b: 10x (delay multiplier for output current faults)"
                                    , eIoutDelay.x100, "10b: 100x (delay multiplier for output current faults)")]
            [SortedProperty(5)]
            public eIoutDelay IOUT_DELAY_MULTIPLIER
            {
                get { return (eIoutDelay)(getField(mIoutDelay)); }
                set { setField(mIoutDelay, (byte)value); }
            }

            /// <summary>
            /// This 2-bit code is the shutdown response that several one-bit options below fall
            /// back on when they choose a normal fault-off or shutdown.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, eFaultAction.DecayOff, "00b: Decay off (PWM outputs Hi-Z)"
                                        , eFaultAction.SlowSlew, "01b: Slow slew to 0V (SVID register 25h)"
                                        , eFaultAction.FastSlew, "10b: Fast slew to 0V (SVID register 24h)"
                                        , eFaultAction.SameAsTurnOff, "11b: Same as turn off response setting (SVID register 55h)")]
            [SortedProperty(6)]
            public eFaultAction FAULT_ACTION
            {
                get { return (eFaultAction)(getField(mFaultAction)); }
                set { setField(mFaultAction, (byte)value); }
            }


            /// <summary>
            /// Boolean shown as two radio buttons. False keeps the FAULT_ACTION response, and true
            /// selects force-to-zero. It maps through the same nonzero-is-true and 1/0 write as the
            /// other one-bit fields.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: Normal fault off action (MFR_CONFIG_DRAVELIO_FAULT_ACTION)"
                                        , true, "0x01: Force-to-zero (low-side driver enabled)")]
            [SortedProperty(7)]
            public bool OV_ACTION
            {
                get { return getField(mOvAction) != 0; }
                set { setField(mOvAction, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// False takes the overcurrent limit from the table named in the text, and true takes
            /// it from IOUT_OC_FAULT_LIMIT. The decoding is the same single-bit bool pattern.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: The overcurrent fault limit is set according to Table 5"
                                        , true, "0x01: The overcurrent fault limit is set by IOUT_OC_FAULT_LIMIT")]
            [SortedProperty(8)]
            public bool OC_SELECT
            {
                get { return getField(mOcSelect) != 0; }
                set { setField(mOcSelect, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// When set, latched faults on the page are cleared as TSNSn rises above VTS_UVLO,
            /// except for the two status bits named in the display text.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: No clearing of latched faults"
                                        , true, "0x01: Clear all faults on the page, except Status_mfr_specific_vin_caused_off and Status_mfr_specific_tsns_caused_off, when TSNSn rises above VTS_UVLO")]
            [SortedProperty(9)]
            public bool TSNS_CLEAR_FAULTS
            {
                get { return getField(mTsnsClearFaults) != 0; }
                set { setField(mTsnsClearFaults, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// When set, exceeding VTS_OT shuts the rail down using the FAULT_ACTION response; when
            /// clear, operation continues.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: Continue operation without interruption"
                                        , true, "0x01: Shut down according to Mfr_config_dravelio_fault_action if TSNSn > VTS_OT")]
            [SortedProperty(10)]
            public bool TSNS_OT
            {
                get { return getField(mTsnsOT) != 0; }
                set { setField(mTsnsOT, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// Same as TSNS_OT but compares TSNSn against VTS_FLT. SortedProperty 11 keeps the
            /// three TSNS options grouped in bit order.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: Continue operation without interruption"
                                        , true, "0x01: Shut down according to Mfr_config_dravelio_fault_action if TSNSn > VTS_FLT")]
            [SortedProperty(11)]
            public bool TSNS_FAULT
            {
                get { return getField(mTsnsFault) != 0; }
                set { setField(mTsnsFault, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// When set, TSNSn above VTS_UVLO gates enabling the rail, and falling below it shuts
            /// down through FAULT_ACTION. When clear, the threshold is ignored.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: Ignore"
                                        , true, "0x01: Allow the rail to be enabled if TSNSn > VTS_UVLO, or if already enabled, shut down according to Mfr_config_dravelio_fault_action if TSNSn falls below VTS_UVLO")]
            [SortedProperty(12)]
            public bool TSNS_UVLO
            {
                get { return getField(mTsnsUvlo) != 0; }
                set { setField(mTsnsUvlo, (byte)(value ? 1 : 0)); }
            }

            #endregion
        }
    }
    
    /// <summary>
    /// Wraps the MFR_CONFIG_ALL_DRAVELIO word. Its SVID_TAU and PMBUS_TAU fields hold the filter time
    /// constants that MAX_MIN_FILTER codes 2 and 3 of MFR_CONFIG_DRAVELIO refer to.
    /// </summary>
    public class CltMfrConfigAllDravelio
    {
        /// <summary>
        /// Value wrapper for the MFR_CONFIG_ALL_DRAVELIO word. It follows the same FieldDef and
        /// getField/setField pattern as the class above and adds a factory for building an instance
        /// from a raw word.
        /// </summary>
        [Serializable]
        public class DataValue : WordDataValueBase
        {
            /// <summary>
            /// A 3-bit code whose eight members cover every value 0 to 7, so SVID_TAU never reads
            /// back an unnamed value.
            /// </summary>
            public enum eSvidTau
            {
                us25 = 0,
                us50 = 1,
                us70 = 2,
                us100 = 3,
                us150 = 4,
                us200 = 5,
                us250 = 6,
                us300 = 7
            }

            /// <summary>
            /// Code 0 turns PMBus telemetry filtering off; codes 1 to 3 select rising time
            /// constants.
            /// </summary>
            public enum ePmbusTau
            {
                Unfiltered = 0,
                ms2 = 1,
                ms20 = 2,
                ms200 = 3
            }

            /// <summary>
            /// This enum duplicates the one in CltMfrConfigDravelio but is a separate type. Moving
            /// a value between the two classes needs an explicit cast through its numeric code.
            /// </summary>
            public enum eMaxMinFilter
            {
                Unfiltered = 0,
                Unfiltered2 = 1,
                SvidConstant = 2,
                PmbusConstant = 3
            }

            #region Private Variables
            /// <summary>
            /// Records which PMBus command this word belongs to; assigned once in the constructor.
            /// </summary>
            private CltPmbusCommand mCommand;

            #endregion

            #region Constructors

            public DataValue(IDevicePage devicePage, PmBusDataValue dv) : base(devicePage, dv)
            {
                mCommand = CltPmbusCommand.MFR_CONFIG_ALL_DRAVELIO;
            }

            /// <summary>
            /// Builds a standalone instance with no device page. It first wraps a zero word from
            /// CreateWord(0), then overwrites EntireWord with w, so every property decodes from w.
            /// For example, Create(0x5000) reads SVID_TAU as us200, since bits 14-12 = 101b = 5
            /// under the top-bit-and-width layout.
            /// </summary>
            public static DataValue Create(UInt16 w)
            {
                var dv = new DataValue(null, PmBusDataValue.CreateWord(0));
                dv.DV.WordValue.EntireWord = w;
                return dv;
            }

            /// <summary>
            /// Read as highest bit then width, the layout is: VSYS_RANGE 15, SVID_TAU 14-12,
            /// PMBUS_TAU 11-10, MAX_MIN_FILTER 9-8, INTERNAL_FAULT_RESPONSE 7, VIN_CLEAR_FAULTS 6,
            /// LATCH_OFF 5, reserved 4-3, PEC 2, reserved 1, PSYS_CRITICAL_THRESHOLD 0. These also
            /// cover all sixteen bits exactly once.
            /// </summary>
            static DataValue()
            {
                mVsysRange = new FieldDef(15, 1); // Vsys voltage range
                mSvidTau = new FieldDef(14, 3);
                mPmbusTau = new FieldDef(11, 2);
                mMaxMinFilter = new FieldDef(9, 2);
                mInternalFaultResponse = new FieldDef(7, 1);
                mVinClearFaults = new FieldDef(6, 1);
                mLatchOff = new FieldDef(5, 1);
                mReserved2 = new FieldDef(4, 2);
                mPec = new FieldDef(2, 1);
                mReserved1 = new FieldDef(1, 1);
                mPsysCritThreshold = new FieldDef(0, 1);
            }

            #endregion

            #region Field Access

            private static readonly FieldDef mVsysRange;
            private static readonly FieldDef mSvidTau;
            private static readonly FieldDef mPmbusTau;
            private static readonly FieldDef mMaxMinFilter;
            private static readonly FieldDef mInternalFaultResponse;
            private static readonly FieldDef mVinClearFaults;
            private static readonly FieldDef mLatchOff;
            /// <summary>
            /// Neither reserved field has a property, so the grid does not show those bits.
            /// </summary>
            private static readonly FieldDef mReserved2;
            private static readonly FieldDef mPec;
            private static readonly FieldDef mReserved1;
            private static readonly FieldDef mPsysCritThreshold;


            #endregion

            #region Public Properties

            /// <summary>
            /// True selects the 0V to 15V range, in which, per the display text, MFR_VSYS_SCALE is
            /// ignored. False selects the 0V to 1.25V range.
            /// </summary>
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: 0V to 1.25V"
                                    , true, "0x01: 0V to 15V (MFR_VSYS_SCALE ignored)")]
            [SortedProperty(1)]
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            public bool VSYS_RANGE
            {
                get { return getField(mVsysRange) != 0; }
                set { setField(mVsysRange, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// The getter casts the 3-bit field straight to eSvidTau, and the setter casts back to
            /// byte. The display text gives the time constant for each of the eight codes. This
            /// value takes effect in telemetry only when MAX_MIN_FILTER in either word selects code
            /// 2.
            /// </summary>
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, eSvidTau.us25, "000b: 25us (SVID telemetry filter time constant)"
                                    , eSvidTau.us50, "001b: 50us (SVID telemetry filter time constant)"
                                    , eSvidTau.us70, "010b: 70us (SVID telemetry filter time constant)"
                                    , eSvidTau.us100, "011b: 100us (SVID telemetry filter time constant)"
                                    , eSvidTau.us150, "100b: 150us (SVID telemetry filter time constant)"
                                    , eSvidTau.us200, "101b: 200us (SVID telemetry filter time constant)"
                                    , eSvidTau.us250, "110b: 250us (SVID telemetry filter time constant)"
                                    , eSvidTau.us300, "111b: 300us (SVID telemetry filter time constant)")]
            [SortedProperty(2)]
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            public eSvidTau SVID_TAU
            {
                get { return (eSvidTau)(getField(mSvidTau)); }
                set { setField(mSvidTau, (byte)value); }
            }


            /// <summary>
            /// Same 2-bit cast pattern. This constant is the one MAX_MIN_FILTER code 3 refers to.
            /// </summary>
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, ePmbusTau.Unfiltered, "00b: Unfiltered (PMBus telemetry filter time constant)"
                                    , ePmbusTau.ms2, "01b: 2ms (PMBus telemetry filter time constant)"
                                    , ePmbusTau.ms20, "10b: 20ms (PMBus telemetry filter time constant)"
                                    , ePmbusTau.ms200, "11b: 200ms (PMBus telemetry filter time constant)")]
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [SortedProperty(3)]
            public ePmbusTau PMBUS_TAU
            {
                get { return (ePmbusTau)(getField(mPmbusTau)); }
                set { setField(mPmbusTau, (byte)value); }
            }


            /// <summary>
            /// Same four codes and display text as the MAX_MIN_FILTER of MFR_CONFIG_DRAVELIO, but
            /// stored at bits 9-8 of this word.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, eMaxMinFilter.Unfiltered, "00b: Unfiltered (raw ADC output)"
                                        , eMaxMinFilter.Unfiltered2, "01b: Unfiltered (raw ADC output)"
                                        , eMaxMinFilter.SvidConstant, "10b: SVID telemetry filter time constant (SVID_TAU in MFR_CONFIG_ALL_DRAVELIO)"
                                        , eMaxMinFilter.PmbusConstant, "11b: PMBus telemetry filter time constant (PMBUS_TAU in MFR_CONFIG_ALL_DRAVELIO)")]
            [SortedProperty(4)]
            public eMaxMinFilter MAX_MIN_FILTER
            {
                get { return (eMaxMinFilter)(getField(mMaxMinFilter)); }
                set { setField(mMaxMinFilter, (byte)value); }
            }

            /// <summary>
            /// True shuts the rail down immediately on an internal fault, and false keeps it
            /// running.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: Continue operating"
                                        , true, "0x01: Shut down immediately")]
            [SortedProperty(5)]
            public bool INTERNAL_FAULT_RESPONSE
            {
                get { return getField(mInternalFaultResponse) != 0; }
                set { setField(mInternalFaultResponse, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// When set, latched faults clear as VIN_SNS rises above VIN_ON, except for the two
            /// status bits named in the display text. This mirrors TSNS_CLEAR_FAULTS in the other
            /// word.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: No clearing of latched faults"
                                        , true, "0x01: Clear all faults, except Status_mfr_specific_vin_caused_off and Status_mfr_specific_tsns_caused_off, when VIN_SNS rises above VIN_ON")]
            [SortedProperty(6)]
            public bool VIN_CLEAR_FAULTS
            {
                get { return getField(mVinClearFaults) != 0; }
                set { setField(mVinClearFaults, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// When set, the output stays off after a fault until an off-then-on toggle.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: Do not require an off-then-on toggle before restarting"
                                        , true, "0x01: Remain off until an off-then-on toggle")]
            [SortedProperty(7)]
            public bool LATCH_OFF
            {
                get { return getField(mLatchOff) != 0; }
                set { setField(mLatchOff, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// Controls whether the packet error code is required or only accepted on PMBus
            /// transactions.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: PEC is accepted but not required"
                                        , true, "0x01: PEC is required")]
            [SortedProperty(9)]
            public bool PEC
            {
                get { return getField(mPec) != 0; }
                set { setField(mPec, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// Selects which warning limit supplies the Psys critical threshold, which applies only
            /// when Mfr_svid_psys_crit is 01b. The same bool pattern maps false to
            /// VIN_UV_WARN_LIMIT and true to IIN_OC_WARN_LIMIT.
            /// </summary>
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            [PropertyValueDisplayedAs(true, false, "0x00: VIN_UV_WARN_LIMIT (source of Psys critical threshold when Mfr_svid_psys_crit = 01b)"
                                        , true, "0x01: IIN_OC_WARN_LIMIT (source of Psys critical threshold when Mfr_svid_psys_crit = 01b)")]
            [SortedProperty(11)]
            public bool PSYS_CRITICAL_THRESHOLD
            {
                get { return getField(mPsysCritThreshold) != 0; }
                set { setField(mPsysCritThreshold, (byte)(value ? 1 : 0)); }
            }

            #endregion

        }
    }


}
