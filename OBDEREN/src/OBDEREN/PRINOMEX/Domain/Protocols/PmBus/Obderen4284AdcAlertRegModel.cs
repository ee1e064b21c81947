/*
 * Presents a 40-bit alert-enable register as forty boolean checkbox properties for a property
 * grid, each bound to its own shared FieldDefLong. The static constructor builds those definitions
 * with first arguments running from 39 down to 0. calcFields packs them into an array in the same
 * order, and the instance constructor hands that array to RegisterModelLongFieldsBase together
 * with the command name taken from the FieldValuePair. Every property getter and setter passes the
 * inherited dataValue to its definition, so the definitions are shared by all instances while the
 * register data belongs to each one. C# runs the static constructor before the first instance is
 * built, so calcFields reads fields that are already set.
 */
using System.Windows.Forms.Design;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The converter set here is what the property grid uses to turn the model into text and back.
    /// Its name refers to five bytes, which is the same 40 bits passed to createFullMask below.
    /// </summary>
    [TypeConverter(typeof(HexFields5ByteRegConverter))]
    public class Obderen4284AdcAlertRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp is allowed and gives the base class a null name. A non-null fvp must carry a
        /// non-null PmbusCommand, or reading its Name throws before the base constructor runs.
        /// calcFields is called here for each new instance, so every instance gets a fresh array
        /// that holds the same shared FieldDefLong objects.
        /// </summary>
        public Obderen4284AdcAlertRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }


        /// <summary>
        /// Holds the array that calcFields built most recently. Each construction overwrites it
        /// with a new array that has the same contents in the same order.
        /// </summary>
        static FieldDefLong[] _FieldDefLongs;
        /// <summary>
        /// These forty definitions are static, so all instances share them, and they are assigned
        /// only in the static constructor. The per-instance register value lives in the inherited
        /// dataValue, which each accessor passes in explicitly.
        /// </summary>
        protected static FieldDefLong fieldEnbChangedAlert;
        protected static FieldDefLong fieldEEpromWrittenAlert;
        protected static FieldDefLong fieldSenseHighAlert;
        protected static FieldDefLong fieldSenseLowAlert;
        protected static FieldDefLong fieldRtnsHighAlert;
        protected static FieldDefLong fieldRtnsLowAlert;
        protected static FieldDefLong fieldPowerHighAlert;
        protected static FieldDefLong fieldPowerLowAlert;
        protected static FieldDefLong fieldAdin1HighAlert;
        protected static FieldDefLong fieldAdin1LowAlert;
        protected static FieldDefLong fieldAdin2HighAlert;
        protected static FieldDefLong fieldAdin2LowAlert;
        protected static FieldDefLong fieldAdin3HighAlert;
        protected static FieldDefLong fieldAdin3LowAlert;
        protected static FieldDefLong fieldAdin4HighAlert;
        protected static FieldDefLong fieldAdin4LowAlert;
        protected static FieldDefLong fieldAdio1HighAlert;
        protected static FieldDefLong fieldAdio1LowAlert;
        protected static FieldDefLong fieldAdio2HighAlert;
        protected static FieldDefLong fieldAdio2LowAlert;
        protected static FieldDefLong fieldAdio3HighAlert;
        protected static FieldDefLong fieldAdio3LowAlert;
        protected static FieldDefLong fieldAdio4HighAlert;
        protected static FieldDefLong fieldAdio4LowAlert;
        protected static FieldDefLong fieldDrnsHighAlert;
        protected static FieldDefLong fieldDrnsLowAlert;
        protected static FieldDefLong fieldDrainHighAlert;
        protected static FieldDefLong fieldDrainLowAlert;
        protected static FieldDefLong fieldSense1HighAlert;
        protected static FieldDefLong fieldSense1LowAlert;
        protected static FieldDefLong fieldSense2HighAlert;
        protected static FieldDefLong fieldSense2LowAlert;
        protected static FieldDefLong fieldAdin12HighAlert;
        protected static FieldDefLong fieldAdin12LowAlert;
        protected static FieldDefLong fieldAdin34HighAlert;
        protected static FieldDefLong fieldAdin34LowAlert;
        protected static FieldDefLong fieldAdio12HighAlert;
        protected static FieldDefLong fieldAdio12LowAlert;
        protected static FieldDefLong fieldAdio34HighAlert;
        protected static FieldDefLong fieldAdio34LowAlert;

        /// <summary>
        /// Returns verification mask which is a bit mask containing indexes of all valid bits in the mask
        /// This mask is used for functions like Read-Modify-Write
        /// </summary>
        public override ulong VerificationMask
        {
            get {
                // The count of 40 matches the forty one-wide fields, whose first FieldDefLong
                // arguments cover 0 through 39 without gaps or repeats. Adding or removing an
                // alert means changing this number as well.
                return createFullMask(40);
            }
        }
        /// <summary>
        /// This is the first entry in grid order, built with FieldDefLong(39, 1). For every
        /// property in this class, the SortedProperty value plus that first argument equals 40:
        /// here 1 + 39 = 40. A new or moved property should keep that sum so that the grid order
        /// follows the register layout from the top down.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When EN# Pin changes state","(1'b 0) Disable Alert")]
        [SortedProperty(1)]
		public bool ENB_CHANGED_ALERT {
			// The getter reads through the definition on every access and caches nothing, so the
			// checkbox always reflects the current dataValue. The setter hands the new bool and
			// the same dataValue to SetValueAsBool on the same definition. If the getter and
			// setter named different fields, an edit would show up under another checkbox.
			get { return fieldEnbChangedAlert.GetValueAsBool(dataValue); }
			set { fieldEnbChangedAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// Sort position 2 pairs with FieldDefLong(38, 1), since 2 + 38 = 40. This entry and the
        /// one above are the only alerts that have no high/low partner.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When EEPROM is written and not caused by Fault Log","(1'b 0) Disable Alert")]
        [SortedProperty(2)]
		public bool EEPROM_WRITTEN_ALERT {
			get { return fieldEEpromWrittenAlert.GetValueAsBool(dataValue); }
			set { fieldEEpromWrittenAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// From here on, properties come in high/low pairs for the same measurement. The high entry
        /// always takes the odd sort number and the larger first argument. Here SENSE high is sort
        /// 3 with 37 and SENSE low is sort 4 with 36.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When (ADC+ - ADC-) ADC measurement > SENSE_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(3)]
		public bool SENSE_HIGH_ALERT {
			get { return fieldSenseHighAlert.GetValueAsBool(dataValue); }
			set { fieldSenseHighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When (ADC+ - ADC-) ADC measurement < SENSE_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(4)]
		public bool SENSE_LOW_ALERT {
			get { return fieldSenseLowAlert.GetValueAsBool(dataValue); }
			set { fieldSenseLowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// RTNS high and low sit at sort 5 and 6, built with 35 and 34, because 5 + 35 = 6 + 34 =
        /// 40.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When RTNS ADC measurement > RTNS_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(5)]
		public bool RTNS_HIGH_ALERT {
			get { return fieldRtnsHighAlert.GetValueAsBool(dataValue); }
			set { fieldRtnsHighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When RTNS ADC measurement < RTNS_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(6)]
		public bool RTNS_LOW_ALERT {
			get { return fieldRtnsLowAlert.GetValueAsBool(dataValue); }
			set { fieldRtnsLowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// POWER high and low take sort 7 and 8, built with 33 and 32. This pair closes the group
        /// of entries whose first arguments are 32 and above.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When POWER ADC measurement > POWER_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(7)]
		public bool POWER_HIGH_ALERT {
			get { return fieldPowerHighAlert.GetValueAsBool(dataValue); }
			set { fieldPowerHighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When POWER ADC measurement < POWER_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(8)]
		public bool POWER_LOW_ALERT {
			get { return fieldPowerLowAlert.GetValueAsBool(dataValue); }
			set { fieldPowerLowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIN1 high and low use sort 9 and 10 with first arguments 31 and 30. The four ADIN
        /// channels that follow step the arguments down by two per channel.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN1 ADC measurement > ADIN1_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(9)]
		public bool ADIN1_HIGH_ALERT {
			get { return fieldAdin1HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdin1HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN1 ADC measurement < ADIN1_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(10)]
		public bool ADIN1_LOW_ALERT {
			get { return fieldAdin1LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdin1LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIN2 high and low are sort 11 and 12, built with 29 and 28.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN2 ADC measurement > ADIN2_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(11)]
		public bool ADIN2_HIGH_ALERT {
			get { return fieldAdin2HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdin2HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN2 ADC measurement < ADIN2_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(12)]
		public bool ADIN2_LOW_ALERT {
			get { return fieldAdin2LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdin2LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIN3 high and low are sort 13 and 14, built with 27 and 26.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN3 ADC measurement > ADIN3_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(13)]
		public bool ADIN3_HIGH_ALERT {
			get { return fieldAdin3HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdin3HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN3 ADC measurement < ADIN3_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(14)]
		public bool ADIN3_LOW_ALERT {
			get { return fieldAdin3LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdin3LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIN4 high and low are sort 15 and 16, built with 25 and 24. This ends the single ADIN
        /// channels.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN4 ADC measurement > ADIN4_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(15)]
		public bool ADIN4_HIGH_ALERT {
			get { return fieldAdin4HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdin4HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN4 ADC measurement < ADIN4_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(16)]
		public bool ADIN4_LOW_ALERT {
			get { return fieldAdin4LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdin4LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIO1 high and low start the ADIO channels at sort 17 and 18, built with 23 and 22.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO1 ADC measurement > ADIO1_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(17)]
		public bool ADIO1_HIGH_ALERT {
			get { return fieldAdio1HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdio1HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO1 ADC measurement < ADIO1_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(18)]
		public bool ADIO1_LOW_ALERT {
			get { return fieldAdio1LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdio1LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIO2 high and low are sort 19 and 20, built with 21 and 20. Here the sort number and
        /// the first argument happen to coincide at 20 for the low entry.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO2 ADC measurement > ADIO2_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(19)]
		public bool ADIO2_HIGH_ALERT {
			get { return fieldAdio2HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdio2HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO2 ADC measurement < ADIO2_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(20)]
		public bool ADIO2_LOW_ALERT {
			get { return fieldAdio2LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdio2LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIO3 high and low are sort 21 and 22, built with 19 and 18.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO3 ADC measurement > ADIO3_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(21)]
		public bool ADIO3_HIGH_ALERT {
			get { return fieldAdio3HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdio3HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO3 ADC measurement < ADIO3_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(22)]
		public bool ADIO3_LOW_ALERT {
			get { return fieldAdio3LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdio3LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIO4 high and low are sort 23 and 24, built with 17 and 16. This ends the single ADIO
        /// channels.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO4 ADC measurement > ADIO4_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(23)]
		public bool ADIO4_HIGH_ALERT {
			get { return fieldAdio4HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdio4HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO4 ADC measurement < ADIO4_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(24)]
		public bool ADIO4_LOW_ALERT {
			get { return fieldAdio4LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdio4LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// DRNS high and low are sort 25 and 26, built with 15 and 14.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When DRNS ADC measurement > DRNS_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(25)]
		public bool DRNS_HIGH_ALERT {
			get { return fieldDrnsHighAlert.GetValueAsBool(dataValue); }
			set { fieldDrnsHighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When DRNS ADC measurement < DRNS_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(26)]
		public bool DRNS_LOW_ALERT {
			get { return fieldDrnsLowAlert.GetValueAsBool(dataValue); }
			set { fieldDrnsLowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// DRAIN high and low are sort 27 and 28, built with 13 and 12. These are separate
        /// definitions from the DRNS pair above, even though the names are close.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When DRAIN ADC measurement > DRAIN_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(27)]
		public bool DRAIN_HIGH_ALERT {
			get { return fieldDrainHighAlert.GetValueAsBool(dataValue); }
			set { fieldDrainHighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When DRAIN ADC measurement < DRAIN_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(28)]
		public bool DRAIN_LOW_ALERT {
			get { return fieldDrainLowAlert.GetValueAsBool(dataValue); }
			set { fieldDrainLowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// SENSE1 high and low are sort 29 and 30, built with 11 and 10. They are distinct from the
        /// SENSE pair at sort 3 and 4.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When SENSE1 ADC measurement > SENSE1_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(29)]
		public bool SENSE1_HIGH_ALERT {
			get { return fieldSense1HighAlert.GetValueAsBool(dataValue); }
			set { fieldSense1HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When SENSE1 ADC measurement < SENSE1_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(30)]
		public bool SENSE1_LOW_ALERT {
			get { return fieldSense1LowAlert.GetValueAsBool(dataValue); }
			set { fieldSense1LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// SENSE2 high and low are sort 31 and 32, built with 9 and 8.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When SENSE2 ADC measurement > SENSE2_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(31)]
		public bool SENSE2_HIGH_ALERT {
			get { return fieldSense2HighAlert.GetValueAsBool(dataValue); }
			set { fieldSense2HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When SENSE2 ADC measurement < SENSE2_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(32)]
		public bool SENSE2_LOW_ALERT {
			get { return fieldSense2LowAlert.GetValueAsBool(dataValue); }
			set { fieldSense2LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIN12 high and low are sort 33 and 34, built with 7 and 6. They have their own
        /// definitions, apart from the single ADIN1 and ADIN2 pairs.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN12 ADC measurement > ADIN12_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(33)]
		public bool ADIN12_HIGH_ALERT {
			get { return fieldAdin12HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdin12HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN12 ADC measurement < ADIN12_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(34)]
		public bool ADIN12_LOW_ALERT {
			get { return fieldAdin12LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdin12LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIN34 high and low are sort 35 and 36, built with 5 and 4.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN34 ADC measurement > ADIN34_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(35)]
		public bool ADIN34_HIGH_ALERT {
			get { return fieldAdin34HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdin34HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIN34 ADC measurement < ADIN34_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(36)]
		public bool ADIN34_LOW_ALERT {
			get { return fieldAdin34LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdin34LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIO12 high and low are sort 37 and 38, built with 3 and 2.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO12 ADC measurement > ADIO12_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(37)]
		public bool ADIO12_HIGH_ALERT {
			get { return fieldAdio12HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdio12HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO12 ADC measurement < ADIO12_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(38)]
		public bool ADIO12_LOW_ALERT {
			get { return fieldAdio12LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdio12LowAlert.SetValueAsBool(dataValue, value); }
		}
        /// <summary>
        /// ADIO34 high and low are the last entries, at sort 39 and 40 with first arguments 1 and
        /// 0. Sort 40 + 0 = 40 keeps the rule that holds for every property.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO34 ADC measurement > ADIO34_MAX_TH","(1'b 0) Disable Alert")]
        [SortedProperty(39)]
		public bool ADIO34_HIGH_ALERT {
			get { return fieldAdio34HighAlert.GetValueAsBool(dataValue); }
			set { fieldAdio34HighAlert.SetValueAsBool(dataValue, value); }
		}
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enable Alert When ADIO34 ADC measurement < ADIO34_MIN_TH","(1'b 0) Disable Alert")]
        [SortedProperty(40)]
		public bool ADIO34_LOW_ALERT {
			get { return fieldAdio34LowAlert.GetValueAsBool(dataValue); }
			set { fieldAdio34LowAlert.SetValueAsBool(dataValue, value); }
		}

        public override string ValueString {
            get {
                var ss = string.Format("");
                return ss;
            }
        }

        /// <summary>
        /// Runs only as a constructor argument, after the static constructor has set every field.
        /// The array order is ENB first down to ADIO34 low, which matches descending first
        /// arguments 39 to 0 and ascending sort numbers 1 to 40. A new alert needs its field
        /// declared, assigned in the static constructor, placed here and reflected in the count
        /// given to createFullMask. Otherwise the base class receives a different field list than
        /// the properties use.
        /// </summary>
        private static FieldDefLong[] calcFields() {
            _FieldDefLongs = new FieldDefLong[] { fieldEnbChangedAlert, fieldEEpromWrittenAlert, fieldSenseHighAlert, fieldSenseLowAlert, fieldRtnsHighAlert, fieldRtnsLowAlert, fieldPowerHighAlert, fieldPowerLowAlert, fieldAdin1HighAlert, fieldAdin1LowAlert, fieldAdin2HighAlert, fieldAdin2LowAlert, fieldAdin3HighAlert, fieldAdin3LowAlert, fieldAdin4HighAlert, fieldAdin4LowAlert, fieldAdio1HighAlert, fieldAdio1LowAlert, fieldAdio2HighAlert, fieldAdio2LowAlert, fieldAdio3HighAlert, fieldAdio3LowAlert, fieldAdio4HighAlert, fieldAdio4LowAlert, fieldDrnsHighAlert, fieldDrnsLowAlert, fieldDrainHighAlert, fieldDrainLowAlert, fieldSense1HighAlert, fieldSense1LowAlert, fieldSense2HighAlert, fieldSense2LowAlert, fieldAdin12HighAlert, fieldAdin12LowAlert, fieldAdin34HighAlert, fieldAdin34LowAlert, fieldAdio12HighAlert, fieldAdio12LowAlert, fieldAdio34HighAlert, fieldAdio34LowAlert };
            return _FieldDefLongs;
        }

        /// <summary>
        /// Each definition is created once per type with a second argument of 1, matching its use
        /// as a single boolean through GetValueAsBool and SetValueAsBool. The first arguments fall
        /// by one on each line, so no two definitions share a value. Reordering these lines changes
        /// nothing, because each assignment names its own field.
        /// </summary>
        static Obderen4284AdcAlertRegModel() {
            fieldEnbChangedAlert = new FieldDefLong(39, 1);
            fieldEEpromWrittenAlert = new FieldDefLong(38, 1);
            fieldSenseHighAlert = new FieldDefLong(37, 1);
            fieldSenseLowAlert = new FieldDefLong(36, 1);
            fieldRtnsHighAlert = new FieldDefLong(35, 1);
            fieldRtnsLowAlert = new FieldDefLong(34, 1);
            fieldPowerHighAlert = new FieldDefLong(33, 1);
            fieldPowerLowAlert = new FieldDefLong(32, 1);
            fieldAdin1HighAlert = new FieldDefLong(31, 1);
            fieldAdin1LowAlert = new FieldDefLong(30, 1);
            fieldAdin2HighAlert = new FieldDefLong(29, 1);
            fieldAdin2LowAlert = new FieldDefLong(28, 1);
            fieldAdin3HighAlert = new FieldDefLong(27, 1);
            fieldAdin3LowAlert = new FieldDefLong(26, 1);
            fieldAdin4HighAlert = new FieldDefLong(25, 1);
            fieldAdin4LowAlert = new FieldDefLong(24, 1);
            fieldAdio1HighAlert = new FieldDefLong(23, 1);
            fieldAdio1LowAlert = new FieldDefLong(22, 1);
            fieldAdio2HighAlert = new FieldDefLong(21, 1);
            fieldAdio2LowAlert = new FieldDefLong(20, 1);
            fieldAdio3HighAlert = new FieldDefLong(19, 1);
            fieldAdio3LowAlert = new FieldDefLong(18, 1);
            fieldAdio4HighAlert = new FieldDefLong(17, 1);
            fieldAdio4LowAlert = new FieldDefLong(16, 1);
            fieldDrnsHighAlert = new FieldDefLong(15, 1);
            fieldDrnsLowAlert = new FieldDefLong(14, 1);
            fieldDrainHighAlert = new FieldDefLong(13, 1);
            fieldDrainLowAlert = new FieldDefLong(12, 1);
            fieldSense1HighAlert = new FieldDefLong(11, 1);
            fieldSense1LowAlert = new FieldDefLong(10, 1);
            fieldSense2HighAlert = new FieldDefLong(9, 1);
            fieldSense2LowAlert = new FieldDefLong(8, 1);
            fieldAdin12HighAlert = new FieldDefLong(7, 1);
            fieldAdin12LowAlert = new FieldDefLong(6, 1);
            fieldAdin34HighAlert = new FieldDefLong(5, 1);
            fieldAdin34LowAlert = new FieldDefLong(4, 1);
            fieldAdio12HighAlert = new FieldDefLong(3, 1);
            fieldAdio12LowAlert = new FieldDefLong(2, 1);
            fieldAdio34HighAlert = new FieldDefLong(1, 1);
            fieldAdio34LowAlert = new FieldDefLong(0, 1);
        }
    }
}
