/*
 * Models a 16-bit write-protect register split into a 14-bit key at bits 15..2, a history bit at
 * bit 1 and a lock bit at bit 0. The static constructor builds the three FieldDefs, and calcFields
 * passes only the key and the lock bit to the base. The Key and LockBit properties read and write
 * their slices of the shared dataValue buffer. The history bit has no property; its name is listed
 * through ExtraLtProdFields instead.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public partial class Obderen2933WriteProtectRegModel : RegisterModelBase
    {
        /// <summary>
        /// calcFields is a static member, so the static constructor has filled the FieldDefs before
        /// calcFields packs them for the base.
        /// </summary>
        public Obderen2933WriteProtectRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;
        private static FieldDef fieldKey;
        private static FieldDef fieldHistoryBit;
        private static FieldDef fieldLockBit;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen2933WriteProtectRegModel Create(FieldValuePair fvp)
        {
            return new Obderen2933WriteProtectRegModel(fvp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // fieldHistoryBit is left out of this list and is named through ExtraLtProdFields
            // instead.
            _fieldDefs = new FieldDef[] { fieldKey, fieldLockBit };
            return _fieldDefs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen2933WriteProtectRegModel()
        {
            // FieldDef(15, 14) means top bit 15 with a width of 14, which is the b[15:2] range
            // given in the Key description.
            fieldKey = new FieldDef(15, 14);
            fieldHistoryBit = new FieldDef(1, 1);
            fieldLockBit = new FieldDef(0, 1);
        }

        [SortedProperty(1), Description("b[15:2] 'Key': Must match against programmed combination in order to write. Factory default 2AAA.")]
        public ushort Key
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldKey.GetValue(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldKey.SetValue(dataValue, value);
            }
        }

        [SortedProperty(2), PropertyLook(typeof(PropertyCheckboxLook)), Description("b[0] 'Write Lock Bit': If b[0]=1, no write is possible except for b[0], using the WRITE_PROTECT command. Factory default=1"), DisplayName("Write_lock"), PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "(1'b 1) No write is possible except for b[0], using the WRITE_PROTECT command", "(1'b 0) All writes are possible" })]
        public bool LockBit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldLockBit.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldLockBit.SetValueAsBool(dataValue, value);
            }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string lockText = LockBit ? "Locked" : "Unlocked";
                // Formats the key as four uppercase hex digits. With the lock bit set and key
                // 0x2AAA, the result is "Lock Bit = Locked\nKey = 0x2AAA", split over two lines.
                string keyText = string.Format("0x{0:X4}", Key);
                return string.Format("Lock Bit = {0}\nKey = {1}", lockText, keyText);
            }
        }

        public override List<string> ExtraLtProdFields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A new list is built on every read, so a caller that modifies the list does not
                // affect later reads.
                return new List<string>(new string[] { "HISTORY_BIT" });
            }
        }

        public override ulong VerificationMask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // 0xFFFF covers all 16 register bits, including the history bit, which has no
                // property of its own.
                return 0xffffL;
            }
        }
    }
}
