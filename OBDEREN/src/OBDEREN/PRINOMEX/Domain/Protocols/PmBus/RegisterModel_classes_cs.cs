/*
 * Adapts PMBus register words for display and editing in a property grid. Register model classes
 * expose a shared 16-bit data value in one of two ways: as one float in a linear format, or as
 * named bit fields declared with FieldDef, whose getters and setters each read or write one slice
 * of that word. Type converters turn a register model into text, either a hex string or a float
 * string via regValToHumanString. They parse hex text back by finding the edited model through
 * reflection on the grid's instance and updating it in place. The limit register decodes its
 * target with the command's direct-format coefficients and then applies a per-channel scale,
 * offset and unit taken from the working modes.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using static OBDEREN.PRINOMEX.PropertyStuff.PropertyBag;
using VisualHint.SmartPropertyGrid;
using LorveRia;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Lin16sConverter : MySingleConverter
    {
        private int _lastNDecimals;

        public Lin16sConverter()
            : base(4)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Only float-to-string is handled here; every other conversion, including reading text
            // back, goes to the base converter.
            if (destinationType == typeof(string) && value.GetType() == typeof(float))
            {
                float f = (float)value;
                int precision = _numDecimalPlaces;
                // The as cast yields null when the grid passes another descriptor type, and then
                // the inherited decimal-place setting is kept as the precision.
                PropertySpecDescriptor psd = context.PropertyDescriptor as PropertySpecDescriptor;
                if (psd != null)
                {
                    object o = psd.Bag.GetFieldValue(psd.Name);
                    // Whenever a PropertySpecDescriptor is present, the precision is fixed at 4.
                    precision = 4;
                }

                // The base's lookup routine runs before the table is indexed with precision, and
                // the chosen entry is the format string handed to float.ToString.
                mComputeNDecimalLookup();
                return f.ToString(_nDecimalLookup[precision]);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    [TypeConverter(typeof(RegModelFloat5_11Converter))]
    public class Float5_11RegisterModelBase : FloatRegisterModelBase
    {
        public Float5_11RegisterModelBase(string regName, FieldValuePair fvp)
            : base(regName, fvp)
        {
        }

        /// <summary>
        /// FloatVal has no storage of its own; both directions go through the LinearFloatValue5_11
        /// accessor of the shared data value, so the converter always shows what the word holds.
        /// </summary>
        public override float FloatVal
        {
            get
            {
                return dataValue.LinearFloatValue5_11;
            }
            set
            {
                dataValue.LinearFloatValue5_11 = value;
            }
        }
    }


    [TypeConverter(typeof(RegModelFloat16Converter))]
    public class Float16RegisterModelBase : FloatRegisterModelBase
    {
        /// <summary>
        /// The working modes are passed on every get and set of FloatVal, so decoding follows what
        /// they hold at that moment rather than at construction.
        /// </summary>
        public FieldValuePair.IWorkingModes _workingModes;

        public Float16RegisterModelBase(string regName, FieldValuePair fvp, FieldValuePair.IWorkingModes workingModes)
            : base(regName, fvp)
        {
            _workingModes = workingModes;
        }

        public override float FloatVal
        {
            get
            {
                return dataValue.GetLinearFloatValue16(_workingModes);
            }
            set
            {
                dataValue.SetLinearFloatValue16(_workingModes, value);
            }
        }
    }

    public class RegModelFloat5_11Converter : HexRegisterConverter
    {
        /// <summary>
        /// Renders the register through FloatVal with the default ToString, which uses the current
        /// culture; this converter is attached to Float5_11RegisterModelBase by the attribute on
        /// that class.
        /// </summary>
        protected override string regValToHumanString(RegisterModelBase reg)
        {
            Float5_11RegisterModelBase f516 = reg as Float5_11RegisterModelBase;
            return f516.FloatVal.ToString();
        }
    }

    public class RegModelFloat16Converter : HexRegisterConverter
    {
        protected override string regValToHumanString(RegisterModelBase reg)
        {
            // Same pattern for the 16-bit linear model: the float text comes from FloatVal, which
            // depends on the model's working modes.
            return (reg as Float16RegisterModelBase).FloatVal.ToString();
        }
    }

    /// <summary>
    /// Shows a register as a four-digit hex word and accepts hex text back, editing the register
    /// object already held by the property instead of creating a new one.
    /// </summary>
    public class RegModelHexWordConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Convert.ToUInt16 with base 16 accepts an optional 0x prefix, so text made by
            // ConvertTo can be parsed back; input above FFFF throws OverflowException and non-hex
            // text throws FormatException.
            ushort newVal = Convert.ToUInt16((string)value, 16);
            // The parsed word is written into the existing register model, which is returned.
            System.Reflection.PropertyInfo pi = context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name);
            RegisterModelBase reg = pi.GetValue(context.Instance, null) as RegisterModelBase;
            reg.UShortVal = newVal;
            return reg;
        }

        public override object ConvertTo(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            RegisterModelBase reg = value as RegisterModelBase;
            // destinationType is not checked: the result is always 0x plus at least four
            // upper-case hex digits, e.g. 10 becomes 0x000A.
            return String.Format("0x{0:X4}", reg.UShortVal);
        }
    }


    public class RegModelHexByteConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            System.Reflection.PropertyInfo pi = context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name);
            object obj = pi.GetValue(context.Instance, null);
            RegisterModelBase reg = obj as RegisterModelBase;
            // Convert.ToByte limits input to 00-FF, and 0x100 throws OverflowException, so the
            // value written through UShortVal is never above 255.
            reg.UShortVal = Convert.ToByte((string)value, 16);
            return reg;
        }

        public override object ConvertTo(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            RegisterModelBase reg = value as RegisterModelBase;
            // X2 sets a minimum of two digits, not a maximum: 5 becomes 0x05, while a word of
            // 0x1234 is still shown in full.
            return String.Format("0x{0:X2}", reg.UShortVal);
        }
    }

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class RegModelIDACObderen2970 : RegisterModelBase
    {
        /// <summary>
        /// calcFields runs inside the base-constructor call, before this body; a null fvp gives a
        /// null register name instead of dereferencing PmbusCommand.
        /// </summary>
        public RegModelIDACObderen2970(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        public override string ValueString
        {
            get
            {
                // Example: data value 5 with en set, con clear, pol set and servo repeat clear
                // gives "5, on, off, on, servo-once".
                return String.Format("{0}, {1}, {2}, {3}, {4}", IdacDataValue, (idac_en ? "on" : "off"), (idac_con ? "on" : "off"), (idac_pol ? "on" : "off"), (idac_servo_repeat ? "servo-repeat" : "servo-once"));
            }
        }

        [SortedProperty(6)]
        [TrackBarSettings(1f, 1f, 10f)]
        [PropertyFeel("trackbar")]
        [PropertyValidator(typeof(PropertyValidatorMinMax), (byte)0, byte.MaxValue)]
        [Description("IDAC data value ")]
        public byte IdacDataValue
        {
            get
            {
                // The field value is narrowed to byte, and the validator attribute above bounds
                // grid edits to 0-255, the full range of the 8-bit field.
                return (byte)_fieldIdacDataValue.GetValue(dataValue);
            }
            set
            {
                _fieldIdacDataValue.SetValue(dataValue, value);
            }
        }

        public override string ToString()
        {
            return base.ToString();
        }

        #region register fields
        /// <summary>
        /// calcFields assigns a new array to _fieldDefs on every constructor call, but the FieldDef
        /// objects in it are static and shared by all instances.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// Each FieldDef takes a top bit and a width, matching the RESERVED[15:12] display name:
        /// (15, 4) spans bits 15..12 and (7, 8) spans bits 7..0, so the six fields cover the word
        /// without overlap.
        /// </summary>
        static FieldDef _fieldReserved15_12 = new FieldDef(15, 4);
        static FieldDef _fieldIdacServoRepeat = new FieldDef(11, 1);
        static FieldDef _fieldIdacPol = new FieldDef(10, 1);
        static FieldDef _fieldIdacCon = new FieldDef(9, 1);
        static FieldDef _fieldIdacEn = new FieldDef(8, 1);
        static FieldDef _fieldIdacDataValue = new FieldDef(7, 8);

        /// <summary>
        /// Static field initializers complete before this static method first runs, so the array
        /// holds fully built FieldDefs, listed from the highest bit down.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { _fieldReserved15_12, _fieldIdacServoRepeat, _fieldIdacPol, _fieldIdacCon, _fieldIdacEn, _fieldIdacDataValue };
            return _fieldDefs;
        }
        #endregion register fields

        /// <summary>
        /// Disabled for editing in the grid, yet it keeps a setter that writes bits 15..12.
        /// </summary>
        [SortedProperty(1)]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [Description("RESERVED")]
        [DisplayName("RESERVED[15:12]")]
        public byte RESERVED15_12 { get { return (byte)_fieldReserved15_12.GetValue(dataValue); } set { _fieldReserved15_12.SetValue(dataValue, value); } }

        [SortedProperty(2)]
        [PropertyValueDisplayedAs(new string[] { "(0x1) Servo Continuous", "(0x0) Servo Once" })]
        [PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(PropertyCheckboxLook))]
        [Description(
@"0 = During servo operation, servo Chn_a until the measured result is stable and matches the target code.
1 = During servo operation, continuously servo Chn_a to the target code.")]
        public bool idac_servo_repeat { get { return _fieldIdacServoRepeat.GetValueAsBool(dataValue); } set { _fieldIdacServoRepeat.SetValueAsBool(dataValue, value); } }


        //Chn_a_idac_pol:
        //0 = Use this setting when increasing VOUTn causes (VINn_AP-VINn_AM) to decrease. Inverting confi guration common to DC/DC converters with external feedback networks.
        //1 = Use this setting when increasing VOUTn causes (VINn_AP-VINn_AM) to increase. Non-inverting configuration common to DC/DC converters with trim pins.
        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [Description(
@"0 = Use this setting when increasing VOUTn causes (VINn_AP-VINn_AM) to decrease. Inverting confi guration common to DC/DC converters with external feedback networks.
1 = Use this setting when increasing VOUTn causes (VINn_AP-VINn_AM) to increase. Non-inverting configuration common to DC/DC converters with trim pins.")]
        [PropertyValueDisplayedAs(new string[] { "(0x1) Non-Inverting", "(0x0) Inverting" })]
        public bool idac_pol { get { return _fieldIdacPol.GetValueAsBool(dataValue); } set { _fieldIdacPol.SetValueAsBool(dataValue, value); } }

        //idac_con Chn_a_idac_con:
        //0 = VOUTn is not enabled or has been enabled but is not yet connected to the output of the CHn voltage buffer. (Default)
        //1 = VOUTn is enabled and has been connected to the output of the CHn voltage buffer. See Chn_a_idac_en for additional information.
        [PropertyValueDisplayedAs(new string[] { "(0x1) enabled and connected", "(0x0) not enabled/connected" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [Description(
@"0 = VOUTn is not enabled or has been enabled but is not yet connected to the output of the CHn voltage buffer. (Default)
1 = VOUTn is enabled and has been connected to the output of the CHn voltage buffer. See Chn_a_idac_en for additional information.")]
        public bool idac_con { get { return _fieldIdacCon.GetValueAsBool(dataValue); } set { _fieldIdacCon.SetValueAsBool(dataValue, value); } }

        //Chn_a_idac_en:
        //0 = VOUTn output tri-stated.
        //1 = VOUTn output enabled.
        //
        //There are two ways to enable VOUTn.
        //1) When Chn_a_idac_en is set high with Chn_a_idac_con low, the OBDEREN2970 will perform a soft connect. 
        //   During a soft connect, the VOUTn voltage buffer output will not be connected to the VOUTn pin until the internal algorithm has servo’d the voltage at the IDACn pin to match the VOUTn pin voltage. 
        //   Resolution is one Chn_a_idac LSB.
        //2) When Chn_a_idac_en is enabled with Chn_a_idac_con high, the OBDEREN2970 will perform a hard connect. 
        //   The VOUTn voltage buffer will be immediately connected to the VOUTn pin
        [PropertyValueDisplayedAs(new string[] { "(0x1) vout output is enabled", "(0x0) vout output is tri-stated" })]
        [Description(
@"0 = VOUTn output tri-stated.
1 = VOUTn output enabled.

There are two ways to enable VOUTn.
1) When Chn_a_idac_en is set high with Chn_a_idac_con low, the OBDEREN2970 will perform a soft connect. During a soft connect, the VOUTn voltage buffer output will not be connected to the VOUTn pin until the internal algorithm has servo’d the voltage at the IDACn pin to match the VOUTn pin voltage. Resolution is one Chn_a_idac LSB.
2) When Chn_a_idac_en is enabled with Chn_a_idac_con high, the OBDEREN2970 will perform a hard connect. The VOUTn voltage buffer will be immediately connected to the VOUTn pin")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(3)]
        public bool idac_en { get { return _fieldIdacEn.GetValueAsBool(dataValue); } set { _fieldIdacEn.SetValueAsBool(dataValue, value); } }
    }

    /// <summary>
    /// Models an OV/UV limit register whose bits 14..0 hold a direct-format target, shown in user
    /// units after the channel's scale and offset are applied.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class RegModelLimitObderen2970 : RegisterModelBase
    {
        /// <summary>
        /// As with the IDAC model, a null fvp yields a null register name, and the field table is
        /// built before the base constructor runs.
        /// </summary>
        public RegModelLimitObderen2970(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// abd is only another name for Fvp, used by the channel lookups below.
        /// </summary>
        private FieldValuePair abd { get { return Fvp; } }

        public override string ValueString
        {
            get
            {
                // Example: a target of 1.5 on a command with no channel match gives "1.5[?]"; a
                // matched channel with unit V and a non-default scale gives "1.5V.scaled".
                return String.Format("{0}{1}{2}", Target, unitName, (scaled ? ".scaled" : ""));
            }
        }

        #region register fields
        /// <summary>
        /// Same top-bit and width convention: bit 15 is one reserved bit and bits 14..0 are the
        /// 15-bit target.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        static FieldDef _fieldReserved = new FieldDef(15, 1);
        static FieldDef _fieldTarget = new FieldDef(14, 15);

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { _fieldReserved, _fieldTarget };
            return _fieldDefs;
        }
        #endregion register fields

        #region properties

        /// <summary>
        /// Always reports the constant text [0] and has no setter; bit 15 of the word is not read
        /// here.
        /// </summary>
        [SortedProperty(1)]
        [Description("RESERVED")]
        public string RESERVED15 { get { return "[0]"; } }

        [Description("Target Value")]
        [SortedProperty(2)]
        public float Target
        {
            get
            {
                // Decoding takes the entire word and passes the command's ValueMask along with M,
                // B, R and the two's-complement flag; the result is then mapped to user units,
                // e.g. a decoded 2 with scale 2 and offset 0.5 reads as 4.5.
                CltPmbusCommand.DirectCoefficients dc = Fvp.PmbusCommand.DirectCoefs;
                float valInt = CltDirectModeConverter.DirectConvertToFloat(dataValue.WordValue.EntireWord, dc.M, dc.B, dc.R, dc.TwosComp, dc.ValueMask);
                double val = valInt * scaleFactor + offsetFactor;
                return (float)val;
            }
            set
            {
                // value = (Float16Val(hex) * scaleFactor) + offsetFactor
                // --> Float16Val(hex) = (value - offsetFactor) / scaleFactor
                CltPmbusCommand.DirectCoefficients dc = Fvp.PmbusCommand.DirectCoefs;
                // The inverse needs a nonzero scaleFactor; with scale 2 and offset 0.5, entering
                // 4.5 gives 2 before it is direct-encoded.
                float val = (float)((value - offsetFactor) / scaleFactor);
                ushort valInt = CltDirectModeConverter.DirectConvertFromFloat(val, dc.M, dc.B, dc.R, dc.TwosComp, dc.ValueMask);
                // Only the 15-bit target field is written, so bit 15 keeps whatever value it held.
                _fieldTarget.SetValue(dataValue, valInt);
            }
        }
        #endregion properties

        #region Scale and Offset and Units
        /// <summary>
        /// The OV and UV commands of one channel and side share one scale from the working modes;
        /// any other command gets 1.0, which with offset 0 leaves Target equal to the decoded
        /// value.
        /// </summary>
        private double scaleFactor
        {
            get
            {
                if (abd.PmbusCommand.Equals(CltPmbusCommand.CH0_A_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH0_A_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch0AScaleFactor;
                else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH0_B_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH0_B_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch0BScaleFactor;
                else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH1_A_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH1_A_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch1AScaleFactor;
                else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH1_B_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH1_B_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch1BScaleFactor;
                else
                    return 1.0;
            }
        }

        /// <summary>
        /// Chosen by the same command pairs as scaleFactor and in the same order; the fallback 0
        /// leaves values unshifted.
        /// </summary>
        private double offsetFactor
        {
            get
            {
                if (abd.PmbusCommand.Equals(CltPmbusCommand.CH0_A_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH0_A_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch0AOffsetFactor;
                else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH0_B_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH0_B_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch0BOffsetFactor;
                else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH1_A_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH1_A_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch1AOffsetFactor;
                else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH1_B_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH1_B_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch1BOffsetFactor;
                else
                    return 0;
            }
        }

        /// <summary>
        /// [?] marks a command that matched no channel, and scaled also compares against it, so a
        /// configured unit name should not be [?].
        /// </summary>
        private string unitName
        {
            get
            {
                if (abd.PmbusCommand.Equals(CltPmbusCommand.CH0_A_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH0_A_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch0AUnitName;
                else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH0_B_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH0_B_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch0BUnitName;
                else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH1_A_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH1_A_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch1AUnitName;
                else if (abd.PmbusCommand.Equals(CltPmbusCommand.CH1_B_OV_OBDEREN2970) || abd.PmbusCommand.Equals(CltPmbusCommand.CH1_B_UV_OBDEREN2970))
                    return abd.WorkingModes.Obderen2970_Ch1BUnitName;
                else
                    return "[?]";
            }
        }

        private bool scaled
        {
            get
            {
                // True when any one of the three differs from its fallback, so a unit name alone
                // adds the .scaled suffix, while a matched channel holding 1.0, 0 and [?] shows
                // none.
                if (scaleFactor != 1.0 || offsetFactor != 0.0 || unitName != "[?]")
                    return true;
                else
                    return false;
            }
        }
        #endregion  Scale and Offset

    }
}
