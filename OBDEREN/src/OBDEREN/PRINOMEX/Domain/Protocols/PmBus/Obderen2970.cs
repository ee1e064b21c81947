/*
 * Describes three register words as bit-field models for a property grid: a target register with
 * an enable bit and an encoded value shown in engineering units, an ADC monitor-select register,
 * and an IO/GPIO configuration register. Each class derives from RegisterModelBase and keeps
 * static FieldDef objects that locate its fields inside the word. Its public properties read and
 * write those fields in the instance's dataValue. A static calcFields method in each class gathers
 * its FieldDefs into an array listed from bit 15 downward. The target model also reads the
 * instance's Fvp, whose PMBus command picks the per-channel scale, offset and unit from its
 * working modes. The ADC monitor fields are built lazily by createFields, while the other two
 * classes assign theirs in a static constructor.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Register model holding an enable flag and an encoded target value; the displayed Target is
    /// the decoded value passed through a linear scale and offset chosen per channel.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class RegModelTargetObderen2970 : RegisterModelBase
    {
        // static, i.e. size and parameters of fields
        static FieldDef[] _fieldDefs;
        /// <summary>
        /// Bit 15 with width 1, assigned in the static constructor and read and written as a bool
        /// by the enable property.
        /// </summary>
        static FieldDef _fieldEnable;
        /// <summary>
        /// The 15 bits below the enable bit; the Target setter stores its encoded result through
        /// this field instead of replacing the whole word.
        /// </summary>
        static FieldDef _fieldTarget;

        // derived fields - properties
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) Enable", "(0x0) Disable" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("")]
        public bool enable
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get  { return _fieldEnable.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set      { _fieldEnable.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Reads and writes the target in display units. The getter decodes with the fixed Vout
        /// coefficients and then applies value * scaleFactor + offsetFactor. The setter reverses
        /// that with (value - offsetFactor) / scaleFactor before encoding, so a read right after a
        /// write returns the entered value, apart from encoding resolution.
        /// </summary>
        [SortedProperty(2)]
        [Description("Target Value")]
        public float Target
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get {
                // The decoder gets EntireWord, which still contains the enable bit, together with
                // coefs.ValueMask. Example: with scaleFactor 2 and offsetFactor 0.5, a decoded 2.0
                // is shown as 2.0 * 2 + 0.5 = 4.5; the sum is computed in double and narrowed to
                // float only at the end.
                return (float)(
                    CltDirectModeConverter.DirectConvertToFloat(
                        dataValue.WordValue.EntireWord,
                        coefs.M, coefs.B, coefs.R,
                        coefs.TwosComp, coefs.ValueMask) * scaleFactor + offsetFactor);
            }

            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set      {
                // Inverse of the getter: entering 4.5 with scaleFactor 2 and offsetFactor 0.5
                // hands (4.5 - 0.5) / 2 = 2.0 to the encoder, which returns a raw ushort built
                // with the same M, B, R, twos-complement flag and mask.
                ushort res =
                    CltDirectModeConverter.DirectConvertFromFloat(
                        (float)((value - offsetFactor) / scaleFactor),
                        coefs.M, coefs.B, coefs.R,
                        coefs.TwosComp, coefs.ValueMask);

                // Written through the 15-bit target field rather than into EntireWord, while the
                // getter reads the whole word; keep both in step if the field layout changes.
                _fieldTarget.SetValue(dataValue, res);
            }
        }

        // string representation
        public override string ValueString
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get  {
                // Gives text such as "1.2500 V (Enable=yes)" for Target 1.25, unit V, no scaling
                // and enable set; " (Scaled)" follows the unit when scaled is true. Because
                // Target, unitName and scaled are all evaluated, this throws for any command other
                // than the two channel servo commands.
                return String.Format("{0:F4} {1}{2} (Enable={3})", Target, unitName, scaled ? " (Scaled)" : "", enable ? "yes" : "no");
            }
        }

        /// <summary>
        /// Direct-format coefficients passed to both conversions. The same Vout set is returned
        /// whatever the command, so the two channels differ only through their scale, offset and
        /// unit settings.
        /// </summary>
        private CltPmbusCommand.DirectCoefficients coefs {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return CltPmbusCommand.Coefficients.Obderen2970.Vout;
            }
        }

        /// <summary>
        /// Short alias for the base class's Fvp. Its PmbusCommand selects the channel, and its
        /// WorkingModes hold the per-channel settings read by the properties below.
        /// </summary>
        private FieldValuePair abd { get { return Fvp; } }

        /// <summary>
        /// Multiplier applied after decoding. The channel 0 A servo command uses the channel 0
        /// setting and the channel 1 A servo command uses the channel 1 setting. Any other command
        /// throws NotImplementedException, so Target and ValueString also fail for it.
        /// </summary>
        private double scaleFactor {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                if (abd.PmbusCommand.Equals(CltPmbusCommand.CH0_A_SERVO_OBDEREN2970)) {
                    return abd.WorkingModes.Obderen2970_Ch0AScaleFactor;
                } else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH1_A_SERVO_OBDEREN2970)) {
                    return abd.WorkingModes.Obderen2970_Ch1AScaleFactor;
                } else {
                    throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Additive offset chosen by the same command test as scaleFactor; it is added after
        /// scaling on read and subtracted before dividing on write.
        /// </summary>
        private double offsetFactor {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                if (abd.PmbusCommand.Equals(CltPmbusCommand.CH0_A_SERVO_OBDEREN2970)) {
                    return abd.WorkingModes.Obderen2970_Ch0AOffsetFactor;
                } else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH1_A_SERVO_OBDEREN2970)) {
                    return abd.WorkingModes.Obderen2970_Ch1AOffsetFactor;
                } else {
                    throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Unit text printed after the value, picked per channel like scaleFactor and offsetFactor,
        /// with the same exception for other commands.
        /// </summary>
        private string unitName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                if (abd.PmbusCommand.Equals(CltPmbusCommand.CH0_A_SERVO_OBDEREN2970)) {
                    return abd.WorkingModes.Obderen2970_Ch0AUnitName;
                } else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH1_A_SERVO_OBDEREN2970)) {
                    return abd.WorkingModes.Obderen2970_Ch1AUnitName;
                } else {
                    throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Decides whether ValueString marks the value as scaled.
        /// </summary>
        private bool scaled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Scale 1.0, offset 0.0 and unit "V" give false, while the same numbers with unit
                // "mV" give true. The comparisons are exact, so a scale of 1.0000001 already
                // counts as scaled. Each call reads all three settings again from Fvp.
                return (scaleFactor != 1.0 || offsetFactor != 0.0 || unitName != "V");
            }
        }

        // must be implemented to generate field view
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static FieldDef[] calcFields()
        {
            // Enable first, then target, matching the bit order from 15 down; both fields are
            // already assigned because a static constructor runs before any static member of the
            // class is used.
            _fieldDefs = new FieldDef[]{
                _fieldEnable,
                _fieldTarget
            };
            
            return _fieldDefs;
        }

        // static constructor to define the register fields
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static RegModelTargetObderen2970()
        {
            // Taking the first argument as the field's highest bit and the second as its width,
            // enable is bit 15 and target spans bits 14 to 0, so the two fields fill the 16-bit
            // word without overlap.
            _fieldEnable = new FieldDef(15, 1);
            _fieldTarget = new FieldDef(14, 15);
        }
    }

    /// <summary>
    /// ADC monitor-select register model: nine reserved high bits and seven single-bit flags, each
    /// choosing whether one signal is monitored with the ADC. As in every checkbox in this
    /// document, the first display string labels the 1 state and the second the 0 state.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class RegModelADCMonObderen2970 : RegisterModelBase
    {
        // static, i.e. size and parameters of fields
        static FieldDef fieldReserved15_7;
        /// <summary>
        /// Assigned in createFields rather than a static constructor, so these stay null until
        /// createFields has run, which calcFields does first. Every property below reads one of
        /// them, so the field view has to be generated before a property is used.
        /// </summary>
        static FieldDef fieldTemp;
        static FieldDef fieldCh1B;
        static FieldDef fieldCh1A;
        static FieldDef fieldCh0B;
        static FieldDef fieldCh0A;
        static FieldDef fieldV12;
        static FieldDef fieldVdd;

        // derived fields - properties
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) monitor temp with ADC", "(0x0) do not monitor temp with ADC" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool temp
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return fieldTemp.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fieldTemp.SetValueAsBool(dataValue, value); }
        }

        //  "SortedProperty" property changes the order of the  properties in RegisterFormGen.
        [SortedProperty(3)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) monitor ch1_b with ADC", "(0x0) do not monitor ch1_b with ADC" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ch1_b
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return fieldCh1B.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fieldCh1B.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Bit 4 in the createFields layout; ch1_b above it is bit 5, and the flags continue one
        /// bit lower each down to vdd.
        /// </summary>
        [SortedProperty(4)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) monitor ch1_a with ADC", "(0x0) do not monitor ch1_a with ADC" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ch1_a
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return fieldCh1A.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fieldCh1A.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(5)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) monitor ch0_b with ADC", "(0x0) do not monitor ch0_b with ADC" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ch0_b
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return fieldCh0B.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fieldCh0B.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) monitor ch0_a with ADC", "(0x0) do not monitor ch0_a with ADC" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ch0_a
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return fieldCh0A.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fieldCh0A.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(7)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) monitor v12 with ADC", "(0x0) do not monitor v12 with ADC" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool v12
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return fieldV12.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fieldV12.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Lowest flag, bit 0, the last one-bit Append in createFields.
        /// </summary>
        [SortedProperty(8)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) monitor vdd with ADC", "(0x0) do not monitor vdd with ADC" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool vdd
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return fieldVdd.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fieldVdd.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Guard for createFields so the FieldDef objects are created once and reused by later
        /// calcFields calls.
        /// </summary>
        static bool _createdFields;
        /// <summary>
        /// Rebuilt on each calcFields call from the static fields; after the first call it always
        /// holds the same FieldDef objects.
        /// </summary>
        static FieldDef[] _fieldDefs;
        // must be implemented to generate field view
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static FieldDef[] calcFields()
        {
            // Has to come first: the array below copies the field references, and before
            // createFields they are all null.
            createFields();

            // Same order as the Append sequence in createFields, reserved bits 15..7 first and vdd
            // at bit 0 last.
            _fieldDefs = new FieldDef[]{
                fieldReserved15_7,
                fieldTemp,
                fieldCh1B,
                fieldCh1A,
                fieldCh0B,
                fieldCh0A,
                fieldV12,
                fieldVdd
            };

            return _fieldDefs;
        }

        // create the static fields once
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void createFields()
        {
            // Later calls return here and keep the objects from the first call; a rerun would
            // start ff at 15 again and produce new objects with the same layout.
            if (_createdFields)
                return;

            // define register structure
            int ff = 15;
            // ff is the next free bit and starts at 15. If Append gives out width bits downward
            // from ff and lowers ff by that width, the reserved field takes bits 15..7 (9 bits)
            // and leaves ff at 6.
            fieldReserved15_7 = FieldDef.Append(ref ff, 9);
            // temp then takes bit 6, and each one-bit flag after it takes the next lower bit:
            // ch1_b 5, ch1_a 4, ch0_b 3, ch0_a 2, v12 1, vdd 0, for 9 + 7 = 16 bits in all.
            fieldTemp = FieldDef.Append(ref ff, 1);
            fieldCh1B = FieldDef.Append(ref ff, 1); 
            fieldCh1A = FieldDef.Append(ref ff, 1);
            fieldCh0B = FieldDef.Append(ref ff, 1);
            fieldCh0A = FieldDef.Append(ref ff, 1);
            fieldV12 = FieldDef.Append(ref ff, 1);
            fieldVdd = FieldDef.Append(ref ff, 1);

            // Set only after all eight fields are assigned, so the early return never skips a
            // partly built layout.
            _createdFields = true;
        }
    }

    /// <summary>
    /// IO/GPIO control register model: a reserved group, single-bit status and control flags, and
    /// two 2-bit enum fields that select what the GPIO_1 and GPIO_0 pins do. Properties marked
    /// PropertyDisable are shown greyed out, but their setters still write the local word.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class RegModelIOObderen2970 : RegisterModelBase
    {
        // static, i.e. size and parameters of fields
        static FieldDef[] _fieldDefs;

        /// <summary>
        /// Assigned in the static constructor; calcFields lists them in this declaration order,
        /// from bits 15..11 down to bits 1..0.
        /// </summary>
        static FieldDef _fieldReserved15_11;
        /// <summary>
        /// Bit 10; its property is disabled in the grid and labelled unavailable on this part in
        /// both states.
        /// </summary>
        static FieldDef _fieldIOTrackStart;
        static FieldDef _fieldIOGpioCfg;
        static FieldDef _fieldIOI2CAdcWden;
        /// <summary>
        /// Inverted sense according to its display strings: 1 keeps the ALERT pin from asserting
        /// and 0 lets set FAULT_LA bits pull it low, so a ticked box turns the alert output off.
        /// </summary>
        static FieldDef _fieldIOAlertbEnb;
        /// <summary>
        /// Bit 6, the mirror of the ALERT pin; its property is disabled in the grid.
        /// </summary>
        static FieldDef _fieldIOAlertb;
        static FieldDef _fieldIOGpio1;
        static FieldDef _fieldIOGpio0;
        static FieldDef _fieldIOConfig1;
        static FieldDef _fieldIOConfig0;

        // derived fields - properties
        [SortedProperty(1)]
        [Description("")]
        public string RESERVED15_11
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return "(0x0)"; }
        }

        /// <summary>
        /// The description covers the variant that supports tracking; on this part both display
        /// strings read as unavailable, and the property is disabled.
        /// </summary>
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) (not available on OBDEREN2970)", "(0x0) (not available on OBDEREN2970)" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [Description("Writing a 1 to this bit will start tracking all enabled channels. Returns a 1 when tracking is pending (OBDEREN2970-1). Reserved on OBDEREN2970 and always returns 0.")]
        public bool io_track_start
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return _fieldIOTrackStart.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _fieldIOTrackStart.SetValueAsBool(dataValue, value); }
        }

        //  "SortedProperty" property changes the order of the  properties in RegisterFormGen.
        [SortedProperty(3)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) (not available on OBDEREN2970)", "(0x0) (not available on OBDEREN2970)" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [Description("Read only. GPIO_CFG digital input and opendrain output. Reading this bit returns the current state of the GPIO_CFG pin voltage")]
        public bool io_gpio_cfg
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return _fieldIOGpioCfg.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _fieldIOGpioCfg.SetValueAsBool(dataValue, value); }
        }

        //  "SortedProperty" property changes the order of the  properties in RegisterFormGen.
        [SortedProperty(4)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) (special test mode register)", "(0x0) (special test mode register)" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [Description("Read only. GPIO_CFG digital input and opendrain output. Reading this bit returns the current state of the GPIO_CFG pin voltage")]
        public bool io_i2c_adc_wen
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return _fieldIOI2CAdcWden.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _fieldIOI2CAdcWden.SetValueAsBool(dataValue, value); }
        }

        //  "SortedProperty" property changes the order of the  properties in RegisterFormGen.
        [SortedProperty(5)]
        [PropertyValueDisplayedAs(new[] { "(0x1) ALERT pin never asserts", "(0x0) ALERT pin asserts low when one or more FAULT_LA bits are set" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("1 = ALERT pin never asserts (default). \r\n0 = ALERT pin asserts low when one or more FAULT_LA bits are set.")]
        public bool io_alertb_enb
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return _fieldIOAlertbEnb.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _fieldIOAlertbEnb.SetValueAsBool(dataValue, value); }
        }

        //  "SortedProperty" property changes the order of the  properties in RegisterFormGen.
        [SortedProperty(6)]
        [PropertyValueDisplayedAs(new String[] { "(0x1) ALERTB pin is high", "(0x0) ALERTB pin is low" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [Description("Mirrors the value of the ALERT pin. Read only.")]
        public bool io_alertb
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return _fieldIOAlertb.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _fieldIOAlertb.SetValueAsBool(dataValue, value); }
        }

        //  "SortedProperty" property changes the order of the  properties in RegisterFormGen.
        [SortedProperty(7)]
        [PropertyValueDisplayedAs(new String[] { "(0x1)", "(0x0)" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("See Io_cfg_1. If the GPIO_CFG pin is pulled-high during a power on reset, Io_gpio_1 is cleared and the GPIO_1 open-drain output will assert low.")]
        public bool io_gpio1
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return _fieldIOGpio1.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _fieldIOGpio1.SetValueAsBool(dataValue, value); }
        }

        //  "SortedProperty" property changes the order of the  properties in RegisterFormGen.
        [SortedProperty(8)]
        [PropertyValueDisplayedAs(new String[] { "(0x1)", "(0x0)" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description("See Io_cfg_0. If the GPIO_CFG pin is pulled-high during a power on reset, Io_gpio_0 is cleared and the GPIO_0 open-drain output will assert low.")]
        public bool io_gpio0
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return _fieldIOGpio0.GetValueAsBool(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _fieldIOGpio0.SetValueAsBool(dataValue, value); }
        }

        //  "SortedProperty" property changes the order of the  properties in RegisterFormGen.
        [SortedProperty(9)]
        [Description("Io_cfg_1[1:0] is used to confi gure the function of the GPIO_1 pin and IO(Io_gpio_1). \r\n00: Io_gpio_1 = GPIO_1 = Idac_fault. Idac_fault asserts if either IDAC value is faulted (Chn_idac[7:0] = 8’h00 or 8’hff)\r\n01: Io_gpio_1 = GPIO_1 = Idac_fault_bar. Idac_fault_bar is the complement of Idac_fault.\r\n10 = GPIO_1 is a general-purpose opendrain output and mirrors the value written to Io_gpio_1 (default).\r\n11 = GPIO_1 is a general-purpose digital input with Io_gpio_1 = GPIO_1")]
        public e2970iocfg1 io_cfg_1
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return _fieldIOConfig1.GetValueAsEnum<e2970iocfg1>(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _fieldIOConfig1.SetValueAsEnum<e2970iocfg1>(dataValue, value); }
        }

        /// <summary>
        /// Two-bit codes of the io_cfg_1 field. Each member's numeric value is the content of bits
        /// 3..2, and its display string, with the binary code in parentheses, is what the grid
        /// shows; go by the value and display text to know what a member selects.
        /// </summary>
        public enum e2970iocfg1
        {
            [PropertyValueDisplayedAs("(00) IDAC_fault")] IOConfigPowerGood = 0,
            [PropertyValueDisplayedAs("(01) IDAC_fault_bar")] IOConfigPowerGoodBar = 1,
            /// <summary>
            /// Code 2, listed as the default in the io_cfg_1 description: GPIO_1 becomes an
            /// open-drain output that mirrors the value written to io_gpio1.
            /// </summary>
            [PropertyValueDisplayedAs("(10) open-drain output")] IOOpenDrainOutput = 2,
            [PropertyValueDisplayedAs("(11) general purpose digital input")] IOInput = 3,
        }

        //  "SortedProperty" property changes the order of the  properties in RegisterFormGen.
        [SortedProperty(10)]
        [Description("Io_cfg_0[1:0] is used to confi gure the function of the GPIO_0 pin and IO(Io_gpio_0).\r\n00: Io_gpio_0 = GPIO_0 = Power_good. Power_good asserts high if there are no instantaneous over-voltage or under-voltage faults.\r\n01: Io_gpio_0 = GPIO_0 = Power_good_bar. Power_good_bar is the complement of Power_good.\r\n10: GPIO_0 is a general-purpose open-drain output and mirrors the value written to Io_gpio_0 (default).\r\n11: GPIO_0 is a general-purpose digital input with Io_gpio_0 = GPIO_0")]
        public e2970iocfg0 io_cfg_0
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            // get implementation
            get { return _fieldIOConfig0.GetValueAsEnum<e2970iocfg0>(dataValue); }
            // set Implementation
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _fieldIOConfig0.SetValueAsEnum<e2970iocfg0>(dataValue, value); }
        }

        /// <summary>
        /// Two-bit codes of the io_cfg_0 field at bits 1..0, laid out like e2970iocfg1 with the
        /// value as the field content and the display string as the grid text.
        /// </summary>
        public enum e2970iocfg0
        {
            [PropertyValueDisplayedAs("(00) Power_good")] IOIdacFault = 0,
            [PropertyValueDisplayedAs("(01) Power_good BAR")] IOIdacFaultBar = 1,
            /// <summary>
            /// Code 2, listed as the default in the io_cfg_0 description: GPIO_0 becomes an
            /// open-drain output that mirrors the value written to io_gpio0.
            /// </summary>
            [PropertyValueDisplayedAs("(10) open-drain output")] IOOpenDrainOutput = 2,
            [PropertyValueDisplayedAs("(11) general purpose digital input")] IOInput = 3,
        }


        public override string ValueString
        {
            // don't change implementation via inlining
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return String.Format("");
            }
        }

        // must be implemented to generate field view
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static FieldDef[] calcFields()
        {
            // Ten entries from the reserved bits 15..11 down to io_cfg_0 at bits 1..0; the static
            // constructor has already run, so none of them is null here.
            _fieldDefs = new FieldDef[]{
                _fieldReserved15_11,
                _fieldIOTrackStart,
                _fieldIOGpioCfg,
                _fieldIOI2CAdcWden,
                _fieldIOAlertbEnb,
                _fieldIOAlertb,
                _fieldIOGpio1,
                _fieldIOGpio0,
                _fieldIOConfig1,
                _fieldIOConfig0
            };

            return _fieldDefs;
        }

        // static constructor to define the register fields
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static RegModelIOObderen2970()
        {
            // Reading each pair as highest bit and width, the fields tile the word without gaps:
            // 15..11 reserved (5 bits), single bits 10 down to 4 (7 bits), io_cfg_1 at 3..2 and
            // io_cfg_0 at 1..0, giving 5 + 7 + 2 + 2 = 16 bits.
            _fieldReserved15_11 = new FieldDef(15, 5);
            _fieldIOTrackStart = new FieldDef(10, 1);
            _fieldIOGpioCfg = new FieldDef(9, 1);
            _fieldIOI2CAdcWden = new FieldDef(8, 1);
            _fieldIOAlertbEnb = new FieldDef(7, 1);
            _fieldIOAlertb = new FieldDef(6, 1);
            _fieldIOGpio1 = new FieldDef(5, 1);
            _fieldIOGpio0 = new FieldDef(4, 1);
            // Width 2 holds the four codes 0 to 3 of e2970iocfg1; with top bit 3 the field covers
            // bits 3 and 2, directly above io_cfg_0.
            _fieldIOConfig1 = new FieldDef(3, 2);
            _fieldIOConfig0 = new FieldDef(1, 2);
        }
    }
}
