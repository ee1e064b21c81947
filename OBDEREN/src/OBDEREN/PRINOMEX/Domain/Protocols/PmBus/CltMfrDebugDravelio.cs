/*
 * Maps the data of the MFR_DEBUG_DRAVELIO PMBus command onto four identical comparator blocks, A
 * to D, and exposes them as typed properties for a property grid. Each block has a threshold, a
 * timer and five one-bit settings. Every property reads or writes its bits through the
 * getField/setField helpers, using a static FieldDef that fixes where those bits sit in the
 * _dataValue inherited from the base class. The constructor either wraps the PmBusDataValue it is
 * given or, when asked for defaults and no value is present, asks the command to create one.
 * GetDefaultBytes takes that second path to return the default byte block without needing a device
 * page.
 */
using System;
using System.Linq;
using System.Numerics;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    //----MFR_DEBUG_DRAVELIO---START
    public class CltMfrDebugDravelio // command name not fit class name convention
    {
        /// <summary>
        /// get default bytes of "MFR_DEBUG_DRAVELIO" command.
        /// </summary>
        /// <returns>Return default bytes of this command</returns>
        public static byte[] GetDefaultBytes()
        {
            // With no value passed in and setDefaults true, the constructor fills _dataValue from
            // MFR_DEBUG_DRAVELIO.CreateValue(null), so the bytes returned are that command's
            // default block and no device page is involved.
            return new DataValue(null, null, true).PmBusDataValue.ByteBlockValue;
        }

        /// <summary>
        /// Each instance wraps one PmBusDataValue for this command, and each public property
        /// decodes or encodes one bit range of it, so reading a property right after setting it
        /// goes back to the same bits.
        /// </summary>
        [Serializable]
        public class DataValue : BigIntegerDataValueBase, System.Runtime.Serialization.ISerializable
        {
            /// <summary>
            /// Fixed to MFR_DEBUG_DRAVELIO in the constructor; the defaults in GetDefaultBytes depend
            /// on this command.
            /// </summary>
            private readonly CltPmbusCommand mCommand;

            //------Property's fields define------
            private static readonly FieldDef mCompAThreshold = new FieldDef(15, 16);
            /// <summary>
            /// Read as (highest bit, width), the A definitions tile bits 0 to 39 with no gap or
            /// overlap: threshold 15,16 covers bits 0–15, this timer 31,16 covers 16–31, source is
            /// bit 32, reserved covers 33–35, and polarity, IccMax, blanking and delta are bits 36
            /// to 39.
            /// </summary>
            private static readonly FieldDef mCompATimer = new FieldDef(31, 16);
            private static readonly FieldDef mCompASource = new FieldDef(32, 1);
            /// <summary>
            /// No property in this class writes the reserved bits 33–35, so the grid offers no way
            /// to change them.
            /// </summary>
            private static readonly FieldDef mCompAReserved = new FieldDef(35, 3);
            private static readonly FieldDef mCompAPolarity = new FieldDef(36, 1);
            private static readonly FieldDef mCompAIccMax = new FieldDef(37, 1);
            private static readonly FieldDef mCompABlanking = new FieldDef(38, 1);
            private static readonly FieldDef mCompADelta = new FieldDef(39, 1);
            /// <summary>
            /// Comparator B repeats A's layout 40 bits higher: threshold 55,16 is bits 40–55, timer
            /// 56–71, source 72, reserved 73–75, and the four flags 76–79.
            /// </summary>
            private static readonly FieldDef mCompBThreshold = new FieldDef(55, 16);
            private static readonly FieldDef mCompBTimer = new FieldDef(71, 16);
            private static readonly FieldDef mCompBSource = new FieldDef(72, 1);
            private static readonly FieldDef mCompBReserved = new FieldDef(75, 3);
            private static readonly FieldDef mCompBPolarity = new FieldDef(76, 1);
            private static readonly FieldDef mCompBIccMax = new FieldDef(77, 1);
            private static readonly FieldDef mCompBBlanking = new FieldDef(78, 1);
            private static readonly FieldDef mCompBDelta = new FieldDef(79, 1);
            /// <summary>
            /// Comparator C starts at bit 80: threshold bits 80–95, timer 96–111, source 112,
            /// reserved 113–115, and flags 116–119.
            /// </summary>
            private static readonly FieldDef mCompCThreshold = new FieldDef(95, 16);
            private static readonly FieldDef mCompCTimer = new FieldDef(111, 16);
            private static readonly FieldDef mCompCSource = new FieldDef(112, 1);
            private static readonly FieldDef mCompCReserved = new FieldDef(115, 3);
            private static readonly FieldDef mCompCPolarity = new FieldDef(116, 1);
            private static readonly FieldDef mCompCIccMax = new FieldDef(117, 1);
            private static readonly FieldDef mCompCBlanking = new FieldDef(118, 1);
            private static readonly FieldDef mCompCDelta = new FieldDef(119, 1);
            /// <summary>
            /// Comparator D closes the layout at bit 159, so the four blocks span 160 bits, or 20
            /// bytes: threshold 120–135, timer 136–151, source 152, reserved 153–155, and flags
            /// 156–159.
            /// </summary>
            private static readonly FieldDef mCompDThreshold = new FieldDef(135, 16);
            private static readonly FieldDef mCompDTimer = new FieldDef(151, 16);
            private static readonly FieldDef mCompDSource = new FieldDef(152, 1);
            private static readonly FieldDef mCompDReserved = new FieldDef(155, 3);
            private static readonly FieldDef mCompDPolarity = new FieldDef(156, 1);
            private static readonly FieldDef mCompDIccMax = new FieldDef(157, 1);
            private static readonly FieldDef mCompDBlanking = new FieldDef(158, 1);
            private static readonly FieldDef mCompDDelta = new FieldDef(159, 1);

            /// <summary>
            /// Construct DataValue from bytes.
            /// </summary>
            /// <param name="devicePage"></param>
            /// <param name="dv"></param>
            /// <param name="setDefaults">True: return default pmbus value. False: return dv pmbus value.</param>
            public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false)
                : base(devicePage, dv)
            {
                // mCommand must be assigned before the default branch below, because CreateValue
                // is called on it; moved after that branch, the call would run on a null
                // reference.
                this.mCommand = CltPmbusCommand.MFR_DEBUG_DRAVELIO;

                // Both conditions are needed: a value already present after the base constructor
                // is kept even when setDefaults is true, and with setDefaults false a missing
                // value stays null instead of being replaced by defaults.
                if (setDefaults && this._dataValue == null)
                {
                    // This CreateValue(null) call is the one GetDefaultBytes depends on, so
                    // whatever it builds is exactly what that method hands out as the default
                    // bytes.
                    this._dataValue = this.mCommand.CreateValue(null);
                }
            }

            /// <summary>
            /// Each enum names the two states of a one-bit field, so both raw values a getter can
            /// read, 0 and 1, have a member; the longer labels the grid shows come from each
            /// property's PropertyValueDisplayedAs attribute.
            /// </summary>
            public enum eCompSource { Current = 0, Voltage = 1 };
            public enum eCompPolarity { Falling = 0, Rising = 1 };
            public enum eCompIccMax { NoTrigger = 0, Trigger = 1 };
            public enum eCompBlanking { NoBlank = 0, Blank = 1 };
            public enum eCompDelta { GND = 0, Target = 1 };

            //------Property define------
            [VisualHint.SmartPropertyGrid.SortedProperty(1)]
            public double COMP_A_THRESHOLD
            {
                // The threshold word is decoded by getLinear11SignedField; its 16-bit width
                // matches a PMBus LINEAR11 word, a 5-bit signed exponent N over an 11-bit signed
                // mantissa Y giving Y·2^N, so for example N = −2 with Y = 10 stands for 2.5.
                get { return this.getLinear11SignedField(mCompAThreshold); }
                // The double goes straight to setLinear11SignedField, which has to pick the
                // exponent and mantissa that fit bits 0–15; this setter does no range check of its
                // own.
                set { this.setLinear11SignedField(mCompAThreshold, value); }
            }
            /// <summary>
            /// Sort keys give each comparator its own run of ten: A at 1 to 9, B at 11 to 19, C at
            /// 21 to 29 and D at 31 to 39, so the grid lists the blocks in order.
            /// </summary>
            [VisualHint.SmartPropertyGrid.SortedProperty(2)]
            public string COMP_A_TIMER
            {
                // The raw field counts 100 ms steps, so a stored 5 reads back as "500ms" and the
                // largest 16-bit count, 65535, reads as "6553500ms".
                get { return (this.getField(mCompATimer) * 100).ToString() + "ms"; }
                set
                {
                    double nValue = 0;
                    // Text that still fails to parse after getNumericSubstring leaves the field
                    // unchanged, so a bad entry is ignored instead of zeroing the timer.
                    if (double.TryParse(this.getNumericSubstring(value), out nValue))
                    {
                        // Dividing by 100.0 turns milliseconds back into steps, so "250ms" gives
                        // 2.5 before getMinMaxBitValue produces the int written to the 16-bit
                        // field; that helper decides how a fraction is resolved, so entering
                        // multiples of 100 ms avoids surprises.
                        int iValue = this.getMinMaxBitValue(nValue / 100.0, mCompATimer.NumBits);
                        this.setField(mCompATimer, iValue);
                    }
                }
            }
            /// <summary>
            /// Keys 4 and 5 go unused in block A, matching the reserved bits that sit between
            /// source and polarity and have no property.
            /// </summary>
            [VisualHint.SmartPropertyGrid.SortedProperty(3)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompSource.Current, "0x00 Output Current", eCompSource.Voltage, "0x01 Output Voltage")]
            public DataValue.eCompSource COMP_A_SOURCE
            {
                // A one-bit field holds only 0 or 1, and both are members of eCompSource, so the
                // cast yields Current or Voltage.
                get { return (DataValue.eCompSource)(int)this.getField(mCompASource); }
                // Casting the enum to int writes its numeric value, 0 for Current and 1 for
                // Voltage, into bit 32.
                set { this.setField(mCompASource, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(6)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompPolarity.Falling, "0x00 Falling threshold violations", eCompPolarity.Rising, "0x01 Rising threshold violations")]
            public DataValue.eCompPolarity COMP_A_POLARITY
            {
                // Polarity is bit 36; 0 maps to Falling and 1 to Rising.
                get { return (DataValue.eCompPolarity)(int)this.getField(mCompAPolarity); }
                set { this.setField(mCompAPolarity, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(7)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompIccMax.NoTrigger, "0x00 Do NOT trigger IccMaxAlert", eCompIccMax.Trigger, "0x01 Trigger IccMaxAlert")]
            public DataValue.eCompIccMax COMP_A_ICCMAX
            {
                // IccMax is bit 37, so setting Trigger writes 1 there and leaves the other
                // comparator bits to their own properties.
                get { return (DataValue.eCompIccMax)(int)this.getField(mCompAIccMax); }
                set { this.setField(mCompAIccMax, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(8)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompBlanking.NoBlank, "0x00 Do NOT blank comparator output", eCompBlanking.Blank, "0x01 Blank comparator output when rail's output is not settled")]
            public DataValue.eCompBlanking COMP_A_BLANKING
            {
                // Blanking is bit 38; 1 selects Blank, 0 selects NoBlank.
                get { return (DataValue.eCompBlanking)(int)this.getField(mCompABlanking); }
                set { this.setField(mCompABlanking, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(9)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompDelta.GND, "0x00 Threshold relative to GND", eCompDelta.Target, "0x01 Threshold relative to target output voltage")]
            public DataValue.eCompDelta COMP_A_DELTA
            {
                // Delta is bit 39; with Target (1) the threshold in bits 0–15 is relative to the
                // target output voltage rather than ground, so COMP_A_THRESHOLD has to be read
                // together with this setting.
                get { return (DataValue.eCompDelta)(int)this.getField(mCompADelta); }
                set { this.setField(mCompADelta, (int)value); }
            }

            [VisualHint.SmartPropertyGrid.SortedProperty(11)]
            public double COMP_B_THRESHOLD
            {
                // Same LINEAR11 handling as COMP_A_THRESHOLD, but on bits 40–55; COMP_B_DELTA
                // decides whether this value is relative to ground or to the target voltage.
                get { return this.getLinear11SignedField(mCompBThreshold); }
                set { this.setLinear11SignedField(mCompBThreshold, value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(12)]
            public string COMP_B_TIMER
            {
                // Same 100 ms scaling as COMP_A_TIMER, on bits 56–71; a stored 12 reads as
                // "1200ms".
                get { return (this.getField(mCompBTimer) * 100).ToString() + "ms"; }
                set
                {
                    double nValue = 0;
                    // A failed parse leaves bits 56–71 as they were.
                    if (double.TryParse(this.getNumericSubstring(value), out nValue))
                    {
                        // mCompBTimer.NumBits is used here, not A's, so each timer is limited by
                        // its own definition.
                        int iValue = this.getMinMaxBitValue(nValue / 100.0, mCompBTimer.NumBits);
                        this.setField(mCompBTimer, iValue);
                    }
                }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(13)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompSource.Current, "0x00 Output Current", eCompSource.Voltage, "0x01 Output Voltage")]
            public DataValue.eCompSource COMP_B_SOURCE
            {
                // Source for B is bit 72; 0 is Current and 1 is Voltage.
                get { return (DataValue.eCompSource)(int)this.getField(mCompBSource); }
                set { this.setField(mCompBSource, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(16)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompPolarity.Falling, "0x00 Falling threshold violations", eCompPolarity.Rising, "0x01 Rising threshold violations")]
            public DataValue.eCompPolarity COMP_B_POLARITY
            {
                // Polarity for B is bit 76.
                get { return (DataValue.eCompPolarity)(int)this.getField(mCompBPolarity); }
                set { this.setField(mCompBPolarity, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(17)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompIccMax.NoTrigger, "0x00 Do NOT trigger IccMaxAlert", eCompIccMax.Trigger, "0x01 Trigger IccMaxAlert")]
            public DataValue.eCompIccMax COMP_B_ICCMAX
            {
                // IccMax for B is bit 77.
                get { return (DataValue.eCompIccMax)(int)this.getField(mCompBIccMax); }
                set { this.setField(mCompBIccMax, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(18)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompBlanking.NoBlank, "0x00 Do NOT blank comparator output", eCompBlanking.Blank, "0x01 Blank comparator output when rail's output is not settled")]
            public DataValue.eCompBlanking COMP_B_BLANKING
            {
                // Blanking for B is bit 78.
                get { return (DataValue.eCompBlanking)(int)this.getField(mCompBBlanking); }
                set { this.setField(mCompBBlanking, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(19)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompDelta.GND, "0x00 Threshold relative to GND", eCompDelta.Target, "0x01 Threshold relative to target output voltage")]
            public DataValue.eCompDelta COMP_B_DELTA
            {
                // Delta for B is bit 79, the last bit of block B; it sets the reference for
                // COMP_B_THRESHOLD.
                get { return (DataValue.eCompDelta)(int)this.getField(mCompBDelta); }
                set { this.setField(mCompBDelta, (int)value); }
            }

            [VisualHint.SmartPropertyGrid.SortedProperty(21)]
            public double COMP_C_THRESHOLD
            {
                // C's threshold uses the same LINEAR11 conversion on bits 80–95.
                get { return this.getLinear11SignedField(mCompCThreshold); }
                set { this.setLinear11SignedField(mCompCThreshold, value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(22)]
            public string COMP_C_TIMER
            {
                // C's timer is bits 96–111, still in 100 ms steps; a stored 1 reads as "100ms".
                get { return (this.getField(mCompCTimer) * 100).ToString() + "ms"; }
                set
                {
                    double nValue = 0;
                    // Unparseable text leaves bits 96–111 untouched.
                    if (double.TryParse(this.getNumericSubstring(value), out nValue))
                    {
                        // "1500ms" becomes 15 steps here before being written.
                        int iValue = this.getMinMaxBitValue(nValue / 100.0, mCompCTimer.NumBits);
                        this.setField(mCompCTimer, iValue);
                    }
                }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(23)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompSource.Current, "0x00 Output Current", eCompSource.Voltage, "0x01 Output Voltage")]
            public DataValue.eCompSource COMP_C_SOURCE
            {
                // Source for C is bit 112.
                get { return (DataValue.eCompSource)(int)this.getField(mCompCSource); }
                set { this.setField(mCompCSource, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(26)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompPolarity.Falling, "0x00 Falling threshold violations", eCompPolarity.Rising, "0x01 Rising threshold violations")]
            public DataValue.eCompPolarity COMP_C_POLARITY
            {
                // Polarity for C is bit 116.
                get { return (DataValue.eCompPolarity)(int)this.getField(mCompCPolarity); }
                set { this.setField(mCompCPolarity, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(27)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompIccMax.NoTrigger, "0x00 Do NOT trigger IccMaxAlert", eCompIccMax.Trigger, "0x01 Trigger IccMaxAlert")]
            public DataValue.eCompIccMax COMP_C_ICCMAX
            {
                // IccMax for C is bit 117.
                get { return (DataValue.eCompIccMax)(int)this.getField(mCompCIccMax); }
                set { this.setField(mCompCIccMax, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(28)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompBlanking.NoBlank, "0x00 Do NOT blank comparator output", eCompBlanking.Blank, "0x01 Blank comparator output when rail's output is not settled")]
            public DataValue.eCompBlanking COMP_C_BLANKING
            {
                // Blanking for C is bit 118.
                get { return (DataValue.eCompBlanking)(int)this.getField(mCompCBlanking); }
                set { this.setField(mCompCBlanking, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(29)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompDelta.GND, "0x00 Threshold relative to GND", eCompDelta.Target, "0x01 Threshold relative to target output voltage")]
            public DataValue.eCompDelta COMP_C_DELTA
            {
                // Delta for C is bit 119, which closes block C and sets the reference for
                // COMP_C_THRESHOLD.
                get { return (DataValue.eCompDelta)(int)this.getField(mCompCDelta); }
                set { this.setField(mCompCDelta, (int)value); }
            }

            [VisualHint.SmartPropertyGrid.SortedProperty(31)]
            public double COMP_D_THRESHOLD
            {
                // D's threshold uses the same LINEAR11 conversion on bits 120–135.
                get { return this.getLinear11SignedField(mCompDThreshold); }
                set { this.setLinear11SignedField(mCompDThreshold, value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(32)]
            public string COMP_D_TIMER
            {
                // D's timer is bits 136–151; a stored 0 reads as "0ms".
                get { return (this.getField(mCompDTimer) * 100).ToString() + "ms"; }
                set
                {
                    double nValue = 0;
                    // As in the other timers, a value that does not parse changes nothing.
                    if (double.TryParse(this.getNumericSubstring(value), out nValue))
                    {
                        // "700ms" becomes 7 steps here, written to bits 136–151.
                        int iValue = this.getMinMaxBitValue(nValue / 100.0, mCompDTimer.NumBits);
                        this.setField(mCompDTimer, iValue);
                    }
                }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(33)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompSource.Current, "0x00 Output Current", eCompSource.Voltage, "0x01 Output Voltage")]
            public DataValue.eCompSource COMP_D_SOURCE
            {
                // Source for D is bit 152.
                get { return (DataValue.eCompSource)(int)this.getField(mCompDSource); }
                set { this.setField(mCompDSource, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(36)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompPolarity.Falling, "0x00 Falling threshold violations", eCompPolarity.Rising, "0x01 Rising threshold violations")]
            public DataValue.eCompPolarity COMP_D_POLARITY
            {
                // Polarity for D is bit 156.
                get { return (DataValue.eCompPolarity)(int)this.getField(mCompDPolarity); }
                set { this.setField(mCompDPolarity, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(37)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompIccMax.NoTrigger, "0x00 Do NOT trigger IccMaxAlert", eCompIccMax.Trigger, "0x01 Trigger IccMaxAlert")]
            public DataValue.eCompIccMax COMP_D_ICCMAX
            {
                // IccMax for D is bit 157.
                get { return (DataValue.eCompIccMax)(int)this.getField(mCompDIccMax); }
                set { this.setField(mCompDIccMax, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(38)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompBlanking.NoBlank, "0x00 Do NOT blank comparator output", eCompBlanking.Blank, "0x01 Blank comparator output when rail's output is not settled")]
            public DataValue.eCompBlanking COMP_D_BLANKING
            {
                // Blanking for D is bit 158.
                get { return (DataValue.eCompBlanking)(int)this.getField(mCompDBlanking); }
                set { this.setField(mCompDBlanking, (int)value); }
            }
            [VisualHint.SmartPropertyGrid.SortedProperty(39)]
            [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
            [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
            [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eCompDelta.GND, "0x00 Threshold relative to GND", eCompDelta.Target, "0x01 Threshold relative to target output voltage")]
            public DataValue.eCompDelta COMP_D_DELTA
            {
                // Delta for D is bit 159, the highest bit in the 160-bit layout, and sets the
                // reference for COMP_D_THRESHOLD.
                get { return (DataValue.eCompDelta)(int)this.getField(mCompDDelta); }
                set { this.setField(mCompDDelta, (int)value); }
            }
        }
    }
    //----MFR_DEBUG_DRAVELIO---END
}
