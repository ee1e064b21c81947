/*
 * Shows a user-time register as a tick count rather than as bit fields. It gives the base an empty
 * field list. ValueString reads the raw USER_TIME field value from the page property bag, and
 * CltObderen4286UserTimeConverter turns that value into a BigInteger count.
 */
using System.ComponentModel;
using System.Numerics;

using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFields6ByteRegConverter))]
    public class Obderen4286UserTimeRegModel : RegisterModelLongFieldsBase
    {
        public Obderen4286UserTimeRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _fieldDefs;

        /// <summary>
        /// The array is empty, so this model defines no bit fields of its own.
        /// </summary>
        static FieldDefLong[] calcFields()
        {
            return _fieldDefs = new FieldDefLong[] {
            };
        }

        public override string ValueString
        {
            get
            {
                // The text is the decimal form of the BigInteger tick count.
                return tickCounter.ToString();
            }
        }

        /// <summary>
        /// Reads from the PagePropertyBag held in _fvp.WorkingModes, not from this model's
        /// dataValue. The as cast gives null if WorkingModes is any other type, and the
        /// GetFieldValue call then throws.
        /// </summary>
        protected BigInteger tickCounter
        {
            get
            {
                // Return value could one day appear to exceed to maximum int64 value permitted by assembly build, hence return BigInteger
                return OBDEREN.PRINOMEX.PropertyStuff.CltObderen4286UserTimeConverter.GetTickCount((_fvp.WorkingModes as OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag).GetFieldValue(CltPmbusCommand.USER_TIME_OBDEREN4286__SLASH__7.Name));
            }
        }
    }

}
