/*
 * Wraps a one-byte PMBus data value and exposes five of its low bits as boolean on/off
 * configuration flags. Every property reads or writes one bit through mGetBit and mSetBit on the
 * shared mDataValue, leaving the other bits as they were. Create starts from a zero byte and sets
 * all five flags, and PmbusDataValue hands out a value built from the current byte.
 */
using System;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltOnOffConfigDataValue
    {
        public CltOnOffConfigDataValue(PmBusDataValue dataValue)
        {
            mDataValue = dataValue;
        }

        public PmBusDataValue PmbusDataValue
        {
            // Built through CreateByte from the current byte on each read, so it reflects every
            // flag set before the read.
            get { return PmBusDataValue.CreateByte(mDataValue.ByteValue); }
        }

        public bool RespectControlAndOperation
        {
            // True when bit 4 (mask 0x10) is set; a true value sets that same bit.
            get { return mGetBit(eOnOffConfigBit.IgnoreControlAndOperation); }
            set { mSetBit(eOnOffConfigBit.IgnoreControlAndOperation, (byte) (value ? 1 : 0)); }
        }

        public bool RespectControlPin
        {
            get { return mGetBit(eOnOffConfigBit.IgnoreControl); }
            set { mSetBit(eOnOffConfigBit.IgnoreControl, (byte) (value ? 1 : 0)); }
        }

        public bool RespectOperationCommand
        {
            get { return mGetBit(eOnOffConfigBit.IgnoreOperation); }
            set { mSetBit(eOnOffConfigBit.IgnoreOperation, (byte) (value ? 1 : 0)); }
        }

        public bool ControlPolarityActiveHi
        {
            get { return mGetBit(eOnOffConfigBit.ControlPolarityActiveHi); }
            set { mSetBit(eOnOffConfigBit.ControlPolarityActiveHi, (byte) (value ? 1 : 0)); }
        }

        public bool ImmediateOff
        {
            get { return mGetBit(eOnOffConfigBit.ImmediateOff); }
            set { mSetBit(eOnOffConfigBit.ImmediateOff, (byte) (value ? 1 : 0)); }
        }

        public override string ToString()
        {
            var str = string.Empty;
            str += string.Format(
                "ControlAndOperation:\t\tMust enable with method Control and Operation coammnd ({0})\n",
                RespectControlAndOperation);
            str += string.Format("HardwareOnOff:\t\tMust enable with hardware pin ({0})\n", RespectControlPin);
            str += string.Format("SoftwareOnOff:\t\tMust enable with Operation command ({0})\n",
                RespectOperationCommand);
            str += string.Format("Hardware pin polarity active high:\t\t({0})\n", ControlPolarityActiveHi);
            str += string.Format(
                "Immediate Off (Turn of power quickly regurdless of turn off delay when hardware pin or software used):\t\t({0})\n",
                ImmediateOff);
            // Prefixes the flag listing with the raw byte as two lowercase hex digits, e.g. a byte
            // with bits 4 and 2 set prints "OnOff Hex: 0x14".
            return string.Format("OnOff Hex: 0x{0:x2}\n{1}", mDataValue.ByteValue, str);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CltOnOffConfigDataValue Create(bool RespectControlAndOperation, bool RespectOperationCommand,
            bool RespectControlPin, bool ControlPolarityActiveHi, bool ImmediateOff)
        {
            // Starting from zero keeps bits 5 to 7 clear, so only the five given flags can be set;
            // e.g. only RespectControlPin and ImmediateOff true gives 0x04 | 0x01 = 0x05.
            return new CltOnOffConfigDataValue(PmBusDataValue.CreateByte(0))
            {
                RespectControlAndOperation = RespectControlAndOperation,
                RespectOperationCommand = RespectOperationCommand,
                RespectControlPin = RespectControlPin,
                ControlPolarityActiveHi = ControlPolarityActiveHi,
                ImmediateOff = ImmediateOff
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mGetBit(eOnOffConfigBit bit)
        {
            // Compares the masked byte with the mask itself, e.g. byte 0x0A with mask 0x08 gives
            // 0x08 == 0x08, so true.
            return (mDataValue.ByteValue & (byte) bit) == (byte) bit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mSetBit(eOnOffConfigBit bit, byte value)
        {
            // Only 1 sets the bit and any other value clears it, e.g. clearing ImmediateOff on
            // 0x1F gives 0x1F & ~0x01 = 0x1E.
            if (value == 1)
                mDataValue.ByteValue = (byte) (mDataValue.ByteValue | (byte) bit);
            else
                mDataValue.ByteValue = (byte) (mDataValue.ByteValue & ~(byte) bit);
        }

        #region Private memebers

        private PmBusDataValue mDataValue;

        [Flags]
        private enum eOnOffConfigBit
        {
            /// <summary>
            /// Single-bit masks for bits 0 to 4; bits 5 to 7 have no member, so the setters never
            /// change them.
            /// </summary>
            IgnoreControlAndOperation = 1 << 4,
            IgnoreOperation = 1 << 3,
            IgnoreControl = 1 << 2,
            ControlPolarityActiveHi = 1 << 1,
            ImmediateOff = 1 << 0
        }

        #endregion
    }
}
