/*
 * Models two bit-packed registers of an LT4201 ADC (a control byte and a 16-bit configuration
 * word) and one flags register for display and editing in a property grid. Each register class
 * describes its bit fields as static FieldDefLong entries and passes them, via calcFields, to the
 * RegisterModelLongFieldsBase constructor together with the FieldValuePair that carries the raw
 * value. Every public property reads or writes one field of the base's dataValue, and the grid
 * attributes choose its widget, its labels and its position. The live-status class instead
 * inherits all of its behaviour from EnumFlagsRegModelBase and relies on a flags converter.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	#region LT4201_ADC Enums/registers

    #region ADC Reg
    #region register LT4201AdcControlReg
    // *****************************************************************
    // **** LT4201AdcControlReg = {
    // ****   1201AdcControlReg = (ADC_SS_DONE + IOUT_EN_SS + GPIO2_EN_SS + GPIO1_EN_SS+ VOUT_EN_SS + VIN_EN_SS + TADC_CONVERT + ADC_CONVERT)
    // **** 
    // **** };
    // *****************************************************************
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class LT4201AdcControlRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// Builds the control register model over the raw value in fvp. A null fvp is passed on as
        /// a null name and a null pair; otherwise the name comes from the pair's PMBus command. The
        /// field list comes from calcFields, which runs while the constructor arguments are
        /// evaluated, before the base constructor body.
        /// </summary>
        public LT4201AdcControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Shared by every instance and overwritten with a new array on each construction; the
        /// instance itself uses the array it receives through the base constructor.
        /// </summary>
        private static FieldDefLong[] _FieldDefLongs;
        /// <summary>
        /// The definitions cover bits 7 down to 0 of the control byte, one bit each and with no bit
        /// used twice. If a field is added, its definition must also be added to calcFields, or the
        /// base does not know about it.
        /// </summary>
        private static readonly FieldDefLong _adcSsDone = new FieldDefLong(7, 1);
        private static readonly FieldDefLong _ioutEnSs = new FieldDefLong(6, 1);
        private static readonly FieldDefLong _gpio2EnSs = new FieldDefLong(5, 1);
        private static readonly FieldDefLong _gpio1EnSs = new FieldDefLong(4, 1);
        private static readonly FieldDefLong _voutEnSs = new FieldDefLong(3, 1);
        private static readonly FieldDefLong _vinEnSs = new FieldDefLong(2, 1);
        private static readonly FieldDefLong _tadcConvert = new FieldDefLong(1, 1);
        private static readonly FieldDefLong _adcConvert = new FieldDefLong(0, 1);

        /// <summary>
        /// Returns a new array on every call, in order from the top bit to the bottom bit, matching
        /// the SortedProperty order of the properties below. The static readonly definitions are
        /// already set when this runs, because type initialization completes before the first
        /// instance is constructed, so the array holds no nulls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDefLong[] calcFields()
        {
            return _FieldDefLongs = new FieldDefLong[]{_adcSsDone
                ,_ioutEnSs
                ,_gpio2EnSs
                ,_gpio1EnSs
                ,_voutEnSs
                ,_vinEnSs
                ,_tadcConvert
                ,_adcConvert
                };
        }
        /// <summary>
        /// Shown as a radio pair rather than a checkbox because each state has its own meaning. Per
        /// its label, the device latches this bit and software writes 0 to release the pin. The
        /// radio-button attribute lists the false label before the true label.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, false, "0b: To release the pin, write 0 to this bit", true, "1b: ADC serviced SS request, GPIO configured as SSDONE output to notify uP of result availability is then latched")]
        [SortedProperty(1)]	//sort ordered
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public bool ADC_SS_DONE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _adcSsDone.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _adcSsDone.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// The checkbox label array lists the set state (1b) first and the clear state (0b) second,
        /// which is the reverse of the radio-button attributes; new checkbox fields should follow
        /// the same order. The getter and setter act on bit 6 only.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{ "1b: ADC samples IOUT in Snapshot mode", "0b: ADC does NOT sample IOUT in Snapshot mode" })]
        [SortedProperty(2)]	//sort ordered
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool IOUT_EN_SS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ioutEnSs.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ioutEnSs.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{ "1b: ADC samples GPIO2 in Snapshot mode", "0b: ADC does NOT sample GPIO2 in Snapshot mode" })]
        [SortedProperty(3)]	//sort ordered
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPIO2_EN_SS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _gpio2EnSs.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _gpio2EnSs.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{ "1b: ADC samples GPIO1 in Snapshot mode", "0b: ADC does NOT sample GPIO1 in Snapshot mode" })]
        [SortedProperty(4)]	//sort ordered
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPIO1_EN_SS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _gpio1EnSs.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _gpio1EnSs.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{ "1b: ADC samples VOUT in Snapshot mode", "0b: ADC does NOT sample VOUT in Snapshot mode" })]
        [SortedProperty(5)]	//sort ordered
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VOUT_EN_SS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutEnSs.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutEnSs.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{ "1b: ADC samples VIN in Snapshot mode", "0b: ADC does NOT sample VIN in Snapshot mode" })]
        [SortedProperty(6)]	//sort ordered
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VIN_EN_SS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _vinEnSs.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _vinEnSs.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Bit 1 starts (true) or stops (false) the temperature ADC, separately from ADC_CONVERT at
        /// bit 0.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, false, "0b: TADC Stop", true, "1b: TADC Run")]
        [SortedProperty(7)]	//sort ordered
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public bool TADC_CONVERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tadcConvert.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tadcConvert.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Per its label, in Snapshot mode this bit clears itself once all selected channels are
        /// converted, so a value read back later can be false even though true was written. In
        /// Continuous mode it stays set until 0 is written. Which mode applies is chosen by
        /// ADC_MODE in the configuration register.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, false, "0b: ADC Stop", true, "1b: In Snapshot Mode, this bit self-clears after a conversion of all the selected channels. In Continuous Mode, this bit needs to be written to 0 to stop ADC. If configured as SSTRIG, a GPIO's active edge sets this bit to '1'")]
        [SortedProperty(8)]	//sort ordered
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public bool ADC_CONVERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _adcConvert.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _adcConvert.SetValueAsBool(dataValue, value);
            }
        }
        
        /// <summary>
        /// Returns an empty string whatever the field values are, because String.Format with a
        /// format that has no placeholders returns the format text unchanged.
        /// </summary>
        public override string ValueString
        {
        	[MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return String.Format("");
            }
        }
    }

    #endregion //register LT4201AdcControlReg
    #region register LT4201AdcConfigReg
    // *****************************************************************
    // **** LT4201AdcConfigReg = {
    // ****   1201AdcConfigReg = (RAMP_CHECK_DISABLE + RAMP_CHECKER_DBL_ENABLE + EXTERNAL_TEMP_ADC_SPEED + INTERNAL_TEMP_ADC_SPEED + POWER_SAMPLES_TO_AVERAGE + GPIO2_EN_CONT + GPIO1_EN_CONT+ VOUT_EN_CONT + VIN_EN_CONT + INTERNAL_TEMP_ENA + ADC_MODE)
    // **** 
    // **** };
    // *****************************************************************
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class LT4201AdcConfigRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// Same construction pattern as the control register: a null fvp yields a null name, and
        /// the sixteen-bit field layout comes from calcFields.
        /// </summary>
        public LT4201AdcConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _FieldDefLongs;
        /// <summary>
        /// Bits 15 and 14 are single flags. Then come three multi-bit fields and six single bits
        /// from 5 down to 0. Read as top bit and width, the definitions fit together with no gap or
        /// overlap across bits 15 to 0.
        /// </summary>
        private static readonly FieldDefLong _rampCheckDisable = new FieldDefLong(15, 1);
        private static readonly FieldDefLong _rampCheckerDblEnable = new FieldDefLong(14, 1);
        /// <summary>
        /// Worked layout for the multi-bit fields: (13,2) covers bits 13–12, (11,2) covers bits
        /// 11–10 and (9,4) covers bits 9–6, so bit 5 is the next free bit, which is where
        /// GPIO2_EN_CONT starts. Changing a width means shifting every field below it as well.
        /// </summary>
        private static readonly FieldDefLong _externalTempAdcSpeed = new FieldDefLong(13, 2);
        private static readonly FieldDefLong _internalTempAdcSpeed = new FieldDefLong(11, 2);
        private static readonly FieldDefLong _powerSamplesToAverage = new FieldDefLong(9, 4);
        private static readonly FieldDefLong _gpio2EnCont = new FieldDefLong(5, 1);
        private static readonly FieldDefLong _gpio1EnCont = new FieldDefLong(4, 1);
        private static readonly FieldDefLong _voutEnCont = new FieldDefLong(3, 1);
        private static readonly FieldDefLong _vinEnCont = new FieldDefLong(2, 1);
        private static readonly FieldDefLong _internalTempEna = new FieldDefLong(1, 1);
        private static readonly FieldDefLong _adcMode = new FieldDefLong(0, 1);

        /// <summary>
        /// Lists the eleven fields from the top bit down, in the same order as the SortedProperty
        /// numbers 1 to 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDefLong[] calcFields()
        {
            return _FieldDefLongs = new FieldDefLong[]{_rampCheckDisable
                ,_rampCheckerDblEnable
                ,_externalTempAdcSpeed
                ,_internalTempAdcSpeed
                ,_powerSamplesToAverage
                ,_gpio2EnCont
                ,_gpio1EnCont
                ,_voutEnCont
                ,_vinEnCont
                ,_internalTempEna
                ,_adcMode
                };
        }
        /// <summary>
        /// The meaning is inverted: true (1b) turns the output ramp check off and false keeps it
        /// on, so code that sets this bit expecting to enable the check gets the opposite.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, false, "0b: Output ramp check ENABLED", true, "1b: Output ramp check DISABLED")]
        [SortedProperty(1)]	//sort ordered
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public bool RAMP_CHECK_DISABLE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _rampCheckDisable.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _rampCheckDisable.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, false, "0b: Normal ramp check duration", true, "1b: Double ramp check duration")]
        [SortedProperty(2)]	//sort ordered
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public bool RAMP_CHECKER_DBL_ENABLE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _rampCheckerDblEnable.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _rampCheckerDblEnable.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Converts the two-bit field at bits 13–12 to and from eTempSpeed, so every raw value 0–3
        /// has a member. The enum's underlying values must equal the raw field codes for this
        /// conversion to round-trip.
        /// </summary>
        [PropertyFeel("list")]
        [SortedProperty(3)]	//sort ordered
        public eTempSpeed EXTERNAL_TEMP_ADC_SPEED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _externalTempAdcSpeed.GetValueAsEnum<eTempSpeed>(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _externalTempAdcSpeed.SetValueAsEnum<eTempSpeed>(dataValue, value);
            }
        }
        /// <summary>
        /// Uses the same eTempSpeed mapping as the external speed field, but acts on bits 11–10.
        /// </summary>
        [PropertyFeel("list")]
        [SortedProperty(4)]	//sort ordered
        public eTempSpeed INTERNAL_TEMP_ADC_SPEED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _internalTempAdcSpeed.GetValueAsEnum<eTempSpeed>(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _internalTempAdcSpeed.SetValueAsEnum<eTempSpeed>(dataValue, value);
            }
        }
        /// <summary>
        /// A four-bit field whose sixteen raw codes each map to their own ePowerSamples member, so
        /// reading and then writing back keeps the exact code even where labels repeat.
        /// </summary>
        [PropertyFeel("list")]
        [SortedProperty(5)]	//sort ordered
        public ePowerSamples POWER_SAMPLES_TO_AVERAGE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _powerSamplesToAverage.GetValueAsEnum<ePowerSamples>(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _powerSamplesToAverage.SetValueAsEnum<ePowerSamples>(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{ "1b: ADC samples GPIO2 in Continuous mode", "0b: ADC does NOT sample GPIO2 in Continuous mode" })]
        [SortedProperty(6)]	//sort ordered
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPIO2_EN_CONT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _gpio2EnCont.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _gpio2EnCont.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{ "1b: ADC samples GPIO1 in Continuous mode", "0b: ADC does NOT sample GPIO1 in Continuous mode" })]
        [SortedProperty(7)]	//sort ordered
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GPIO1_EN_CONT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _gpio1EnCont.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _gpio1EnCont.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{ "1b: ADC samples VOUT in Continuous mode", "0b: ADC does NOT sample VOUT in Continuous mode" })]
        [SortedProperty(8)]	//sort ordered
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VOUT_EN_CONT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _voutEnCont.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _voutEnCont.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{ "1b: ADC samples VIN in Continuous mode", "0b: ADC does NOT sample VIN in Continuous mode" })]
        [SortedProperty(9)]	//sort ordered
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VIN_EN_CONT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _vinEnCont.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _vinEnCont.SetValueAsBool(dataValue, value);
            }
        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{ "1b: Enabled for internal temp measurement", "0b: Disabled for internal temp measurement" })]
        [SortedProperty(10)]	//sort ordered
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool INTERNAL_TEMP_ENA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _internalTempEna.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _internalTempEna.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Selects how ADC_CONVERT in the control register behaves: false (0b) is Snapshot mode,
        /// where the _SS channel enables apply, and true (1b) is Continuous mode, where the _CONT
        /// enables in this register apply.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, false, "0b: Snapshot mode", true, "1b: Continuous mode")]
        [SortedProperty(11)]	//sort ordered
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public bool ADC_MODE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _adcMode.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _adcMode.SetValueAsBool(dataValue, value);
            }
        }
        
        /// <summary>
        /// Returns an empty string no matter what the fields hold.
        /// </summary>
        public override string ValueString
        {
        	[MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return String.Format("");
            }
        }

        /// <summary>
        /// Maps the raw four-bit code to the number of power samples averaged. Codes 0 to 7 double
        /// the count each step: code n averages 2 to the power n samples, for example code 5 gives
        /// 32, and code 0 means no averaging. The member values must stay equal to the raw codes,
        /// because GetValueAsEnum and SetValueAsEnum convert through them.
        /// </summary>
        public enum ePowerSamples : int
        {
            [PropertyValueDisplayedAs("0000b: No averaging")]
            eSample0 = 0,
            [PropertyValueDisplayedAs("0001b: 2")]
            eSample2 = 1,
            [PropertyValueDisplayedAs("0010b: 4")]
            eSample4 = 2,
            [PropertyValueDisplayedAs("0011b: 8")]
            eSample8 = 3,
            [PropertyValueDisplayedAs("0100b: 16")]
            eSample16 = 4,
            [PropertyValueDisplayedAs("0101b: 32")]
            eSample32 = 5,
            [PropertyValueDisplayedAs("0110b: 64")]
            eSample64 = 6,
            [PropertyValueDisplayedAs("0111b: 128")]
            eSample128 = 7,
            /// <summary>
            /// Codes 8 to 11 all show 256 and codes 12 to 15 all show 512. Each code still gets its
            /// own member with an a–d suffix, so every raw value has a name and a write keeps the
            /// original code.
            /// </summary>
            [PropertyValueDisplayedAs("1000b: 256")]
            eSample256a = 8,
            [PropertyValueDisplayedAs("1001b: 256")]
            eSample256b = 9,
            [PropertyValueDisplayedAs("1010b: 256")]
            eSample256c = 10,
            [PropertyValueDisplayedAs("1011b: 256")]
            eSample256d = 11,
            [PropertyValueDisplayedAs("1100b: 512")]
            eSample512a = 12,
            [PropertyValueDisplayedAs("1101b: 512")]
            eSample512b = 13,
            [PropertyValueDisplayedAs("1110b: 512")]
            eSample512c = 14,
            [PropertyValueDisplayedAs("1111b: 512")]
            eSample512d = 15,
        }

        /// <summary>
        /// Two-bit averaging setting for the temperature ADC. Each label's time is 6.25ms
        /// multiplied by the averaging count, for example 4 times 6.25 gives 25ms and 16 times 6.25
        /// gives 100ms. Members are numbered 0 to 3 to match the raw field codes.
        /// </summary>
        public enum eTempSpeed : int
        {
            [PropertyValueDisplayedAs("00b: Average = 1x (6.25ms)")]
            e1x = 0,
            [PropertyValueDisplayedAs("01b: Average = 4x (25ms)")]
            e4x = 1,
            [PropertyValueDisplayedAs("10b: Average = 8x (50ms)")]
            e8x = 2,
            [PropertyValueDisplayedAs("11b: Average = 16x (100ms)")]
            e16x = 3,
        }
    }

    #endregion //register LT4201AdcConfigReg
    #endregion

    #region LIVESTATUS Enums

    #region Enum: LT4201MfrPadsLiveStatus eStatusFlags

    
    /// <summary>
    /// Exposes a flags register through RegModelEnumFlagsConverter, which is parameterized on
    /// LT4201MfrPadsLiveStatus.eStatusFlags. Apart from its constructor the class adds no members,
    /// so all value handling comes from EnumFlagsRegModelBase.
    /// </summary>
    [TypeConverter(typeof(RegModelEnumFlagsConverter<LT4201MfrPadsLiveStatus.eStatusFlags>))]
    public class LT4201MfrPadsLiveStatusRegModel : EnumFlagsRegModelBase
    {
    	/// <summary>
    	/// Hands the FieldValuePair unchanged to the base, which holds the raw flags value.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public LT4201MfrPadsLiveStatusRegModel(FieldValuePair fvp) : base(fvp)
        {
        }
    }

    #endregion

    #endregion //LIVESTATUS Enums

	#endregion //LT4201 Enums
}
