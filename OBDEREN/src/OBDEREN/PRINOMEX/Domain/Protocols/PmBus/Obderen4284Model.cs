/*
 * Models four kinds of manufacturer register for display and editing in a property grid: a status
 * byte of eight one-bit flags, an alarm-threshold byte shown as amps or volts, a tick counter, and
 * direct-format readings shown as volts or amps. The bit-field models build static field
 * definitions in their static constructors and hand them to the base constructor through
 * calcFields; the getters and setters then read and write bits of the shared dataValue. The alarm
 * and current models scale by the sense-resistor value from the FieldValuePair's working modes, so
 * their results change whenever that setting changes. The tick counter has no fields and asks a
 * converter for its values on every read, and the direct models supply only m, b and unit to a
 * common signed base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;
using System.Drawing.Design;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    //*************************************************************************
    #region -- Obderen4284 Manufacturer SYSTEM_STATUS Byte Register Model --

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284SystemStatusRegModel : RegisterModelBase
    {
        /// <summary>
        /// The register name comes from the PMBus command of the pair; a null pair passes a null
        /// name and a null pair to the base instead of throwing here.
        /// </summary>
        public Obderen4284SystemStatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// The raw register in hex digits, without a prefix.
        /// </summary>
        private string DataValueHexString
        {
            // "X2" gives at least two uppercase hex digits, so a raw value of 0x0A becomes "0A"
            // rather than "A"; larger values simply get more digits.
            get { return dataValue.RawULongVal.ToString("X2"); }
        }

        public override ulong VerificationMask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0xFFFF; }
        }

        /// <summary>
        /// Holds the same array that calcFields returns to the base constructor.
        /// </summary>
        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// Each flag property is disabled in the grid and shown as a checkbox with the two captions
        /// given; the SortedProperty numbers 2 to 9 fix the display order, and each getter or
        /// setter reads or writes just its own bit of dataValue.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.SortedProperty(2)]

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) FET Commanded On", "(1'b 0) FET Commanded Off")]
        [PropertyFeel("checkbox")]

        public bool ON_STATUS { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldOnStatus.GetValueAsBool(dataValue); } 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldOnStatus.SetValueAsBool(dataValue, value); } 
        }

        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) ENB Pin is High", "(1'b 0) ENB Pin is Low")]
        [PropertyFeel("checkbox")]

        public bool ENB {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldEnbStatus.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldEnbStatus.SetValueAsBool(dataValue, value); }
        }

        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.SortedProperty(4)]

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) GATE2 Pin is High", "(1'b 0) GATE2 Pin is Low")]
        [PropertyFeel("checkbox")]

        public bool GATE2_HIGH {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldGate2High.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldGate2High.SetValueAsBool(dataValue, value); }
        }

        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.SortedProperty(5)]

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) GATE1 Pin is High", "(1'b 0) GATE1 Pin is Low")]
        [PropertyFeel("checkbox")]

        public bool GATE1_HIGH {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldGate1High.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldGate1High.SetValueAsBool(dataValue, value); }
        }

        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.SortedProperty(6)]

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) CBTMR Pin is High", "(1'b 0) CBTMR Pin is Low")]
        [PropertyFeel("checkbox")]

        public bool CBTMR_LOW {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldCbtmrLow.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldCbtmrLow.SetValueAsBool(dataValue, value); }
        }

        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.SortedProperty(7)]

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) EEPROM is being Written", "(1'b 0) EEPROM Writing is Completed")]
        [PropertyFeel("checkbox")]

        public bool EEPROM_BUSY {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldEepromBusy.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldEepromBusy.SetValueAsBool(dataValue, value); }
        }

        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.SortedProperty(8)]

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Power Good Condition Met", "(1'b 0) Power Good Condition Not Met")]
        [PropertyFeel("checkbox")]

        public bool PG_STATUS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldPgStatus.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldPgStatus.SetValueAsBool(dataValue, value); }
        }

        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.SortedProperty(9)]

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Mode 1 Enabled", "(1'b 0) Mode 1 Disabled")]
        [PropertyFeel("checkbox")]

        public bool MODE1 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldMode1.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldMode1.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// With ON_STATUS (bit 7) and PG_STATUS (bit 1) set and all other flags clear, the raw
        /// value is 0x80 + 0x02, so this returns "0x82".
        /// </summary>
        public override string ValueString
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("0x{0}", DataValueHexString);
            }
        }


        /// <summary>
        /// Runs as an argument to the base constructor, after the static constructor has run, which
        /// C# guarantees happens before the first instance is built; that is why the field
        /// definitions are already non-null here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            FieldDef[] defs = new FieldDef[]
                { 
                fieldOnStatus,
                fieldEnbStatus,
                fieldGate2High,
                fieldGate1High,
                fieldCbtmrLow,
                fieldEepromBusy,
                fieldPgStatus,
                fieldMode1,
                };

            return (_fieldDefs = defs);
        }

        /// <summary>
        /// Shared by every instance and set once in the static constructor; being protected,
        /// derived classes can reuse the same bit positions.
        /// </summary>
        protected static FieldDef fieldOnStatus;
        protected static FieldDef fieldEnbStatus;
        protected static FieldDef fieldGate2High;
        protected static FieldDef fieldGate1High;
        protected static FieldDef fieldCbtmrLow;
        protected static FieldDef fieldEepromBusy;
        protected static FieldDef fieldPgStatus;
        protected static FieldDef fieldMode1;

        /// <summary>
        /// Maps the flags from bit 7 (ON_STATUS) down to bit 0 (MODE1), each one bit wide, so
        /// together the eight flags cover the whole byte with no gaps or overlaps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4284SystemStatusRegModel()
        {
            fieldOnStatus = new FieldDef( 7, 1 );
            fieldEnbStatus = new FieldDef( 6, 1 );
            fieldGate2High = new FieldDef( 5, 1 );
            fieldGate1High = new FieldDef( 4, 1 );
            fieldCbtmrLow = new FieldDef( 3, 1 );
            fieldEepromBusy = new FieldDef( 2, 1 );
            fieldPgStatus = new FieldDef( 1, 1 );
            fieldMode1 = new FieldDef( 0, 1 );
        }


        /// <summary>
        /// A new list is built on every read, so a caller that changes the returned list does not
        /// affect later reads.
        /// </summary>
        public override List<string> ExtraLtProdFields { 
            [MethodImpl(MethodImplOptions.NoInlining)]
           get { 
               return new List<string>{"hex_parm"}; } 
        }

    }

    #endregion -- Obderen4284 Manufacturer SYSTEM_STATUS Byte Register Model --
    //*************************************************************************

    //*************************************************************************
    #region -- Obderen4284 Manufacturer SENSE_ALARM Byte Register Model --

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284SenseAlarmRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// Unlike the other models, the register name is supplied by the caller rather than taken
        /// from the pair's command.
        /// </summary>
        public Obderen4284SenseAlarmRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }


        /// <summary>
        /// Reads the raw threshold byte and scales it through the sense resistor; this property and
        /// AlarmThresholdVolts share the same field, so setting either one changes the other.
        /// </summary>
        [DisplayName("Current Threshold (A)")]
        [Description("Alarm Threshold in Amps")]
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [TypeConverter(typeof(SciCurrentConverter3))]

        public double AlarmThresholdAmps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The threshold field spans all eight bits, so the cast to byte keeps the full
                // value.
                byte bVal = (byte)(_fieldThreshold.GetValue(dataValue));
                return bitsToCurrent(bVal);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // currentToBits clamps out-of-range amps to the nearest end of the byte range, so
                // entering too large a value saturates at 255 and never wraps.
                byte bVal = currentToBits(value);
                _fieldThreshold.SetValue(dataValue, bVal);
            }
        }

        /// <summary>
        /// Voltage view of the same byte: code times LSB_SIZE, with no sense-resistor term, so it
        /// does not depend on the working modes.
        /// </summary>
        [DisplayName("Voltage Threshold (V)")]
        [Description("Alarm Threshold in Volts")]
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [TypeConverter(typeof(SciVoltageConverter3))]

        public double AlarmThresholdVolts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                byte bVal = (byte)(_fieldThreshold.GetValue(dataValue));
                return bitsToVolts(bVal);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                byte bVal = voltsToBits(value);
                _fieldThreshold.SetValue(dataValue, bVal);
            }
        }

        /// <summary>
        /// Read-only display of the working modes' sense-resistor value, formatted by
        /// NumUtil.FormatNum with 2 and no unit text; it is the divisor used by the amp
        /// conversions.
        /// </summary>
        [DisplayName("RS (SENSE) Value")]
        [VisualHint.SmartPropertyGrid.SortedProperty(4)]

        [VisualHint.SmartPropertyGrid.PropertyDisable]

        public string RSenseValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}", 
                        NumUtil.FormatNum(_fvp.WorkingModes.HSRSenseValue, 2, ""));
            }
        }

        /// <summary>
        /// The summary value is the threshold in amps, formatted with 3 and no unit text.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}", NumUtil.FormatNum(AlarmThresholdAmps,3,""));
            }
        }

        /// <summary>
        /// Volts per code step; a full byte of 255 spans 0 to about 0.03264 V.
        /// </summary>
        protected float LSB_SIZE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 1.28e-4f; }
        }

        /// <summary>
        /// Treats the text as amps, not as a raw byte, and turns it into a clamped code; any
        /// exception from parsing or converting yields null instead of propagating.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override byte? ParseByteFrom(string strVal)
        {
            try
            {
                double d0 = NumUtil.ParseNum(strVal);

                byte? result = currentToBits(d0);
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// For code 100, 100 × 1.28e-4 = 0.0128 V; rounding to 9 decimals hides float noise from
        /// the single-precision LSB.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected double bitsToVolts(byte bVal)
        {
            double v = Math.Round(bVal * LSB_SIZE, 9);
            return v;
        }

        /// <summary>
        /// With an HSRSenseValue of 0.001, code 100 gives 0.0128 / 0.001 = 12.8 A, and code 255
        /// gives 32.64 A; the result is rounded to 3 decimals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected double bitsToCurrent(byte bVal)
        {
            double amp = Math.Round(bVal * LSB_SIZE / _fvp.WorkingModes.HSRSenseValue, 3);
            return amp;
        }

        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// The single threshold field makes up the whole register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            FieldDef[] defs = new FieldDef[1]
                { _fieldThreshold };

            return (_fieldDefs = defs);
        }
        /// <summary>
        /// Defines the threshold as the field at bit 7 with width 8, which covers the whole byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4284SenseAlarmRegModel()
        {
            _fieldThreshold = new FieldDef(7, 8);
        }

        private static FieldDef _fieldThreshold;

        /// <summary>
        /// Clamps the volts between the values for codes 0 and 255, then divides by LSB_SIZE; for
        /// example 0.01 V gives 78.125, which rounds to code 78.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte voltsToBits(double value)
        {
            double btm = bitsToVolts(0);
            double min = Math.Min(bitsToVolts(0xFF), value);
            min = Math.Max(btm, min);

            // Math.Round with no mode argument rounds halves to even, so an exact 78.5 would give
            // 78 and 79.5 would give 80.
            byte bVal = (byte)(Math.Round(min / LSB_SIZE));

            return bVal;
        }
        /// <summary>
        /// Clamps the amps to the range that codes 0 to 255 can express, using the same rounded
        /// bounds as bitsToCurrent, so the cast to byte below cannot overflow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte currentToBits(double value)
        {
            double btm = bitsToCurrent( 0 );
            double min = Math.Min(bitsToCurrent(0xFF), value);
            min = Math.Max(btm, min);

            // Inverse of bitsToCurrent: amps / LSB × sense value, so 12.8 A with an HSRSenseValue
            // of 0.001 gives 12.8 / 1.28e-4 × 0.001 = 100.
            byte bVal = (byte)(Math.Round(((min / LSB_SIZE) * _fvp.WorkingModes.HSRSenseValue)));

            return bVal;
        }
    }

    #endregion -- Obderen4284 Manufacturer SENSE_ALARM Byte Register Model --
    //*************************************************************************

    //*************************************************************************
    #region -- Obderen4284 Manufacturer TICK_COUNTER Long Register Model --

    [TypeConverter(typeof(HexFields4ByteRegConverter))]
    public class Obderen4284TickCounterRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// As with the status model, a null pair gives a null register name.
        /// </summary>
        public Obderen4284TickCounterRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _fieldDefs;

        /// <summary>
        /// Both read-only properties are recomputed from the pair on each read, so the grid shows
        /// current values without any caching here.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [VisualHint.SmartPropertyGrid.PropertyDisable]

        public string TICK_COUNT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format("{0}", tickCounts);  }
        }

        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public string ACCUMULATION_TIME {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format("{0}", timeInSeconds); }
        }

        public override string ValueString
        {
           [MethodImpl(MethodImplOptions.NoInlining)] 
           get
            {
                return string.Format("0x{0}, {1}", tickCounts, timeInSeconds);
            }
        }
 
        /// <summary>
        /// The tick count is worked out by CltObderen4284TickCounterConverter from the whole pair,
        /// not from bit fields of this model.
        /// </summary>
        protected ulong tickCounts
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                return CltObderen4284TickCounterConverter.GetTickCount(_fvp);
            }
        }

        /// <summary>
        /// The elapsed time likewise comes from the converter on every read.
        /// </summary>
        protected double timeInSeconds
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CltObderen4284TickCounterConverter.GetTimeinSeconds(_fvp);
            }
        }

        /// <summary>
        /// An empty array: this register exposes no bit fields, and all its values come through the
        /// converter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDefLong[] calcFields()
        {
            FieldDefLong[] defs = new FieldDefLong[0];
            return (_fieldDefs = defs);
        }
    }

    #endregion -- Obderen4284 Manufacturer TICK_COUNTER Long Register Model --
    //*************************************************************************

    //*************************************************************************
    #region -- Obderen4286 Register Model Base --

    public abstract class RegisterModelObderen4286DirectBase : RegisterModelDirectBase
    {
        /// <summary>
        /// Fixes the shared conversion settings: codes are treated as two's complement and r is 0,
        /// and both are sealed so derived models can change only m, b and unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RegisterModelObderen4286DirectBase(FieldValuePair fvp)
            : base(fvp) { }

        /// <summary>
        /// Sealed so that every derived register reads its codes as signed values.
        /// </summary>
        protected sealed override bool twosComps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        /// <summary>
        /// Sealed at 0 for all derived registers, leaving m as the only scale they can set.
        /// </summary>
        protected sealed override int r
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }
    }

    #endregion -- Obderen4286 Register Model Base --
    //*************************************************************************

    //*************************************************************************
    #region -- Obderen4286 VIN Register Model --
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286VInOutRegModel : RegisterModelObderen4286DirectBase
    {
        /// <summary>
        /// The scale follows the configured voltage range split into 32768 steps; an HS_VRange of
        /// 25 gives about 7.63e-4 V per code, and it is worked out again on every read.
        /// </summary>
        protected override float m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (float)(_fvp.WorkingModes.HS_VRange / 32768.0f); }
        }
        protected override float b
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "V"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Obderen4286VInOutRegModel(FieldValuePair fvp)
            : base(fvp) { }

        /// <summary>
        /// The getter converts the stored code with the current m, b and unit, and the setter
        /// stores the code for a new value, so a change in HS_VRange changes the displayed volts
        /// for the same stored code.
        /// </summary>
        [DisplayName("Value in Volts (V)")]
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [TypeConverter(typeof(SciVoltageConverter3))]

        public double RealWorldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return codeToValue(codeValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { codeValue = valueToCode(value); }
        }

        /// <summary>
        /// Formats the volts with 3 and the "V" unit text.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }
    }

    #endregion -- Obderen4286VIn Register Model --
    //*************************************************************************

    //*************************************************************************
    #region -- Obderen4286 ADIN Register Model --

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286AdinRegModel : RegisterModelObderen4286DirectBase
    {
        /// <summary>
        /// A fixed scale of 25 mV over 320 steps, which is 7.8125e-5 V per code, with no dependence
        /// on the working modes.
        /// </summary>
        protected override float m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (25.0E-3f / 320); }
        }
        protected override float b
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "V"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Obderen4286AdinRegModel(FieldValuePair fvp)
            : base(fvp) { }

        /// <summary>
        /// Same code and value round trip as the other direct models, using the fixed ADIN scale.
        /// </summary>
        [DisplayName("Value in Volts (V)")]
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [TypeConverter(typeof(SciVoltageConverter3))]

        public double RealWorldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return codeToValue(codeValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { codeValue = valueToCode(value); }
        }

        /// <summary>
        /// Formats the volts with 3 and the "V" unit text.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }
    }

    #endregion -- Obderen4286 ADIN Register Model --
    //*************************************************************************

    //*************************************************************************
    #region -- Obderen4286 VDS Register Model --
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286VdsRegModel : RegisterModelObderen4286DirectBase
    {
        /// <summary>
        /// A fixed scale of 100 mV over 10240 steps, which is about 9.766e-6 V per code.
        /// </summary>
        protected override float m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (100e-3f / 10240); }
        }
        protected override float b
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "V"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Obderen4286VdsRegModel(FieldValuePair fvp)
            : base(fvp) { }

        /// <summary>
        /// Reading and writing go through the base conversions with this model's m and b.
        /// </summary>
        [DisplayName("Value in Volts (V)")]
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [TypeConverter(typeof(SciVoltageConverter3))]

        public double RealWorldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return codeToValue(codeValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { codeValue = valueToCode(value); }
        }

        /// <summary>
        /// Formats the volts with 3 and the "V" unit text.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }
    }

    #endregion -- Obderen4286VDS Register Model --
    //*************************************************************************

    //*************************************************************************
    #region -- Obderen4286 ADCCURRENT Register Model --

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286AdcCurrentRegModel : RegisterModelObderen4286DirectBase
    {
        /// <summary>
        /// Computed in double and then narrowed to float; with an HSRSenseValue of 0.001 the scale
        /// is 1e-6 / 1.024 / 0.001 ≈ 9.766e-4 A per code, and it is recomputed on every read, so it
        /// follows any change to the sense resistor.
        /// </summary>
        protected override float m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (float)(1.0E-6 / 1.024 / _fvp.WorkingModes.HSRSenseValue); }
        }
        protected override float b
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "A"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Obderen4286AdcCurrentRegModel(FieldValuePair fvp)
            : base(fvp) { }

        /// <summary>
        /// Same getter and setter pattern as the voltage models, but shown in amps with the current
        /// converter.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [TypeConverter(typeof(SciCurrentConverter3))]
        [DisplayName("Value in Amps (A)")]

        public double RealWorldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get { return codeToValue(codeValue); }

            [MethodImpl(MethodImplOptions.NoInlining)] 
            set { codeValue = valueToCode(value); }
        }

        /// <summary>
        /// Formats the amps with 3 and the "A" unit text.
        /// </summary>
        public override string ValueString
        {

           [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                return string.Format("{0}", NumUtil.FormatNum(RealWorldValue, 3, unit));
            }
        }
    }
    #endregion -- Obderen4286 ADCCURRENT Register Model --
    //*************************************************************************
}
