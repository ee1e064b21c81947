/*
 * Exposes a one-byte hot-swap operation register as an editable property-grid object. The field
 * table from calcFields goes to the base class, and ON reads and writes its single bit in the
 * base's dataValue through _on; the remaining bits are listed as a field but get no property.
 */
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class HotswapOperationRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp yields a null register name instead of reading fvp.PmbusCommand.
        /// </summary>
        public HotswapOperationRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        static FieldDefLong[] _FieldDefLongs;
        static readonly FieldDefLong _on = new FieldDefLong(7, 1);
        static readonly FieldDefLong _reserved = new FieldDefLong(6, 7);

        /// <summary>
        /// Runs inside the constructor's base call; static initializers have already set _on and
        /// _reserved, so the array holds no nulls.
        /// </summary>
        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] { _on, _reserved };
            return _FieldDefLongs;
        }

        [PropertyValueDisplayedAs(true, new object[] { false, "0b: Hot Swap output DISABLED", true, "1b: Hot Swap output ENABLED" })]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(1)]
        public bool ON
        {
            get { return _on.GetValueAsBool(dataValue); }
            set { _on.SetValueAsBool(dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                return string.Format("{0}", this.ToFormat(eNumberFormat.FMT_HEX));
            }
        }
    }
}
