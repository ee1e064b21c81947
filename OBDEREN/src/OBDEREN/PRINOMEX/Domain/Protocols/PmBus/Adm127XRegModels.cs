/*
 * Models Adm127x PMBus registers for a property grid and works out how their raw readings are
 * scaled. The device-configuration model shows the bits of one register word as typed properties.
 * Each property reads and writes dataValue through a static FieldDef. The static helpers branch on
 * the device type in IWorkingModes and read the current raw values of the PMON_CONTROL,
 * PMON_CONFIG_WORD, PMON_CONFIG_BYTE and DEVICE_CONFIG_WORD registers. From these they report
 * which readings are enabled, the conversion time, and the m, b and R coefficients. The four
 * direct-format models forward those coefficients, so their scaling follows the current
 * configuration values each time a coefficient is read.
 */
using System;
using System.ComponentModel;

using Linear.Common.Interfaces;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Splits the device-configuration word into named bit fields, so the property grid can edit
    /// each bit or bit pair on its own while every field shares one dataValue.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Adm1278DeviceConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null pair gives the base a null register name, but the field list is still built,
        /// because calcFields runs before the base constructor body.
        /// </summary>
        public Adm1278DeviceConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Filled again by every constructor call; it always holds the same nine definitions, in
        /// the same order as the array passed to the base.
        /// </summary>
        static FieldDef[] _FieldDefs;
        #region FieldDef for all fields in this register

        /// <summary>
        /// Read as (top bit, width), the definitions cover bits 11 down to 0 with no gap or
        /// overlap. For example (9,2) covers bits 9..8, (7,1) covers bit 7 and (6,2) covers bits
        /// 6..5. Bit 10 here is the same bit that HystIsPower tests as mask 0x400.
        /// </summary>
        static FieldDef fldFHDis = new FieldDef(11, 1);
        static FieldDef fldPwrHyst = new FieldDef(10, 1);
        static FieldDef fldGpo2Mode = new FieldDef(9, 2);
        static FieldDef fldGpo2Invert = new FieldDef(7, 1);
        static FieldDef fldGpo1Mode = new FieldDef(6, 2);
        static FieldDef fldGpo1Invert = new FieldDef(4, 1);
        static FieldDef fldOcTripSelect = new FieldDef(3, 2);
        static FieldDef fldOcRetryDis = new FieldDef(1, 1);
        static FieldDef fldOcFiltSelect = new FieldDef(0, 1);

        /// <summary>
        /// Static so that it can be called inside the base-constructor argument list, where
        /// instance members are not yet usable.
        /// </summary>
        static FieldDef[] calcFields()
        {
            _FieldDefs = new FieldDef[]{ fldFHDis, fldPwrHyst, fldGpo2Mode, 
                                         fldGpo2Invert, fldGpo1Mode, fldGpo1Invert, 
                                         fldOcTripSelect, fldOcRetryDis, fldOcFiltSelect};
           return _FieldDefs;
        }

        #endregion

        #region SmartPropertyGrid Visible Field Properties

        /// <summary>
        /// SortedProperty numbers set the display order and run from 4 to 13, with 11 unused. Each
        /// getter and setter works directly on dataValue, so a change is at once visible to every
        /// other field property.
        /// </summary>
        [PropertyFeel("checkbox")]
        [SortedProperty(4)]
        [PropertyValueDisplayedAs("(1\'b 1) FET health checks DISABLED",
                                   "(1\'b 0) FET health checks ENABLED")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool FHDIS { get => fldFHDis.GetValueAsBool(dataValue); set => fldFHDis.SetValueAsBool(dataValue, value); }

        /// <summary>
        /// The pair list maps false to the current-hysteresis text and true to the power-hysteresis
        /// text, so the radio buttons show both states of the single bit 10.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(5)]
        [PropertyValueDisplayedAs(true, new object[] { false, "(1\'b 0) CURRENT hysteresis mode",
                                  true, "(1\'b 1) POWER hysteresis mode" })]
        public bool PWR_HYST_EN { get => fldPwrHyst.GetValueAsBool(dataValue); set => fldPwrHyst.SetValueAsBool(dataValue, value); }

        /// <summary>
        /// Each member's numeric value equals the two-bit code stored in bits 9..8; for example
        /// Comparator (3) is written as binary 11.
        /// </summary>
        public enum eGpo2Mode
        {
            [PropertyValueDisplayedAs("(2\'b 00) GPO2 is configured to generate SMBAlerts")]
            Default = 0,
            [PropertyValueDisplayedAs("(2\'b 01) GPO2 can be used as a general purpose digital output pin (use GPO2_INVERT bit to change output state)")]
            GPO2 = 0x01,
            [PropertyValueDisplayedAs("(2\'b 10) Reserved")]
            Reserved = 0x02,
            [PropertyValueDisplayedAs("(2\'b 11) Digital comparator mode (the output pin now reflects the live status of the warning or fault bit)")]
            Comparator = 0x3
        }

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(6)]
        public eGpo2Mode GPO2_MODE
        {
            // The enum is cast from the two-bit field value and back, so all four codes, including
            // Reserved, round-trip.
            get { return fldGpo2Mode.GetValueAsEnum<eGpo2Mode>(dataValue); }
            set { fldGpo2Mode.SetValueAsEnum<eGpo2Mode>(dataValue, value); }
        }


        [PropertyFeel("checkbox")]
        [SortedProperty(7)]
        [PropertyValueDisplayedAs("(1\'b 1) In SMBAlert mode, the output IS inverted, and active HIGH -- in GPO mode, the output is set HIGH",
                                   "(1\'b 0) In SMBAlert mode, the output is NOT inverted, and active LOW -- in GPO mode, the output is set LOW")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPO2_INVERT { get => fldGpo2Invert.GetValueAsBool(dataValue); set => fldGpo2Invert.SetValueAsBool(dataValue, value); }

        /// <summary>
        /// Same code layout as eGpo2Mode, but stored in bits 6..5.
        /// </summary>
        public enum eGpo1Mode
        {
            [PropertyValueDisplayedAs("(2\'b 00) GPO1 is configured to generate SMBAlerts")]
            Default = 0,
            [PropertyValueDisplayedAs("(2\'b 01) GPO1 can be used as a general purpose digital output pin (use GPO1_INVERT bit to change output state)")]
            GPO1 = 0x1,
            [PropertyValueDisplayedAs("(2\'b 10) Reserved")]
            Reserved = 0x2,
            [PropertyValueDisplayedAs("(2\'b 11) Digital comparator mode (the output pin now reflects the live status of the warning or fault bit)")]
            Comparator = 0x3
        }

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(8)]
        public eGpo1Mode GPO1_MODE
        {
            get { return fldGpo1Mode.GetValueAsEnum<eGpo1Mode>(dataValue); }
            set { fldGpo1Mode.SetValueAsEnum<eGpo1Mode>(dataValue, value); }
        }

        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1\'b 1) In SMBAlert mode, the output IS inverted, and active HIGH -- in GPO mode, the output is set HIGH",
                                     "(1\'b 0) In SMBAlert mode, the output is NOT inverted, and active LOW -- in GPO mode, the output is set LOW")]
        [PropertyFeel("checkbox")]
        public bool GPO1_INVERT { get => fldGpo1Invert.GetValueAsBool(dataValue); set => fldGpo1Invert.SetValueAsBool(dataValue, value); }


        /// <summary>
        /// Values 0 to 3 map to the 125%, 150%, 200% and 225% severe-overcurrent thresholds held in
        /// bits 3..2.
        /// </summary>
        public enum eOcTrip
        {
            [PropertyValueDisplayedAs("(2\'b 00) 125% for severe overcurrent threshold")]
            Percent125 = 0,
            [PropertyValueDisplayedAs("(2\'b 01) 150% for severe overcurrent threshold")]
            Percent150 = 0x01,
            [PropertyValueDisplayedAs("(2\'b 10) 200% for severe overcurrent threshold")]
            Percent200 = 0x02,
            [PropertyValueDisplayedAs("(2\'b 11) 225% for severe overcurrent threshold")]
            Percent225 = 0x3
        }

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(10)]
        public eOcTrip OC_TRIP_SELECT
        {
            get => fldOcTripSelect.GetValueAsEnum<eOcTrip>(dataValue);
            set => fldOcTripSelect.SetValueAsEnum<eOcTrip>(dataValue, value);
        }


        /// <summary>
        /// A true value, meaning bit 1 set, selects latch-off. A false value selects one immediate
        /// retry.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, new object[] { false, "(1\'b 0) Retry once immediately after severe overcurrent event",
                                     true, "(1\'b 1) Latch off after severe overcurrent event" })]
        [SortedProperty(12)]
        public bool OC_RETRY_DIS { get => fldOcRetryDis.GetValueAsBool(dataValue); set => fldOcRetryDis.SetValueAsBool(dataValue, value); }


        /// <summary>
        /// Bit 0 picks the severe-overcurrent filter time: false gives 200 ns and true gives 900
        /// ns.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, new object[] { false, "(1\'b 0) 200 ns (severe overcurrent filter select)",
                                     true, "(1\'b 1) 900 ns (severe overcurrent filter select)" })]
        [SortedProperty(13)]
        public bool OC_FILT_SELECT { get => fldOcFiltSelect.GetValueAsBool(dataValue); set => fldOcFiltSelect.SetValueAsBool(dataValue, value); }

        #endregion

        #region Passthrus as determined/needed
        /// <summary>
        /// Returns the same empty text whatever dataValue holds, so no summary string is built from
        /// the fields.
        /// </summary>
        public override string ValueString => string.Format("");
        #endregion
    }

    /// <summary>
    /// Each query reads the current raw value of a configuration register through IWorkingModes.
    /// When the device type does not match, or the register pair is missing, it falls back to a
    /// fixed default.
    /// </summary>
    public static class Adm127Xhelpers
    {
        public static bool Is1272(FieldValuePair.IWorkingModes workingModes) { return workingModes.MfrAndRev.MfrType == eMfrType.Adm1272; }
        public static bool Is1273(FieldValuePair.IWorkingModes workingModes) { return workingModes.MfrAndRev.MfrType == eMfrType.Adm1273; }
        public static bool Is1275(FieldValuePair.IWorkingModes workingModes) { return workingModes.MfrAndRev.MfrType == eMfrType.Adm1275; }
        public static bool Is1276(FieldValuePair.IWorkingModes workingModes) { return workingModes.MfrAndRev.MfrType == eMfrType.Adm1276; }
        public static bool Is1278(FieldValuePair.IWorkingModes workingModes) { return workingModes.MfrAndRev.MfrType == eMfrType.Adm1278; }
        public static bool Is1281(FieldValuePair.IWorkingModes workingModes) { return workingModes.MfrAndRev.MfrType == eMfrType.Adm1281; }
        /// <summary>
        /// Only the 1272/1273 (word register) and the 1275/1276 (byte register) are checked. Any
        /// other type leaves fvp null and returns false.
        /// </summary>
        public static bool IsHighVoltageRange(FieldValuePair.IWorkingModes workingModes)
        {
            FieldValuePair fvp = null;

            if (Is1272(workingModes) || Is1273(workingModes))
            {
                fvp = workingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONFIG_WORD.Name);
            }
            else if (Is1275(workingModes) || Is1276(workingModes))
            {
                fvp = workingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONFIG_BYTE.Name);
            }

            // Bit 5 (0x20) of the chosen PMON_CONFIG register selects the high range; for example
            // a raw value of 0x0030 returns true.
            if (fvp != null && (fvp.CurrentValue.RawUShortVal & 0x20) == 0x20)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only the 1272/1273 can report the 30 mV sense range, taken from bit 0 of
        /// PMON_CONFIG_WORD.
        /// </summary>
        public static bool Is30mV(FieldValuePair.IWorkingModes workingModes)
        {

            if (Is1272(workingModes) || Is1273(workingModes))
            {
                var fvp = workingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONFIG_WORD.Name);
                if (fvp != null && (fvp.CurrentValue.RawUShortVal & 0x1) == 0x1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads bit 10 of DEVICE_CONFIG_WORD, the same bit as PWR_HYST_EN, for the four
        /// word-configured types. The 1275/1276 always give false.
        /// </summary>
        public static bool HystIsPower(FieldValuePair.IWorkingModes workingModes)
        {
            if (Is1272(workingModes) || Is1273(workingModes) ||
                Is1278(workingModes) || Is1281(workingModes))
            {
                var fvp = workingModes.GetFieldValuePair(CltPmbusCommand.DEVICE_CONFIG_WORD.Name);
                if (fvp != null)
                {
                    return (fvp.CurrentValue.RawUShortVal & 0x400) == 0x400;
                }
            }

            return false;
        }

       

        /// <summary>
        /// Takes a one-bit reading mask: 0x2 for VOUT, 0x4 for VIN or 0x8 for TEMP. It is true only
        /// when bit 0 of PMON_CONTROL is set and the device-specific PMON_CONFIG bits enable that
        /// reading.
        /// </summary>
        static bool ItemEnabled(FieldValuePair.IWorkingModes workingModes, ushort item)
        {
            var fvp = workingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONTROL.Name);
            if (fvp != null)
            {
                var val = fvp.CurrentValue.RawUShortVal;

                if ((val & 0x1) == 0x1)
                {
                    if (Is1272(workingModes) || Is1273(workingModes) ||
                        Is1278(workingModes) || Is1281(workingModes))
                    {
                        fvp = workingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONFIG_WORD.Name);
                        if (fvp != null)
                        {
                            val = fvp.CurrentValue.RawUShortVal;

                            // For word devices, bit 4 must be set along with the item bit itself;
                            // for example a raw value of 0x14 enables VIN (0x4) but not VOUT
                            // (0x2).
                            if ((val & 0x10) == 0x10 && (val & item) == item)
                            {
                                return true;
                            }
                        }
                    }
                    else if (Is1275(workingModes) || Is1276(workingModes))
                    {
                        fvp = workingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONFIG_BYTE.Name);
                        if (fvp != null)
                        {
                            val = fvp.CurrentValue.RawUShortVal;

                            // For byte devices, bit 7 must be set, and the item bit is not tested.
                            // Bit 6 decides instead, which is why TEMP (0x8) can never pass here.
                            if ((val & 0x80) == 0x80)
                            {
                                if (Is1275(workingModes))
                                {
                                    // On the 1275, bit 6 turns the reading over from VIN to VOUT,
                                    // so only one of the two is ever reported enabled.
                                    if ((val & 0x40) == 0x40)
                                    {
                                        if (item == 0x2)
                                        {
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        if (item == 0x4)
                                        {
                                            return true;
                                        }
                                    }
                                }
                                else if (Is1276(workingModes))
                                {
                                    // On the 1276, VIN is always on once bit 7 is set, and VOUT is
                                    // added when bit 6 is set.
                                    if (item == 0x4)
                                    {
                                        return true;
                                    }
                                    else if ((val & 0x40) == 0x40 && item == 0x2)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The early false for the 1275/1276 matches ItemEnabled, which has no TEMP case for byte
        /// devices.
        /// </summary>
        public static bool TEMP_Enabled(FieldValuePair.IWorkingModes workingModes)
        {
            if (Is1275(workingModes) || Is1276(workingModes))
            {
                return false;
            }

            return ItemEnabled(workingModes, 0x8);
        }

        public static bool VIN_Enabled(FieldValuePair.IWorkingModes workingModes)
        {
            return ItemEnabled(workingModes, 0x4);
        }

        public static bool VOUT_Enabled(FieldValuePair.IWorkingModes workingModes)
        {
            return ItemEnabled(workingModes, 0x2);
        }

        /// <summary>
        /// Builds the conversion time in milliseconds from the configuration bits and returns it in
        /// seconds. When PMON_CONTROL is missing or bit 0 is clear, it gives 144 ms, which is 0.144
        /// s.
        /// </summary>
        public static double TconvMS(FieldValuePair.IWorkingModes workingModes)
        {
            double convMS = 144;

            var fvp = workingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONTROL.Name);
            if (fvp != null)
            {
                var val = fvp.CurrentValue.RawUShortVal;

                if ((val & 0x1) == 0x1)
                {
                    if (Is1272(workingModes) || Is1273(workingModes) ||
                        Is1278(workingModes) || Is1281(workingModes))
                    {
                        fvp = workingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONFIG_WORD.Name);
                        if (fvp != null)
                        {
                            val = fvp.CurrentValue.RawUShortVal;

                            if ((val & 0x10) == 0x10)
                            {
                                // Each of bits 1 and 2 adds one extra time, and bit 3 scales the
                                // total. For example a 1278 with bits 1 to 3 set gives
                                // (144+64+64)×(1+64/6000) ≈ 274.9 ms.
                                double extetn = (Is1272(workingModes) || Is1273(workingModes)) ? 78.0 : 64.0;

                                if ((val & 0x2) == 0x2)
                                {
                                    convMS += extetn;
                                }

                                if ((val & 0x4) == 0x4)
                                {
                                    convMS += extetn;
                                }

                                if ((val & 0x8) == 0x8)
                                {
                                    convMS *= (1.0 + (extetn / 6000.0));
                                }
                            }
                        }
                    }
                    else if (Is1275(workingModes) || Is1276(workingModes))
                    {
                        fvp = workingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONFIG_BYTE.Name);
                        if (fvp != null)
                        {
                            val = fvp.CurrentValue.RawUShortVal;

                            if ((val & 0x80) == 0x80)
                            {
                                if (Is1275(workingModes))
                                {
                                    convMS = 250;
                                }
                                else if ((val & 0x40) == 0x40)
                                {
                                    convMS = 360;
                                }
                                else
                                {
                                    convMS = 237;
                                }
                            }

                            // The low three bits are a power-of-two averaging count, applied
                            // whether or not bit 7 is set. For example a 1276 with bits 7 and 6
                            // set and avg 3 gives 360×8 = 2880 ms.
                            var avg = (val & 0x7);

                            if (avg > 0)
                            {
                                convMS *= Math.Pow(2, avg);
                            }
                        }
                    }
                }
            }

            // The division turns milliseconds into seconds: 2880 ms becomes 2.88.
            return convMS / 1000.0;
        }

        /// <summary>
        /// These coefficients are named after the PMBus direct format, Y = (m·X + b)·10^R. The
        /// 1278, the 1281 and any other type use 19599 for m, with R = −2 from R_Voltage.
        /// </summary>
        public static double M_Voltage(FieldValuePair.IWorkingModes workingModes)
        {
            double m = 19599;

            if (Is1272(workingModes) || Is1273(workingModes))
            {
                m = IsHighVoltageRange(workingModes) ? 4062 : 6770;
            }
            else if (Is1275(workingModes) || Is1276(workingModes))
            {
                m = IsHighVoltageRange(workingModes) ? 19199 : 6720;
            }

            return m;
        }

        public static short B_Voltage(FieldValuePair.IWorkingModes workingModes)
        {
            return 0;
        }

        /// <summary>
        /// Only the low range on a 1275/1276 gives −1. Every other case, including the high range
        /// and all other types, gives −2.
        /// </summary>
        public static sbyte R_Voltage(FieldValuePair.IWorkingModes workingModes)
        {
            if (Is1275(workingModes) || Is1276(workingModes))
            {
                if (!IsHighVoltageRange(workingModes))
                {
                    return -1;
                }
            }

            return -2;
        }

        /// <summary>
        /// The device-specific m is scaled by HSRSenseValue × 1000. For example a default-type m of
        /// 800 with HSRSenseValue 0.002 gives 1600.
        /// </summary>
        public static double M_Current(FieldValuePair.IWorkingModes workingModes)
        {
            double m = 800;

            if (Is1272(workingModes) || Is1273(workingModes))
            {
                m = Is30mV(workingModes) ? 663 : 1326;
            }
            else if (Is1275(workingModes) || Is1276(workingModes))
            {
                m = 807;
            }

            return m * workingModes.HSRSenseValue * 1000;
        }

        /// <summary>
        /// The 1272/1273 use an offset of 20480; every other type uses 20475.
        /// </summary>
        public static short B_Current(FieldValuePair.IWorkingModes workingModes)
        {
            return (Is1272(workingModes) || Is1273(workingModes)) ? (short)20480 : (short)20475;
        }

        public static sbyte R_Current(FieldValuePair.IWorkingModes workingModes)
        {
            return -1;
        }

        /// <summary>
        /// Like M_Current, the chosen m is multiplied by HSRSenseValue × 1000. For the 1272/1273
        /// both the voltage range and the 30 mV setting take part in the choice.
        /// </summary>
        public static double M_Power(FieldValuePair.IWorkingModes workingModes)
        {
            double m = 6123;

            if (Is1272(workingModes) || Is1273(workingModes))
            {
                if (IsHighVoltageRange(workingModes))
                {
                    m = Is30mV(workingModes) ? 10535 : 21071;
                }
                else
                {
                    m = Is30mV(workingModes) ? 17561 : 3512;
                }
            }
            else if (Is1275(workingModes) || Is1276(workingModes))
            {
                m = IsHighVoltageRange(workingModes) ? 6043 : 2115;
            }

            return m * workingModes.HSRSenseValue * 1000;
        }

        public static short B_Power(FieldValuePair.IWorkingModes workingModes)
        {
            return 0;
        }

        /// <summary>
        /// On the 1272/1273, the high range or the 30 mV setting gives −3, so a 1272 in low range
        /// at 60 mV stays at −2.
        /// </summary>
        public static sbyte R_Power(FieldValuePair.IWorkingModes workingModes)
        {
            if (Is1272(workingModes) || Is1273(workingModes))
            {
                if (IsHighVoltageRange(workingModes) || Is30mV(workingModes))
                {
                    return -3;
                }
            }
            else if (Is1275(workingModes) || Is1276(workingModes))
            {
                if (!IsHighVoltageRange(workingModes))
                {
                    return -1;
                }
            }

            return -2;
        }
    }

    /// <summary>
    /// Uses fixed coefficients m = 42 and R = −1. Only the offset b depends on the device type, and
    /// it is looked up through _fvp each time it is read.
    /// </summary>
    [TypeConverter(typeof(TempConverter))]
    
    public class Adm127XTempRegModel : PmBusDirectRegModel
    {

        public Adm127XTempRegModel(FieldValuePair fvp)
       :base(fvp) { }

        protected override double m => 42;

        protected override sbyte R => -1;

        protected override short b => (short)((Adm127Xhelpers.Is1272(_fvp.WorkingModes) || Adm127Xhelpers.Is1273(_fvp.WorkingModes)) ? 31871 : 31880);
    }

    [TypeConverter(typeof(VinConverter))]
    
    public class Adm127XVoltageRegModel : PmBusDirectRegModel
    {
        public Adm127XVoltageRegModel(FieldValuePair fvp)
       :base(fvp) { }

        /// <summary>
        /// These coefficient properties are evaluated on every access, so a change to PMON_CONFIG
        /// changes the scaling with no need to rebuild the model.
        /// </summary>
        protected override double m => Adm127Xhelpers.M_Voltage(_fvp.WorkingModes);

        protected override short b => Adm127Xhelpers.B_Voltage(_fvp.WorkingModes);

        protected override sbyte R => Adm127Xhelpers.R_Voltage(_fvp.WorkingModes);
    }

    [TypeConverter(typeof(CurrentConverter))]
    
    public class Adm127XCurrentRegModel : PmBusDirectRegModel
    {
        public Adm127XCurrentRegModel(FieldValuePair fvp)
       :base(fvp) { }

        protected override double m => Adm127Xhelpers.M_Current(_fvp.WorkingModes);

        protected override short b => Adm127Xhelpers.B_Current(_fvp.WorkingModes);

        protected override sbyte R => Adm127Xhelpers.R_Current(_fvp.WorkingModes);
    }

    [TypeConverter(typeof(PowerConverter))]
    
    public class Adm127XPowerRegModel : PmBusDirectRegModel
    {
        public Adm127XPowerRegModel(FieldValuePair fvp)
       :base(fvp) { }

        protected override double m => Adm127Xhelpers.M_Power(_fvp.WorkingModes);

        protected override short b => Adm127Xhelpers.B_Power(_fvp.WorkingModes);

        protected override sbyte R => Adm127Xhelpers.R_Power(_fvp.WorkingModes);
    }
}
