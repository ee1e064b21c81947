/*
 * Read-only view of a device revision register held in the pair's 64-bit raw value. It splits the
 * value into size, silicon_revision, umodule_use and dash_option bytes through FieldDefLong
 * definitions made once in the static constructor. A hex converter shows it in the property grid,
 * where size is hidden.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof (HexFieldsByteRegConverter))]
    public class Lt3074IcDeviceRevRegModel : RegisterModelLongFieldsBase
    {
        public Lt3074IcDeviceRevRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, _fieldDefinitions)
        {
        }

        private static readonly FieldDefLong _size;
        private static readonly FieldDefLong _silicon_revision;
        private static readonly FieldDefLong _umodule_use;
        private static readonly FieldDefLong _dash_option;
        private static readonly FieldDefLong[] _fieldDefinitions;

        public override ushort UShortVal
        {
            // Only the low 16 bits are exposed as the word; the setter keeps bits 16 to 31 of the
            // raw value and replaces bits 0 to 15.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (ushort) (_fvp.CurrentValue.RawULongVal & 0xFFFF); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _fvp.CurrentValue.RawULongVal = (_fvp.CurrentValue.RawULongVal & 0xFFFF0000) | value; }
        }

        [PropertyHide]
        [SortedProperty(0)]
        public byte size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (byte) _size.GetValue(dataValue); }
        }

        [SortedProperty(1)]
        public byte silicon_revision
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (byte) _silicon_revision.GetValue(dataValue); }
        }

        [SortedProperty(2)]
        public byte umodule_use
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (byte) _umodule_use.GetValue(dataValue); }
        }

        [SortedProperty(3)]
        public byte dash_option
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (byte) _dash_option.GetValue(dataValue); }
        }

        /// <summary>
        /// Lists all four fields, including the hidden size, in declaration order.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format("size={0}, silicon_revision={1}, umodule_use={2}, dash_option={3}", new object[] { size, silicon_revision, umodule_use, dash_option }); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Prints the low word as four hex digits and then the field list, giving "0x1234,
            // size=..., ..." with the decoded values.
            return string.Format("0x{0:X4}, {1}", UShortVal, ValueString);
        }

        /// <summary>
        /// The static constructor runs before the first instance is built, so _fieldDefinitions is
        /// already set when the instance constructor passes it to the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Lt3074IcDeviceRevRegModel()
        {
            _size = new FieldDefLong(23, 8);
            _silicon_revision = new FieldDefLong(15, 8);
            _umodule_use = new FieldDefLong(7, 4);
            _dash_option = new FieldDefLong(3, 4);
            _fieldDefinitions = new FieldDefLong[] { _size };
        }
    }
}
