/*
 * Shows a one-byte fault log control register as five single-bit boolean properties for a property
 * grid, covering bits 7 down to 3. The static constructor builds one FieldDef per bit. The
 * instance constructor passes the array from calcFields to the base class, along with the register
 * name taken from the FieldValuePair's PMBus command. Each property getter and setter reads or
 * writes its own bit of the inherited dataValue, so editing a property edits the stored register
 * value. VerificationMask covers exactly the five defined bits, and ValueString is a fixed label
 * rather than a decoded value.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284FaultLogControlRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null register name instead of failing on fvp.PmbusCommand, and the
        /// null fvp is still passed on. calcFields runs as a base-constructor argument, after the
        /// static constructor has filled the field definitions it reads.
        /// </summary>
        public Obderen4284FaultLogControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Each calcFields call, and so each construction, builds a new array here that holds the
        /// same five static definitions.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        private static FieldDef fieldFaultLogEnable;
        private static FieldDef fieldFaultLogUnlock;
        private static FieldDef fieldFaultLogStart;
        private static FieldDef fieldFaultLogDone;
        private static FieldDef fieldFaultLogAlert;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4284FaultLogControlRegModel()
        {
            // Each definition is one bit wide at the given bit position, so the five fields take
            // bits 7, 6, 5, 4 and 3 and leave bits 2 to 0 undefined.
            fieldFaultLogEnable = new FieldDef(7, 1);
            fieldFaultLogUnlock = new FieldDef(6, 1);
            fieldFaultLogStart = new FieldDef(5, 1);
            fieldFaultLogDone = new FieldDef(4, 1);
            fieldFaultLogAlert = new FieldDef(3, 1);
        }

        public override ulong VerificationMask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // 248 is 0xF8, binary 11111000, which is exactly bits 7 to 3, the bits the five
                // fields cover; bits 2 to 0 fall outside the mask.
                return 248ul;
            }
        }

        /// <summary>
        /// The display strings give the set state first and the clear state second.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) Fault Log Enabled",  "(1'b 0) Fault Log Disabled"})]
        [SortedProperty(1)]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        public bool FAULT_LOG_ENABLE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The result depends only on bit 7 of dataValue; for example, a byte of 0x88 reads
                // true here and true for FAULT_LOG_ALERT (bit 3), and false for the other three.
                return fieldFaultLogEnable.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldFaultLogEnable.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyValueDisplayedAs(new string[]{"(1'b 1) Clearing Allowed",  "(1'b 0) Clearing Not allowed"})]
        [SortedProperty(2)]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool FAULT_LOG_UNLOCK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldFaultLogUnlock.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldFaultLogUnlock.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(3)]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) Fault Log Started",  "(1'b 0) Fault Log has NOT been started"})]
        [PropertyFeel("checkbox")]
        public bool FAULT_LOG_START
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldFaultLogStart.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldFaultLogStart.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(4)]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) Fault Log is Completed",  "(1'b 0) Fault Log has NOT been Completed"})]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        public bool FAULT_LOG_DONE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldFaultLogDone.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldFaultLogDone.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(5)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) Fault Log Alert Enabled",  "(1'b 0) Fault Log Alert Disabled"})]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        public bool FAULT_LOG_ALERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldFaultLogAlert.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldFaultLogAlert.SetValueAsBool(dataValue, value);
            }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The text does not depend on dataValue, so this summary never shows which bits
                // are set; the individual properties must be read for that.
                return string.Format("Fault Log Control", new object[0]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // The entries run from the highest bit down, and this is the order the base class
            // receives.
            _fieldDefs = new FieldDef[] { fieldFaultLogEnable, fieldFaultLogUnlock, fieldFaultLogStart, fieldFaultLogDone, fieldFaultLogAlert };
            return _fieldDefs;
        }
    }
}
