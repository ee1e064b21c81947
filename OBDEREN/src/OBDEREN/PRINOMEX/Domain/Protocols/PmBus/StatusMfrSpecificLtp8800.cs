/*
 * Turns one byte of a manufacturer-specific status register into eight flag bits, and reports each
 * bit as a read-only bool. Create is the only way to build an instance, because the constructor is
 * private and only Create assigns the stored mask. Every per-bit property reads the mask through
 * mBitsSet. GetChannelFaults and AnyFaults then combine those bits in different ways:
 * GetChannelFaults reports the four high GPIO bits as one channel fault, while AnyFaults looks
 * only at the four low fast-fault bits. ToString passes the raw number and the flag names to a
 * format string held in SR.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/*' />
    public class StatusMfrSpecificLtp8800
    {
        #region Enums
        /// <summary>
        /// With Flags, the enum's ToString lists every set member in ascending value order; for
        /// example, 0x0A gives "IOUT_OC_FAST_FAULT, IIN_OC_FAST_FAULT". No member has the value 0,
        /// so a zero mask prints as "0".
        /// </summary>
        [Flags]
        public enum eStatusMfrSpecific
        {
            #region Faults
            /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/Gpio4Fault/*' />
            [BooleanDescriptions(StatusMfrSpecificLtp8800Strings.strGpio4FaultTrue, StatusMfrSpecificLtp8800Strings.strGpio4FaultFalse)]
            [BooleanColorsSignalPadBit]
            GPIO4_FAULT = (1 << 7),

            /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/Gpio3Fault/*' />
            [BooleanDescriptions(StatusMfrSpecificLtp8800Strings.strGpio3FaultTrue, StatusMfrSpecificLtp8800Strings.strGpio3FaultFalse)]
            [BooleanColorsSignalPadBit]
            GPIO3_FAULT = (1 << 6),

            /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/Gpio2Fault/*' />
            [BooleanDescriptions(StatusMfrSpecificLtp8800Strings.strGpio2FaultTrue, StatusMfrSpecificLtp8800Strings.strGpio2FaultFalse)]
            [BooleanColorsSignalPadBit]
            GPIO2_FAULT = (1 << 5),

            /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/Gpio1Fault/*' />
            [BooleanDescriptions(StatusMfrSpecificLtp8800Strings.strGpio1FaultTrue, StatusMfrSpecificLtp8800Strings.strGpio1FaultFalse)]
            [BooleanColorsSignalPadBit]
            GPIO1_FAULT = (1 << 4),

            /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/IinFastFault/*' />
            [BooleanDescriptions(StatusMfrSpecificLtp8800Strings.strFastInputOCTrue, StatusMfrSpecificLtp8800Strings.strFastInputOCFalse)]
            [BooleanColorsBadWhenHi]
            IIN_OC_FAST_FAULT = (1 << 3),

            /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/IoutUcFastFault/*' />
            [BooleanDescriptions(StatusMfrSpecificLtp8800Strings.strFastOutputReverseCurrentTrue, StatusMfrSpecificLtp8800Strings.strFastOutputReverseCurrentFalse)]
            [BooleanColorsBadWhenHi]
            IOUT_UC_FAST_FAULT = (1 << 2),

            /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/IoutOcFastFault/*' />
            [BooleanDescriptions(StatusMfrSpecificLtp8800Strings.strFastOutputOCTrue, StatusMfrSpecificLtp8800Strings.strFastOutputOCFalse)]
            [BooleanColorsBadWhenHi]
            IOUT_OC_FAST_FAULT = (1 << 1),

            /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/VoutOvFastFault/*' />
            [BooleanDescriptions(StatusMfrSpecificLtp8800Strings.strFastOutputOVTrue, StatusMfrSpecificLtp8800Strings.strFastOutputOVFalse)]
            [BooleanColorsBadWhenHi]
            VOUT_OV_FAST_FAULT = (1 << 0),
            #endregion
        }
        #endregion

        #region Private Member variables

        /// <summary>
        /// Private bit mask for device
        /// </summary>
        private eStatusMfrSpecific mStatusMfrSpecific;
        #endregion

        #region Constructors

        /// <summary>
        /// Private constructor to force use of Create static method
        /// </summary>
        private StatusMfrSpecificLtp8800() { }
        #endregion

        #region Public properties

        /// <summary>
        /// Returns true if the GPIO4_FAULT bit is high
        /// </summary>
        public bool GPIO4_FAULT
        {
            get
            {
                // Tests bit 7 (0x80); for example, Create(0x90) makes both this property and
                // GPIO1_FAULT true.
                return mBitsSet(eStatusMfrSpecific.GPIO4_FAULT);
            }
        }

        /// <summary>
        /// Returns true if the GPIO3_FAULT bit is high
        /// </summary>
        public bool GPIO3_FAULT
        {
            get
            {
                // Tests bit 6 (0x40).
                return mBitsSet(eStatusMfrSpecific.GPIO3_FAULT);
            }
        }

        /// <summary>
        /// Returns true if the GPIO2_FAULT bit is high
        /// </summary>
        public bool GPIO2_FAULT
        {
            get
            {
                // Tests bit 5 (0x20).
                return mBitsSet(eStatusMfrSpecific.GPIO2_FAULT);
            }
        }

        /// <summary>
        /// Returns true if the GPIO1_FAULT bit is high
        /// </summary>
        public bool GPIO1_FAULT
        {
            get
            {
                // Tests bit 4 (0x10), the lowest of the four GPIO bits.
                return mBitsSet(eStatusMfrSpecific.GPIO1_FAULT);
            }
        }

        /// <summary>
        /// Returns true if the IIN_OC_FAST_FAULT bit is high
        /// </summary>
        public bool IIN_OC_FAST_FAULT
        {
            get
            {
                // Tests bit 3 (0x08), the highest of the four bits that AnyFaults counts.
                return mBitsSet(eStatusMfrSpecific.IIN_OC_FAST_FAULT);
            }
        }

        /// <summary>
        /// Returns true if the IOUT_UC_FAST_FAULT bit is high
        /// </summary>
        public bool IOUT_UC_FAST_FAULT
        {
            get
            {
                // Tests bit 2 (0x04).
                return mBitsSet(eStatusMfrSpecific.IOUT_UC_FAST_FAULT);
            }
        }

        /// <summary>
        /// Returns true if the IOUT_OC_FAST_FAULT bit is high
        /// </summary>
        public bool IOUT_OC_FAST_FAULT
        {
            get
            {
                // Tests bit 1 (0x02).
                return mBitsSet(eStatusMfrSpecific.IOUT_OC_FAST_FAULT);
            }
        }

        /// <summary>
        /// Returns true if the VOUT_OV_FAST_FAULT bit is high
        /// </summary>
        public bool VOUT_OV_FAST_FAULT
        {
            get
            {
                // Tests bit 0 (0x01).
                return mBitsSet(eStatusMfrSpecific.VOUT_OV_FAST_FAULT);
            }
        }
        #endregion

        #region Public Methods

        /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/Create/*' />
        public static StatusMfrSpecificLtp8800 Create(byte b)
        {
            // The byte is cast straight to the enum with no range check; all eight bits have
            // names, so any value from 0 to 255 decodes into named flags.
            return new StatusMfrSpecificLtp8800() { mStatusMfrSpecific = (eStatusMfrSpecific) b };
        }

        /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/ToString/*' />
        public override string ToString()
        {
                // The uint cast supplies the numeric value, and the enum's ToString supplies the
                // flag names; the layout comes from the SR format string.
                string enumString = string.Format(SR.StatusMfrSpecificFormat, (uint)mStatusMfrSpecific, mStatusMfrSpecific.ToString());

                return enumString;
            }

        /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/GetChannelFaults/*' />
        public eChannelFaults GetChannelFaults()
        {
            // Starts from None and ORs in each mapped fault, so several faults in one byte end up
            // combined in the result.
            var faults = eChannelFaults.None;

            // All four GPIO bits fold into the single GPIOB_ASSERTED_LO flag, so the result
            // doesn't show which GPIO was set; 0x40 and 0xF0 give the same answer here.
            if (GPIO4_FAULT || GPIO3_FAULT || GPIO2_FAULT || GPIO1_FAULT)
            {
                faults |= eChannelFaults.GPIOB_ASSERTED_LO;
            }

            // The four fast-fault bits each map one-to-one onto a channel fault flag.
            if (IIN_OC_FAST_FAULT)
            {
                faults |= eChannelFaults.IIN_OVER_CURRENT_FAULT;
            }

            // The under-current bit maps to IOUT_UC_FAULT, and its display text calls it a reverse
            // current fault.
            if (IOUT_UC_FAST_FAULT)
            {
                faults |= eChannelFaults.IOUT_UC_FAULT;
            }

            if (IOUT_OC_FAST_FAULT)
            {
                faults |= eChannelFaults.IOUT_OC_FAULT;
            }

            if (VOUT_OV_FAST_FAULT)
            {
                faults |= eChannelFaults.VOUT_OV_FAULT;
            }

            // Example: byte 0x21 sets GPIO2_FAULT (0x20) and VOUT_OV_FAST_FAULT (0x01), so the
            // result is GPIOB_ASSERTED_LO | VOUT_OV_FAULT.
            return faults;
        }

        /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/mBitsSet/*' />
        private bool mBitsSet(eStatusMfrSpecific mask)
        {
            // True only when every bit of the mask is set; every caller here passes a single bit,
            // so this is a plain bit test.
            return (mStatusMfrSpecific & mask) == mask;
        }

        #endregion

        #region Public Properties

        /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/AnyFaults_ReadOnly/*' />
        public bool AnyFaults
        {
            get
            {
                // The mask is 0x0F, so the GPIO bits 7–4 are ignored here even though
                // GetChannelFaults reports them; for example, 0xF0 gives false and 0x04 gives
                // true.
                return ((mStatusMfrSpecific &
                        (
                          eStatusMfrSpecific.IIN_OC_FAST_FAULT |
                          eStatusMfrSpecific.IOUT_UC_FAST_FAULT |
                          eStatusMfrSpecific.IOUT_OC_FAST_FAULT |
                          eStatusMfrSpecific.VOUT_OV_FAST_FAULT
                        )) != 0);
            }
        }

        /// <include file='Common/XmlDocumentation.xml' path='PmBusDocs/PmBusClass[@name="Ltp8800-1/StatusMfgSpecific"]/AnyWarns_ReadOnly/*' />
        public bool AnyWarns { get { return (((byte)mStatusMfrSpecific & (byte)(0)) != 0); } } // no warnings
        #endregion
    }
}
