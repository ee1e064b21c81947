/*
 * Exposes one status register value as fourteen one-bit boolean properties that a property grid
 * can show as labelled checkboxes. Each property reads and writes the value's bit through a shared
 * static field definition, against the inherited dataValue. The constructor passes the command
 * name, the FieldValuePair and the field list from calcFields to the base class, so every instance
 * decodes the same bits. ValueString gives a one-line text form of all flags. Bits 9 and 8 have no
 * definition, so they are never shown or edited here.
 */
using System.ComponentModel;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The grid gets its converter from this attribute, so the register shows as an expandable
    /// object of bit fields.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrSystemStatus1RegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp is allowed: the name passed to the base becomes null instead of failing on
        /// fvp.PmbusCommand. calcFields runs on every construction, because a base constructor
        /// argument cannot use instance members.
        /// </summary>
        public Obderen4286MfrSystemStatus1RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Field Meta Define ( FieldDescriptor )

        /// <summary>
        /// Rebuilt on each calcFields call with the same static definitions, so every instance ends
        /// up sharing one array.
        /// </summary>
        private static FieldDefLong[] _FieldDefLongs;
        /// <summary>
        /// The first argument matches the bit number noted beside each property, and the second is
        /// 1 for every field. That fits each property being read and written as a bool.
        /// </summary>
        static FieldDefLong fieldAlert = new FieldDefLong(15, 1);
        static FieldDefLong fieldLAlert = new FieldDefLong(14, 1);
        static FieldDefLong fieldTickOverflow = new FieldDefLong(13, 1);
        static FieldDefLong fieldMeterOverflow = new FieldDefLong(12, 1);
        static FieldDefLong fieldPowerLoss = new FieldDefLong(11, 1);
        static FieldDefLong fieldResetDone = new FieldDefLong(10, 1);
        /// <summary>
        /// The definitions jump from bit 10 to bit 7, leaving bits 9 and 8 without a property.
        /// </summary>
        static FieldDefLong fieldAverageDone = new FieldDefLong(7, 1);
        static FieldDefLong fieldAdcConv = new FieldDefLong(6, 1);
        static FieldDefLong fieldEeDone = new FieldDefLong(5, 1);
        static FieldDefLong fieldLogFull = new FieldDefLong(4, 1);
        static FieldDefLong fieldUserError = new FieldDefLong(3, 1);
        static FieldDefLong fieldOpDataError = new FieldDefLong(2, 1);
        static FieldDefLong fieldEeConflict = new FieldDefLong(1, 1);
        static FieldDefLong fieldMfrNonOfAbove = new FieldDefLong(0, 1);
        
        /// <summary>
        /// SortedProperty numbers 1 to 14 follow the bits from 15 down to 0, so the grid lists the
        /// flags in register order. Each label pair gives the set state first and the clear state
        /// second.
        /// </summary>
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) Alert Generated", "(1'b 0) No Alert Generated"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 15
        public bool ALERT { get => fieldAlert.GetValueAsBool(dataValue); set => fieldAlert.SetValueAsBool(dataValue, value); }
        
        /// <summary>
        /// Like ALERT, the getter and setter both go through the field definition on the inherited
        /// dataValue, so ticking the checkbox edits the shared register value and not a separate
        /// copy.
        /// </summary>
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) Latched Alert", "(1'b 0) No Latched Alert"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 14
        public bool L_ALERT { get => fieldLAlert.GetValueAsBool(dataValue); set => fieldLAlert.SetValueAsBool(dataValue, value); }
        
        [SortedProperty(3)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) Tick Counter Overflowed", "(1'b 0) No Overflow"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 13
        public bool TICK_OVERFLOW { get => fieldTickOverflow.GetValueAsBool(dataValue); set => fieldTickOverflow.SetValueAsBool(dataValue, value); }
        
        [SortedProperty(4)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) Meter Overflowed", "(1'b 0) No Overflow"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 12
        public bool METER_OVERFLOW { get => fieldMeterOverflow.GetValueAsBool(dataValue); set => fieldMeterOverflow.SetValueAsBool(dataValue, value); }
        
        /// <summary>
        /// Here the clear state is not a plain "no event". A value of 0 means the reset came from a
        /// reboot rather than from power on.
        /// </summary>
        [SortedProperty(5)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) Power On Reset Occurred", "(1'b 0) Reboot Generated Reset Occurred"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 11
        public bool POWER_LOSS { get => fieldPowerLoss.GetValueAsBool(dataValue); set => fieldPowerLoss.SetValueAsBool(dataValue, value); }
        
        [SortedProperty(6)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) A Reset has been Completed", "(1'b 0) No Reset has been Completed"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 10
        public bool RESET_DONE { get => fieldResetDone.GetValueAsBool(dataValue); set => fieldResetDone.SetValueAsBool(dataValue, value); }
        
        [SortedProperty(7)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) Average Complete", "(1'b 0) Average NOT Complete"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 7 
        public bool AVERAGE_DONE { get => fieldAverageDone.GetValueAsBool(dataValue); set => fieldAverageDone.SetValueAsBool(dataValue, value); }
        
        [SortedProperty(8)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) ADC Conversion has completed", "(1'b 0) No ADC Conversion has completed"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 6 
        public bool ADC_CONV { get => fieldAdcConv.GetValueAsBool(dataValue); set => fieldAdcConv.SetValueAsBool(dataValue, value); }
     
        [SortedProperty(9)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) Requested EEPROM Activity Complete", "(1'b 0) Requested EEPROM Activity NOT Complete"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 5 
        public bool EE_DONE { get => fieldEeDone.GetValueAsBool(dataValue); set => fieldEeDone.SetValueAsBool(dataValue, value); }
        
        [SortedProperty(10)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) All Log Entries Filled", "(1'b 0) Some Log Entries Available"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 4 
        public bool LOG_FULL { get => fieldLogFull.GetValueAsBool(dataValue); set => fieldLogFull.SetValueAsBool(dataValue, value); }
        
        /// <summary>
        /// The label for this bit reports an EEPROM CRC error, even though the property is named
        /// USER_ERROR.
        /// </summary>
        [SortedProperty(11)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) EEPROM CRC Error", "(1'b 0) OK"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 3 
        public bool USER_ERROR { get => fieldUserError.GetValueAsBool(dataValue); set => fieldUserError.SetValueAsBool(dataValue, value); }
        
        [SortedProperty(12)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) Uncorrectable EEPROM ECC Error (Data Logging Disabled)", "(1'b 0) OK"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 2 
        public bool OP_DATA_ERROR { get => fieldOpDataError.GetValueAsBool(dataValue); set => fieldOpDataError.SetValueAsBool(dataValue, value); }
        
        /// <summary>
        /// Per its label, a set bit means MFR_DATA_LOG was terminated by a log entry.
        /// </summary>
        [SortedProperty(13)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) MFR_DATA_LOG terminated due to log entry", "(1'b 0) OK"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 1 
        public bool EE_CONFLICT { get => fieldEeConflict.GetValueAsBool(dataValue); set => fieldEeConflict.SetValueAsBool(dataValue, value); }
        
        /// <summary>
        /// A set bit points to flags in MFR_SYSTEM_STATUS2, which this model does not decode.
        /// </summary>
        [SortedProperty(14)]
        [PropertyValueDisplayedAs(new string[] {"(1'b 1) Bit(s) set in MFR_SYSTEM_STATUS2", "(1'b 0) OK"} )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        // 0
        public bool MFR_NONE_OF_ABOVE { get => fieldMfrNonOfAbove.GetValueAsBool(dataValue); set => fieldMfrNonOfAbove.SetValueAsBool(dataValue, value); }
        
        /// <summary>
        /// Reads every getter at call time, so the text always reflects the current dataValue. For
        /// example, with only ALERT set it gives "&lt;ALERT=True L_ALERT=False ...
        /// MFR_NONE_OF_ABOVE=False &gt;", including the space before the closing bracket.
        /// </summary>
        public override string ValueString => string.Format("<ALERT={0} L_ALERT={1} TICK_OVERFLOW={2} METER_OVERFLOW={3} POWER_LOSS={4} RESET_DONE={5} AVERAGE_DONE={6} ADC_CONV={7} EE_DONE={8} LOG_FULL={9} USER_ERROR={10} OP_DATA_ERROR={11} EE_CONFLICT={12} MFR_NONE_OF_ABOVE={13} >", ALERT, L_ALERT, TICK_OVERFLOW, METER_OVERFLOW, POWER_LOSS, RESET_DONE, AVERAGE_DONE, ADC_CONV, EE_DONE, LOG_FULL, USER_ERROR, OP_DATA_ERROR, EE_CONFLICT, MFR_NONE_OF_ABOVE);
        /// <summary>
        /// Static, because it is called inside the base constructor argument, before any instance
        /// exists. It lists the definitions in descending bit order, the same order as the
        /// SortedProperty numbers.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[]
            {
                fieldAlert, 
                fieldLAlert, 
                fieldTickOverflow, 
                fieldMeterOverflow, 
                fieldPowerLoss, 
                fieldResetDone, 
                fieldAverageDone, 
                fieldAdcConv, 
                fieldEeDone, 
                fieldLogFull, 
                fieldUserError, 
                fieldOpDataError, 
                fieldEeConflict, 
                fieldMfrNonOfAbove,                 
            };

            // Returns the array just stored in the static field, so the base of each instance
            // receives a reference to the shared definitions.
            return _FieldDefLongs;
        }
        #endregion
    }
}
