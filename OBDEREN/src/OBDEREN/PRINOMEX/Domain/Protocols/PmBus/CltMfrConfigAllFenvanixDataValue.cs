/*
 * Wraps the one-byte MFR_CONFIG_ALL_FENVANIX PMBus register as named boolean flags for display in
 * a property grid. Each property reads or changes one bit of the held byte through mGetBit and
 * mSetBit. Edits stay local until Write sends the byte to the device page. Read replaces the held
 * value with the one the device page returns, discarding any unwritten edits. Create builds an
 * instance from a raw byte without a device page.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    [Serializable]
    public class CltMfrConfigAllFenvanixDataValue {
        [Flags]
        public enum eMfrConfigAllFenvanixBit {
            [BooleanDescriptions("0x1 (Will Log to NVM on Fault)", "0x0 (Will NOT Log to NVM on Fault)")]
            FaultLogEnable = 0x80,
            [BooleanDescriptions("0x1 (Ignore Resisistor Configuration Pins)", "0x0 (Respect Resistor Configuration Pins)")]
            IgnoreRConfigPins = 0x40,
            [PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
            [PropertyDisable]
            RESERVED5 = 0x20,
            [PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
            [PropertyDisable]
            RESERVED4 = 0x10,
            [BooleanDescriptions("0x1 (Mask PLL unlock faults)", "0x0 (Do not mask PLL unlock faults)")]
            PLLFaultMask = 0x08,
            [BooleanDescriptions("0x1 (PEC is Required)", "0x0 (PEC is NOT Required)")]
            PecRequired = 0x04,
            [BooleanDescriptions("0x1 (Enable the use of PMBus clock stretching)", "0x0 (Disable the use of PMBus clock stretching)")]
            EnableClockStretching = 0x02,
            [BooleanDescriptions(
                "0x1 (The toggle of either run pin from low to high will issue a CLEAR_FAULTS  command)",
                "0x0 (The toggle of either run pin does NOT issue a CLEAR_FAULTS command)")]
            RunPinToggleClearsFaults = 0x01
        }

        /// <summary>
        /// Holds the current register byte, and Read replaces it wholesale.
        /// </summary>
        private PmBusDataValue mDataValue;

        private IPmbusDevicePage mDevicePage;

        public CltMfrConfigAllFenvanixDataValue(IDevicePage devicePage) {
            mDevicePage = devicePage;
            // Starts at 0, so every flag reads false until Read or a setter changes it.
            mDataValue = PmBusDataValue.CreateByte(0);
            if (devicePage != null)
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
        }

        /// <summary>
        /// Returns a new value built from the current byte, so changes made to the returned value
        /// do not alter this instance.
        /// </summary>
        public PmBusDataValue PmbusDataValue => PmBusDataValue.CreateByte(mDataValue.ByteValue);

        public bool FaultLogEnable {
            get => mGetBit(eMfrConfigAllFenvanixBit.FaultLogEnable);
            set => mSetBit(eMfrConfigAllFenvanixBit.FaultLogEnable, (byte) (value ? 1 : 0));
        }

        public bool IgnoreRConfigPins {
            get => mGetBit(eMfrConfigAllFenvanixBit.IgnoreRConfigPins);
            set => mSetBit(eMfrConfigAllFenvanixBit.IgnoreRConfigPins, (byte) (value ? 1 : 0));
        }

        public bool RESERVED_5 {
            get => mGetBit(eMfrConfigAllFenvanixBit.RESERVED5);
            set => mSetBit(eMfrConfigAllFenvanixBit.RESERVED5, (byte) (value ? 1 : 0));
        }

        public bool PecEnabled {
            get => mGetBit(eMfrConfigAllFenvanixBit.PecRequired);
            set => mSetBit(eMfrConfigAllFenvanixBit.PecRequired, (byte) (value ? 1 : 0));
        }

        public bool EnableClockStretching {
            get => mGetBit(eMfrConfigAllFenvanixBit.EnableClockStretching);
            set => mSetBit(eMfrConfigAllFenvanixBit.EnableClockStretching, (byte) (value ? 1 : 0));
        }

        public bool RunPinToggleClearsFaults {
            get => mGetBit(eMfrConfigAllFenvanixBit.RunPinToggleClearsFaults);
            set => mSetBit(eMfrConfigAllFenvanixBit.RunPinToggleClearsFaults, (byte) (value ? 1 : 0));
        }

        public void Write() {
            mDevicePage.WriteCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX, mDataValue);
        }

        public static CltMfrConfigAllFenvanixDataValue Create(byte b) {
            // The initializer sets ByteValue on the value the constructor already created rather
            // than replacing it.
            return new CltMfrConfigAllFenvanixDataValue(null) {mDataValue = {ByteValue = b}};
        }

        public void Read() {
            mDataValue = mDevicePage.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX);
        }

        private bool mGetBit(eMfrConfigAllFenvanixBit bit) {
            // True only when the masked bit is set; for example, byte 0x84 masked with PecRequired
            // (0x04) gives 0x04, so PecEnabled is true.
            return (mDataValue.ByteValue & (byte) bit) == (byte) bit;
        }

        private void mSetBit(eMfrConfigAllFenvanixBit bit, byte value) {
            // Any value other than 1 clears the bit, and other bits are left untouched; for
            // example, clearing FaultLogEnable (0x80) in 0x84 ANDs with the inverted mask and
            // leaves 0x04, while setting a bit ORs the mask in.
            if (value == 1)
                mDataValue.ByteValue = (byte) (mDataValue.ByteValue | (byte) bit);
            else
                mDataValue.ByteValue = (byte) (mDataValue.ByteValue & ~(byte) bit);
        }
    }
}
