/*
 * Wraps the one-byte configuration value of the MFR_CONFIG_ALL_OBDEREN3886 command and maps each
 * of its eight bits to a boolean property. Every property reads or changes its bit in mDataValue
 * through mGetBit and mSetBit, so several settings can be changed together before a single Write
 * sends the whole byte to the device page. Read fetches the byte from the page and replaces the
 * held value. Create wraps a raw byte without a page, for decoding and display only.
 */
using System;
using System.Linq;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrConfigAllObderen3886DataValue
    {
        /// <summary>
        /// Each member is one bit, from 0x80 down to 0x1, so all eight bits are named here and none
        /// is reserved. For each bit, the first description applies when it is 1 and the second
        /// when it is 0.
        /// </summary>
        [Flags]
        public enum eMfrConfigAllObderen3886Bit {
            [BooleanDescriptions("0x1 (Will Log to NVM on Fault)", "0x0 (Will NOT Log to NVM on Fault)")]
            FaultLogEnable = 0x80,
            [BooleanDescriptions("0x1 (Ignore Resisistor Configuration Pins)", "0x0 (Respect Resistor Configuration Pins)")]
            IgnoreRConfigPins = 0x40,
            [BooleanDescriptions("0x1 (Disable CML Fault on invalid Quick Command Read -- see PmBus Part II Section 10.9.1)", "0x0 (Flag CML Fault on invalid Quick Command Read per PmBus Part II Section 10.9.1)")]
            DisableCmlOnInvalidRead = 0x20,
            /// <summary>
            /// This bit and DisableCmlOnInvalidRead are inverted: setting the bit turns the feature
            /// off, so DisableSyncOutput true means bit 0x10 is set and the output is disabled.
            /// </summary>
            [BooleanDescriptions("0x1 (SYNC Output is Disabled)", "0x0 (SYNC Output is Enabled)")]
            DisableSyncOutput = 0x10,
            [BooleanDescriptions("0x1 (Will use Maximum WatchDogCounter for timeout)", "0x0 (Will use standard 30ms for Timeout)")]
            GotoMaximumTimeoutCount = 0x8,
            [BooleanDescriptions("0x1 (PEC is Required)", "0x0 (PEC is NOT Required)")]
            PecRequired =   0x4,
            [BooleanDescriptions("0x1 (Enable the use of PMBus clock stretching)", "0x0 (Disable the use of PMBus clock stretching)")]
            EnableClockStretching = 0x2,
            [BooleanDescriptions("0x1 (The toggle of either run pin from low to high will issue a CLEAR_FAULTS  command)", "0x0 (The toggle of either run pin does NOT issue a CLEAR_FAULTS command)")]
            RunPinToggleClearsFaults = 0x1,
        }

        /// <summary>
        /// The byte behind all properties; it starts as 0x00 and Read swaps in the object the page
        /// returns.
        /// </summary>
        private PmBusDataValue mDataValue;

        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// Returns a value built by CreateByte from the current byte rather than the mDataValue
        /// field itself.
        /// </summary>
        public PmBusDataValue PmbusDataValue
        {
            get
            {
                return PmBusDataValue.CreateByte(mDataValue.ByteValue);
            }
        }

        public bool FaultLogEnable
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3886Bit.FaultLogEnable);
            }
            set
            {
                // The bool becomes 1 or 0 because mSetBit sets the bit only when it is given
                // exactly 1 and clears it otherwise.
                mSetBit(eMfrConfigAllObderen3886Bit.FaultLogEnable, (byte)(value ? 1 : 0));
            }
        }
        public bool IgnoreRConfigPins
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3886Bit.IgnoreRConfigPins);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3886Bit.IgnoreRConfigPins, (byte)(value ? 1 : 0));
            }
        }

        public bool DisableCmlOnInvalidRead
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3886Bit.DisableCmlOnInvalidRead);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3886Bit.DisableCmlOnInvalidRead, (byte)(value ? 1 : 0));
            }
        }

        public bool DisableSyncOutput
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3886Bit.DisableSyncOutput);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3886Bit.DisableSyncOutput, (byte)(value ? 1 : 0));
            }
        }

        public bool GotoMaximumTimeoutCount
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3886Bit.GotoMaximumTimeoutCount);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3886Bit.GotoMaximumTimeoutCount, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Named PecEnabled but backed by the PecRequired bit 0x04.
        /// </summary>
        public bool PecEnabled
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3886Bit.PecRequired);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3886Bit.PecRequired, (byte)(value ? 1 : 0));
            }
        }

        public bool EnableClockStretching
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3886Bit.EnableClockStretching);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3886Bit.EnableClockStretching, (byte)(value ? 1 : 0));
            }
        }

        public bool RunPinToggleClearsFaults
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3886Bit.RunPinToggleClearsFaults);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3886Bit.RunPinToggleClearsFaults, (byte)(value ? 1 : 0));
            }
        }




        public CltMfrConfigAllObderen3886DataValue(IDevicePage devicePage)
        {
            mDevicePage = devicePage;
            // All bits start clear; working modes are copied from the page only when one is given,
            // and Create passes null.
            mDataValue = PmBusDataValue.CreateByte(0x0);

            if (devicePage != null)
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
        }

        public void Write()
        {
            // Pushes the held byte under the command code, so changes made through setters reach
            // the device only when this runs; it needs the page from the constructor.
            mDevicePage.WriteCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886, mDataValue);
        }

        public static CltMfrConfigAllObderen3886DataValue Create(Byte b)
        {
            CltMfrConfigAllObderen3886DataValue retVal = new CltMfrConfigAllObderen3886DataValue(null);
            // Replaces the initial zero, e.g. Create(0x12) yields DisableSyncOutput and
            // EnableClockStretching true and all other bits false.
            retVal.mDataValue.ByteValue = b;
            return retVal;
        }

        public void Read()
        {
            // Swaps in the value read from the page, so any setter changes not yet written are
            // discarded.
            mDataValue = mDevicePage.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886);
        }

        private bool mGetBit(eMfrConfigAllObderen3886Bit bit)
        {
            // True only when the masked bit is set, e.g. 0x12 & 0x10 = 0x10 gives
            // DisableSyncOutput true, while 0x12 & 0x04 = 0 gives PecEnabled false.
            return ((mDataValue.ByteValue & (byte)bit) == (byte)bit);
        }

        private void mSetBit(eMfrConfigAllObderen3886Bit bit, byte value)
        {
            // OR sets the mask; AND with its complement clears it, e.g. clearing 0x02 from 0x12
            // ANDs with 0xFD and gives 0x10, leaving the other bits as they were.
            if (value == 1)
                mDataValue.ByteValue |= (byte)bit;
            else
                mDataValue.ByteValue &= (byte)~((byte)bit);
        }
    }
}
