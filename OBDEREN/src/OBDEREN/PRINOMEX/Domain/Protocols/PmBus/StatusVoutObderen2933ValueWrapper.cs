using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusVoutObderen2933ValueWrapper : PmbusDataValueWrapperBase
    {
        private PmBusDataValue mDataValue;

        public StatusVoutObderen2933ValueWrapper(PmBusDataValue dataValue)
        {
            mDataValue = dataValue;
        }

        /// <summary>
        /// A new StatusWordObderen2933 is built from the current word on every read, so it
        /// reflects the latest register value.
        /// </summary>
        public StatusWordObderen2933 StatusWord2933Value
        {
            get
            {
                return StatusWordObderen2933.Create(mDataValue.WordValue.EntireWord);
            }
            set
            {
                // Only the word is written back; the setter keeps the same mDataValue object.
                mDataValue.WordValue.EntireWord = value.WordValue;
            }
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
    }
}
