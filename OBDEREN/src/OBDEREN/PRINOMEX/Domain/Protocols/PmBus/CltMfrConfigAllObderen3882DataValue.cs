/*
 * Models one configuration byte of a PMBus device page as eight boolean flags, each mapped to a
 * single bit by the flags enum. The properties only change the byte held in memory. Read replaces
 * that byte with the device's value, and Write sends the current byte back under the same command.
 * A typical sequence is Read, then set properties, then Write.
 */
#region USING

using System;
using OBDEREN.PRINOMEX.PropertyStuff;

#endregion

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrConfigAllObderen3882DataValue
    {
        #region ENUMERATIONS

        /// <summary>
        /// Each member is one distinct bit from 0x80 down to 0x01, so the eight flags cover the
        /// whole byte. In each BooleanDescriptions pair, the first text is for the bit set and the
        /// second for the bit clear.
        /// </summary>
        [Flags]
        public enum eMfrConfigAllObderen3882Bit
        {
            [BooleanDescriptions("0x1 (Will Log to NVM on Fault)", "0x0 (Will NOT Log to NVM on Fault)")] FaultLogEnable
                = 0x80,

            [BooleanDescriptions("0x1 (Ignore Resisistor Configuration Pins)",
                "0x0 (Respect Resistor Configuration Pins)")]
            IgnoreRConfigPins = 0x40,

            [BooleanDescriptions("0x1 (Disable CML Fault on invalid Quick Command Read -- " +
                                 "see PmBus Part II Section 10.9.1)",
                "0x0 (Flag CML Fault on invalid Quick Command Read per " +
                "PmBus Part II Section 10.9.1)")]
            DisableCmlOnInvalidRead = 0x20,

            [BooleanDescriptions("0x1 (SYNC Output is Disabled)", "0x0 (SYNC Output is Enabled)")]
            DisableSyncOutput = 0x10,

            [BooleanDescriptions("0x1 (PMBus Timeout is 255ms)", "0x0 (PMBus Timeout is 32ms)")]
            LongerPmbusTimeout = 0x08,

            [BooleanDescriptions("0x1 (PEC is Required)", "0x0 (PEC is NOT Required)")]
            PecRequired = 0x04,

            [BooleanDescriptions("0x1 (Enable the use of PMBus clock stretching)",
                "0x0 (Disable the use of PMBus clock stretching)")]
            EnableClockStretching = 0x02,

            [BooleanDescriptions("0x1 (The toggle of either run pin from low to high will issue a " +
                                 "CLEAR_FAULTS  command)", "0x0 (The toggle of either run pin does NOT issue a " +
                                                           "CLEAR_FAULTS command)")]
            RunPinToggleClearsFaults = 0x01
        }
        #endregion

        /// <summary>
        /// This is the single source of truth for every property. Read swaps in a new instance, and
        /// mSetBit edits its ByteValue in place.
        /// </summary>
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        public CltMfrConfigAllObderen3882DataValue(IDevicePage devicePage)
        {
            mDevicePage = devicePage;
            // Starts with all bits clear (0x00), so every property reads false until Read or
            // Create supplies a byte.
            mDataValue = PmBusDataValue.CreateByte(0);
            if (devicePage != null)
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
        }

        /// <summary>
        /// Returns a value built by CreateByte from the current byte, not mDataValue itself, so the
        /// caller gets a separate value holding the same bits.
        /// </summary>
        public PmBusDataValue PmbusDataValue => PmBusDataValue.CreateByte(mDataValue.ByteValue);

        public bool DisableSyncOutput
        {
            get => mGetBit(eMfrConfigAllObderen3882Bit.DisableSyncOutput);
            set => mSetBit(eMfrConfigAllObderen3882Bit.DisableSyncOutput, (byte) (value ? 1 : 0));
        }

        public bool LongerPmbusTimeout
        {
            get => mGetBit(eMfrConfigAllObderen3882Bit.LongerPmbusTimeout);
            set => mSetBit(eMfrConfigAllObderen3882Bit.LongerPmbusTimeout, (byte) (value ? 1 : 0));
        }

        public bool FaultLogEnable
        {
            get => mGetBit(eMfrConfigAllObderen3882Bit.FaultLogEnable);
            set => mSetBit(eMfrConfigAllObderen3882Bit.FaultLogEnable, (byte) (value ? 1 : 0));
        }

        public bool IgnoreRConfigPins
        {
            get => mGetBit(eMfrConfigAllObderen3882Bit.IgnoreRConfigPins);
            set => mSetBit(eMfrConfigAllObderen3882Bit.IgnoreRConfigPins, (byte) (value ? 1 : 0));
        }

        public bool DisableCmlOnInvalidRead
        {
            get => mGetBit(eMfrConfigAllObderen3882Bit.DisableCmlOnInvalidRead);
            set => mSetBit(eMfrConfigAllObderen3882Bit.DisableCmlOnInvalidRead, (byte) (value ? 1 : 0));
        }

        /// <summary>
        /// Exposes the PecRequired bit (0x04) under a different name.
        /// </summary>
        public bool PecEnabled
        {
            get => mGetBit(eMfrConfigAllObderen3882Bit.PecRequired);
            set => mSetBit(eMfrConfigAllObderen3882Bit.PecRequired, (byte) (value ? 1 : 0));
        }

        public bool EnableClockStretching
        {
            get => mGetBit(eMfrConfigAllObderen3882Bit.EnableClockStretching);
            set => mSetBit(eMfrConfigAllObderen3882Bit.EnableClockStretching, (byte) (value ? 1 : 0));
        }

        public bool RunPinToggleClearsFaults
        {
            get => mGetBit(eMfrConfigAllObderen3882Bit.RunPinToggleClearsFaults);
            set => mSetBit(eMfrConfigAllObderen3882Bit.RunPinToggleClearsFaults, (byte) (value ? 1 : 0));
        }

        public void Write()
        {
            mDevicePage.WriteCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882, mDataValue);
        }

        public static CltMfrConfigAllObderen3882DataValue Create(byte b)
        {
            // The nested initializer sets ByteValue on the value the constructor already created.
            // The instance has no device page, and no working modes are applied.
            return new CltMfrConfigAllObderen3882DataValue(null) {mDataValue = {ByteValue = b}};
        }

        public void Read()
        {
            // Discards any property changes that were not yet written, because the whole value is
            // replaced.
            mDataValue = mDevicePage.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882);
        }

        #region PRIVATE SUPPORT METHODS

        private bool mGetBit(eMfrConfigAllObderen3882Bit bit)
        {
            // Masks out one bit. For example, with byte 0x0C, PecRequired (0x04) gives 0x0C & 0x04
            // = 0x04, which is true, and FaultLogEnable (0x80) gives 0, which is false.
            return (mDataValue.ByteValue & (byte) bit) == (byte) bit;
        }

        private void mSetBit(eMfrConfigAllObderen3882Bit bit, byte value)
        {
            // Only a value of 1 sets the bit with OR. Any other value clears it with AND NOT. For
            // example, clearing PecRequired on 0x0C gives 0x0C & ~0x04 = 0x08, and the other bits
            // are kept.
            if (value == 1)
                mDataValue.ByteValue = (byte) (mDataValue.ByteValue | (byte) bit);
            else
                mDataValue.ByteValue = (byte) (mDataValue.ByteValue & ~(byte) bit);
        }

        #endregion
    }
}
