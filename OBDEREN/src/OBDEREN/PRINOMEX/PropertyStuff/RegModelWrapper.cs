/*
 * Lets a property grid edit a FieldValuePair as a register model. Reading WrappedValue builds a
 * model of type T from the pair's current value. Writing copies the model's UShortVal into that
 * value's raw ushort.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.Runtime.Serialization;


namespace OBDEREN.PRINOMEX.PropertyStuff
{

    /// <summary>
    /// Class to avoid particular TypeConverter needed for PropertyGrid. Not used directly by the TypeConverter--that
    /// does not work.
    /// </summary>
    [Serializable]
    public class RegModelWrapper<T> : PmbusDataValueWrapperBase, ISerializable where T : ConvertibleRegisterModelBase
    {
        FieldValuePair _fvp;

        public RegModelWrapper(FieldValuePair fvp)
        {
            _fvp = fvp;
        }

        protected RegModelWrapper(SerializationInfo info, StreamingContext context)
        {
        }

        public RegisterModelBase WrappedValue
        {
            get => _fvp.CurrentValue.GetRegModel<T>(_fvp);
            // Only the 16-bit value is kept; the assigned model object itself is not stored.
            set => _fvp.CurrentValue.RawUShortVal = value.UShortVal;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return _fvp.CurrentValue;
        }
    }
}
