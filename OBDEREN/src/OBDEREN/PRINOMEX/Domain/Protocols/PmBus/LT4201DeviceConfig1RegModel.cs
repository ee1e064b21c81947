/*
 * Models a 16-bit LT4201 device-configuration register for the property grid. Nine bit fields
 * slice the base's dataValue and are handed to the base class through calcFields. Each public
 * property reads or writes one field as a bool or an enum, and the enums map raw field codes to
 * display labels. SortedProperty numbers, not declaration order, set the order of rows in the
 * grid, and ValueString shows the whole register in hex.
 */
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class LT4201DeviceConfig1RegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp yields a null register name instead of reading fvp.PmbusCommand.
        /// </summary>
        public LT4201DeviceConfig1RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        static FieldDefLong[] _FieldDefLongs;
        /// <summary>
        /// Read as top bit and width, the nine fields tile bits 15 down to 0 with no gap or
        /// overlap: 15–12, 11–8, single bits 7 to 2, then 1–0. The widths match the four-, one- and
        /// two-digit binary codes in the display labels.
        /// </summary>
        static readonly FieldDefLong _aclTimerAfterPwrgd = new FieldDefLong(15, 4);
        static readonly FieldDefLong _ecbSel = new FieldDefLong(11, 4);
        static readonly FieldDefLong _enablePinDebounce = new FieldDefLong(7, 1);
        static readonly FieldDefLong _ot2FaultGateResponse = new FieldDefLong(6, 1);
        static readonly FieldDefLong _enablePinResetsFault = new FieldDefLong(5, 1);
        static readonly FieldDefLong _enablePinPolarity = new FieldDefLong(4, 1);
        static readonly FieldDefLong _ot1FaultGteResponse = new FieldDefLong(3, 1);
        static readonly FieldDefLong _ocRetryDis = new FieldDefLong(2, 1);
        static readonly FieldDefLong _coolingDelay = new FieldDefLong(1, 2);

        /// <summary>
        /// Rebuilds the shared static array on every construction; static initializers have already
        /// run by then, so every entry is set.
        /// </summary>
        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] { _aclTimerAfterPwrgd, _ecbSel, _enablePinDebounce, _ot2FaultGateResponse, _enablePinResetsFault, _enablePinPolarity, _ot1FaultGteResponse, _ocRetryDis, _coolingDelay };
            return _FieldDefLongs;
        }

        /// <summary>
        /// Members take the implicit values 0 to 15, so each equals the four-bit code its label
        /// shows.
        /// </summary>
        public enum eACL
        {
            [PropertyValueDisplayedAs("0000b: 0.5 ms")]
            ms05,
            [PropertyValueDisplayedAs("0001b: 1.0 ms")]
            ms10,
            [PropertyValueDisplayedAs("0010b: 1.5 ms")]
            ms15,
            [PropertyValueDisplayedAs("0011b: 2.0 ms")]
            ms20,
            [PropertyValueDisplayedAs("0100b: 2.5 ms")]
            ms25,
            [PropertyValueDisplayedAs("0101b: 3.0 ms")]
            ms30,
            [PropertyValueDisplayedAs("0110b: 3.5 ms")]
            ms35,
            [PropertyValueDisplayedAs("0111b: 4.0 ms")]
            ms40,
            [PropertyValueDisplayedAs("1000b: 4.5 ms")]
            ms45,
            [PropertyValueDisplayedAs("1001b: 5.0 ms")]
            ms50,
            /// <summary>
            /// Codes 1010b and 1011b both show 5.5 ms, and 1100b to 1111b all show 6.0 ms. Separate
            /// members keep every raw code distinct instead of folding equal times together.
            /// </summary>
            [PropertyValueDisplayedAs("1010b: 5.5 ms")]
            ms55a,
            [PropertyValueDisplayedAs("1011b: 5.5 ms")]
            ms55b,
            [PropertyValueDisplayedAs("1100b: 6.0 ms")]
            ms60a,
            [PropertyValueDisplayedAs("1101b: 6.0 ms")]
            ms60b,
            [PropertyValueDisplayedAs("1110b: 6.0 ms")]
            ms60c,
            [PropertyValueDisplayedAs("1111b: 6.0 ms")]
            ms60d
        }

        /// <summary>
        /// Values 0 to 15 again match the codes; member names round the label figure, e.g. ecb57
        /// for 56.66u.
        /// </summary>
        public enum eECB
        {
            [PropertyValueDisplayedAs("0000b: 50u * RGAIN")]
            ecb50,
            [PropertyValueDisplayedAs("0001b: 56.66u * RGAIN")]
            ecb57,
            [PropertyValueDisplayedAs("0010b: 63.33u * RGAIN")]
            ecb63,
            [PropertyValueDisplayedAs("0011b: 70u * RGAIN")]
            ecb70,
            [PropertyValueDisplayedAs("0100b: 76.66u * RGAIN")]
            ecb77,
            [PropertyValueDisplayedAs("0101b: 83.33u * RGAIN")]
            ecb83,
            [PropertyValueDisplayedAs("0110b: 90u * RGAIN")]
            ecb90,
            [PropertyValueDisplayedAs("0111b: 96.67u * RGAIN")]
            ecb97,
            [PropertyValueDisplayedAs("1000b: 103.33u * RGAIN")]
            ecb103,
            [PropertyValueDisplayedAs("1001b: 110u * RGAIN")]
            ecb110,
            [PropertyValueDisplayedAs("1010b: 116.67u * RGAIN")]
            ecb117,
            [PropertyValueDisplayedAs("1011b: 123.33u * RGAIN")]
            ecb123,
            [PropertyValueDisplayedAs("1100b: 130u * RGAIN")]
            ecb130,
            [PropertyValueDisplayedAs("1101b: 136.67u * RGAIN")]
            ecb137,
            [PropertyValueDisplayedAs("1110b: 143.33u * RGAIN")]
            ecb143,
            [PropertyValueDisplayedAs("1111b: 150u * RGAIN")]
            ecb150
        }

        /// <summary>
        /// Two-bit codes 0 to 3 for the field at bits 1–0; eDelay2 stands for the 2.5 sec code 00b.
        /// </summary>
        public enum eCooling
        {
            [PropertyValueDisplayedAs("00b: 2.5 sec")]
            eDelay2,
            [PropertyValueDisplayedAs("01b: 5 sec")]
            eDelay5,
            [PropertyValueDisplayedAs("10b: 10 sec")]
            eDelay10,
            [PropertyValueDisplayedAs("11b: 20 sec")]
            eDelay20
        }

        /// <summary>
        /// Declared first but sorted eighth, between OT1_FAULT_GTE_RESPONSE and COOLING_DELAY; the
        /// radio-button label pairs list false before true.
        /// </summary>
        [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(8)]
        [PropertyValueDisplayedAs(true, new object[] { false, "0b: Retry Once after Cooling Delay (without pulling down UV pin)." , true, "1b: Latch Off (Retry Disabled)" })]
        public bool OC_RETRY_DIS
        {
            // Bit 2: per the labels, true latches off after an overcurrent and false retries once
            // after the cooling delay.
            get { return _ocRetryDis.GetValueAsBool(dataValue); }
            set { _ocRetryDis.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("list")]
        [SortedProperty(1)]
        public eACL ACL_TIMER_AFTER_PWRGD
        {
            get { return _aclTimerAfterPwrgd.GetValueAsEnum<eACL>(dataValue); }
            set { _aclTimerAfterPwrgd.SetValueAsEnum<eACL>(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyFeel("list")]
        public eECB ECB_SEL
        {
            get { return _ecbSel.GetValueAsEnum<eECB>(dataValue); }
            set { _ecbSel.SetValueAsEnum<eECB>(dataValue, value); }
        }

        /// <summary>
        /// Each checkbox attribute lists the 1b text first and the 0b text second.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: 25ms to 6.4sec debounce (depends on MFR_DEVICE_CONFIG2's bit[5:2]) for ENABLE/ENB", "0b: No debounce for ENABLE/ENB")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(3)]
        public bool ENABLE_PIN_DEBOUNCE
        {
            get { return _enablePinDebounce.GetValueAsBool(dataValue); }
            set { _enablePinDebounce.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(4)]
        [PropertyValueDisplayedAs("1b: (Chip Temp>OT2_FAULT_LIMIT) pulls down GATE to turn off Hot Swap", "0b: (Chip Temp>OT2_FAULT_LIMIT) doesn't affect GATE")]
        public bool OT2_FAULT_GATE_RESPONSE
        {
            get { return _ot2FaultGateResponse.GetValueAsBool(dataValue); }
            set { _ot2FaultGateResponse.SetValueAsBool(dataValue, value); }
        }

        [PropertyValueDisplayedAs("1b: ENABLE pin high to low transition (opposite for ENB) causes faults/warnings to be reset", "0b: ENABLE/ENB pin does not reset faults/warnings")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(5)]
        public bool ENABLE_PIN_RESETS_FAULT
        {
            get { return _enablePinResetsFault.GetValueAsBool(dataValue); }
            set { _enablePinResetsFault.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Per its labels, a set bit selects ENABLE and a clear bit selects ENB.
        /// </summary>
        [PropertyValueDisplayedAs("1b: ENABLE", "0b: ENB")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(6)]
        public bool ENABLE_PIN_POLARITY
        {
            get { return _enablePinPolarity.GetValueAsBool(dataValue); }
            set { _enablePinPolarity.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: OT_FAULT (TSNS) turns off internal FET. FET can turn on after TSNS measures temperature drops below OT_WARN_LIMIT if other conditions are valid", "0b: OT_FAULT (TSNS) does not turn off internal FET")]
        [SortedProperty(7)]
        public bool OT1_FAULT_GTE_RESPONSE
        {
            // Bit 3; sorted seventh, just before OC_RETRY_DIS.
            get { return _ot1FaultGteResponse.GetValueAsBool(dataValue); }
            set { _ot1FaultGteResponse.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(9)]
        [PropertyFeel("list")]
        public eCooling COOLING_DELAY
        {
            // Matching by number, bits 1–0 equal to 10b give field value 2, which is eDelay10,
            // shown as "10b: 10 sec".
            get { return _coolingDelay.GetValueAsEnum<eCooling>(dataValue); }
            set { _coolingDelay.SetValueAsEnum<eCooling>(dataValue, value); }
        }

        /// <summary>
        /// Formats the whole register word in hex through the base's ToFormat, not the individual
        /// fields.
        /// </summary>
        public override string ValueString
        {
            get
            {
                return string.Format("{0}", this.ToFormat(eNumberFormat.FMT_HEX));
            }
        }
    }
}
