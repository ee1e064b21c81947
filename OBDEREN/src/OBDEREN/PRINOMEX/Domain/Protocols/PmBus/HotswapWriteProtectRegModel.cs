/*
 * Models a one-byte write-protect register as a single enum property, WRITE_PROTECT, whose named
 * values are 0x00, 0x40 and 0x80. The property reads and writes base.dataValue through one static
 * field definition. ValueString and ToString show the enum's display text. The UShortVal setter
 * swaps any raw value that names no member for EnableAllWrites before passing it to the base
 * class.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class HotswapWriteProtectRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// A null fvp passes a null name on to the base; a non-null fvp needs a non-null
        /// PmbusCommand, or reading Name throws.
        /// </summary>
        public HotswapWriteProtectRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        private static FieldDef[] _fieldDefs;
        private static FieldDef fieldWriteProtect;

        /// <summary>
        /// Stores the one-field list in _fieldDefs as well as returning it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields() => 
            (_fieldDefs = new FieldDef[] { fieldWriteProtect });

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() => 
            this.ValueString;

        [PropertyLook(typeof(PropertyRadioButtonLook)), SortedProperty(2), PropertyFeel("radiobutton")]
        public HotswapWriteProtectRegModel.eWriteProtect WRITE_PROTECT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldWriteProtect.GetValueAsEnum<HotswapWriteProtectRegModel.eWriteProtect>(base.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldWriteProtect.SetValueAsEnum<HotswapWriteProtectRegModel.eWriteProtect>(base.dataValue, value);
            }
        }

        /// <summary>
        /// Reads WRITE_PROTECT each time, so the text follows whatever byte base.dataValue holds at
        /// that moment.
        /// </summary>
        public override string ValueString =>
            $"{EnumHelper.GetDisplayValue(this.WRITE_PROTECT)}";

        public override ushort UShortVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.UShortVal;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Starts from EnableAllWrites, so any value that names no member ends up stored as
                // 0.
                HotswapWriteProtectRegModel.eWriteProtect enableAllWrites = HotswapWriteProtectRegModel.eWriteProtect.EnableAllWrites;
                try
                {
                    // Enum.GetName returns null for a value with no member. For example, 0x80
                    // matches DisableAllExceptWriteProtectPageStoreAndEE and is kept, while 0x41
                    // or 0xC0 matches nothing and is replaced by 0x00.
                    if (System.Enum.GetName(typeof(HotswapWriteProtectRegModel.eWriteProtect), ((HotswapWriteProtectRegModel.eWriteProtect) value)) != null)
                    {
                        enableAllWrites = (HotswapWriteProtectRegModel.eWriteProtect) value;
                    }
                }
                catch (Exception)
                {
                }
                base.UShortVal = (ushort) enableAllWrites;
            }
        }

        /// <summary>
        /// All eight low bits, the same bits the WRITE_PROTECT field spans.
        /// </summary>
        public override ulong VerificationMask =>
            ((ulong) 0xffL);

        [MethodImpl(MethodImplOptions.NoInlining)]
        static HotswapWriteProtectRegModel()
        {
            // Uses the same (top bit, width) pairs as the other register definitions: top bit 7
            // and eight bits wide, so the field covers bits 7 through 0.
            fieldWriteProtect = new FieldDef(7, 8);
        }

        /// <summary>
        /// The number on each member is its raw byte value, and the PropertyValueDisplayedAs text
        /// is what the grid shows for it. Only these three values pass the UShortVal setter
        /// unchanged.
        /// </summary>
        public enum eWriteProtect
        {
            [PropertyValueDisplayedAs("(0x00) Enable All Writes")]
            EnableAllWrites = 0,
            [PropertyValueDisplayedAs("(0x40) Disables all writes except WRITE_PROTECT, PAGE, STORE_USER_ALL, MFR_EE_UNLOCK, OPERATION, CLEAR_FAULTS and MFR_CLEAR_MIN_MAX commands")]
            DisableAllExceptWriteProtectOperationPageClearPeaksAndFaults = 0x40,
            [PropertyValueDisplayedAs("(0x80) Disables all writes except WRITE_PROTECT, PAGE, STORE_USER_ALL and MFR_EE_UNLOCK commands")]
            DisableAllExceptWriteProtectPageStoreAndEE = 0x80
        }
    }
}
