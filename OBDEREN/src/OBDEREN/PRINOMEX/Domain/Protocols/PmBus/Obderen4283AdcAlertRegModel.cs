/*
 * Uses the parent alert register model's field layout, but in the property grid it swaps the four
 * sense alert entries for disabled checkboxes labelled reserved. Each sense alert property is
 * hidden and always returns false. A reserved property with the same sort position reads and
 * writes the same bit on the shared base dataValue, through the parent's static field definitions,
 * so the stored bits are kept and shown.
 */
using Newtonsoft.Json;
using NPlot.Windows;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Specializes <see cref="Obderen4284AdcAlertRegModel"/> by hiding the sense alert bits and showing them as reserved.
    /// </summary>
    [TypeConverter(typeof(HexFields5ByteRegConverter))]
    public class Obderen4283AdcAlertRegModel : Obderen4284AdcAlertRegModel
    {
        /// <summary>
        /// Passes the field/value pair straight to the parent, which holds the register data that
        /// every property below reads and writes.
        /// </summary>
        public Obderen4283AdcAlertRegModel(FieldValuePair fvp) : base(fvp)
        {
        }


        /// <summary>
        /// Hidden and fixed at false, so code reading this property never sees the stored sense
        /// bit; that bit is shown only through the reserved property below.
        /// </summary>
        [SortedProperty(29)]
        [Browsable(false)]
        public bool SENSE1_HIGH_ALERT { get { return false; } }

        /// <summary>
        /// Shares sort slot 29 with the hidden property, so the reserved entry sits where the sense
        /// alert would have been.
        /// </summary>
        [SortedProperty(29)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Reserved", "(1'b 0) Reserved" })]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool RESERVED_BYTE4_BIT3
        {
            // Reads the real stored bit rather than forcing zero.
            get { return OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4284AdcAlertRegModel.fieldSense1HighAlert.GetValueAsBool(base.dataValue); }
            // Writes into the parent's dataValue, so a change here also shows in the parent's
            // sense field.
            set { OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4284AdcAlertRegModel.fieldSense1HighAlert.SetValueAsBool(base.dataValue, value); }
        }

        /// <summary>
        /// Same pattern for slot 30.
        /// </summary>
        [SortedProperty(30)]
        [Browsable(false)]
        public bool SENSE1_LOW_ALERT { get { return false; } }

        [SortedProperty(30)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Reserved", "(1'b 0) Reserved" })]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool RESERVED_BYTE4_BIT2
        {
            get { return OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4284AdcAlertRegModel.fieldSense1LowAlert.GetValueAsBool(base.dataValue); }
            set { OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4284AdcAlertRegModel.fieldSense1LowAlert.SetValueAsBool(base.dataValue, value); }
        }

        /// <summary>
        /// Same pattern for slot 31.
        /// </summary>
        [SortedProperty(31)]
        [Browsable(false)]
        public bool SENSE2_HIGH_ALERT { get { return false; } }

        [SortedProperty(31)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Reserved", "(1'b 0) Reserved" })]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool RESERVED_BYTE4_BIT1
        {
            get { return OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4284AdcAlertRegModel.fieldSense2HighAlert.GetValueAsBool(base.dataValue); }
            set { OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4284AdcAlertRegModel.fieldSense2HighAlert.SetValueAsBool(base.dataValue, value); }
        }

        /// <summary>
        /// Same pattern for the last slot, 32.
        /// </summary>
        [SortedProperty(32)]
        [Browsable(false)]
        public bool SENSE2_LOW_ALERT { get { return false; } }

        [SortedProperty(32)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Reserved", "(1'b 0) Reserved" })]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool RESERVED_BYTE4_BIT0
        {
            get { return OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4284AdcAlertRegModel.fieldSense2LowAlert.GetValueAsBool(base.dataValue); }
            set { OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4284AdcAlertRegModel.fieldSense2LowAlert.SetValueAsBool(base.dataValue, value); }
        }
    }
}
