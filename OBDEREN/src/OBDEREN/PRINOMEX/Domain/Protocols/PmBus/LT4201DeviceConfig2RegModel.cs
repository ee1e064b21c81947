/*
 * Exposes one PMBus configuration register as nine named fields for editing in a property grid.
 * The static FieldDefLong entries describe where each field sits, and calcFields hands the full
 * set to the base class whenever a model is built from a FieldValuePair. Every property reads or
 * writes its own field within the shared dataValue held by the base. Single bits appear as
 * checkboxes or radio buttons, and multi-bit fields appear as enums whose members name every
 * possible raw code. SortedProperty fixes the on-screen order and PropertyValueDisplayedAs
 * supplies the labels.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
  [TypeConverter(typeof (HexFieldsRegConverter))]
  public class LT4201DeviceConfig2RegModel : RegisterModelLongFieldsBase {
      /// <summary>
      /// A null pair passes a null name to the base instead of dereferencing PmbusCommand, and the
      /// field table is rebuilt by calcFields on every construction.
      /// </summary>
      public LT4201DeviceConfig2RegModel(FieldValuePair fvp)
          : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
      {
      }

    #region Field Definitions
    /// <summary>
    /// Holds the most recently built field table; it is reassigned on each construction rather than
    /// set once.
    /// </summary>
    static FieldDefLong[] _FieldDefLongs;

    /// <summary>
    /// Runs only from the constructor, after static initialisation has finished, so the readonly
    /// definitions below are already set even though they are declared later. Calling it from a
    /// static initialiser placed above them would put nulls into the array.
    /// </summary>
    static FieldDefLong[] calcFields() {
      // Listed from the highest field to the lowest, in the same order as the SortedProperty
      // numbers.
      _FieldDefLongs = new[] {_faultResponseFetOffOt1, _faultResponseFetOffTsdOrOt2, _faultPolarity, _gpio4Function, 
                              _gpio4Polarity,_aclLevel, _startupDebounceTime, _storeUserAllEna, _pwrHystEn};
      return _FieldDefLongs;
    }

    /// <summary>
    /// If the pairs are read as (highest bit, width), they tile bits 15 down to 0 without overlap.
    /// For example, (12, 3) covers bits 12 to 10, so the next field starts at 9.
    /// </summary>
    static readonly FieldDefLong _faultResponseFetOffOt1 = new FieldDefLong(15, 1);
    static readonly FieldDefLong _faultResponseFetOffTsdOrOt2 = new FieldDefLong(14, 1);
    static readonly FieldDefLong _faultPolarity = new FieldDefLong(13, 1);
    static readonly FieldDefLong _gpio4Function = new FieldDefLong(12, 3);
    static readonly FieldDefLong _gpio4Polarity = new FieldDefLong(9, 1);
    static readonly FieldDefLong _aclLevel = new FieldDefLong(8, 3);
    static readonly FieldDefLong _startupDebounceTime = new FieldDefLong(5, 4);
    static readonly FieldDefLong _storeUserAllEna = new FieldDefLong(1, 1);
    static readonly FieldDefLong _pwrHystEn = new FieldDefLong(0, 1);
    #endregion Field Definitions
    #region Property Definitions: Fields

    /// <summary>
    /// The first label belongs to true and the second to false, matching their 1b/0b prefixes.
    /// </summary>
    [PropertyValueDisplayedAs("1b: FAULT# latches low, this needs to be cleared via the routine fault clearing mechanism", 
      "0b: FAULT# is not affected")]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [SortedProperty(1)]
    public bool FAULT_RESPONSE_FET_OFF_OT1 {
      get { return _faultResponseFetOffOt1.GetValueAsBool(dataValue); }
      set { _faultResponseFetOffOt1.SetValueAsBool(dataValue, value); }
    }


    /// <summary>
    /// Uses the same labels as FAULT_RESPONSE_FET_OFF_OT1 but reads its own bit, 14.
    /// </summary>
    [PropertyValueDisplayedAs("1b: FAULT# latches low, this needs to be cleared via the routine fault clearing mechanism", 
      "0b: FAULT# is not affected")]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [SortedProperty(2)]
    public bool FAULT_RESPONSE_FET_OFF_TSD_OR_OT2 {
      get { return _faultResponseFetOffTsdOrOt2.GetValueAsBool(dataValue); }
      set { _faultResponseFetOffTsdOrOt2.SetValueAsBool(dataValue, value); }
    }
   
    [PropertyValueDisplayedAs("1b: Invert", "0b: No Invert")]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [SortedProperty(3)]
    public bool FAULT_POLARITY {
      get { return _faultPolarity.GetValueAsBool(dataValue); }
      set { _faultPolarity.SetValueAsBool(dataValue, value); }
    }

    #region GPIO4 _FUNCTON
    /// <summary>
    /// Eight members cover every code of the 3-bit field, so any raw value reads back as a named
    /// member. For example, raw 101b reads as e5 and is labelled FAST_OC_OUT#.
    /// </summary>
    public enum eGPIO4 {
      [PropertyValueDisplayedAs("000b: GPIO4 = LOADSHED")]
      e0 = 0b000,
      [PropertyValueDisplayedAs("001b: GPIO4 = COMM")]
      e1 = 0b001,
      [PropertyValueDisplayedAs("010b: GPIO4 = AUXALERT2#")]
      e2 = 0b010,
      [PropertyValueDisplayedAs("011b: GPIO4 Tristate")]
      e3 = 0b011,
      [PropertyValueDisplayedAs("100b: GPIO4 Pulls Low")]
      e4 = 0b100,
      [PropertyValueDisplayedAs("101b: GPIO4 = FAST_OC_OUT#")]
      e5 = 0b101,
      [PropertyValueDisplayedAs("110b: GPIO4 = SSDONE#")]
      e6 = 0b110,
      [PropertyValueDisplayedAs("111b: GPIO4 = DIGITAL_CMPOUT (ADC reads V,I,P,T values above WARN threshold, Live bit)")]
      e7 = 0b111
    }
    /// <summary>
    /// Shown as radio buttons, so all eight functions are visible at once.
    /// </summary>
    [PropertyFeel("radiobutton")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [SortedProperty(4)]
    public eGPIO4 GPIO4_FUNCTION {
      get { return _gpio4Function.GetValueAsEnum<eGPIO4>(dataValue); }
      set { _gpio4Function.SetValueAsEnum(dataValue, value); }
    }
    #endregion GPIO4 _FUNCTON

    [PropertyValueDisplayedAs("1b: Invert", "0b: No Invert")]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [SortedProperty(5)]
    public bool GPIO4_POLARITY {
      get { return _gpio4Polarity.GetValueAsBool(dataValue); }
      set { _gpio4Polarity.SetValueAsBool(dataValue, value); }
    }

    #region ACL_LEVEL
    /// <summary>
    /// The threshold rises by 2.5 mV per code from 12.5 mV. For example, code 101b = 5 gives 12.5 +
    /// 5 × 2.5 = 25 mV.
    /// </summary>
    public enum eACL {
      [PropertyValueDisplayedAs("000b: 12.5 mV")]
      eACL12 = 0b000,
      [PropertyValueDisplayedAs("001b: 15 mV")]
      eACL15 = 0b001,
      [PropertyValueDisplayedAs("010b: 17.5 mV")]
      eACL17 = 0b010,
      [PropertyValueDisplayedAs("011b: 20 mV")]
      eACL20 = 0b011,
      [PropertyValueDisplayedAs("100b: 22.5 mV")]
      eACL22 = 0b100,
      [PropertyValueDisplayedAs("101b: 25 mV")]
      eACL25 = 0b101,
      [PropertyValueDisplayedAs("110b: 27.5 mV")]
      eACL27 = 0b110,
      [PropertyValueDisplayedAs("111b: 30 mV")]
      eACL30 = 0b111,
    }
    [PropertyFeel("list")]
    [SortedProperty(6)]
    public eACL ACL_LEVEL {
      get { return _aclLevel.GetValueAsEnum<eACL>(dataValue); }
      set { _aclLevel.SetValueAsEnum(dataValue, value);
      }
    }
    #endregion ACL_LEVEL

    #region STARTUP_DEBOUNCE_TIME
    /// <summary>
    /// The time doubles with each code, from 25 ms at 0000b up to 3.2 sec at 0111b. Codes 1000b
    /// through 1111b all mean 6.4 sec, but each keeps its own member so that every one of the 16
    /// raw values still reads back as a defined enum value.
    /// </summary>
    public enum eDebounce {
      [PropertyValueDisplayedAs("0000b: 25 ms")]
      eDebounce25 = 0b0000,
      [PropertyValueDisplayedAs("0001b: 50 ms")]
      eDebounce50 = 0b0001,
      [PropertyValueDisplayedAs("0010b: 0.1 sec")]
      eDebounce100 = 0b0010,
      [PropertyValueDisplayedAs("0011b: 0.2 sec")]
      eDebounce200 = 0b0011,
      [PropertyValueDisplayedAs("0100b: 0.4 sec")]
      eDebounce400 = 0b0100,
      [PropertyValueDisplayedAs("0101b: 0.8 sec")]
      eDebounce800 = 0b0101,
      [PropertyValueDisplayedAs("0110b: 1.6 sec")]
      eDebounce1600 = 0b0110,
      [PropertyValueDisplayedAs("0111b: 3.2 sec")]
      eDebounce3200 = 0b0111,
      [PropertyValueDisplayedAs("1000b: 6.4 sec")]
      eDebounce6400a = 0b1000,
      [PropertyValueDisplayedAs("1001b: 6.4 sec")]
      eDebounce6400b = 0b1001,
      [PropertyValueDisplayedAs("1010b: 6.4 sec")]
      eDebounce6400c = 0b1010,
      [PropertyValueDisplayedAs("1011b: 6.4 sec")]
      eDebounce6400d = 0b1011,
      [PropertyValueDisplayedAs("1100b: 6.4 sec")]
      eDebounce6400e = 0b1100,
      [PropertyValueDisplayedAs("1101b: 6.4 sec")]
      eDebounce6400f = 0b1101,
      [PropertyValueDisplayedAs("1110b: 6.4 sec")]
      eDebounce6400g = 0b1110,
      [PropertyValueDisplayedAs("1111b: 6.4 sec")]
      eDebounce6400h = 0b1111

    }
    [PropertyFeel("list")]
    [SortedProperty(7)]
    public eDebounce STARTUP_DEBOUNCE_TIME {
      get { return _startupDebounceTime.GetValueAsEnum<eDebounce>(dataValue); }
      set { _startupDebounceTime.SetValueAsEnum(dataValue, value); }
    }
    #endregion STARTUP_DEBOUNCE_TIME
 
    [PropertyValueDisplayedAs("1b: STORE_USER_ALL is ENABLED", "0b: STORE_USER_ALL is DISABLED")]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [SortedProperty(8)]
    public bool STORE_USER_ALL_ENA {
      get { return _storeUserAllEna.GetValueAsBool(dataValue); }
      set { _storeUserAllEna.SetValueAsBool(dataValue, value); }
    }

    /// <summary>
    /// Uses the explicit true/false label form so that both choices show as radio buttons: false is
    /// current hysteresis and true is power hysteresis.
    /// </summary>
    [PropertyValueDisplayedAs(true, new object[] { false, "0b: Current Hysteresis", true, "1b: Power Hysteresis" })]
    [PropertyFeel("radiobutton")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [SortedProperty(9)]
    public bool PWR_HYST_EN {
      get { return  _pwrHystEn.GetValueAsBool(dataValue); }
      set { _pwrHystEn.SetValueAsBool(dataValue, value); }
    }
    #endregion Property Definitions
    #region Overrides
    /// <summary>
    /// Returns a fixed label rather than a value derived from dataValue.
    /// </summary>
    public override string ValueString {
      get {
        return string.Format("LT2449DeviceConfig2RegModel");
      }
    }

  }
  #endregion Overrides
}
