using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Vn_CONFIG register of the OBDEREN2936: the same fields as the 2933 channel config, with the
    /// two-bit range field.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class VConfig36RegModel : VConfigRegModelBase
    {
        public VConfig36RegModel(e2933Chan chan, FieldValuePair fvp)
            : base(chan, fvp)
        {
        }

        [SortedProperty(2)]
        [DisplayName("Vn_RANGE")]
        public override eRange Range { get { return fieldRange.GetValueAsEnum<eRange>(dataValue); } set { fieldRange.SetValueAsEnum<eRange>(dataValue, value); } }
    }
}
