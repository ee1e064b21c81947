/*
 * Models an 8-bit PMBus configuration register as typed properties for a property grid. Static
 * field definitions record where each field sits. calcFields passes them to the base class, top
 * bit first. Each property then reads or writes its slice of the shared dataValue through its own
 * definition. Per the bit comments, bits 7 to 4 are four single-bit pull-up enables, bits 3 to 1
 * hold a 3-bit delay code, and bit 0 is a polarity bit.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class LT4201MfrPgdIpuConfigRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null pair gives a null register name, and the null pair itself is still passed on to
        /// the base.
        /// </summary>
        public LT4201MfrPgdIpuConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Each code doubles the delay, starting from 2.5 ms: code n gives 2.5 × 2^n ms, so code 3
        /// gives 20 ms and code 7 gives 320 ms.
        /// </summary>
        public enum eDelay : int
        {
            [PropertyValueDisplayedAs("000b: 2.5 ms")]
            eDelay2 = 0,
            [PropertyValueDisplayedAs("001b: 5 ms")]
            eDelay5 = 1,
            [PropertyValueDisplayedAs("010b: 10 ms")]
            eDelay10 = 2,
            [PropertyValueDisplayedAs("011b: 20 ms")]
            eDelay20 = 3,
            [PropertyValueDisplayedAs("100b: 40 ms")]
            eDelay40 = 4,
            [PropertyValueDisplayedAs("101b: 80 ms")]
            eDelay80 = 5,
            [PropertyValueDisplayedAs("110b: 160 ms")]
            eDelay160 = 6,
            [PropertyValueDisplayedAs("111b: 320 ms")]
            eDelay320 = 7,
        } 

        static FieldDefLong[] _FieldDefLongs;

        /// <summary>
        /// Runs inside the base-constructor call. The static constructor has already filled the
        /// definitions by then, so none of them is null here. Each call replaces _FieldDefLongs
        /// with a new array whose order matches the SortedProperty order below.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
             _FieldDefLongs = new FieldDefLong[] { _ipu4Ena, _ipu3Ena, _ipu2Ena, _ipu1Ena, _pwrgdFetbadDeassertDelay, _pwrgdPolarity}; return _FieldDefLongs; 
        }

        static LT4201MfrPgdIpuConfigRegModel()
        {
            _ipu4Ena = new FieldDefLong(7, 1);
            _ipu3Ena = new FieldDefLong(6, 1);
            _ipu2Ena = new FieldDefLong(5, 1);
            _ipu1Ena = new FieldDefLong(4, 1);
            // Position 3 with width 3 covers bits 3:1 per the bit comment below. Delay code 4 (40
            // ms) is therefore stored as 100b there, which is 0x08 when all other bits are clear.
            _pwrgdFetbadDeassertDelay = new FieldDefLong(3, 3);
            _pwrgdPolarity = new FieldDefLong(0, 1);
        }

        /* bit [7]: */
        static readonly FieldDefLong _ipu4Ena;
        /// <summary>
        /// The grid lists the properties by these numbers, highest register bit first. In each
        /// label pair the first text reads 1b and the second reads 0b.
        /// </summary>
        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Enabled (5uA pull up current on GPIO4 pin)", "0b: Disabled (5uA pull up current on GPIO4 pin)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool IPU4_ENA
        {
            get => _ipu4Ena.GetValueAsBool(dataValue);
            set => _ipu4Ena.SetValueAsBool(dataValue, value);
        }

        /* bit [6]: */
        static readonly FieldDefLong _ipu3Ena;
        [SortedProperty(2)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Enabled (5uA pull up current on GPIO3 pin)", "0b: Disabled (5uA pull up current on GPIO3 pin)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool IPU3_ENA
        {
            get => _ipu3Ena.GetValueAsBool(dataValue);
            set => _ipu3Ena.SetValueAsBool(dataValue, value);
        }

        /* bit [5]:  */
        static readonly FieldDefLong _ipu2Ena;
        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Enabled (5uA pull up current on GPIO2 pin)", "0b: Disabled (5uA pull up current on GPIO2 pin)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool IPU2_ENA
        {
            get => _ipu2Ena.GetValueAsBool(dataValue);
            set => _ipu2Ena.SetValueAsBool(dataValue, value);
        }

        /* bit [4]:  */
        static readonly FieldDefLong _ipu1Ena;
        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Enabled (5uA pull up current on GPIO1 pin)", "0b: Disabled (5uA pull up current on GPIO1 pin)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool IPU1_ENA
        {
            get => _ipu1Ena.GetValueAsBool(dataValue);
            set => _ipu1Ena.SetValueAsBool(dataValue, value);
        }

        /* bit [3:1]: */
        ////////////////////////////////////////////////////////////////////////////////////////////////////////
        static readonly FieldDefLong _pwrgdFetbadDeassertDelay;
        [SortedProperty(5)]
        [PropertyFeel("list")]
        public eDelay PWRGD_FETBAD_DEASSERT_DELAY
        {
            // The 3-bit field value is used directly as an eDelay. All eight codes have members,
            // so no stored value falls outside the enum.
            get => _pwrgdFetbadDeassertDelay.GetValueAsEnum<eDelay>(dataValue);
            set => _pwrgdFetbadDeassertDelay.SetValueAsEnum(dataValue, value);
        }


        /* bit [0]:  */
        //By default, PWRGD is outputs a a logic-high to indicate PGOOD. To change polarity...
        ////////////////////////////////////////////////////////////////////////////////////////////////////////
        static readonly FieldDefLong _pwrgdPolarity;
        [SortedProperty(6)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Invert", "0b: No Invert")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool PWRGD_POLARITY
        {
            get => _pwrgdPolarity.GetValueAsBool(dataValue);
            set => _pwrgdPolarity.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// Shows the hex value followed by only the first three pull-up flags as True/False, then a
        /// literal ellipsis. The remaining fields are not listed.
        /// </summary>
        public override string ValueString => $"{GetShortHexString()}{Environment.NewLine}{IPU4_ENA}{Environment.NewLine}{IPU3_ENA}{Environment.NewLine}{IPU2_ENA}...";
    }
}
