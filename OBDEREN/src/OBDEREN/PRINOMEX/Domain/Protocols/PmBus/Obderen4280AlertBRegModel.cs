/*
 * Models the ALERT_B register as seven boolean flags that a property grid can show and edit. Each
 * flag is a static FieldDef that reads or writes its own slice of the inherited dataValue, so
 * every property is a view over the same stored register value and keeps no state of its own. The
 * constructor hands the base class the command name, the field/value pair and the list built by
 * calcFields. The grid attributes on each property set its order, its checkbox editor and the
 * labels shown for its two states.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Represents the view of the ALERT_B PMBus Register for the OBDEREN4280 chip.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4280AlertBRegModel: RegisterModelBase
    {
        /// <summary>
        /// A null pair is passed on as a null name rather than dereferenced. calcFields runs on
        /// every construction and rebuilds the shared static array each time.
        /// </summary>
        public Obderen4280AlertBRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Shared by every instance; it holds whatever array calcFields built last.
        /// </summary>
        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// The first arguments run from 6 down to 0 across the seven flags, each with width
        /// argument 1. Each flag gets its own first argument, and none here uses 7.
        /// </summary>
        private static FieldDef fieldGpioOutput = new FieldDef(6, 1);   // 1 bit 
        private static FieldDef fieldFetShortAlert = new FieldDef(5, 1);   // 1 bit 
        private static FieldDef fetEnStateChangeAlert = new FieldDef(4, 1);   // 1 bit 
        private static FieldDef fieldPBAlert = new FieldDef(3, 1);   // 1 bit 
        private static FieldDef fieldOCAlert = new FieldDef(2, 1);   // 1 bit 
        private static FieldDef fieldUVAlert = new FieldDef(1, 1);   // 1 bit 
        private static FieldDef fieldOVAlert = new FieldDef(0, 1);   // 1 bit 

        /// <summary>
        /// SortedProperty numbers here start at 3 and rise by one down the list, so the grid lists
        /// the flags in the same order as their first arguments, from 6 down to 0.
        /// </summary>
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) GPIO Output is 1 (high)", "(1'b 0) GPIO Output is 0 (low)")]
        public bool GPIO_OUTPUT
        {
            get
            {
                // Reads only this flag's slice of dataValue; the other six flags do not affect the
                // result.
                return fieldGpioOutput.GetValueAsBool(dataValue);
            }
            set
            {
                // Hands dataValue and the new flag to FieldDef, which decides how the slice is
                // changed; every other property reads from the same dataValue.
                fieldGpioOutput.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on FET-short fault", "(1'b 0) Does not affect alert")]
        public bool FET_SHORT_ALERT
        {
            get
            {
                return fieldFetShortAlert.GetValueAsBool(dataValue);
            }
            set
            {
                fieldFetShortAlert.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts when ENB changes state", "(1'b 0) Does not affect alert")]
        public bool ENB_STATE_CHANGE_ALERT
        {
            get
            {
                return fetEnStateChangeAlert.GetValueAsBool(dataValue);
            }
            set
            {
                fetEnStateChangeAlert.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on power-bad fault", "(1'b 0) Does not affect alert")]
        public bool PB_ALERT
        {
            get
            {
                return fieldPBAlert.GetValueAsBool(dataValue);
            }
            set
            {
                fieldPBAlert.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on overcurrent fault", "(1'b 0) Does not affect alert")]
        public bool OC_ALERT
        {
            get
            {
                return fieldOCAlert.GetValueAsBool(dataValue);
            }
            set
            {
                fieldOCAlert.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on undervoltage fault", "(1'b 0) Does not affect alert")]
        public bool UV_ALERT
        {
            get
            {
                return fieldUVAlert.GetValueAsBool(dataValue);
            }
            set
            {
                fieldUVAlert.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Alerts on overvoltage fault", "(1'b 0) Does not affect alert")]
        public bool OV_ALERT
        {
            get
            {
                return fieldOVAlert.GetValueAsBool(dataValue);
            }
            set
            {
                fieldOVAlert.SetValueAsBool(dataValue, value);
            }
        }

        public override string ValueString
        {
            get
            {
                // An interpolated string with no placeholders, so this text is the same whatever
                // the flags hold.
                return $"$.";
            }
        }

        private static FieldDef[] calcFields()
        {
            // The order runs from the field at 6 down to the one at 0, and this is the list the
            // base class receives. Reassigning the static on each call always gives the same
            // contents, because the FieldDef objects are static too.
            _fieldDefs = new FieldDef[] { fieldGpioOutput, fieldFetShortAlert, fetEnStateChangeAlert, fieldPBAlert, fieldOCAlert, fieldUVAlert, fieldOVAlert };

            return _fieldDefs;
        }

    }
}
