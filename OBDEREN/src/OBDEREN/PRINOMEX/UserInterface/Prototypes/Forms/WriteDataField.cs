using System.Collections.Generic;
using System.Linq;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Write data field - is field that follows a write address in a Tx Frame.
    /// </summary>
    [DisplayFieldNum(2)]
    public class WriteDataField : RawBitField
    {
        /// <summary>
        /// The address field is kept as the reference field, so the subfields can be chosen by register.
        /// </summary>
        public WriteDataField(AddressField address, List<FrameBit> decodeBits)
            : base("Data", 10, decodeBits, new ProtocolDecodeFieldBase[] { address }) { }

        /// <summary>
        /// derived from constructor - field compute of count 1 or not.
        /// </summary>
        public override List<ProtocolDecodeFieldBase> SubFields
        {
            get { return mSubFields; }
        }

        /// <summary>
        /// New sub-fields for ADC. Not utilized.
        /// </summary>
        /// <param name="bits"></param>
        /// <param name="refFields"></param>
        protected override void mComputeSubFields(List<FrameBit> bits, ProtocolDecodeFieldBase[] refFields)
        {
            if (mSubFields == null)
            {
                // refFields[0] has to be the address field, and the refFields array cannot be
                // null.
                mAddressField = refFields[0] as AddressField;

                mSubFields = new List<ProtocolDecodeFieldBase>();

                // Subfields are only built for an ADCCTL write; any other address leaves the list
                // empty, not null.
                if (mAddressField.HexValue == (int)AddressField.eRegAddress.W3_ADCCTL)
                {
                    mSubFields.Add(new W3ADCCtl_DataFields(bits));
                }
            }
        }

        private List<ProtocolDecodeFieldBase> mSubFields;

        private AddressField mAddressField;
    }
}
