/*
 * Presents a first-fault record, read through the IMfrFirstFaultValue it is given, as readable
 * text. FaultSource turns the recorded bit number into a one-bit mask and decodes it with the
 * status decoder chosen by the recorded command code. It then appends the page unless the page is
 * 0xF, and ToString returns the same text. The other properties pass straight through to the
 * record. SetValue writes a raw byte into the record's DataValue, which the base class also
 * receives from mGetPmbusDataValue.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class MfrFirstFaultGuiProxy : PmbusDataValueWrapperBase, IMfrFirstFaultValue, ISerializable
    {
        private IMfrFirstFaultValue mValue;

        public MfrFirstFaultGuiProxy(IMfrFirstFaultValue value)
        {
            mValue = value;
        }

        protected MfrFirstFaultGuiProxy(SerializationInfo info, StreamingContext context)
        {
        }

        public string FaultSource
        {
            get
            {
                byte value = 0;
                // Bit number 15 leaves the mask at 0; any other number n gives 1 << n, so bit 3
                // becomes 0x08 for the decoder.
                if (mValue.FaultBitNum != 15)
                    value = (byte)(1 << mValue.FaultBitNum);
                var sourceStr = Constants.NADA;
                // A zero command code skips decoding and keeps Constants.NADA; a code other than
                // the four handled below gives "(invalid)".
                if (mValue.ByteFaultCommandCode != 0)
                    switch (mValue.ByteFaultCommandCode)
                    {
                        case RawCommandByteCodes.STATUS_TEMPERATURE:
                            sourceStr = StatusTemperature.Create(value).GetChannelFaults().ToString();
                            break;
                        case RawCommandByteCodes.STATUS_INPUT:
                            sourceStr = StatusInput.Create(value).GetChannelFaults().ToString();
                            break;
                        case RawCommandByteCodes.STATUS_VOUT:
                            sourceStr = StatusVOut.Create(value).GetChannelFaults().ToString();
                            break;
                        case RawCommandByteCodes.STATUS_MFR_SPECIFIC:
                            sourceStr = StatusMfrSpecificObderen2974.Create(value).GetChannelFaults().ToString();
                            break;
                        default:
                            sourceStr = "(invalid)";
                            break;
                    }

                // With page 2 the text ends in ". Page:2"; page 0xF adds nothing.
                return string.Format("{0}{1}", sourceStr,
                    mValue.FaultPage == 0xF ? "" : ". Page:" + mValue.FaultPage);
            }
        }

        public byte FaultPage => mValue.FaultPage;

        public byte FaultBitNum => mValue.FaultBitNum;

        public string FaultCommandCode => mValue.FaultCommandCode;

        [Browsable(false)] public byte ByteFaultCommandCode => mValue.ByteFaultCommandCode;

        [Browsable(false)] public PmBusDataValue DataValue => mValue.DataValue;


        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public override string ToString()
        {
            return FaultSource;
        }

        /// <summary>
        /// Only the other proxy's raw byte is copied, so this proxy keeps wrapping its own record.
        /// </summary>
        public void SetValue(MfrFirstFaultGuiProxy value)
        {
            SetValue(value.DataValue.ByteValue);
        }

        public void SetValue(byte value)
        {
            mValue.DataValue.ByteValue = value;
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mValue.DataValue;
        }
    }
}
