/*
 * Adapts the inherited ADC alarm log register model so that the four sense alarm bits are treated
 * as reserved. The sense alarm properties are replaced by versions that are hidden from the grid
 * and always report false. Four RESERVED_BYTE4 checkboxes take over their sort slots, 29 to 32.
 * Each reserved property reads and writes the same field definition that the matching sense alarm
 * name refers to, so the stored bits in dataValue stay visible and editable without their alarm
 * meaning.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /*
     * Page: OBDEREN4283 > ADC_ALARM_LOG
     */
    [TypeConverter(typeof(HexFields5ByteRegConverter))]
    public class Obderen4283AdcAlarmLogRegModel : Obderen4284AdcAlarmLogRegModel
    {
        #region constructors
        /// <summary>
        /// Passes the field value pair straight to the inherited constructor and adds no field
        /// definitions of its own.
        /// </summary>
        public Obderen4283AdcAlarmLogRegModel(FieldValuePair fvp) : base(fvp)
        {
        }
        #endregion

        #region Property Overrides

        /// <summary>
        /// Hidden by Browsable(false) and fixed at false whatever the stored bit holds. That bit is
        /// shown through RESERVED_BYTE4_BIT3 instead.
        /// </summary>
        [Browsable(false)]
        [SortedProperty(29)]
        public bool SENSE1_HIGH_ALARM
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Same constant-false pattern; the stored bit is shown through RESERVED_BYTE4_BIT2.
        /// </summary>
        [Browsable(false)]
        [SortedProperty(30)]
        public bool SENSE1_LOW_ALARM
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Same constant-false pattern; the stored bit is shown through RESERVED_BYTE4_BIT1.
        /// </summary>
        [Browsable(false)]
        [SortedProperty(31)]
        public bool SENSE2_HIGH_ALARM
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Same constant-false pattern; the stored bit is shown through RESERVED_BYTE4_BIT0.
        /// </summary>
        [Browsable(false)]
        [SortedProperty(32)]
        public bool SENSE2_LOW_ALARM
        {
            get
            {
                return false;
            }
        }
        #endregion


        #region New RESERVED properties

        /// <summary>
        /// Shows the bit held by fieldSense1HighAlarm as a checkbox labelled Reserved in both
        /// states. The setter writes through SetValueAsBool to the same dataValue the getter reads.
        /// </summary>
        [SortedProperty(29)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Reserved", "(1'b 0) Reserved")]
        [PropertyFeel("checkbox")]
        public bool RESERVED_BYTE4_BIT3
        {
            get
            {
                return fieldSense1HighAlarm.GetValueAsBool(dataValue);
            }
            set
            {
                fieldSense1HighAlarm.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(30)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Reserved", "(1'b 0) Reserved")]
        [PropertyFeel("checkbox")]
        public bool RESERVED_BYTE4_BIT2
        {
            get
            {
                return fieldSense1LowAlarm.GetValueAsBool(dataValue);
            }
            set
            {
                fieldSense1LowAlarm.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(31)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Reserved", "(1'b 0) Reserved")]
        [PropertyFeel("checkbox")]
        public bool RESERVED_BYTE4_BIT1
        {
            get
            {
                return fieldSense2HighAlarm.GetValueAsBool(dataValue);
            }
            set
            {
                fieldSense2HighAlarm.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Last of the four reserved bits, mapped to fieldSense2LowAlarm at sort slot 32, the same
        /// slot the hidden SENSE2_LOW_ALARM declares.
        /// </summary>
        [SortedProperty(32)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Reserved", "(1'b 0) Reserved")]
        [PropertyFeel("checkbox")]
        public bool RESERVED_BYTE4_BIT0
        {
            get
            {
                return fieldSense2LowAlarm.GetValueAsBool(dataValue);
            }
            set
            {
                fieldSense2LowAlarm.SetValueAsBool(dataValue, value);
            }
        }
        #endregion
    }
}
