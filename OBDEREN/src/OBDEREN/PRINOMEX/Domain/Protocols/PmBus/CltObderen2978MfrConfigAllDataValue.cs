/*
 * Keeps a one-byte PMBus configuration value and exposes each of its eight bits as a bool
 * property, with setters changing only their own bit through mSetBit and getters testing it
 * through mGetBit. Read loads the byte from the device under MFR_CONFIG_ALL_OBDEREN2978 and Write
 * sends the held byte back, so changes made between the two are what reach the device. Create
 * wraps a raw byte without a device page, and the protected fields and virtual bit helpers let a
 * subclass reuse this logic.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Wraps the single-byte MFR_CONFIG_ALL_OBDEREN2978 register; each bool property maps to one
    /// bit of the held value.
    /// </summary>
    [Serializable]
    public class CltObderen2978MfrConfigAllDataValue
    {
        #region eObderen2978MfrConfigAllBit enum

        /// <summary>
        /// Each member masks one bit of the byte, from bit 7 down to bit 0, and the first
        /// BooleanDescriptions text describes the set state.
        /// </summary>
        [Flags]
        public enum eObderen2978MfrConfigAllBit
        {
            [BooleanDescriptions( "0x1 (Will Log to NVM on Fault)", "0x0 (Will NOT Log to NVM on Fault)" )]
            fault_log_enable = 0x80,
            [BooleanDescriptions( "0x1 (VIN_ON power-on clears FAULTS)", "0x0 (VIN_ON power-on does not affect faults)" )]
            vin_on_clr_faults_en = 0x40,
            [BooleanDescriptions( "0x1 (CONTROL1 is Active Hi)", "0x0 (CONTROL1 is Active Low)" )]
            control1_pol = 0x20,
            [BooleanDescriptions( "0x1 (CONTROL0 is Active Hi)", "0x0 (CONTROL0 is Active Low)" )]
            control0_pol = 0x10,
            [BooleanDescriptions( "0x1 (Share-clock inhibit is enabled)", "0x0 (Share-clock inhibit is disabled)" )]
            vin_share_enable = 0x08,
            [BooleanDescriptions( "0x1 (PEC is Required)", "0x0 (PEC is NOT Required)" )]
            pec_en = 0x04,
            [BooleanDescriptions( "0x1 (Multiply standard timeout by 8)", "0x0 (Use Standard PmBus Timeout)" )]
            longer_pmbus_timeout = 0x02,
            [BooleanDescriptions( "0x1 (Weak Pullup on VINEN is Disabled)", "0x0 (Weak Pullup on VINEN is Enabled)" )]
            vinen_wpu_disable = 0x01,
        }

        #endregion

        /// <summary>
        /// Protected, together with the virtual bit helpers below, so a derived class can reach the
        /// stored value and change how bits are read and written.
        /// </summary>
        protected PmBusDataValue mDataValue;
        protected IPmbusDevicePage mDevicePage;

        public CltObderen2978MfrConfigAllDataValue(IDevicePage devicePage)
        {
            mDevicePage = devicePage;
            // Starts at byte 0, so every flag reads false until Read, Create or a setter changes
            // it.
            mDataValue = PmBusDataValue.CreateByte(0);

            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        public PmBusDataValue PmbusDataValue
        {
            get
            {
                // Builds a fresh byte value and copies RawUShortVal into it, so callers get a
                // separate object and edits to it do not flow back here.
                var retVal = PmBusDataValue.CreateByte(0);
                retVal.RawUShortVal = mDataValue.RawUShortVal;

                return retVal;
            }
        }

        public bool VinOnClrFaultsEn
        {
            get { return ( mGetBit( eObderen2978MfrConfigAllBit.vin_on_clr_faults_en ) ); }
            set { mSetBit( eObderen2978MfrConfigAllBit.vin_on_clr_faults_en, ( (byte) ( value ? 1 : 0 ) ) ); }
        }

        public bool FaultLogEnabled
        {
            get { return ( mGetBit( eObderen2978MfrConfigAllBit.fault_log_enable ) ); }
            set { mSetBit( eObderen2978MfrConfigAllBit.fault_log_enable, ( (byte) ( value ? 1 : 0 ) ) ); }
        }

        public bool LongerPmbusTimeout
        {
            get { return ( mGetBit( eObderen2978MfrConfigAllBit.longer_pmbus_timeout ) ); }
            set { mSetBit( eObderen2978MfrConfigAllBit.longer_pmbus_timeout, ( (byte) ( value ? 1 : 0 ) ) ); }
        }

        public bool Control0IsActiveHi
        {
            get { return ( mGetBit( eObderen2978MfrConfigAllBit.control0_pol ) ); }
            set { mSetBit( eObderen2978MfrConfigAllBit.control0_pol, ( (byte) ( value ? 1 : 0 ) ) ); }
        }

        public bool Control1IsActiveHi
        {
            get { return ( mGetBit( eObderen2978MfrConfigAllBit.control1_pol ) ); }
            set { mSetBit( eObderen2978MfrConfigAllBit.control1_pol, ( (byte) ( value ? 1 : 0 ) ) ); }
        }

        public bool VinShareEnable
        {
            get { return ( mGetBit( eObderen2978MfrConfigAllBit.vin_share_enable ) ); }
            set { mSetBit( eObderen2978MfrConfigAllBit.vin_share_enable, ( (byte) ( value ? 1 : 0 ) ) ); }
        }

        public bool PecEnabled
        {
            get { return ( mGetBit( eObderen2978MfrConfigAllBit.pec_en ) ); }
            set { mSetBit( eObderen2978MfrConfigAllBit.pec_en, ( (byte) ( value ? 1 : 0 ) ) ); }
        }

        public bool VinenWpuDisable
        {
            get { return ( mGetBit( eObderen2978MfrConfigAllBit.vinen_wpu_disable ) ); }
            set { mSetBit( eObderen2978MfrConfigAllBit.vinen_wpu_disable, ( (byte) ( value ? 1 : 0 ) ) ); }
        }

        /// <summary>
        /// Writes the held byte as is; Write and Read need the page passed to the constructor,
        /// which Create leaves null.
        /// </summary>
        public void Write()
        {
            mDevicePage.WriteCommandValue( CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978, mDataValue );
        }

        public static CltObderen2978MfrConfigAllDataValue Create( byte b )
        {
            var retVal = new CltObderen2978MfrConfigAllDataValue( null );
            // For example, Create(0x30) sets control1_pol (0x20) and control0_pol (0x10), so
            // Control1IsActiveHi and Control0IsActiveHi read true and the rest false.
            retVal.mDataValue.ByteValue = b;

            return ( retVal );
        }

        public void Read()
        {
            // Swaps in the object returned by the device, dropping setter changes not yet written.
            mDataValue = mDevicePage.ReadCommandValue( CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978 );
        }

        protected virtual bool mGetBit( eObderen2978MfrConfigAllBit bit )
        {
            // For a single-bit mask the equality is a nonzero test: 0x84 & 0x04 is 0x04, so pec_en
            // reads true.
            return ( mDataValue.ByteValue & (byte) bit ) == (byte) bit ? true : false;
        }

        protected virtual void mSetBit( eObderen2978MfrConfigAllBit bit, byte value )
        {
            // A value of 1 sets the bit and anything else clears it; clearing pec_en from 0x84
            // ANDs with the inverted mask 0xFB and leaves 0x80.
            if ( value == 1 )
            {
                mDataValue.ByteValue = (byte) ( mDataValue.ByteValue | (byte) bit );
            }
            else
            {
                mDataValue.ByteValue = (byte) ( mDataValue.ByteValue & ~(byte) bit );
            }
        }
    }
}
