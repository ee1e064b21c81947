/*
 * Group behavior for a bit-mask field, shown as a boolean, that only one designated pair may edit.
 * The display value is read and written through _fieldMask on each pair's current value. The
 * synchronized flag decides whether an edit made through the base class is also written into the
 * whole group.
 */
using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public abstract class BitOnlyAllow1Set : SpecialFieldBehaviorBase
    {
        private FieldValuePair _fvpAllowSet;
        private bool _isSynchronized;

        public BitOnlyAllow1Set(List<FieldValuePair> fvps, FieldValuePair allowSet, UInt32 fieldMask, String fieldName, bool isSynchronized) : base(fvps,fieldMask,fieldName)
        {
            _fvpAllowSet = allowSet;
            _isSynchronized = isSynchronized;
        }
        public override bool IsFieldEditable(FieldValuePair fvp)
        {
            if (fvp == _fvpAllowSet)
            {
                return true;
            }
            return false;
        }

        public override bool IsFieldSynchronized(FieldValuePair fvp)
        {
            return _isSynchronized;
        }

        protected override object getFieldDisplayValue(FieldValuePair fvp)
        {
            // True only when every bit in the mask is set: with mask 0x0030, a value of 0x0010
            // shows false.
            return ((fvp.CurrentValue.ValueAsInt32 & _fieldMask) == _fieldMask);
        }

        protected override void setFieldFromDisplayValue(FieldValuePair fvp, object o)
        {
            UInt16 val = (UInt16)fvp.CurrentValue.ValueAsInt32;

            // True sets all mask bits and false clears them, keeping the other bits. The cast to
            // UInt16 keeps only the low 16 bits.
            if ((bool)o)
            {
                val = (UInt16)(val | _fieldMask);
            }
            else
            {
                val = (UInt16)(val & ~_fieldMask);
            }

            fvp.CurrentValue.SetInternalValue(val);
        }

        protected override void copyFieldValueFrom(FieldValuePair sourceFvp, FieldValuePair targetFvp)
        {
            // Targets other than the designated pair are left untouched.
            if (IsFieldEditable(targetFvp))
            {
                SetFieldFromDisplayValue(targetFvp, GetFieldDisplayValue(sourceFvp));
            }
        }
    }
}
