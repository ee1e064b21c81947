/*
 * Holds one configuration byte for a PMBus device page and exposes its bits as boolean properties.
 * Each property getter and setter goes through mGetBit and mSetBit, which test, set or clear one
 * mask from the flags enum in mDataValue's ByteValue. Read replaces that byte object with the
 * value the page returns for the MFR_CONFIG_ALL_FENVANIX command, and Write sends it back.
 * Property changes therefore stay local until Write is called. Create builds an instance from a
 * raw byte with no device page.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrConfigAllObderen3883DataValue
    {
        /// <summary>
        /// Each member is a single-bit mask, from bit 7 (0x80) down to bit 0 (0x1), so the values
        /// never overlap and can be combined. In the attribute strings, the text for a set bit
        /// comes first and the text for a clear bit second.
        /// </summary>
        [Flags]
        public enum eMfrConfigAllObderen3883Bit { 
            [BooleanDescriptions("0x1 (Will Log to NVM on Fault)", "0x0 (Will NOT Log to NVM on Fault)")]
            FaultLogEnable = 0x80,
            [BooleanDescriptions("0x1 (Ignore Resisistor Configuration Pins)", "0x0 (Respect Resistor Configuration Pins)")]
            IgnoreRConfigPins = 0x40,
            /// <summary>
            /// Both reserved bits have fixed RESERVED text and carry PropertyDisable, yet
            /// RESERVED_5 and RESERVED_0 below can still read and write them like any other bit.
            /// </summary>
            [PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
            [PropertyDisable]
            RESERVED5 = 0x20,  
            [BooleanDescriptions("0x1 (Fast 35ms TINIT)", "0x0 (Standard TINIT)")]
            FAST_INIT = 0x10,
            [BooleanDescriptions("0x1 (Mask PLL Unlock Fault)", "0x0 (Do NOT Mask PLL Unlock Fault)")]
            MASK_PLL_UNLOCK = 0x8,
            [BooleanDescriptions("0x1 (PEC is Required)", "0x0 (PEC is NOT Required)")]
            PecRequired =   0x4,
            [BooleanDescriptions("0x1 (Enable the use of PMBus clock stretching)", "0x0 (Disable the use of PMBus clock stretching)")]
            EnableClockStretching = 0x2,
            [PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
            [PropertyDisable]
            RESERVED0   = 0x1,
        }


        /// <summary>
        /// The byte that all properties read and modify; it starts as 0x00 and Read replaces it as
        /// a whole.
        /// </summary>
        private PmBusDataValue mDataValue;

        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// Builds a value through CreateByte from the current ByteValue rather than returning the
        /// mDataValue field itself.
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
                return mGetBit(eMfrConfigAllObderen3883Bit.FaultLogEnable);
            }
            set
            {
                // The bool is turned into 1 or 0 because mSetBit sets the bit only for exactly 1
                // and clears it for anything else.
                mSetBit(eMfrConfigAllObderen3883Bit.FaultLogEnable, (byte)(value ? 1 : 0));
            }
        }
        public bool IgnoreRConfigPins
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3883Bit.IgnoreRConfigPins);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3883Bit.IgnoreRConfigPins, (byte)(value ? 1 : 0));
            }
        }

        public bool RESERVED_5
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3883Bit.RESERVED5);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3883Bit.RESERVED5, (byte)(value ? 1 : 0));
            }
        }

        public bool PecEnabled
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3883Bit.PecRequired);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3883Bit.PecRequired, (byte)(value ? 1 : 0));
            }
        }

        public bool EnableClockStretching
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3883Bit.EnableClockStretching);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3883Bit.EnableClockStretching, (byte)(value ? 1 : 0));
            }
        }

        public bool RESERVED_0
        {
            get
            {
                return mGetBit(eMfrConfigAllObderen3883Bit.RESERVED0);
            }
            set
            {
                mSetBit(eMfrConfigAllObderen3883Bit.RESERVED0, (byte)(value ? 1 : 0));
            }
        }





        public CltMfrConfigAllObderen3883DataValue(IDevicePage devicePage)
        {
            mDevicePage = devicePage;
            // Starts with every bit clear; with a null page, as from Create, no working modes are
            // applied.
            mDataValue = PmBusDataValue.CreateByte(0x0);

            if (devicePage != null)
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
        }

        /// <summary>
        /// Sends the byte as it is held now, so setter changes reach the device only here; this
        /// needs a device page, which Create does not supply.
        /// </summary>
        public void Write()
        {
            mDevicePage.WriteCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX, mDataValue);
        }

        public static CltMfrConfigAllObderen3883DataValue Create(Byte b)
        {
            CltMfrConfigAllObderen3883DataValue retVal = new CltMfrConfigAllObderen3883DataValue(null);
            // Overwrites the zero byte from the constructor, e.g. Create(0x84) gives
            // FaultLogEnable and PecEnabled true and every other property false.
            retVal.mDataValue.ByteValue = b;
            return retVal;
        }

        public void Read()
        {
            // Replaces the whole value object, so any setter changes not yet written are lost;
            // call this before reading properties to see the device's state.
            mDataValue = mDevicePage.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX);
        }

        private bool mGetBit(eMfrConfigAllObderen3883Bit bit)
        {
            // Masks out one bit and compares it with the mask, e.g. 0x84 & 0x04 = 0x04, so
            // PecEnabled is true.
            return ((mDataValue.ByteValue & (byte)bit) == (byte)bit);
        }

        private void mSetBit(eMfrConfigAllObderen3883Bit bit, byte value)
        {
            // Setting ORs the mask in; clearing ANDs with the mask's complement, e.g. clearing
            // 0x80 from 0x84 uses 0x7F and leaves 0x04, with the other bits untouched.
            if (value == 1)
                mDataValue.ByteValue |= (byte)bit;
            else
                mDataValue.ByteValue &= (byte)~((byte)bit);
        }
    }
}
