/*
 * Presents the packed configuration value of the MFR_PWM_CONFIG_DRAVELIO PMBus command as named
 * properties that a SmartPropertyGrid can edit. Each static FieldDef marks one bit field.
 * Properties read a field through getField or getBooleanField and write it through setField or
 * setBooleanField, which come from BigIntegerDataValueBase. Numeric settings are shown as text
 * with a unit, worked out from the raw code by a linear scale and offset; their setters parse the
 * number back out, invert the formula and pass the result to getMinMaxBitValue together with the
 * field's NumBits. Enum and bool properties pass raw codes through unchanged, and grid attributes
 * supply their labels. The constructor can write a set of programming defaults, and
 * GetDefaultBytes uses that path to produce the default byte block.
 */
using System;
using System.Numerics;
using System.Runtime.Serialization;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;
using System.Linq;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltMfrPwmConfigDravelio
    {
        /// <summary>
        /// Builds a detached DataValue with no device page and no source value, so the constructor
        /// creates a fresh value from the command and writes the programming defaults into it. It
        /// then returns that value's byte block, which a caller can use as the command's default
        /// payload without talking to a device.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetDefaultBytes()
        {
            // The third argument must stay true; with false, the returned bytes would only hold
            // what CreateValue(null) starts with, and none of the defaults set in the constructor.
            return new DataValue(null, null, true).PmBusDataValue.ByteBlockValue;
        }

        [Serializable]
        public partial class DataValue : BigIntegerDataValueBase, ISerializable
        {
            #region Fields

            /// <summary>
            /// Each definition takes two numbers, and the table lists them in descending order of
            /// the first. PAIRED sits at 0 and the reserved field at 151. Every scaled setter below
            /// passes NumBits from its definition to getMinMaxBitValue, so editing either number
            /// changes both where a property lands in the value and how large a raw code it can
            /// receive.
            /// </summary>
            static readonly FieldDef mReserved = new FieldDef((151),(6));
            // Blank width DAC
            static readonly FieldDef mBlankWidth2 = new FieldDef((145), (7));

            // Blanking delay DAC
            static readonly FieldDef mBlankDelay2 = new FieldDef((138), (4));

            // Blank width 1
            static readonly FieldDef mBlankWidth1 = new FieldDef((134), (4));

            // Blanking delay 1
            static readonly FieldDef mBlankDelay1 = new FieldDef((130), (4));

            // FORCE_PHASE_EN_DELAY
            static readonly FieldDef mForcePhaseEnableDelay = new FieldDef((126), (3));

            // PHASE_HYST_MPH_THRESHOLD
            static readonly FieldDef mPhaseHystMultiPhase = new FieldDef((123), (5));

            // PHASE_HYST_1PH_THRESHOLD
            static readonly FieldDef mPhaseHystSinglePhase = new FieldDef((118), (5));

            // SLOW_DROP
            static readonly FieldDef mSlowDrop = new FieldDef((113), (5));

            // FAST_ADD
            static readonly FieldDef mFastAdd = new FieldDef((108), (8));

            // TON_PULSE_RATE_LIMIT 
            static readonly FieldDef mPulseRateLimit = new FieldDef((100), (4));

            // CURRENT_SHARING_STEPSIZE 
            static readonly FieldDef mCurrentSharingStepSize = new FieldDef((96), (2));

            // T_OFF_MIN 
            static readonly FieldDef mTOFFMin = new FieldDef((94), (5));

            // T_ON_MIN 
            static readonly FieldDef mTONMin = new FieldDef((89), (5));

            // T_ON_TRUNCATE 
            static readonly FieldDef mTONTruncate = new FieldDef((84), (6));

            // DECAY_EXIT 
            static readonly FieldDef mDecayExit = new FieldDef((78), (2));

            // DVID_DOWN_DELAY 
            static readonly FieldDef mDVIDFallingDelay = new FieldDef((76), (4));

            // DVID_UP_DELAY 
            static readonly FieldDef mDVIDRisingDelay = new FieldDef((72), (4));

            // DVID_DOWN_OFFSET 
            static readonly FieldDef mDVIDFallingOffset = new FieldDef((68), (3));

            // DVID_UP_OFFSET 
            static readonly FieldDef mDVIDRisingOffset = new FieldDef((65), (3));

            // DVID_DOWN_GAIN 
            static readonly FieldDef mDVIDFallingGain = new FieldDef((62), (3));

            // DVID_UP_GAIN 
            static readonly FieldDef mDVIDRisingGain = new FieldDef((59), (3));

            // SE_DOWN 
            static readonly FieldDef mSERampDVIDFallingAdj = new FieldDef((56), (5));

            // SE_UP 
            static readonly FieldDef mSERampDVIDRisingAdj = new FieldDef((51), (5));

            // SE_RAMP_CLAMP_LEVEL 
            static readonly FieldDef mSERampClampLevel = new FieldDef((46), (4));

            // SE_RAMP_AMPLITUDE 
            static readonly FieldDef mSERampAmplitude = new FieldDef((42), (5));

            // EGM_THRESHOLD
            static readonly FieldDef mEGM_Threshold = new FieldDef((37), (5));

            // VC_BOOST
            static readonly FieldDef mVC_Boost = new FieldDef((32), (2));

            // VC_GM
            static readonly FieldDef mVC_GM = new FieldDef((30), (3));

            // VC_RESISTANCE
            static readonly FieldDef mVC_Resistance = new FieldDef((27), (3));

            // VDAC_BANDWIDTH
            static readonly FieldDef mVDAC_Bandwidth = new FieldDef((24), (2));

            // ISUM_GM
            static readonly FieldDef mISUM_GM = new FieldDef((22), (5));

            // ISUM_PATH_SELECT
            static readonly FieldDef mISUMPathSelect = new FieldDef((17), (2));

            // ISUM_FILTER
            static readonly FieldDef mISUMFilter = new FieldDef((15), (2));
            // UNDERCURRENT_THRESHOLD 
            static readonly FieldDef mUndercurrentThreshold = new FieldDef((13), (6));
            // DC_LOAD_LINE 
            static readonly FieldDef mDCLoadLine = new FieldDef((7), (1));
            // FLL 
            static readonly FieldDef mFreqLockedLoop = new FieldDef((6), (1));
            // CURRENT_SHARE 
            static readonly FieldDef mCurrentSharing = new FieldDef((5), (1));
            // DIODE_BRAKE 
            static readonly FieldDef mDiodeBrake = new FieldDef((4), (1));
            // DCM 
            static readonly FieldDef mDCM = new FieldDef((3), (1));
            // LOAD_RELEASE_VC 
            static readonly FieldDef mLoadReleaseVC = new FieldDef((2), (1));
            // CC_MODE 
            static readonly FieldDef mCcMode = new FieldDef((1), (1));
            // PAIRED 
            static readonly FieldDef mPaired = new FieldDef((0), (1));

            /// <summary>
            /// Holds the command this value belongs to. The constructor uses it to create a blank
            /// value when none is supplied.
            /// </summary>
            private CltPmbusCommand mCommand;

            #endregion

            #region Constructor

            /// <summary>
            /// The base stores the page and any value read from the device. With setDefaults false
            /// nothing else is written, so a refreshed value keeps exactly the bits it arrived
            /// with. With setDefaults true, only the fields named in the block below are
            /// overwritten; every other field keeps what the supplied or newly created value holds.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false) :
                base(devicePage, dv)
            {
                // Assigned before the defaults block because CreateValue is called on it there. It
                // is set on every path, including refreshes.
                mCommand = CltPmbusCommand.MFR_PWM_CONFIG_DRAVELIO;
                // Only callers asking for defaults, such as GetDefaultBytes, reach this block.
                if (setDefaults)
                {
                    // A null value means no device data was passed in, which is the
                    // GetDefaultBytes case. setField needs a backing value to write into, so one
                    // is created first.
                    if (_dataValue == null)
                    {
                        // CreateValue is given null here, just as GetDefaultBytes gives null for
                        // the page.
                        _dataValue = mCommand.CreateValue(null);
                    }
                    // Set these programming defaults on page creation but never on refresh.
                    // Performance optimization, Adaptive Current Balance, Benefit:
                    setField(mCcMode, 0x01);
                    // Load Release VC, Default value is:
                    setField(mLoadReleaseVC, 0x01);
                    // Current Sharing, Default value is:
                    setField(mCurrentSharing, 0x01);
                    // Frequency Locked Loop(FLL), Default value is:
                    setField(mFreqLockedLoop, 0x01);
                    // DC Load Line, Default value is:
                    setField(mDCLoadLine, 0x01);
                    // Undercurrent Threshold, Default value is:
                    // -30 A
                    setField(mUndercurrentThreshold, 30);
                    // VC Resistance(kÎ©), Default value is:
                    // 4 (Choose 4 if IOUT_CAL_GAIN<7.35kÎ©)
                    setField(mVC_Resistance, 0x4);
                    // VC GM, Default value is:
                    // 2 (Choose 2 if 7.35kÎ© ≤ IOUT_CAL_GAIN < 27.5kÎ©)
                    setField(mVC_GM, 0x2);
                    // EGM Threshold, Default value is:
                    // 13 (8.81)
                    // Note: add 1 to DEVICEFW value and then multiply by 0.677
                    setField(mEGM_Threshold, 14 /*13 + 1*/);

                    // SE Ramp Amplitude, Default value is:
                    // 1 (216.45 mV)
                    setField(mSERampAmplitude, 1);

                    // SE_UP, Default value is:
                    // 20 (62.5 mV)
                    setField(mSERampDVIDRisingAdj, 20);

                    // SE_DOWN, Default value is:
                    // 20 (62.5 mV)
                    setField(mSERampDVIDFallingAdj, 20);

                    // DVID_UP_GAIN, Default value is:
                    // 0%
                    setField(mDVIDRisingGain, 3);

                    // DVID_DOWN_GAIN, Default value is:
                    // 0%
                    setField(mDVIDFallingGain, 3);

                    // TON_TRUNCATE, Default value is:
                    // 0x3F
                    setField(mTONTruncate, 63);
                }
            }

            #endregion


            #region Properties
            #region Minimum off-time control

            /// <summary>
            /// Raw pass-through with no scaling or unit: the grid shows the stored code, and any
            /// integer typed in goes straight to setField. The same pattern holds for BLANK_DELAY2,
            /// BLANK_WIDTH1 and BLANK_DELAY1.
            /// </summary>
            [SortedProperty(-11)]
            public int BLANK_WIDTH2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The cast to int is safe to read because the field is narrow; the getter
                    // returns the code exactly as stored.
                    return (int)getField(mBlankWidth2);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mBlankWidth2, value);
                }
            }

            /// <summary>
            /// Raw integer view of the second blanking-delay field; reads and writes go through
            /// without conversion.
            /// </summary>
            [SortedProperty(-12)]
            public int BLANK_DELAY2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return (int)getField(mBlankDelay2);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mBlankDelay2, value);
                }
            }

            /// <summary>
            /// Raw integer view of the first blank-width field, with no unit or offset applied.
            /// </summary>
            [SortedProperty(-13)]
            public int BLANK_WIDTH1
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return (int)getField(mBlankWidth1);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mBlankWidth1, value);
                }
            }

            /// <summary>
            /// Raw integer view of the first blanking-delay field, handled like the other blanking
            /// entries.
            /// </summary>
            [SortedProperty(-14)]
            public int BLANK_DELAY1
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return (int)getField(mBlankDelay1);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mBlankDelay1, value);
                }
            }

            /// <summary>
            /// Shown in microseconds at 10 us per code. For example, raw 3 displays as "30 us", and
            /// typing "30 us" stores 3.
            /// </summary>
            [SortedProperty(-15)]
            public string FORCE_EN_DELAY
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The multiplication happens on the raw field value before converting to text,
                    // so a raw 0 displays "0 us".
                    return string.Concat((getField(mForcePhaseEnableDelay) * 10).ToString(), " us");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Every scaled setter follows this shape: getNumericSubstring pulls the number
                    // out of the typed text, so the unit suffix the getter adds can be left on. If
                    // parsing fails, the field is left untouched rather than cleared.
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // The inverse of the getter's times 10. An input such as "25 us" gives
                        // 2.5, and how a fraction becomes a whole code is left to
                        // getMinMaxBitValue, which is given the field width.
                        int bitValue = getMinMaxBitValue(inputFieldValue / 10, mForcePhaseEnableDelay.NumBits);
                        setField(mForcePhaseEnableDelay, bitValue);
                    }
                }
            }
            #endregion Minimum off-time control

            #region Phase control
            /// <summary>
            /// Multi-phase hysteresis shown in amps as raw plus 5. Raw 0 is "5 A", the smallest
            /// value this formula can display.
            /// </summary>
            [SortedProperty(-16)]
            public string PHASE_HYST_N
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Example: raw 7 displays as "12 A".
                    return string.Concat((getField(mPhaseHystMultiPhase) + 5).ToString(), " A");
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Subtracts the same 5 A offset, so "12 A" stores 7. Inputs below 5 A
                        // produce a negative number for getMinMaxBitValue to deal with.
                        int bitValue = getMinMaxBitValue(inputFieldValue - 5, mPhaseHystMultiPhase.NumBits);
                        setField(mPhaseHystMultiPhase, bitValue);
                    }
                }
            }

            /// <summary>
            /// Single-phase counterpart of PHASE_HYST_N, using the same raw-plus-5 A formula on its
            /// own field.
            /// </summary>
            [SortedProperty(-17)]
            public string PHASE_HYST_1
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat((getField(mPhaseHystSinglePhase) + 5).ToString(), " A");
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Example: "9 A" gives 9 minus 5, so 4 is stored.
                        int bitValue = getMinMaxBitValue(inputFieldValue - 5, mPhaseHystSinglePhase.NumBits);
                        setField(mPhaseHystSinglePhase, bitValue);
                    }
                }
            }

            /// <summary>
            /// Shown as raw times 2 plus 10 A. Raw 0 is "10 A" and raw 5 is "20 A".
            /// </summary>
            [SortedProperty(-18)]
            public string SLOW_DROP
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat((getField(mSlowDrop) * 2 + 10).ToString(), " A");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Undoes the getter in reverse order, subtracting first and then dividing:
                        // "20 A" gives (20 - 10) / 2 = 5. An odd input such as "21 A" gives 5.5
                        // before getMinMaxBitValue.
                        int bitValue = getMinMaxBitValue((inputFieldValue - 10) / 2, mSlowDrop.NumBits);
                        setField(mSlowDrop, bitValue);
                    }
                }
            }

            /// <summary>
            /// Shown as raw times 5 plus 75 A. Raw 0 is "75 A" and raw 5 is "100 A".
            /// </summary>
            [SortedProperty(-19)]
            public string FAST_ADD
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat((getField(mFastAdd) * 5 + 75).ToString(), " A");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Example: "100 A" gives (100 - 75) / 5 = 5. Values under 75 A go negative
                        // before getMinMaxBitValue sees them.
                        int bitValue = getMinMaxBitValue((inputFieldValue - 75) / 5, mFastAdd.NumBits);
                        setField(mFastAdd, bitValue);
                    }
                }
            }

            /// <summary>
            /// Shown as raw times 42 plus 42, so each code step adds 42 and raw 0 already displays
            /// 42.
            /// </summary>
            [SortedProperty(-20)]
            public string PULSE_RATE_LIMIT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat((getField(mPulseRateLimit) * 42 + 42).ToString(), " A");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Example: "126 A" gives (126 - 42) / 42 = 2.
                        int bitValue = getMinMaxBitValue((inputFieldValue - 42) / 42, mPulseRateLimit.NumBits);
                        setField(mPulseRateLimit, bitValue);
                    }
                }
            }
            #endregion Phase control

            #region Current sharing control
            /// <summary>
            /// Enum-backed radio buttons. The displayed labels give each code's two-bit pattern and
            /// step size, and the enum values are the raw codes themselves, so no arithmetic sits
            /// between grid and field.
            /// </summary>
            [SortedProperty(-21)]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            [PropertyValueDisplayedAs(true, eCurrentSharingStepSize.PlusMinus1, "00b: +/- 1",
                eCurrentSharingStepSize.PlusMinus2, "01b: +/- 2",
                eCurrentSharingStepSize.PlusMinus3, "10b: +/- 3",
                eCurrentSharingStepSize.PlusMinus4, "11b: +/- 4")]
            public eCurrentSharingStepSize ISHARE_BW_STEPSIZE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The double cast converts the field value to int first, because an enum
                    // cannot be cast directly from the type getField returns.
                    return (eCurrentSharingStepSize)(int)getField(mCurrentSharingStepSize);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mCurrentSharingStepSize, (int)value);
                }
            }

            #endregion Current sharing control

            #region Minimum on/off timer control
            /// <summary>
            /// Minimum off-time in nanoseconds as raw times 5 plus 15. Raw 0 is "15 ns" and raw 5
            /// is "40 ns".
            /// </summary>
            [SortedProperty(-22)]
            public string TOFF_MIN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat((getField(mTOFFMin) * 5 + 15).ToString(), " ns");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Example: "40 ns" gives (40 - 15) / 5 = 5.
                        int bitValue = getMinMaxBitValue((inputFieldValue - 15) / 5, mTOFFMin.NumBits);
                        setField(mTOFFMin, bitValue);
                    }
                }
            }

            /// <summary>
            /// Same 5 ns step and 15 ns offset as TOFF_MIN, applied to the on-time field.
            /// </summary>
            [SortedProperty(-23)]
            public string TON_MIN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat((getField(mTONMin) * 5 + 15).ToString(), " ns");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Example: "20 ns" gives 1, and "15 ns" gives 0.
                        int bitValue = getMinMaxBitValue((inputFieldValue - 15) / 5, mTONMin.NumBits);
                        setField(mTONMin, bitValue);
                    }
                }
            }
            #endregion Minimum on/off timer control

            #region T-On truncate control
            /// <summary>
            /// Raw integer with no unit. The constructor default of 63 is 0x3F, as its own comment
            /// shows.
            /// </summary>
            [SortedProperty(-24)]
            public int TON_TRUNCATE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return (int)getField(mTONTruncate);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Unlike the other raw setters, this one casts to BigInteger explicitly before
                    // calling setField.
                    setField(mTONTruncate, (BigInteger)value);
                }
            }
            #endregion T-On truncate control

            #region Decay exit comparator threshold
            /// <summary>
            /// Radio-button choice of the decay-exit comparator threshold. Code 0 is 20 mV, and
            /// each code step adds 10 mV per the labels.
            /// </summary>
            [SortedProperty(-25)]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            [PropertyValueDisplayedAs(true, eDecayExit.Decay20mV, "00b: 20mV (threshold to exit decay)",
                eDecayExit.Decay30mV, "01b: 30mV (threshold to exit decay)",
                eDecayExit.Decay40mV, "10b: 40mV (threshold to exit decay)",
                eDecayExit.Decay50mV, "11b: 50mV (threshold to exit decay)")]
            public eDecayExit DECAY_EXIT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Returns the raw code as the matching eDecayExit member. Codes 0 to 3 all
                    // have named members.
                    return (eDecayExit)(int)getField(mDecayExit);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mDecayExit, (int)value);
                }
            }
            #endregion Decay exit comparator threshold

            #region DVID Transition Control

            /// <summary>
            /// Delay shown in microseconds at 250 us per code. Raw 4 displays "1000 us".
            /// </summary>
            [SortedProperty(-26)]
            public string DVID_DOWN_DELAY
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat((getField(mDVIDFallingDelay) * 250).ToString(), " us");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Example: "1000 us" gives 4, and "500 us" gives 2. Values between
                        // multiples of 250 reach getMinMaxBitValue as fractions.
                        int bitValue = getMinMaxBitValue(inputFieldValue / 250, mDVIDFallingDelay.NumBits);
                        setField(mDVIDFallingDelay, bitValue);
                    }
                }
            }

            /// <summary>
            /// Rising-edge counterpart of DVID_DOWN_DELAY with the same 250 us step.
            /// </summary>
            [SortedProperty(-27)]
            public string DVID_UP_DELAY
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat((getField(mDVIDRisingDelay) * 250).ToString(), " us");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        int bitValue = getMinMaxBitValue(inputFieldValue / 250, mDVIDRisingDelay.NumBits);
                        setField(mDVIDRisingDelay, bitValue);
                    }
                }
            }

            /// <summary>
            /// Offset shown in millivolts at 2 mV per code. Raw 3 displays "6 mV".
            /// </summary>
            [SortedProperty(-28)]
            public string DVID_DOWN_OFFSET
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat((getField(mDVIDFallingOffset) * 2).ToString(), " mV");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Example: "6 mV" gives 3.
                        int bitValue = getMinMaxBitValue(inputFieldValue / 2, mDVIDFallingOffset.NumBits);
                        setField(mDVIDFallingOffset, bitValue);
                    }
                }
            }

            /// <summary>
            /// Rising counterpart of DVID_DOWN_OFFSET, also 2 mV per code.
            /// </summary>
            [SortedProperty(-29)]
            public string DVID_UP_OFFSET
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat((getField(mDVIDRisingOffset) * 2).ToString(), " mV");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        int bitValue = getMinMaxBitValue(inputFieldValue / 2, mDVIDRisingOffset.NumBits);
                        setField(mDVIDRisingOffset, bitValue);
                    }
                }
            }

            /// <summary>
            /// Gain is chosen from eight labelled codes, running from -15% at code 0 up to +20% at
            /// code 7 in 5% steps. Code 3 is 0%, which is why the constructor writes 3 for both
            /// gain fields.
            /// </summary>
            [SortedProperty(-30)]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            [PropertyValueDisplayedAs(true, eDVIDGain.Minus15, "000b: -15%",
                eDVIDGain.Minus10, "001b: -10%",
                eDVIDGain.Minus5, "010b: -5%",
                eDVIDGain.Zero, "011b: 0%",
                eDVIDGain.Plus5, "100b: +5%",
                eDVIDGain.Plus10, "101b: +10%",
                eDVIDGain.Plus15, "110b: +15%",
                eDVIDGain.Plus20, "111b: +20%")]
            public eDVIDGain DVID_DOWN_GAIN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The raw code becomes the matching eDVIDGain member, so codes 0 to 7 each map
                    // to one of the eight labels.
                    return (eDVIDGain)(int)getField(mDVIDFallingGain);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mDVIDFallingGain, (int)value);
                }
            }

            /// <summary>
            /// Rising counterpart of DVID_DOWN_GAIN, with identical codes and labels.
            /// </summary>
            [SortedProperty(-31)]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            [PropertyValueDisplayedAs(true, eDVIDGain.Minus15, "000b: -15%",
                eDVIDGain.Minus10, "001b: -10%",
                eDVIDGain.Minus5, "010b: -5%",
                eDVIDGain.Zero, "011b: 0%",
                eDVIDGain.Plus5, "100b: +5%",
                eDVIDGain.Plus10, "101b: +10%",
                eDVIDGain.Plus15, "110b: +15%",
                eDVIDGain.Plus20, "111b: +20%")]
            public eDVIDGain DVID_UP_GAIN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return (eDVIDGain)(int)getField(mDVIDRisingGain);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mDVIDRisingGain, (int)value);
                }
            }

            /// <summary>
            /// Shown in millivolts at 3.125 mV per code. The field value is converted to double
            /// first, because the step is fractional and the integer arithmetic used by other
            /// getters cannot carry it.
            /// </summary>
            [SortedProperty(-32)]
            public string SE_DOWN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Example: the constructor default of 20 displays as 20 × 3.125 = "62.5 mV".
                    return string.Concat(((double)getField(mSERampDVIDFallingAdj) * 3.125).ToString(), " mV");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Example: "62.5 mV" gives 20. An input such as "60 mV" gives 19.2 before
                        // getMinMaxBitValue.
                        int bitValue = getMinMaxBitValue(inputFieldValue / 3.125, mSERampDVIDFallingAdj.NumBits);
                        setField(mSERampDVIDFallingAdj, bitValue);
                    }
                }
            }

            /// <summary>
            /// Rising counterpart of SE_DOWN with the same 3.125 mV step. The constructor also
            /// defaults it to 20, or 62.5 mV.
            /// </summary>
            [SortedProperty(-33)]
            public string SE_UP
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat(((double)getField(mSERampDVIDRisingAdj) * 3.125).ToString(), " mV");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        int bitValue = getMinMaxBitValue(inputFieldValue / 3.125, mSERampDVIDRisingAdj.NumBits);
                        setField(mSERampDVIDRisingAdj, bitValue);
                    }
                }
            }

            /// <summary>
            /// Clamp level as raw times 31.92 plus 31.92 mV. Raw 0 is "31.92 mV" and raw 2 is
            /// "95.76 mV".
            /// </summary>
            [SortedProperty(-34)]
            public string SE_RAMP_CLAMP_LEVEL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat(((double)getField(mSERampClampLevel) * 31.92 + 31.92).ToString(), " mV");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Example: "95.76 mV" gives (95.76 - 31.92) / 31.92 = 2.
                        int bitValue = getMinMaxBitValue((inputFieldValue - 31.92) / 31.92, mSERampClampLevel.NumBits);
                        setField(mSERampClampLevel, bitValue);
                    }
                }
            }

            /// <summary>
            /// Amplitude as raw times 104.73 plus 111.72 mV. The constructor default of 1 gives
            /// 104.73 + 111.72 = "216.45 mV", matching the constructor's comment.
            /// </summary>
            [SortedProperty(-35)]
            public string SE_RAMP_AMPLITUDE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Concat(((double)getField(mSERampAmplitude) * 104.73 + 111.72).ToString(), " mV");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Example: "216.45 mV" gives (216.45 - 111.72) / 104.73 = 1. Because of
                        // floating-point rounding, the quotient may land just off a whole number
                        // before getMinMaxBitValue.
                        int bitValue = getMinMaxBitValue((inputFieldValue - 111.72) / 104.73, mSERampAmplitude.NumBits);
                        setField(mSERampAmplitude, bitValue);
                    }
                }
            }

            #endregion DVID Transition Control

            #region Undercurrent Detection Control
            /// <summary>
            /// Threshold shown in millivolts as the raw field times 0.677, with no offset applied
            /// in either direction.
            /// </summary>
            [SortedProperty(-36)]
            public string EGM_THRESHOLD
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Example: the constructor default of 14 displays as 14 × 0.677 = "9.478 mV".
                    return string.Concat(((double)getField(mEGM_Threshold) * 0.677).ToString(), " mV");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Divides by the same 0.677, so "6.77 mV" gives 10.
                        int bitValue = getMinMaxBitValue(inputFieldValue / 0.677, mEGM_Threshold.NumBits);
                        setField(mEGM_Threshold, bitValue);
                    }
                }
            }

            /// <summary>
            /// Boost factor from 1x to 4x. Each code is one below its factor, so code 0 is 1x and
            /// code 3 is 4x.
            /// </summary>
            [SortedProperty(-37)]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            [PropertyValueDisplayedAs(true, eVcBoost.VcBoost1, "00b: 1x",
                eVcBoost.VcBoost2, "01b: 2x",
                eVcBoost.VcBoost3, "10b: 3x",
                eVcBoost.VcBoost4, "11b: 4x")]
            public eVcBoost VC_BOOST
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The raw two-bit code is returned as the matching eVcBoost member.
                    return (eVcBoost)(int)getField(mVC_Boost);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mVC_Boost, (int)value);
                }
            }

            /// <summary>
            /// Transconductance choices labelled from HiZ at code 0 to 117.8 uS at code 6. The
            /// constructor default of 2 selects "7.6 uS".
            /// </summary>
            [SortedProperty(-38)]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            [PropertyValueDisplayedAs(true, eVcGm.VcGm0, "000b: HiZ",
                eVcGm.VcGm1, "001b: 3.8 uS",
                eVcGm.VcGm2, "010b: 7.6 uS",
                eVcGm.VcGm3, "011b: 15.2 uS",
                eVcGm.VcGm4, "100b: 30.4 uS",
                eVcGm.VcGm5, "101b: 60.8 uS",
                eVcGm.VcGm6, "110b: 117.8 uS")]
            public eVcGm VC_GM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Raw code cast to eVcGm. The enum and the labels both stop at code 6.
                    return (eVcGm)(int)getField(mVC_GM);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mVC_GM, (int)value);
                }
            }

            /// <summary>
            /// Resistance choices from 0.130 to 130 kOhm across codes 0 to 7. The constructor
            /// default of 4 selects "6.73 kOhm".
            /// </summary>
            [SortedProperty(-39)]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            [PropertyValueDisplayedAs(true, eVcResistance.VcRes0, "000b: 0.130 kOhm",
                eVcResistance.VcRes1, "001b: 0.350 kOhm",
                eVcResistance.VcRes2, "010b: 0.940 kOhm",
                eVcResistance.VcRes3, "011b: 2.51 kOhm",
                eVcResistance.VcRes4, "100b: 6.73 kOhm",
                eVcResistance.VcRes5, "101b: 18.06 kOhm",
                eVcResistance.VcRes6, "110b: 48.46 kOhm",
                eVcResistance.VcRes7, "111b: 130 kOhm")]
            public eVcResistance VC_RESISTANCE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Raw code cast to eVcResistance, whose members are numbered 0 to 7 in
                    // declaration order.
                    return (eVcResistance)(int)getField(mVC_Resistance);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mVC_Resistance, (int)value);
                }
            }

            /// <summary>
            /// Read-only: there is only a getter, so this field can be shown but not changed
            /// through this property. The raw code appears without a unit.
            /// </summary>
            [SortedProperty(-40)]
            public int VDAC_BANDWIDTH
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return (int)getField(mVDAC_Bandwidth);
                }
            }
            #endregion Undercurrent Detection Control

            #region ISUM gm, Path and low-pass filter control

            /// <summary>
            /// Transconductance shown in microsiemens at 12.2 uS per code, using double arithmetic
            /// for the fractional step.
            /// </summary>
            [SortedProperty(-41)]
            public string ISUM_GM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Example: raw 5 displays as "61 uS".
                    return string.Concat(((double)getField(mISUM_GM) * 12.2).ToString(), " uS");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // Example: "61 uS" gives 5. A value such as "50 uS" gives about 4.1 before
                        // getMinMaxBitValue.
                        int bitValue = getMinMaxBitValue(inputFieldValue / 12.2, mISUM_GM.NumBits);
                        setField(mISUM_GM, bitValue);
                    }
                }
            }

            /// <summary>
            /// Path choice. Codes 2 and 3 share the "Bypass" label but are separate enum members,
            /// so whichever one the device reports is written back unchanged.
            /// </summary>
            [SortedProperty(-42)]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            [PropertyValueDisplayedAs(true, eISUMPathSelect.Reconstruction, "00b: Reconstruction",
                eISUMPathSelect.LowPass, "01b: Low pass (TLVR)",
                eISUMPathSelect.Bypass1, "10b: Bypass",
                eISUMPathSelect.Bypass2, "11b: Bypass")]
            public eISUMPathSelect ISUM_PATH_SELECT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The raw code is returned as eISUMPathSelect, keeping Bypass1 and Bypass2
                    // distinct.
                    return (eISUMPathSelect)(int)getField(mISUMPathSelect);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mISUMPathSelect, (int)value);
                }
            }

            /// <summary>
            /// Low-pass corner choices doubling from 0.5 MHz at code 0 to 4 MHz at code 3.
            /// </summary>
            [SortedProperty(-43)]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            [PropertyValueDisplayedAs(true, eISUMFilter.MHzHalf, "00b: 0.5 MHz",
                eISUMFilter.MHz1, "01b: 1 MHz",
                eISUMFilter.MHz2, "10b: 2 MHz",
                eISUMFilter.MHz4, "11b: 4 MHz")]
            public eISUMFilter ISUM_FILTER
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The raw code is returned as eISUMFilter without conversion.
                    return (eISUMFilter)(int)getField(mISUMFilter);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setField(mISUMFilter, (int)value);
                }
            }

            #endregion ISUM gm, Path and low-pass filter control

            #region Miscellaneous Settings
            /// <summary>
            /// Raw code 31 is a sentinel shown as "DISABLED". Any other code N is shown as minus N
            /// amps, formatted to at least two digits, so raw 30 reads "-30 A" and raw 5 reads "-05
            /// A".
            /// </summary>
            [SortedProperty(-44)]
            public string UC_THRESHOLD
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The sentinel must be checked before formatting, or 31 would appear as "-31
                    // A".
                    if (getField(mUndercurrentThreshold) == 31)
                    {
                        return "DISABLED";
                    }
                    else
                    {
                        // The custom "00" format pads single-digit magnitudes, and it still prints
                        // the minus sign for nonzero codes.
                        return string.Concat(((double)getField(mUndercurrentThreshold) * (-1)).ToString("00"), " A");
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    double inputFieldValue;
                    // Typing "-30 A" parses to -30, and dividing by -1 stores 30, the constructor
                    // default. Any text without a usable number, including "DISABLED", falls to
                    // the else branch, which stores 31 instead of leaving the field untouched as
                    // other setters do.
                    if (double.TryParse(getNumericSubstring(value), out inputFieldValue))
                    {
                        // A positive entry such as "30" gives -30 here, so it depends on
                        // getMinMaxBitValue's handling of negatives.
                        int bitValue = getMinMaxBitValue(inputFieldValue / (-1), mUndercurrentThreshold.NumBits);
                        setField(mUndercurrentThreshold, bitValue);
                    }
                    else
                    {
                        // Unrecognized => DISABLED, set to bit pattern 11111.
                        setField(mUndercurrentThreshold, 31);
                    }
                }
            }

            /// <summary>
            /// Single-bit flag shown as a checkbox. getBooleanField and setBooleanField read and
            /// write the bit. The two strings are the display texts for the enabled and disabled
            /// states.
            /// </summary>
            [SortedProperty(-45)]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs(new string[] { "0x01 ENABLED (DC load line)",
                "0x00 DISABLED (DC load line)" })]
            public bool DC_LOAD_LINE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return getBooleanField(mDCLoadLine);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setBooleanField(mDCLoadLine, value);
                }
            }
            /// <summary>
            /// Checkbox for the frequency-locked-loop bit. The constructor enables it by default.
            /// </summary>
            [SortedProperty(-47)]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs(new string[] { "0x01 ENABLED (Frequency locked loop)",
                "0x00 DISABLED (Frequency locked loop)" })]
            public bool FLL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return getBooleanField(mFreqLockedLoop);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setBooleanField(mFreqLockedLoop, value);
                }
            }

            /// <summary>
            /// Checkbox for the current-sharing bit, which the constructor also turns on by
            /// default.
            /// </summary>
            [SortedProperty(-48)]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs(new string[] { "0x01 ENABLED (Current sharing)",
                "0x00 DISABLED (Current sharing)" })]
            public bool CURRENT_SHARE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return getBooleanField(mCurrentSharing);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setBooleanField(mCurrentSharing, value);
                }
            }

            /// <summary>
            /// Checkbox for the diode-brake bit. The constructor does not set it, so its default
            /// comes from the underlying value.
            /// </summary>
            [SortedProperty(-49)]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs(new string[] { "0x01 ENABLED (Diode braking during load release)",
                "0x00 DISABLED (Diode braking during load release)" })]
            public bool DIODE_BRAKE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return getBooleanField(mDiodeBrake);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setBooleanField(mDiodeBrake, value);
                }
            }

            /// <summary>
            /// Checkbox for the DCM bit. It is left as the underlying value has it when defaults
            /// are applied.
            /// </summary>
            [SortedProperty(-50)]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs(new string[] { "0x01 ENABLED (Discontinuous conduction mode)",
                "0x00 DISABLED (Discontinuous conduction mode)" })]
            public bool DCM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return getBooleanField(mDCM);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setBooleanField(mDCM, value);
                }
            }

            /// <summary>
            /// Checkbox for Vc disconnect during TON truncation or NCP events. The constructor
            /// enables it by default.
            /// </summary>
            [SortedProperty(-51)]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs(new string[] { "0x01 Vc disconnect ENABLED during TON Truncation or NCP events",
                "0x00 Vc disconnect DISABLED" })]
            public bool LOAD_RELEASE_VC
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return getBooleanField(mLoadReleaseVC);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setBooleanField(mLoadReleaseVC, value);
                }
            }

            /// <summary>
            /// Checkbox for per-phase cycle-by-cycle current limiting. The constructor's first
            /// default sets this bit.
            /// </summary>
            [SortedProperty(-52)]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs(new string[] { "0x01 ENABLED (Per-phase cycle-by-cycle current limiting)",
                "0x00 DISABLED (Per-phase cycle-by-cycle current limiting)" })]
            public bool CC_MODE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return getBooleanField(mCcMode);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setBooleanField(mCcMode, value);
                }
            }

            /// <summary>
            /// Checkbox for adding and shedding phases in pairs. It is not among the constructor
            /// defaults.
            /// </summary>
            [SortedProperty(-53)]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs(new string[] { "0x01 ENABLED (Phase add/shed in pairs)",
                "0x00 DISABLED (Phase add/shed in pairs)" })]
            public bool PAIRED
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return getBooleanField(mPaired);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    setBooleanField(mPaired, value);
                }
            }
            #endregion

            #endregion Properties
        }
    }
}
