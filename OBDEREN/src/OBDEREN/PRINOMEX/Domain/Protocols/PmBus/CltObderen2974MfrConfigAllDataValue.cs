/*
 * Keeps a 16-bit PMBus configuration word in a PmBusDataValue and exposes its bits as bool
 * properties, with the enum supplying each bit's mask and its set and clear captions. Every
 * property getter and setter goes through mGetBit and mSetBit, which test or change one bit of the
 * held word and leave the others untouched. The word starts at zero. Read replaces it with the
 * device's value and Write sends it back under MFR_CONFIG_ALL_OBDEREN2974, so an edit runs Read,
 * then property changes, then Write. Create builds an instance from a raw word with no device
 * page.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Wraps the 16-bit MFR_CONFIG_ALL_OBDEREN2974 register; bits 15 to 12 are reserved and the
    /// low eight bits use the same layout as the byte-wide variant.
    /// </summary>
    [Serializable]
    public class CltObderen2974MfrConfigAllDataValue
    {
        #region eObderen2974MfrConfigAllBit enum

        /// <summary>
        /// Each member is a single-bit mask into the 16-bit word, and the first BooleanDescriptions
        /// text describes the set state, the second the clear state.
        /// </summary>
        [Flags]
        public enum eObderen2974MfrConfigAllBit
        {
            /// <summary>
            /// No property in this class writes the four reserved masks, so those bits keep
            /// whatever value was read or passed to Create.
            /// </summary>
            [PropertyDisable]
            [BooleanDescriptions( "0x1 (Reserved)", "0x0 (Reserved)" )]
            RESERVED15 = 0x8000,
            [PropertyDisable]
            [BooleanDescriptions( "0x1 (Reserved)", "0x0 (Reserved)" )]
            RESERVED14 = 0x4000,
            [PropertyDisable]
            [BooleanDescriptions( "0x1 (Reserved)", "0x0 (Reserved)" )]
            RESERVED13 = 0x2000,
            [PropertyDisable]
            [BooleanDescriptions( "0x1 (Reserved)", "0x0 (Reserved)" )]
            RESERVED12 = 0x1000,
            [BooleanDescriptions( "0x1 (POWERGOOD off uses VOUT UV comparator)", "0x0 (POWERGOOD off uses ADC/POWER_GOOD_OFF level)" )]
            pwrgd_off_uses_uv = 0x0800,
            [BooleanDescriptions( "0x1 (Fast fault logging is enabled)", "0x0 (Fast fault logging is disabled)" )]
            fast_fault_log = 0x0400,
            [BooleanDescriptions( "0x1 (CONTROL3 is Active Hi)", "0x0 (CONTROL3 is Active Low)" )]
            control3_pol = 0x0200,
            [BooleanDescriptions( "0x1 (CONTROL2 is Active Hi)", "0x0 (CONTROL2 is Active Low)" )]
            control2_pol = 0x0100,
            [BooleanDescriptions( "0x1 (Will Log to NVM on Fault)", "0x0 (Will NOT Log to NVM on Fault)" )]
            fault_log_enable = 0x0080,
            [BooleanDescriptions( "0x1 (VIN_ON power-on clears FAULTS)", "0x0 (VIN_ON power-on does not affect faults)" )]
            vin_on_clr_faults_en = 0x0040,
            [BooleanDescriptions( "0x1 (CONTROL1 is Active Hi)", "0x0 (CONTROL1 is Active Low)" )]
            control1_pol = 0x0020,
            [BooleanDescriptions( "0x1 (CONTROL0 is Active Hi)", "0x0 (CONTROL0 is Active Low)" )]
            control0_pol = 0x0010,
            [BooleanDescriptions( "0x1 (Share-clock inhibit is enabled)", "0x0 (Share-clock inhibit is disabled)" )]
            vin_share_enable = 0x0008,
            [BooleanDescriptions( "0x1 (PEC is Required)", "0x0 (PEC is NOT Required)" )]
            pec_en = 0x0004,
            [BooleanDescriptions( "0x1 (Multiply standard timeout by 8)", "0x0 (Use Standard PmBus Timeout)" )]
            longer_pmbus_timeout = 0x0002,
            [BooleanDescriptions( "0x1 (Weak Pullup on AUXFAULTB is Disabled)", "0x0 (Weak Pullup on AUXFAULTB is Enabled)" )]
            auxfaultb_wpu_disable = 0x0001,
        }

        #endregion

        /// <summary>
        /// Holds the working register word; every getter and setter reads and rewrites its
        /// EntireWord, and Read swaps in a different object.
        /// </summary>
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// Starts from word 0, so every flag reads false until Read or a setter runs; with a null
        /// page, as Create passes, working modes are not applied.
        /// </summary>
        public CltObderen2974MfrConfigAllDataValue(IDevicePage devicePage)
        {
            mDevicePage = devicePage;
            mDataValue = PmBusDataValue.CreateWord(0);

            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        public PmBusDataValue PmbusDataValue
        {
            // Hands out a value built by CreateWord from the current word rather than mDataValue
            // itself, so changes made to the returned value do not reach this instance.
            get { return PmBusDataValue.CreateWord( mDataValue.WordValue.EntireWord ); }
        }

        [SortedProperty(1)]
        [PropertyDisable]
        [System.ComponentModel.Description( "RESERVED" )]
        [System.ComponentModel.DisplayName("RESERVED[15:12]")]
        public string RESERVED15_12
        {
            // Fixed placeholder text for the row covering bits 15 to 12; it reads none of those
            // bits.
            get { return @"RESERVED"; }
        }

        public bool Control3IsActiveHi
        {
            get { return ( mGetBit( eObderen2974MfrConfigAllBit.control3_pol ) ); }
            set { mSetBit( eObderen2974MfrConfigAllBit.control3_pol, (ushort) ( value ? 1 : 0 ) ); }
        }

        public bool Control2IsActiveHi
        {
            get { return ( mGetBit( eObderen2974MfrConfigAllBit.control2_pol ) ); }
            set { mSetBit( eObderen2974MfrConfigAllBit.control2_pol, (ushort) ( value ? 1 : 0 ) ); }
        }

        public bool FaultLogEnabled
        {
            get { return ( mGetBit( eObderen2974MfrConfigAllBit.fault_log_enable ) ); }
            set { mSetBit( eObderen2974MfrConfigAllBit.fault_log_enable, (ushort) ( value ? 1 : 0 ) ); }
        }

        public bool VinOnClrFaultsEn
        {
            get { return ( mGetBit( eObderen2974MfrConfigAllBit.vin_on_clr_faults_en ) ); }
            set { mSetBit( eObderen2974MfrConfigAllBit.vin_on_clr_faults_en, (ushort) ( value ? 1 : 0 ) ); }
        }

        public bool LongerPmbusTimeout
        {
            get { return ( mGetBit( eObderen2974MfrConfigAllBit.longer_pmbus_timeout ) ); }
            set { mSetBit( eObderen2974MfrConfigAllBit.longer_pmbus_timeout, (ushort) ( value ? 1 : 0 ) ); }
        }

        public bool Control0IsActiveHi
        {
            get { return ( mGetBit( eObderen2974MfrConfigAllBit.control0_pol ) ); }
            set { mSetBit( eObderen2974MfrConfigAllBit.control0_pol, (ushort) ( value ? 1 : 0 ) ); }
        }

        public bool Control1IsActiveHi
        {
            get { return ( mGetBit( eObderen2974MfrConfigAllBit.control1_pol ) ); }
            set { mSetBit( eObderen2974MfrConfigAllBit.control1_pol, (ushort) ( value ? 1 : 0 ) ); }
        }

        public bool VinShareEnable
        {
            get { return ( mGetBit( eObderen2974MfrConfigAllBit.vin_share_enable ) ); }
            set { mSetBit( eObderen2974MfrConfigAllBit.vin_share_enable, (ushort) ( value ? 1 : 0 ) ); }
        }

        public bool PecEnabled
        {
            get { return ( mGetBit( eObderen2974MfrConfigAllBit.pec_en ) ); }
            set { mSetBit( eObderen2974MfrConfigAllBit.pec_en, (ushort) ( value ? 1 : 0 ) ); }
        }

        /// <summary>
        /// This property drives bit 0, auxfaultb_wpu_disable; true means the weak pull-up on
        /// AUXFAULTB is disabled.
        /// </summary>
        public bool VinenWpuDisable
        {
            get { return ( mGetBit( eObderen2974MfrConfigAllBit.auxfaultb_wpu_disable ) ); }
            set { mSetBit( eObderen2974MfrConfigAllBit.auxfaultb_wpu_disable, (ushort) ( value ? 1 : 0 ) ); }
        }

        /// <summary>
        /// Sends the held word unchanged, including bits no property exposes; Write and Read both
        /// go through the page given to the constructor.
        /// </summary>
        public void Write()
        {
            mDevicePage.WriteCommandValue( CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974, mDataValue );
        }

        /// <summary>
        /// Builds a value from a raw word with no device page; for example Create(0x0084) gives
        /// FaultLogEnabled and PecEnabled true and every other flag false.
        /// </summary>
        public static CltObderen2974MfrConfigAllDataValue Create( ushort b )
        {
            var retVal = new CltObderen2974MfrConfigAllDataValue( null );
            retVal.mDataValue.WordValue.EntireWord = b;

            return ( retVal );
        }

        /// <summary>
        /// Replaces the held value wholesale with the device's reply, so setter changes made since
        /// the last Write are discarded.
        /// </summary>
        public void Read()
        {
            mDataValue = mDevicePage.ReadCommandValue( CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974 );
        }

        private bool mGetBit( eObderen2974MfrConfigAllBit bit )
        {
            // Masks one bit and compares with the mask, which for a single-bit flag is a nonzero
            // test: word 0x0A04 with control3_pol 0x0200 gives 0x0200, so true.
            return ( mDataValue.WordValue.EntireWord & (ushort) bit ) == (ushort) bit ? true : false;
        }

        private void mSetBit( eObderen2974MfrConfigAllBit bit, ushort value )
        {
            // Only 1 sets the bit and any other value clears it. Setting control3_pol on 0x0000
            // gives 0x0200; clearing it from 0x0A04 ANDs with the inverted mask and leaves 0x0804.
            if ( value == 1 )
            {
                mDataValue.WordValue.EntireWord = (ushort) ( mDataValue.WordValue.EntireWord | (ushort) bit );
            }
            else
            {
                mDataValue.WordValue.EntireWord = (ushort) ( mDataValue.WordValue.EntireWord & ~(ushort) bit );
            }
        }
    }
}
