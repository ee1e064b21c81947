/*
 * Pairs a PropertyIdentifier with a float value; both are set only in the constructor and exposed
 * through getter-only properties, so an instance never changes after construction.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.GroupPropertyBag;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

    public class ParamData
    {
        private PropertyIdentifier _propIdentifier;
        private float _value;

        /// <summary>
        /// Neither argument is checked, so each is stored exactly as passed.
        /// </summary>
        public ParamData(PropertyIdentifier propIdentifier, float value)
        {
            this._propIdentifier = propIdentifier;
            this._value = value;
        }

        public PropertyIdentifier PropIdentifier
        {
            get
            {
                return this._propIdentifier;
            }
        }

        public float Value
        {
            get
            {
                return this._value;
            }
        }
    }
}
