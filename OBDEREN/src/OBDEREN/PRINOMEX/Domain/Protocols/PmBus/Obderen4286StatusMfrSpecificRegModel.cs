/*
 * Models a one-byte manufacturer status register as eight boolean flags, one per bit, from bit 7
 * (EN_CHANGED) down to bit 0 (COMM_FAULT). The static constructor builds the single-bit field
 * definitions, and calcFields packs them into the array handed to the base constructor. Each flag
 * property reads or writes its own bit in the shared base.dataValue. AnyFaults and AnyWarns group
 * the flags into two summaries for callers, and both are hidden from the property grid.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Management.Instrumentation;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286StatusMfrSpecificRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// calcFields runs after the static constructor has finished, so the array it builds holds
        /// the completed definitions. It is rebuilt, and stored again in _FieldDefLongs, for every
        /// instance created.
        /// </summary>
        public Obderen4286StatusMfrSpecificRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _FieldDefLongs;
        private static FieldDefLong fieldEnbChanged;
        private static FieldDefLong fieldTsdFault;
        private static FieldDefLong fieldVddUvlo;
        private static FieldDefLong fieldPinOp2Fault;
        private static FieldDefLong fieldPinOp1Fault;
        private static FieldDefLong fieldFetBadFault;
        private static FieldDefLong fieldPgiFault;
        private static FieldDefLong fieldCommFault;

        /// <summary>
        /// True when any of bits 6, 4, 3, 2 or 1 is set. Example: a byte of 0x10 sets
        /// PIN_OP2_FAULT, so AnyFaults is true and AnyWarns is false.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.PGI_FAULT || this.FET_BAD_FAULT || this.PIN_OP1_FAULT || this.PIN_OP2_FAULT || this.TSD_FAULT;
        }

        /// <summary>
        /// True when bit 5 or bit 0 is set. EN_CHANGED (bit 7) counts towards neither summary, so a
        /// byte of 0x80 leaves both false.
        /// </summary>
        [Browsable(false)]
        public bool AnyWarns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.COMM_FAULT || this.VDD_UVLO;
        }

        /// <summary>
        /// Always an empty string, so the register's readable state comes only from the individual
        /// flags.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                string.Format("");
        }

        /// <summary>
        /// Listed from bit 7 down to bit 0, the same order as the static constructor and the
        /// SortedProperty numbers 7 to 14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDefLong[] calcFields() => 
            (_FieldDefLongs = new FieldDefLong[] { fieldEnbChanged, fieldTsdFault, fieldVddUvlo, fieldPinOp2Fault, fieldPinOp1Fault, fieldFetBadFault, fieldPgiFault, fieldCommFault });

        /// <summary>
        /// In each flag's display text, the first string is shown for true (bit set) and the second
        /// for false. The getter and setter use only this flag's own definition against
        /// base.dataValue, the storage that every other flag here also reads.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new string[] { "(1'b 1) EN changed state", "(1'b 0) EN unchanged" }), SortedProperty(7), PropertyFeel("checkbox")]
        public bool EN_CHANGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldEnbChanged.GetValueAsBool(base.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldEnbChanged.SetValueAsBool(base.dataValue, value);
            }
        }

        [PropertyFeel("checkbox"), SortedProperty(8), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new string[] { "(1'b 1) Thermal shutdown occurred", "(1'b 0) OK" })]
        public bool TSD_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldTsdFault.GetValueAsBool(base.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldTsdFault.SetValueAsBool(base.dataValue, value);
            }
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) VDD UVLO condition occurred", "(1'b 0) OK" }), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(9)]
        public bool VDD_UVLO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldVddUvlo.GetValueAsBool(base.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldVddUvlo.SetValueAsBool(base.dataValue, value);
            }
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) PIN immediate over fault detected", "(1'b 0) OK" }), SortedProperty(10), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox")]
        public bool PIN_OP2_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldPinOp2Fault.GetValueAsBool(base.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldPinOp2Fault.SetValueAsBool(base.dataValue, value);
            }
        }

        [SortedProperty(11), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new string[] { "(1'b 1) PIN timed over fault occurred", "(1'b 0) OK" })]
        public bool PIN_OP1_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldPinOp1Fault.GetValueAsBool(base.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldPinOp1Fault.SetValueAsBool(base.dataValue, value);
            }
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) FET bad fault occurred", "(1'b 0) OK" }), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(12)]
        public bool FET_BAD_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldFetBadFault.GetValueAsBool(base.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldFetBadFault.SetValueAsBool(base.dataValue, value);
            }
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) PGI watchdog fault occurred", "(1'b 0) OK" }), PropertyFeel("checkbox"), SortedProperty(13), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool PGI_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldPgiFault.GetValueAsBool(base.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldPgiFault.SetValueAsBool(base.dataValue, value);
            }
        }

        [PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "(1'b 1) COMM low fault occurred", "(1'b 0) OK" }), SortedProperty(14)]
        public bool COMM_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldCommFault.GetValueAsBool(base.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldCommFault.SetValueAsBool(base.dataValue, value);
            }
        }

        /// <summary>
        /// Each pair is (bit, width 1), running from EN_CHANGED at bit 7 down to COMM_FAULT at bit
        /// 0. So a byte of 0x41 reads as TSD_FAULT and COMM_FAULT set, which makes both AnyFaults
        /// and AnyWarns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4286StatusMfrSpecificRegModel()
        {
            fieldEnbChanged = new FieldDefLong(7, 1);
            fieldTsdFault = new FieldDefLong(6, 1);
            fieldVddUvlo = new FieldDefLong(5, 1);
            fieldPinOp2Fault = new FieldDefLong(4, 1);
            fieldPinOp1Fault = new FieldDefLong(3, 1);
            fieldFetBadFault = new FieldDefLong(2, 1);
            fieldPgiFault = new FieldDefLong(1, 1);
            fieldCommFault = new FieldDefLong(0, 1);
        }
    }
}
