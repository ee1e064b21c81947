/*
 * Presents a register with no decoded fields. calcFields hands the base an empty definition list,
 * and the grid shows one fixed text property plus the raw value in hex.
 */
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrNyiRegModel : RegisterModelLongFieldsBase
    {
        public Obderen4286MfrNyiRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        static FieldDefLong[] _FieldDefLongs = null;

        /// <summary>
        /// This property is get-only, so the grid treats it as read-only. It returns the same
        /// constant text for every instance, whatever the register value.
        /// </summary>
        [SortedProperty(0)]
        public string NOT_YET_IMPLEMENTED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "MFR_PAGED_SPARE 0x79";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] { };
            return _FieldDefLongs;
        }
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return $"{DataValueHex}";
            }
        }
    }
}
