using System.Collections.Generic;
using System.Linq;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// address struct - need to parse post hoc for Tx frames to decode the next field.
    /// </summary>
    public class W3ADCCtl_DataFields : ProtocolDecodeFieldBase
    {
        public W3ADCCtl_DataFields(List<FrameBit> decodeBits) : base("W3_ADCCTL", 10, decodeBits) { }

        /// <summary>
        /// derived from cunstrutor - cached subfields
        /// </summary>
        public override List<ProtocolDecodeFieldBase> SubFields
        {
            get { return mSubFields; }
        }

        /// <summary>
        /// print sub-fields
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override string FriendlyValue(ushort value)
        {
            // Shows the selection first, then polarity and resolution, unlike the order the
            // subfields are read in.
            return string.Format("{0}, {1}, {2}", mSubFields[2].StringValue, mSubFields[0].StringValue, mSubFields[1].StringValue);
        }

        /// <summary>
        /// build subfields - not upshifted to bit vistas.
        /// </summary>
        /// <param name="bits"></param>
        /// <param name="refFields"></param>
        protected override void mComputeSubFields(List<FrameBit> bits, ProtocolDecodeFieldBase[] refFields)
        {
            // Runs from the base constructor, when mSubFields is still null, so it is built once
            // per instance.
            if (mSubFields == null)
            {
                // The first 4 bits of the data are skipped before the subfields are read. This
                // throws if fewer than 4 bits are given.
                bits.RemoveRange(0, 4);

                mSubFields = new List<ProtocolDecodeFieldBase>();
                // Read order sets the bit order: polarity, then resolution, then selection, each
                // taking its bits off the front.
                mSubFields.Add(new W3ADCCtl_AdcPolField(bits));
                mSubFields.Add(new W3ADCCtl_AdcHiResField(bits));
                mSubFields.Add(new W3ADCCtl_AdcSelField(bits));
            }
        }

        private List<ProtocolDecodeFieldBase> mSubFields ;
    }
}
