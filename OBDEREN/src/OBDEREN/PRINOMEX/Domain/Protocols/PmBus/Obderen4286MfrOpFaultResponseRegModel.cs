/*
 * Models a PMBus fault-response register as three bit fields shown in a property grid: a timer
 * field shown in milliseconds and two action fields shown as enums. The static constructor builds
 * the field definitions before the instance constructor passes them, through calcFields, to the
 * base class. Each property then reads or writes its own field within the shared dataValue. The
 * timer is converted between milliseconds and a raw code by delayToCode and codeToDelay, which
 * both use the same 1.13 ms step.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System;
    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrOpFaultResponseRegModel : RegisterModelLongFieldsBase
    {
        public Obderen4286MfrOpFaultResponseRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _FieldDefLongs;

        protected static FieldDefLong fieldOpTimer;
        protected static FieldDefLong fieldShutdownAction;
        protected static FieldDefLong fieldRetry;

        static Obderen4286MfrOpFaultResponseRegModel()
        {
            fieldOpTimer = new FieldDefLong(15, 11);
            fieldShutdownAction = new FieldDefLong(4, 2);
            fieldRetry = new FieldDefLong(2, 3);
        }

        [DisplayName("OP_TIMER (ms)")]
        [SortedProperty(1)]
        public float OP_TIMER
        {
            // Reading turns the stored code back into milliseconds, so a value written as 100
            // reads back as 99.44 because of the rounding in delayToCode.
            get { return codeToDelay((ushort)fieldOpTimer.GetValue(dataValue)); }
            set { fieldOpTimer.SetValue(dataValue, delayToCode(value)); }
        }

        public ushort delayToCode(float delay)
        {
            // Divides by the 1.13 ms step, rounds to the nearest code and clamps to 0..2047: for
            // example, 100 ms gives 88.5, which rounds to 88, a negative delay gives 0, and
            // anything above about 2313 ms gives 2047.
            const double lsb = 1.13;
            var tmp = delay / lsb;
            tmp = Math.Round(tmp);
            tmp = Math.Max(0, tmp);
            tmp = Math.Min(2047, tmp);
            return (ushort)tmp;
        }

        public float codeToDelay(ushort code)
        {
            const double lsb = 1.13;
            var tmp = code * lsb;

            return (float)tmp;
        }

        [SortedProperty(2)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true,
            eFaultShutdownAction.Ignore, "(2'b 00) Ignore",
            eFaultShutdownAction.Deglitched_Off, null,
            eFaultShutdownAction.Immediate_Off, "(2'b 10) Shutdown after OP_TIMER (see DS)",
            eFaultShutdownAction.Inhibit, null
            )]
        public eFaultShutdownAction SHUTDOWN_ACTION
        {
            get { return fieldShutdownAction.GetValueAsEnum<eFaultShutdownAction>(dataValue); }
            set { fieldShutdownAction.SetValueAsEnum<eFaultShutdownAction>(dataValue, value); }
        }

        [SortedProperty(3)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eFaultRetryAction RETRY_ACTION
        {
            get { return fieldRetry.GetValueAsEnum<eFaultRetryAction>(dataValue); }
            set { fieldRetry.SetValueAsEnum<eFaultRetryAction>(dataValue, value); }
        }

        public override string ValueString => string.Format("");

        private static FieldDefLong[] calcFields()
        {
            // Runs inside the constructor's base call, after the static constructor has set all
            // three fields, and rebuilds the same array on each construction.
            _FieldDefLongs = new FieldDefLong[]
                                 {
                                     fieldOpTimer, fieldShutdownAction, fieldRetry
                                 };
            return _FieldDefLongs;
        }
    }
}
