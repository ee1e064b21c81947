using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using global::OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using global::OBDEREN.PRINOMEX.PropertyStuff;

    /*
    reg_name: PMON_CONFIG valid_from: adm1273 width: 16

    bits: [15] name: TSFILT ftype: rw 
        Enable Temperature Sensor filter

    bits: [14] name: SIMULTANEOUS ftype: rw
        Simultaneous Sampling (Impact Power Monitoring Accuracy)
        When set, current and voltage sampling is performed simultaneously to reduce time skew
        between these samples.

    bits: [13:11] name: PWR_AVG ftype: rw
        Power Monitoring Averaging
        Determines the number of Sigma-Delta samples averaged to compute power

    bits: [10:8] name: VI_AVG  ftype: rw
         Current and Voltage monitoring averaging

         000 - sets number of SIgma Delta (SD) samples to compute Averaged Value to 0 
               (i.e. current and volt monitoring averaging disabled).
         001 - Averaging = 2 SD samples
         ... etc [2..128]

    bits: [7:6] name: RESERVED ftype: rw
        Reserved.

    bits: [5] name: VRANGE ftype: rw
        * Voltage Measurement Full Range Scale: 
            0 = 60V. 1 = 100V

    bits: [4] name: PMON_MODE ftype: rw
        Monitoring Mode. Configures if the monitoring unit utilizes a single shot or continuous sampling operation.
           0 = Single shot sampling (i.e. ADC convert). Enabling the corresponding ADC primes it to perform 
               a single sample acquisition.
           1 = Continuous sampling.
           Note: Single shot not available when TS_Filt or VI_Avg was selected.

    bits: [3] name: TEMP1_EN ftype: rw
        Enable Temperature Sensor monitoring.

    bits: [2] name: VIN_EN ftype: rw
        Enable Vin monitoring.

    bits: [1] name: VOUT_EN ftype: rw
        Enable Vout monitoring.

    bits: [0] name: IRANGE ftype: rw
        Voltage Sense Full Range Scale: 
            0 = 15mV. 1 = 30mV
    */


    // adm1272 defaults to 32785 (0x8011).       
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Adm127XPmonConfigRegModel : RegisterModelBase       // register 0xD4
    {
        public Adm127XPmonConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Keep this list in the same order as the bit layout comment, from highest bit to lowest,
        /// because the field views follow this order.
        /// </summary>
        private static FieldDef[] _FieldDefs;

        private static FieldDef[] calcFields()
        {
            _FieldDefs = new FieldDef[]
                       { fldTSFilter, fldSimult, fldPwrAvg, fldVIAvg, fldReserved, fldVRange, fldPmonMode, fldTemp1En,
                       fldVinEn, fldVoutEn, fldIRange };

            return _FieldDefs;
        }

        #region 1st Tab
        public override string ValueString    // First Tab, string view of property.
        {
            get
            {
                return $"";
            }
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Temperature sensor filter ENABLED (datasheet specifications are with the temperature sensor filter disabled)",
                                                    "(1'b 0) Temperature sensor filter DISABLED"})]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1)]
        public bool TSFILT 
        {
            get { return fldTSFilter.GetValueAsBool(dataValue); }
            set { fldTSFilter.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Simultaneous sampling ENABLED (power monitoring accuracy is reduced)",
                                                    "(1'b 0) Simultaneous sampling DISABLED"})]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        public bool SIMULTANEOUS 
        {
            get { return fldSimult.GetValueAsBool(dataValue); }
            set { fldSimult.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Enum order must match the 3-bit codes. The underlying value 0..7 is what SetValueAsEnum
        /// writes, so reordering or inserting members would change the register contents.
        /// </summary>
        public enum ePwrAvg
        {
            [PropertyValueDisplayedAs("(3'b 000) Disables averaging for power")]
            Sample0,
            [PropertyValueDisplayedAs("(3'b 001) Uses 2 samples for averaging")]
            Sample2,
            [PropertyValueDisplayedAs("(3'b 010) Uses 4 samples for averaging")]
            Sample4,
            [PropertyValueDisplayedAs("(3'b 011) Uses 8 samples for averaging")]
            Sample8,
            [PropertyValueDisplayedAs("(3'b 100) Uses 16 samples for averaging")]
            Sample16,
            [PropertyValueDisplayedAs("(3'b 101) Uses 32 samples for averaging")]
            Sample32,
            [PropertyValueDisplayedAs("(3'b 110) Uses 64 samples for averaging")]
            Sample64,
            [PropertyValueDisplayedAs("(3'b 111) Uses 128 samples for averaging")]
            Sample128
        }
        [SortedProperty(3)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public ePwrAvg PWR_AVG
        {
            get { return fldPwrAvg.GetValueAsEnum<ePwrAvg>(dataValue); }
            set { fldPwrAvg.SetValueAsEnum<ePwrAvg>(dataValue, value); }
        }

        /// <summary>
        /// The same code-to-count mapping as ePwrAvg, applied to the VI_AVG bits [10:8]. Member
        /// order carries the encoding.
        /// </summary>
        public enum eVIAvg
        {
            [PropertyValueDisplayedAs("(3'b 000) Disables averaging for current and voltage")]
            Sample0,
            [PropertyValueDisplayedAs("(3'b 001) Uses 2 samples for averaging")]
            Sample2,
            [PropertyValueDisplayedAs("(3'b 010) Uses 4 samples for averaging")]
            Sample4,
            [PropertyValueDisplayedAs("(3'b 011) Uses 8 samples for averaging")]
            Sample8,
            [PropertyValueDisplayedAs("(3'b 100) Uses 16 samples for averaging")]
            Sample16,
            [PropertyValueDisplayedAs("(3'b 101) Uses 32 samples for averaging")]
            Sample32,
            [PropertyValueDisplayedAs("(3'b 110) Uses 64 samples for averaging")]
            Sample64,
            [PropertyValueDisplayedAs("(3'b 111) Uses 128 samples for averaging")]
            Sample128
        }
        [SortedProperty(4)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eVIAvg VI_AVG
        {
            get { return fldVIAvg.GetValueAsEnum<eVIAvg>(dataValue); }
            set { fldVIAvg.SetValueAsEnum<eVIAvg>(dataValue, value); }
        }

        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) 60 V = full scale (sets the input divider of VIN on SENSE+)",
                                   true, "(1'b 1) 100 V = full scale (sets the input divider of VIN on SENSE+)" })]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(5)]
        public bool VRANGE
        {
            get { return fldVRange.GetValueAsBool(dataValue); }
            set { fldVRange.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// According to the bit layout comment, single shot is not available when TSFILT or VI_AVG
        /// is selected. This setter writes the bit without checking either of them.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) Single shot sampling",
                                   true, "(1'b 1) Continuous sampling" })]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(6)]
        public bool PMON_MODE
        {
            get { return fldPmonMode.GetValueAsBool(dataValue); }
            set { fldPmonMode.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Temperature sampling ENABLED", "(1'b 0) Temperature sampling DISABLED"})]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        public bool TEMP1_EN
        {
            get { return fldTemp1En.GetValueAsBool(dataValue); }
            set { fldTemp1En.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) VIN sampling ENABLED", "(1'b 0) VIN sampling DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        public bool VIN_EN
        {
            get { return fldVinEn.GetValueAsBool(dataValue); }
            set { fldVinEn.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) VOUT sampling ENABLED", "(1'b 0) VOUT sampling DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(9)]
        public bool VOUT_EN
        {
            get { return fldVoutEn.GetValueAsBool(dataValue); }
            set { fldVoutEn.SetValueAsBool(dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) 15 mV = full scale (sets the gain on the current sense channel)",
                                   true, "(1'b 1) 30 mV = full scale (sets the gain on the current sense channel)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(10)]
        public bool IRANGE
        {
            get { return fldIRange.GetValueAsBool(dataValue); }
            set { fldIRange.SetValueAsBool(dataValue, value); }
        }
        #endregion

        static FieldDef fldTSFilter;
        static FieldDef fldSimult;
        static FieldDef fldPwrAvg;
        static FieldDef fldVIAvg;
        static FieldDef fldReserved;
        static FieldDef fldVRange;
        static FieldDef fldPmonMode;
        static FieldDef fldTemp1En;
        static FieldDef fldVinEn;
        static FieldDef fldVoutEn;
        static FieldDef fldIRange;

        /// <summary>
        /// Each FieldDef is given its top bit and its width, so bits [13:11] become (13, 3). Fields
        /// must not overlap, and together they should cover bits 15..0.
        /// </summary>
        static Adm127XPmonConfigRegModel()
        {
            fldTSFilter = new FieldDef(15, 1);
            fldSimult = new FieldDef(14, 1);
            fldPwrAvg = new FieldDef(13, 3);
            fldVIAvg = new FieldDef(10, 3);
            // This reserved field spans bits [7:6]. It is kept in the field list so the full
            // 16-bit word is accounted for.
            fldReserved = new FieldDef(7, 2);
            fldVRange = new FieldDef(5, 1);
            fldPmonMode = new FieldDef(4, 1);
            fldTemp1En = new FieldDef(3, 1);
            fldVinEn = new FieldDef(2, 1);
            fldVoutEn = new FieldDef(1, 1);
            fldIRange = new FieldDef(0, 1);
        }
    }
}
