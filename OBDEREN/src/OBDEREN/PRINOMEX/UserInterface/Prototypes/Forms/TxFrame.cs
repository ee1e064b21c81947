/*
 * Decodes a transmit frame, whose 2-bit command decides which fields follow. Write adds a 7-bit
 * address and a 10-bit data field that uses the address as its reference, Read adds only the
 * address, and the two VIN commands have no further fields. Fields are built once from a copy of
 * the odd-indexed bits, and the frame counts as interesting only for the VIN commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// W3 transmit / Tx frame from w3 data line into assorted fields
    /// </summary>


    public class TxFrame : Frame
    {
        /// <summary>
        /// construct
        /// </summary>
        /// <param name="time">the time of the start of the frame</param>
        public TxFrame(double time) : base(time)
        {

        }

        /// <summary>
        /// the various fields.
        /// </summary>
        public override List<ProtocolDecodeFieldBase> Fields
        {
            get
            {
                if (mFields == null)
                {
                    mFields = new List<ProtocolDecodeFieldBase>();

                    List<FrameBit> decodeBits = mGetDecodeBits();

                    // mAddField returns the same object it was given, so this cast gets back the
                    // CommandField just added.
                    CommandField command = (CommandField)mAddField(new CommandField(decodeBits));

                    // If fewer than 2 bits were present, the command value stays 0, so Type reads
                    // as Read and an address is still attempted.
                    if (command.Type == CommandField.eType.Write)
                    {
                        AddressField address = new AddressField(decodeBits);
                        mAddField(address);

                        // The address object is passed in so that WriteDataField can split its
                        // bits into ADC sub-fields when the address is W3_ADCCTL.
                        mAddField(new WriteDataField(address, decodeBits));
                    }
                    else if (command.Type == CommandField.eType.Read)
                    {
                        mAddField(new AddressField(decodeBits));
                    }
                }

                return mFields;
            }
        }

        /// <summary>
        /// a val
        /// </summary>
        public override bool IsInteresting
        {
            get
            {
                bool val = false;

                // only timing patterns seems to be forcing vin.   
                if (Fields.Count > 0)
                {
                    CommandField command = Fields[0] as CommandField;
                    // Read and Write frames are never marked interesting.
                    if (command.Type == CommandField.eType.Force_VIN_EN ||
                        command.Type == CommandField.eType.Release_VIN_EN)
                    {
                        val = true;
                    }
                }

                return val;
            }
        }

        /// <summary>
        /// the summary string for the frame
        /// </summary>
        /// <returns></returns>
        protected override string mSummaryW3()
        {
            if ((Fields == null) || (Fields.Count == 0))
                return "no fields";

            CommandField command = Fields[0] as CommandField;
            AddressField addr = null;
            WriteDataField data = null;

            if (Fields.Count >= 2)
                addr = Fields[1] as AddressField;
            if (Fields.Count >= 3)
                data = Fields[2] as WriteDataField;

            // A write to W3_TRIM1 with data 0xAB prints "tx Write W3_TRIM1 <00AB>"; a Read has no
            // data part, and a VIN command prints "<unk>" for the address.
            return string.Format("tx {0} {1} {2}",
                Enum.GetName(typeof(CommandField.eType), command.Type),
                (addr == null ? "<unk>" : addr.StringValue),
                (data == null ? "" : string.Format("<{0:X4}>", data.HexValue)));
        }
    }
}
