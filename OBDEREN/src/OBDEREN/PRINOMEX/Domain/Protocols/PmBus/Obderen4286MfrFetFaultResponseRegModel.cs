/*
 * Presents a one-byte fault-response register as three radio-button properties. Each property
 * reads and writes its own bit range of the shared dataValue through the static field definitions
 * that the base class builds once. Display order is shutdown, retry, delay, set by SortedProperty.
 */
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// FET fault response: uses all three fields of the base byte layout.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrFetFaultResponseRegModel : Obderen4286FaultResponseRegModelBase
    {
        /// <summary>
        /// A null pair is accepted; the base constructor then passes a null name.
        /// </summary>
        public Obderen4286MfrFetFaultResponseRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        /// <summary>
        /// Only Ignore and Deglitched_Off are offered. Immediate_Off and Inhibit are mapped to null
        /// and hidden from the choices.
        /// </summary>
        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true, new object[] {
            eFaultShutdownAction.Ignore, "(2'b 00) Ignore",
            eFaultShutdownAction.Deglitched_Off, "(2'b 01) Deglitched Off",
            eFaultShutdownAction.Immediate_Off, null,
            eFaultShutdownAction.Inhibit, null
            })]
        public eFaultShutdownAction SHUTDOWN_ACTION
        {
            // Decodes bits 7..6 through the base's (7,2) field. For example, byte 0x45 (0100 0101)
            // has 01 there and reads as Deglitched_Off.
            get { return fieldShutdownAction.GetValueAsEnum<eFaultShutdownAction>(dataValue); }
            set { fieldShutdownAction.SetValueAsEnum<eFaultShutdownAction>(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eFaultRetryAction RETRY_ACTION
        {
            // Decodes bits 5..3. For example, byte 0x38 (0011 1000) has 111 there and reads as
            // Infinite_Retry, not as seven retries.
            get { return fieldRetry.GetValueAsEnum<eFaultRetryAction>(dataValue); }
            set { fieldRetry.SetValueAsEnum<eFaultRetryAction>(dataValue, value); }
        }

        /// <summary>
        /// Each delay step doubles the previous one, e.g. code 2 gives 0.073 s × 4 ≈ 0.290 s.
        /// </summary>
        [SortedProperty(3)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true, new object[] {
            eFaultDelay.Delay0, "(3'b 000) 0.073s",
            eFaultDelay.Delay1, "(3'b 001) 0.145s",
            eFaultDelay.Delay2, "(3'b 010) 0.290s",
            eFaultDelay.Delay3, "(3'b 011) 0.580s",
            eFaultDelay.Delay4, "(3'b 100) 1.16s",
            eFaultDelay.Delay5, "(3'b 101) 2.32s",
            eFaultDelay.Delay6, "(3'b 110) 4.64s",
            eFaultDelay.Delay7, "(3'b 111) 9.28s"
            })]
        public eFaultDelay DELAY
        {
            // Decodes bits 2..0. Byte 0x45 has 101 there and reads as Delay5, which is shown as
            // 2.32s.
            get { return fieldDelay.GetValueAsEnum<eFaultDelay>(dataValue); }
            set { fieldDelay.SetValueAsEnum<eFaultDelay>(dataValue, value); }
        }
    }
}
