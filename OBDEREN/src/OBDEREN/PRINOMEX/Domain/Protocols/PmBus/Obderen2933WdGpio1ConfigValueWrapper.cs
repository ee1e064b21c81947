/*
 * Wraps a PmBusDataValue so a property grid can set the word from an
 * Obderen2933WdGpoi1ConfigValue. The held value is handed back to the base class through
 * mGetPmbusDataValue.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class Obderen2933WdGpio1ConfigValueWrapper : PmbusDataValueWrapperBase 
    {
        private PmBusDataValue mDataValue;

        private Obderen2933WdGpoi1ConfigValue _value;

        public Obderen2933WdGpio1ConfigValueWrapper(PmBusDataValue dataValue)
        {
            mDataValue = dataValue;
        }

        public  Obderen2933WdGpoi1ConfigValue RegValue
        {
            get
            {
                return null;
            }
            // Copies the assigned value's WordValue into the whole 16-bit word. Assigning null
            // throws, because value is dereferenced.
            set
            {
                 mDataValue.WordValue.EntireWord = value.WordValue;
            }
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
    }
}
