/*
 * Decodes a 16-bit temperature status register into read-only grid properties: five single-bit
 * flags, a 3-bit pin-strap code shown through the eIpkPins list, and an 8-bit die temperature. The
 * static constructor builds one FieldDefLong per field, and calcFields hands them to the base
 * constructor. Every property getter then reads its bits out of the base's dataValue. The die
 * temperature byte is converted to Celsius by Ltm4719helpers before it is formatted for display.
 */
using System;
using System.ComponentModel;
using System.Numerics;

using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Ltm4719StatusTempRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// C# runs the static constructor before this call, so calcFields sees all seven
        /// definitions already assigned. A null fvp passes a null name to the base rather than
        /// dereferencing fvp.PmbusCommand.
        /// </summary>
        public Ltm4719StatusTempRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Members are numbered 0 through 7 in order, so each code a 3-bit field can hold has
        /// exactly one member. The displayed text pairs the binary code with its current.
        /// </summary>
        public enum eIpkPins
        {
            [PropertyValueDisplayedAs("000b: 5 mA")]
            mA5 = 0,
            [PropertyValueDisplayedAs("001b: 10 mA")]
            mA10,
            [PropertyValueDisplayedAs("010b: 15 mA")]
            mA15,
            [PropertyValueDisplayedAs("011b: 20 mA")]
            mA20,
            [PropertyValueDisplayedAs("100b: 25 mA")]
            mA25,
            [PropertyValueDisplayedAs("101b: 50 mA")]
            mA50,
            [PropertyValueDisplayedAs("110b: 75 mA")]
            mA75,
            [PropertyValueDisplayedAs("111b: 100 mA")]
            mA100,

        }

        /// <summary>
        /// Reassigned with a new array each time an instance is built. The base receives the array
        /// that calcFields returns.
        /// </summary>
        private static FieldDefLong[] _FieldDefLongs;
        private static readonly FieldDefLong fldCounterOverflow;
        private static readonly FieldDefLong fldAlarmTrip;
        private static readonly FieldDefLong fldAlarmMin;
        private static readonly FieldDefLong fldAlarmMax;
        private static readonly FieldDefLong fldAdcReady;
        private static readonly FieldDefLong fldIpkPins;
        private static readonly FieldDefLong fldDieTemp;
        #region field defs: name: "FieldDefs", type: { fieldDefLongs }

        static Ltm4719StatusTempRegModel()
        {
            // Class Constructor
            fldCounterOverflow = new FieldDefLong(0, 1);
            fldAlarmTrip = new FieldDefLong(1, 1);
            fldAlarmMin = new FieldDefLong(2, 1);
            fldAlarmMax = new FieldDefLong(3, 1);
            fldAdcReady = new FieldDefLong(4, 1);
            // The first argument lines up with the top bit in the table below and the second with
            // the width: (7, 3) covers bits 7 down to 5 and (15, 8) covers bits 15 down to 8.
            fldIpkPins = new FieldDefLong(7, 3);
            fldDieTemp = new FieldDefLong(15, 8);
        }

        /// <summary>
        /// The base receives the definitions in this order, running from bit 0 up to the die
        /// temperature byte.
        /// </summary>
        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] {
                fldCounterOverflow,fldAlarmTrip,fldAlarmMin,fldAlarmMax,fldAdcReady,fldIpkPins,fldDieTemp
            };
            return _FieldDefLongs;
        }

        #endregion
       

        #region ===== properties ... =====
        //Bits   Access   Name                             Default Value   Description
        //[15:8]	R/W	DIE_TEMPERATURE	00000000	size_in_bits: 8 
        //[7:5]	R/W	PINSTRAPPED_IPK_PINS	000	size_in_bits: 3 
        //bit 4 : R/W	ADC_MEASUREMENTS_READY	0	size_in_bits: 1
        //bit 3 : R/W	ALARM_MAX_TEMP	    0	size_in_bits: 1
        //bit 2 : R/W	ALARM_MIN_TEMP	    0	size_in_bits: 1
        //bit 1 : R/W	ALARM_TRIP	        0	size_in_bits: 1
        //bit 0 : R/W	COULOMB_COUNTER_OVERFLOW	0	size_in_bits: 1
        //
        #region --- bit fields ... ---

        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "1b: Coulomb Counter Overflow (due to improperly chosen Prescaler)", "0b: Ok" })]
        public bool COULOMB_COUNTER_OVERFLOW { get { return fldCounterOverflow.GetValueAsBool(dataValue); } }
        /// <summary>
        /// These flag properties have getters only, so the grid can show them but cannot write them
        /// back into dataValue.
        /// </summary>
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "1b: Accumulator >= Alarm Threshold (set in register A)", "0b: Ok" })]
        public bool ALARM_TRIP { get { return fldAlarmTrip.GetValueAsBool(dataValue); } }
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "1b: Die temperature <= Min Die temp (set in register H)", "0b: Ok" })]
        public bool ALARM_MIN_TEMP { get { return fldAlarmMin.GetValueAsBool(dataValue); } }
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "1b: Die temperature >= Max Die temp (set in register H)", "0b: Ok" })]
        public bool ALARM_MAX_TEMP { get { return fldAlarmMax.GetValueAsBool(dataValue); } }
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "1b: ADC measurements are ready (after a read request)", "0b: False" })]
        public bool ADC_MEASUREMENTS_READY { get { return fldAdcReady.GetValueAsBool(dataValue); } }


        /// <summary>
        /// The 3-bit value is returned as eIpkPins, whose members cover codes 0 to 7. A raw code of
        /// 011b therefore appears in the list as "011b: 20 mA".
        /// </summary>
        [PropertyFeel("list")]
        [SortedProperty(6)]
        public eIpkPins PINSTRAPPED_IPK_PINS { get { return fldIpkPins.GetValueAsEnum<eIpkPins>(dataValue); } }

        /// <summary>
        /// "f0" rounds to whole degrees before the degree sign is appended, so 41.6 becomes "42°C".
        /// </summary>
        [SortedProperty(7)]
        public string DIE_TEMPERATURE { get => DieTemperature.ToString("f0") + "\u00B0C"; }

        /// <summary>
        /// Hidden from the grid but read by DIE_TEMPERATURE. The 8-bit field value is cast to
        /// UInt16 before it is passed to RawToCelcius.
        /// </summary>
        [PropertyHide]
        public double DieTemperature { get => Ltm4719helpers.RawToCelcius((UInt16)fldDieTemp.GetValue(dataValue)); }

        /// <summary>
        /// Yields an empty string, so this register has no one-line summary and its content is seen
        /// only through the field properties.
        /// </summary>
        public override string ValueString
        {
            get
            {


                return string.Format("{0}", ""
                 );
            }
        }
        #endregion
        #endregion

    }
}
