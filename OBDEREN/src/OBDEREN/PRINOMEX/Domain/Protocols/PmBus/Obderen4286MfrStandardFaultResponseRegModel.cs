/*
 * Exposes the shutdown and retry fields of the shared fault-response model as two radio-button
 * properties. Both go through the base's fieldShutdownAction and fieldRetry definitions applied to
 * dataValue.
 */
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A fault response register. Its fields and the two enums come from
    /// Obderen4286FaultResponseRegModelBase.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]

    public class Obderen4286MfrStandardFaultResponseRegModel : Obderen4286FaultResponseRegModelBase
    {
        /// <summary>
        /// Passes only fvp, so no command name or field array is built in this class, unlike the
        /// other register models.
        /// </summary>
        public Obderen4286MfrStandardFaultResponseRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        /// <summary>
        /// This attribute form pairs each eFaultShutdownAction member with a label. Ignore and
        /// Immediate_Off get texts showing codes 00 and 10, while Deglitched_Off and Inhibit are
        /// paired with null.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(true, eFaultShutdownAction.Ignore, "(2'b 00) Ignore",
                                        eFaultShutdownAction.Deglitched_Off, null,
                                        eFaultShutdownAction.Immediate_Off, "(2'b 10) Immediate Off",
                                        eFaultShutdownAction.Inhibit, null)]
        public Obderen4286FaultResponseRegModelBase.eFaultShutdownAction SHUTDOWN_ACTION
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldShutdownAction.GetValueAsEnum<Obderen4286FaultResponseRegModelBase.eFaultShutdownAction>(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldShutdownAction.SetValueAsEnum<Obderen4286FaultResponseRegModelBase.eFaultShutdownAction>(dataValue, value);
            }
        }

        /// <summary>
        /// Carries no PropertyValueDisplayedAs, so this class sets no radio labels for the retry
        /// choices.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(2)]
        public Obderen4286FaultResponseRegModelBase.eFaultRetryAction RETRY_ACTION
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldRetry.GetValueAsEnum<Obderen4286FaultResponseRegModelBase.eFaultRetryAction>(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldRetry.SetValueAsEnum<Obderen4286FaultResponseRegModelBase.eFaultRetryAction>(dataValue, value);
            }
        }
    }
}
