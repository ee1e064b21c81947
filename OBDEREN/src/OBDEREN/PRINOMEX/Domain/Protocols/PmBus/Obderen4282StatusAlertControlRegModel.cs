/*
 * Models a one-byte alert control register and exposes bit 7 as a read-only ALERT_GENERATED
 * checkbox. The constructor names the model after the PMBus command of the field-value pair and
 * registers only that bit as a field. ValueString reports whether the bit is set.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter( typeof( HexFieldsByteRegConverter ) )]
    public class Obderen4282StatusAlertControlRegModel : ConvertibleRegisterModelBase
    {
        public Obderen4282StatusAlertControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;

        private static FieldDef fieldAlertGenerated = new FieldDef(7, 1);
        private static FieldDef fieldAlertPd = new FieldDef(6, 1);

        [PropertyDisable]
        [SortedProperty(14)]
        [DisplayName("ALERT_GENERATED")]
        [PropertyFeel( "checkbox" )]
        [PropertyValueDisplayedAs( "(1'b 1) Alert Generated", "(1'b 0) NO Alert Generated" )]
        [PropertyLook( typeof( PropertyCheckboxLook ) )]
        public bool ALERT_GENERATED {
            // Reads the bit directly from dataValue. The setter writes the same bit back.
            get { return fieldAlertGenerated.GetValueAsBool( dataValue ); }
            set { fieldAlertGenerated.SetValueAsBool( dataValue, value ); }
        }

        /// <summary>
        /// Gives one of two fixed strings depending on the bit.
        /// </summary>
        public override string ValueString { get { return this.ALERT_GENERATED ? "ALERT_GENERATED" : "No ALERT_GENERATED"; } }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldAlertGenerated };
            return _fieldDefs;
        }
    }
}
