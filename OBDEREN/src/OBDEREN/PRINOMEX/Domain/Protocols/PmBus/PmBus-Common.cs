/*
 * Declares the enumerations for PMBus-style register fields and command codes, so that raw numbers
 * map to named members and, through the property grid attributes, to display text and display
 * order. Most members carry explicit values equal to their field encoding, as the hex or bit
 * prefix in many display strings shows. The enums marked Flags are bit masks and are combined with
 * OR. The others hold one code at a time. Enums without explicit values number their members from
 * zero in declaration order, so reordering those members changes their encodings.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The codes fall in two groups of four consecutive values, 0x40 to 0x43 and 0xC0 to 0xC3.
    /// Within a group every member shows the same description, and only the hex prefix in the
    /// display text differs, so the two low bits do not change the text the grid shows. The upper
    /// bits, 0x40 versus 0xC0, select between the two described responses.
    /// </summary>
    public enum eMfrOTFaultResponseFenvanix : int
    {
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x40) Deglitched Off, No Retry")]
        ImmediateOffNoRetry41 = 0x40,
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x41) Deglitched Off, No Retry")]
        ImmediateOffNoRetry40 = 0x41,
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x42) Deglitched Off, No Retry")]
        ImmediateOffNoRetry42 = 0x42,
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x43) Deglitched Off, No Retry")]
        ImmediateOffNoRetry43 = 0x43,
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0xC0) Inhibit Output until T < 150°")]
        InhibitWithHysteresisC0 = 0xC0,
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0xC1) Inhibit Output until T < 150°")]
        InhibitWithHysteresisC1 = 0xC1,
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0xC2) Inhibit Output until T < 150°")]
        InhibitWithHysteresisC2 = 0xC2,
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0xC3) Inhibit Output until T < 150°")]
        InhibitWithHysteresisC3 = 0xC3,
    }

    /// <summary>
    /// Values 0 to 6 each pick a pair of phase angles for ch0 and ch1, as the display text states.
    /// The SortedProperty ranks 1 to 7 follow the numeric order, so each member's rank is its value
    /// plus one. For example, value 3 shows as 0x3, with ch0 at 0° and ch1 at 120°.
    /// </summary>
    public enum eMfrPhase3880 : int
    {
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x0 (ch0:0°, ch1:180°)")]
        Phase0_180 = 0,
        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (ch0:90°, ch1:270°)")]
        Phase90_270 = 1,
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x2 (ch0:0°, ch1:240°)")]
        Phase0_240 = 2,
        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x3 (ch0:0°, ch1:120°)")]
        Phase0_120 = 3,
        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x4 (ch0:120°, ch1:240°)")]
        Phase120_240 = 4,
        [VisualHint.SmartPropertyGrid.SortedProperty(6)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x5 (ch0:60°, ch1:240°)")]
        Phase60_240 = 5,
        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x6 (ch0:120°, ch1:300°)")]
        Phase120_300 = 6
    }

    /// <summary>
    /// Eight codes, 0 to 7, fall into two duty groups: 0 to 3 carry an 83.3% maximum duty and 4 to
    /// 7 carry 87.5%, each code with its own phase pair. Unlike the other phase enums here, these
    /// display strings have no hex prefix, so the numeric code does not appear in the grid text.
    /// </summary>
    public enum eMfrPhase3882 : int
    {
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0°/120°, 83.3% max duty)")]
        Phase0_120_MD83P3 = 0,

        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0°/180°, 83.3% max duty)")]
        Phase0_180_MD83P3 = 0x1,

        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(60°240°, 83.3% max duty)")]
        Phase60_240_MD83P3 = 0x2,

        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(120°/300°, 83.3% max duty)")]
        Phase120_300_MD83P3 = 0x3,

        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0°/180°, 87.5% max duty)")]
        Phase0_180_MD87P5 = 0x4,

        [VisualHint.SmartPropertyGrid.SortedProperty(6)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(45°/225°, 87.5% max duty)")]
        Phase45_225_MD87P5 = 0x5,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(90°/270°, 87.5% max duty)")]
        Phase90_270_MD87P5 = 0x6,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(135°/315°, 87.5% max duty)")]
        Phase135_315_MD87P5 = 0x7
    }

    /// <summary>
    /// Sixteen codes, 0x0 to 0xF. Codes 0x0 to 0x7 give eight phase pairs at 91.5% maximum duty,
    /// while 0x8 to 0xB and 0xC to 0xF each repeat the same four 87.5% phase pairs. The _1 and _2
    /// name suffixes keep the repeated settings apart, and the hex prefix is the only difference in
    /// their display text. For example, 0x8 and 0xC both show ch0 0° and ch1 180°.
    /// </summary>
    public enum eMfrPhase3882Pre : int
    {

        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x0 (ch0:0°, ch1:180°, max duty=91.5%)")]
        Phase0_180_MD91P5 = 0x0,

        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (ch0:30°, ch1:210°, max duty=91.5%)")]
        Phase30_210_MD91P5 = 0x1,

        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x2 (ch0:60°, ch1:240°, max duty=91.5%)")]
        Phase60_240_MD91P5 = 0x2,

        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x3 (ch0:90°, ch1:270°, max duty=91.5%)")]
        Phase90_270_MD91P5 = 0x3,

        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x4 (ch0:0°, ch1:120°, max duty=91.5%)")]
        Phase0_120_MD91P5 = 0x4,

        [VisualHint.SmartPropertyGrid.SortedProperty(6)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x5 (ch0:120°, ch1:300°, max duty=91.5%)")]
        Phase120_300_MD91P5 = 0x5,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x6 (ch0:150°, ch1:330°, max duty=91.5%)")]
        Phase150_330_MD91P5 = 0x6,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x7 (ch0:180°, ch1:300°, max duty=91.5%)")]
        Phase180_300_MD91P5 = 0x7,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x8 (ch0:0°, ch1:180°, max duty=87.5%)")]
        Phase0_180_MD87P5_1 = 0x8,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x9 (ch0:45°, ch1:225°, max duty=87.5%)")]
        Phase45_225_MD87P5_1 = 0x9,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0xA (ch0:90°, ch1:270°, max duty=87.5%)")]
        Phase90_270_MD87P5_1 = 0xA,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0xB (ch0:135°, ch1:315°, max duty=87.5%)")]
        Phase135_315_MD87P5_1 = 0xB,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0xC (ch0:0°, ch1:180°, max duty=87.5%)")]
        Phase0_180_MD87P5_2 = 0xC,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0xD (ch0:45°, ch1:225°, max duty=87.5%)")]
        Phase45_225_MD87P5_2 = 0xD,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0xE (ch0:90°, ch1:270°, max duty=87.5%)")]
        Phase90_270_MD87P5_2 = 0xE,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0xF (ch0:135°, ch1:315°, max duty=87.5%)")]
        Phase135_315_MD87P5_2 = 0xF
    }

    /// <summary>
    /// No member has an explicit value, so the members take 0 through 7 in declaration order:
    /// Phase0 is 0, Phase60 is 4 and Phase300 is 7. Moving or inserting a member shifts the
    /// encoding of every member after it.
    /// </summary>
    public enum eMfrPhase3883 : int
    {
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x0 (ch0:0°)")]
        Phase0,

        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (90°)")]
        Phase90,

        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x2 (180°)")]
        Phase180,

        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x3 (270°)")]
        Phase270,

        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x4 (60°)")]
        Phase60,

        [VisualHint.SmartPropertyGrid.SortedProperty(6)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x5 (120°)")]
        Phase120,

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x6 (240°)")]
        Phase240,

        [VisualHint.SmartPropertyGrid.SortedProperty(8)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x6 (300°)")]
        Phase300

    }

    /// <summary>
    /// Phase_000 is pinned to 0 and the rest count up implicitly, so each member's value equals the
    /// three-bit pattern in its name and display text; for example, Phase_101 is 5. Keep the
    /// declaration order when editing, because inserting a member would break that match.
    /// </summary>
    public enum eMfrPhase3888 : int
    {
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("3'b000 (3+3 or 6 phase)")]
        Phase_000 = 0,
        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("3'b001 (4+2 phase)")]
        Phase_001,
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("3'b010 (4+3 phase)")]
        Phase_010,
        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("3'b011 (4+4 or 8 phase)")]
        Phase_011,
        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("3'b100 (5+3 phase)")]
        Phase_100,
        [VisualHint.SmartPropertyGrid.SortedProperty(6)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("3'b101 (6+1 phase)")]
        Phase_101,
        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("3'b110 (6+2 phase)")]
        Phase_110,
        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("3'b111 (7+1 phase)")]
        Phase_111,
    }

    /// <summary>
    /// A bit mask over bits 0 to 4, whose members are ORed together. For example, 0x1A is
    /// controlled_on (16) | use_pmbus (8) | control_is_active_hi (2), with use_control and
    /// control_fast_off clear. Each BooleanDescriptions pair gives the text for the set bit first
    /// and for the clear bit second, matching the 0x1 and 0x0 prefixes in the strings.
    /// </summary>
    [System.Flags]
    public enum eOnOffConfig : int
    {
        /// <summary>
        /// This is the only member that also carries an EnumName attribute, and that attribute's
        /// string equals the member name.
        /// </summary>
        [PropertyStuff.EnumName("controlled_on"), PropertyStuff.BooleanDescriptions("0x1 (Device requires CONTROL Pin and/or OPERATION command to turn on)", "0x0 (Device requires only bias power to turn on)")]
        controlled_on = 16,

        [PropertyStuff.BooleanDescriptions("0x1 (Device requires OPERATION Cmd to turn on)", "0x0 (Device does NOT require OPERATION Cmd to turn on)")]
        use_pmbus = 8,

        [PropertyStuff.BooleanDescriptions("0x1 (Device requires CONTROL Pin to turn on)", "0x0 (Device does NOT require CONTROL Pin to turn on)")]
        use_control = 4,

        [PropertyStuff.BooleanDescriptions("0x1 (Control Pin is Active HI)", "0x0 (Control Pin is Active LO)")]
        control_is_active_hi = 2,

        [PropertyStuff.BooleanDescriptions("0x1 (Control Pin is ImmediateOff)", "0x0 (Control Pin is Soft Off)")]
        control_fast_off = (1 << 0),	
    }

    /// <summary>
    /// Each member is a whole byte code rather than a single bit, so the enum is not Flags and its
    /// members are compared for equality rather than combined. SortedProperty sets the grid order
    /// independently of the numbers. MarginHighIgnoreFaults (0xA4) is listed after MarginHigh
    /// (0xA8) although it is numerically smaller. ImmediateOff is the zero value, and so the
    /// default of this type, yet it is listed last.
    /// </summary>
    public enum eOperation : int
    {
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        On = 0x80,

        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        MarginHigh = 0xA8,

        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        MarginHighIgnoreFaults = 0xA4,	    	

        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        MarginLowIgnoreFaults = 0x94, 

        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        MarginLow = 0x98,             	

        [VisualHint.SmartPropertyGrid.SortedProperty(6)]
        SoftOff = 0x40,               	

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        ImmediateOff = 0x00,	
    }

    /// <summary>
    /// Unrecognized has no explicit value, so it is 0, which is also the value of an unset field of
    /// this type. REV_1_1 is 1 and REV_1_0 is 2, so comparing members by number does not order them
    /// by the revision in their names.
    /// </summary>
    public enum ePmBusRevision : int
    {
        Unrecognized,
        REV_1_1 = 0x01,
        REV_1_0 = 0x02,
    }

    /// <summary>
    /// A two-bit field. Codes 2 and 3 show the same precision range text, so two distinct stored
    /// values look identical in the grid but still compare as different.
    /// </summary>
    public enum eRange : int
    {
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 00) Medium Range (1 to 6V at pins)")]
        MediumRange = 0x00,

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 01) Low Range (0.5 to 3V at pins)")]
        LowRange = 0x01,

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 10) Precision Range (0.2 to 1.2V at pins)")]
        PrecisionRange10 = 0x02,

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 11) Precision Range (0.2 to 1.2V at pins)")]
        PrecisionRange11 = 0x03,
    }

    /// <summary>
    /// Backed by byte, so a single raw byte can be cast straight to this type. The three codes 1, 2
    /// and 3 all describe entries relative to the LOG_FULL_WRT bit, and code 0 has no member.
    /// </summary>
    public enum eRecordType : byte
    {
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("First log entry for LOG_FULL_WRT set")]
        FirstLogEntry = 0x01,

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("Continuation log entry for LOG_FULL_WRT set")]
        ContinuationLogEntry = 0x02,

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("Log entry for LOG_FULL_WRT clear")]
        LoggFullWrtClear = 0x03,
    }

    /// <summary>
    /// A byte-sized bit mask over bits 0 to 4, so several causes can be set at once. For example,
    /// 0x07 is FaultDetected (4) | WarningDetected (2) | EventCausesAlertBLow (1). Bits 5 to 7 have
    /// no member.
    /// </summary>
    [System.Flags]
    public enum eTriggerEvent : byte
    {
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("INTVCC LOW")]
        IntVccLow = 1 << 4,

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("FORCE_LOG Set")]
        ForceLogSet = 1 << 3,

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("Fault Detected")]
        FaultDetected = 1 << 2,

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("Warning Detected")]
        WarningDetected = 1 << 1,

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("Event causes ALERT# low")]
        EventCausesAlertBLow = 1 << 0,	//Event causes ALERT# low
    }

    /// <summary>
    /// Every member has an explicit value from 0 to 29, so members can be reordered without
    /// changing their numbers. None is 18, not 0, so default(eUnitType) is Voltage, and a
    /// zero-initialized field reads as a voltage unit rather than as none.
    /// </summary>
    public enum eUnitType : int
    {
        Voltage = 0,
        MilliVoltsAbsolute = 1,
        MilliVoltsHiRes = 2,
        MfrIOutSenseVoltageAbsoluteMilliVolts = 3,
        MfrReadIoutAmps = 4,
        Time = 5,
        TimeSeconds = 6,
        kHz = 7,
        Temperature = 8,
        TemperatureOffset = 9,
        PercentOfVout = 10,
        PpmPerDegreeC = 11,
        mOhms = 12,
        Ohms = 13,
        Amperes = 14,
        MicroAmps = 15,
        Percent = 16,
        AlwaysPercentOfVout = 17,
        None = 18,
        mVPerUs = 19,
        mVPerAmp = 20,
        mVPerDegreeC = 21,
        Watt = 22,
        Rpm = 23,
        DegreesCPerWatt = 24,
        PercentFS = 25,
        Degrees = 26,
        Decibels = 27,
        PercentOfNominalVout = 28,
        kOhms = 29,
    }

    /// <summary>
    /// Uses the same two-bit layout as eRange, but only codes 0 and 1 are named. MediumRange is 1
    /// here while eRange.MediumRange is 0, so values from the two enums cannot be swapped by
    /// number.
    /// </summary>
    public enum eV1Range : int
    {
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 00) High Range (2.5 to 15V at pins)")]
        HighRange = 0x00,

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 01) Medium Range (1 to 6V at pins)")]
        MediumRange = 0x01,
    }

    /// <summary>
    /// The first five members take 0 to 4 implicitly, and the rest jump to the explicit codes 0x10,
    /// 0x11 and 0x1C to 0x1F. That leaves 0x05 to 0x0F and 0x12 to 0x1B without names, so casting a
    /// raw value from those gaps gives an enum value with no member name.
    /// </summary>
    public enum eVidType : int { NotUsed, ReservedIntel01, ReservedIntel02, ReservedIntel03, ReservedIntel04, ReservedAmd10 = 0x10, ReservedAmd11 = 0x11, ReservedFuture1C = 0x1C, ReservedFuture1D = 0x1D, PmbusDeviceManufacturerSpecific1 = 0x1E, PmbusDeviceManufacturerSpecific2 = 0x1F };

    /// <summary>
    /// The four modes are numbered 0 to 3, and Linear, being 0, is the default value of this type.
    /// </summary>
    public enum eVoutMode : int
    {
        Linear = 0,
        VID = 1,
        Direct = 2,
        IEEE_HalfFloat = 3,
    }

    /// <summary>
    /// Each setting is one bit among b7 to b5 (0x80, 0x40 or 0x20), or none of them (0x00), as the
    /// trailing comments show. The values are alternatives rather than Flags, so ORing two of them
    /// gives an unnamed value such as 0xC0. EnableAllWrites is 0 and therefore the default.
    /// </summary>
    public enum eWriteProtect : int
    {
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        DisableAllExceptWriteProtect = 0x80, //'[b7:b5]=100

        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        DisableAllExceptWriteProtectOperationPage = 0x40, //'[b7:b5]=010

        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        DisableAllExceptWriteProtectOperationPageOnOffConfigVoutCommand = 0x20, //'[b7:b5]=001

        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        EnableAllWrites = 0x00, //'[b7:b5]=000
    }

}
