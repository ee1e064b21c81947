/*
 * Splits a receive frame into a fixed sequence of fields and flags the frames whose data-valid or
 * soft-connect-valid bit is 1. The fields are built once, on the first access to Fields, and each
 * constructor takes its bits from the front of one shared list. Because of this, the order of the
 * mAddField calls sets both the bit layout and the list indices that IsInteresting and mSummaryW3
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// W3 receive  / Rx frame from w3 data line into assorted fields
    /// </summary>


    public class RxFrame : Frame
    {
        /// <summary>
        /// construct
        /// </summary>
        /// <param name="time">the time of the start of the frame</param>
        public RxFrame(double time) : base(time)
        {

        }

        /// <summary>
        /// a val
        /// </summary>
        public override bool IsInteresting
        {
            get
            {
                bool val = false;


                // Fields[0] and Fields[1] are the data-valid and soft-connect-valid fields,
                // because they are the first two added.
                if (Fields.Count >= 11)
                {
                    RxDataValidField dataValid = Fields[0] as RxDataValidField;

                    // A value of 1, which RxDataValidField prints as "valid", marks the frame as
                    // interesting.
                    val = val || (dataValid.HexValue == 1);

                    // The soft-connect bit is only checked when data-valid is not 1, since a
                    // single set flag is enough.
                    if (val == false)
                    {
                        RxSoftConnectValidField softconnectValid = Fields[1] as RxSoftConnectValidField;

                        val = val || (softconnectValid.HexValue == 1);
                    }
                }

                return val;
            }
        }

        /// <summary>
        /// the various fields.
        /// </summary>
        public override List<ProtocolDecodeFieldBase> Fields
        {
            get
            {
                // The list is built once and cached; later calls, including those from
                // DisplayFields and the summary, reuse the same field objects.
                if (mFields == null)
                {
                    mFields = new List<ProtocolDecodeFieldBase>();

                    // mGetDecodeBits returns a new list of the odd-indexed frame bits, so the
                    // fields consume that copy and FrameBits itself is left intact.
                    List<FrameBit> decodeBits = mGetDecodeBits();

                    // Each constructor removes the bits it reads, so moving a line shifts the bits
                    // seen by every later field and also changes the indices used below.
                    mAddField(new RxDataValidField(decodeBits));
                    mAddField(new RxSoftConnectValidField(decodeBits));
                    mAddField(new RxSoftConnectResultField(decodeBits));
                    mAddField(new RxSoftConnectClockField(decodeBits));
                    mAddField(new RxSpareBit(decodeBits));

                    mAddField(new RxADCBit1(decodeBits));
                    mAddField(new RxOVCompareResult(decodeBits));
                    mAddField(new RxSpareBit(4, decodeBits));
                    mAddField(new RxUpperDataRead(decodeBits));

                    mAddField(new RxADCBit2(decodeBits));
                    mAddField(new RxUVCompareResult(decodeBits));
                    mAddField(new RxLowerDataRead(decodeBits));

                    mAddField(new RxADCBit3(decodeBits));
                    mAddField(new RxSpecialCompareResult(decodeBits));
                }

                return mFields;
            }
        }

        /// <summary>
        /// the summary string for the frame
        /// </summary>
        /// <returns></returns>
        protected override string mSummaryW3()
        {
            if (Fields.Count >= 11)
            {
                RxDataValidField dataValid = Fields[0] as RxDataValidField;
                RxUpperDataRead upperData = Fields[8] as RxUpperDataRead;
                RxLowerDataRead lowerData = Fields[11] as RxLowerDataRead;
                RxSoftConnectValidField softconnectValid = Fields[1] as RxSoftConnectValidField;
                RxADCBit1 adcBit1 = Fields[5] as RxADCBit1;
                RxADCBit2 adcBit2 = Fields[9] as RxADCBit2;
                RxADCBit3 adcBit3 = Fields[12] as RxADCBit3;

                string s = string.Empty;

                // The three ADC bit values are printed side by side; for example, values 1, 0, 1
                // give "adc:101 ".
                s += string.Format("adc:{0}{1}{2} ", adcBit1.HexValue, adcBit2.HexValue, adcBit3.HexValue);

                if (softconnectValid.HexValue == 1)
                {
                    s += "sc ";
                }
                if (dataValid.HexValue == 1)
                {
                    // The upper value is shifted left by 7 and ORed with the lower value; for
                    // example, upper 0x05 and lower 0x12 give 0x280 | 0x12 = 0x292, printed as
                    // "dat:0292".
                    UInt16 val = (UInt16)((upperData.HexValue << 7) | (lowerData.HexValue));

                    s += string.Format("dat:{0:X4} ", val);
                }

                return s;
            }
            else
            {
                return "less than 11 fields in frame";
            }
        }
    }

}
