/*
 * Exposes two of the inherited fault-response fields as radio-button grid properties. Each getter
 * and setter goes through the base's static field definition against this instance's data value.
 */
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286IoutOcFaultResponseRegModel : Obderen4286FaultResponseRegModelBase
    {
        public Obderen4286IoutOcFaultResponseRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        /// <summary>
        /// Only Ignore and ImmediateOff get labels here, while Unsupported and DeglitchedOff are
        /// paired with null.
        /// </summary>
        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true, new object[] {
            eCurrentFaultShutdownAction.Ignore, "(2'b 00) Ignore (w/ current limit)",
            eCurrentFaultShutdownAction.Unsupported, null,
            eCurrentFaultShutdownAction.DeglitchedOff, null,
            eCurrentFaultShutdownAction.ImmediateOff, "(2'b 11) Immediate Off"
            })]
        public eCurrentFaultShutdownAction SHUTDOWN_ACTION
        {
            // Extracts the shutdown field from dataValue as the enum, and the setter writes the
            // chosen member back through the same definition.
            get { return fieldShutdownAction.GetValueAsEnum<eCurrentFaultShutdownAction>(dataValue); }
            set { fieldShutdownAction.SetValueAsEnum<eCurrentFaultShutdownAction>(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eFaultRetryAction RETRY_ACTION
        {
            // eFaultRetryAction already carries its labels on its members, so no label list is
            // given here.
            get { return fieldRetry.GetValueAsEnum<eFaultRetryAction>(dataValue); }
            set { fieldRetry.SetValueAsEnum<eFaultRetryAction>(dataValue, value); }
        }
    }
}
