/*
 * Wraps one field of a FieldValuePair's current value as a ulong property, passing reads and
 * writes to the FieldDefLong; either access dereferences the pair, so the pair must be non-null.
 */
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Uint64RegisterFieldBase
    {
        public Uint64RegisterFieldBase(FieldValuePair fvp, FieldDefLong def)
        {
            _fieldDef = def;
            _fvp = fvp;
            
        }
        FieldValuePair _fvp;
        FieldDefLong _fieldDef;

        public ulong Value
        {
            get
            {
                return _fieldDef.GetValue(_fvp.CurrentValue);
            }
            set
            {
                _fieldDef.SetValue(_fvp.CurrentValue, Convert.ToUInt64(value));
            }
        }
    }
}
