/*
 * Models a one-byte PMBus fault-log register as eight one-bit flags shown in a SmartPropertyGrid.
 * Each bool property reads or writes its own bit of the base class's dataValue through a static
 * FieldDef. All instances therefore share one bit layout while each holds its own data. The static
 * constructor creates the FieldDefs before any instance exists. The instance constructor then
 * passes the array from calcFields(), along with the command name taken from the FieldValuePair,
 * to RegisterModelBase. Every flag carries PropertyDisable, so the grid shows all of them as
 * disabled.
 */
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [System.ComponentModel.TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282FaultLogRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp is accepted and gives a null name. A non-null fvp supplies the name through
        /// its PmbusCommand. calcFields() can run in the base initializer because C# runs the
        /// static constructor before the first instance is created, so the FieldDefs are already
        /// assigned.
        /// </summary>
        public Obderen4282FaultLogRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Holds the array last built by calcFields. Each constructor call replaces it with a new
        /// array of the same eight definitions.
        /// </summary>
        private static FieldDef[] _fieldDefs;

       
        /// <summary>
        /// One static FieldDef per flag, shared by every instance. Each stays null until the static
        /// constructor below assigns it.
        /// </summary>
        private static FieldDef fieldEepromDone;
        
        private static FieldDef fieldFetBadFault;
       
        private static FieldDef fieldFetShortFault;
       
        private static FieldDef fieldOnFault;
       
        private static FieldDef fieldPowerBadFault;
       
        private static FieldDef fieldOcFault;
        
        private static FieldDef fieldUvFault;
        
        private static FieldDef fieldOvFault;
        

        /// <summary>
        /// SortedProperty fixes the grid order, running from 2 for bit 7 to 9 for bit 0. The two
        /// display strings label the checked and unchecked states.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) EEPROM Finished Write", "(1'b 0) EEPROM has NOT finished write")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        [PropertyDisable]
        public bool EEPROM_DONE
        {
            // The property keeps no state of its own; both accessors go through the shared
            // FieldDef to dataValue in the base class.
            get => fieldEepromDone.GetValueAsBool(dataValue);
            set => fieldEepromDone.SetValueAsBool(dataValue, value);
        }
        
        /// <summary>
        /// PropertyDisable shows the row as disabled in the grid, but the setter is still there for
        /// code that writes the value.
        /// </summary>
        [PropertyDisable]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) FET-BAD fault occurred", "(1'b 0) OK")]
        [SortedProperty(3)]
        public bool FET_BAD_FAULT
        {
            get => fieldFetBadFault.GetValueAsBool(dataValue);
            set => fieldFetBadFault.SetValueAsBool(dataValue, value);
        }
        
        [PropertyValueDisplayedAs("(1'b 1) ADC detected a FET-short fault", "(1'b 0) OK")]
        [PropertyDisable]
        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool FET_SHORT_FAULT
        {
            get => fieldFetShortFault.GetValueAsBool(dataValue);
            set => fieldFetShortFault.SetValueAsBool(dataValue, value);
        }

        [SortedProperty(5)]
        [PropertyValueDisplayedAs("(1'b 1) ON pin changed state", "(1'b 0) ON pin has not changed state")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        public bool ON_FAULT
        {
            get => fieldOnFault.GetValueAsBool(dataValue);
            set => fieldOnFault.SetValueAsBool(dataValue, value);
        }
        
        [PropertyValueDisplayedAs("(1'b 1) Power-bad faulte occurred", "(1'b 0) OK")]
        [SortedProperty(6)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        public bool POWER_BAD_FAULT
        {
            get => fieldPowerBadFault.GetValueAsBool(dataValue);
            set => fieldPowerBadFault.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) An overcurrent fault occurred", "(1'b 0) OK")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        [PropertyDisable]
        public bool OC_FAULT
        {
            get => fieldOcFault.GetValueAsBool(dataValue);
            set => fieldOcFault.SetValueAsBool(dataValue, value);
        }
        
        [PropertyValueDisplayedAs("(1'b 1) undervoltage fault occurred", "(1'b 0) OK")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        [PropertyDisable]
        public bool UV_FAULT
        {
            get => fieldUvFault.GetValueAsBool(dataValue);
            set => fieldUvFault.SetValueAsBool(dataValue, value);
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) overvoltage fault occurred", "(1'b 0) OK")]
        [SortedProperty(9)]
        [PropertyDisable]
        public bool OV_FAULT
        {
            get => fieldOvFault.GetValueAsBool(dataValue);
            set => fieldOvFault.SetValueAsBool(dataValue, value);
        }

        public override string ValueString => $"";

        /// <summary>
        /// Lists the definitions from bit 7 down to bit 0. It reads the static fields, so it must
        /// run after the static constructor. Called from a static field initializer it would
        /// capture nulls, because initializers run before the static constructor body.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldEepromDone,
                fieldFetBadFault,
                fieldFetShortFault,
                fieldOnFault,
                fieldPowerBadFault,
                fieldOcFault,
                fieldUvFault,
                fieldOvFault
            };
            return _fieldDefs;
        }

        /// <summary>
        /// Gives each flag a width of one. Taking the first argument as the bit position,
        /// EEPROM_DONE is bit 7 (mask 0x80) and OV_FAULT is bit 0 (mask 0x01).
        /// </summary>
        static Obderen4282FaultLogRegModel()
        {
            fieldEepromDone = new FieldDef(7, 1);
            fieldFetBadFault = new FieldDef(6, 1);
            fieldFetShortFault = new FieldDef(5, 1);
            fieldOnFault = new FieldDef(4, 1);
            fieldPowerBadFault = new FieldDef(3, 1);
            fieldOcFault = new FieldDef(2, 1);
            fieldUvFault = new FieldDef(1, 1);
            fieldOvFault = new FieldDef(0, 1);

        }
    }
}
