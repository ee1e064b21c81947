using System;
using System.Linq;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// STATUS_WORD (MFR_SPECIFIC) (79h): These are the same bits contained in the MFR_SPECIFIC byte of STATUS_WORD (Table 10). Refer to the MFR_SPECIFIC section for more information. (R)
    ///  MFR_SPECIFIC section: The MFR_SPECIFIC status bits can be read from MFR_SPECIFIC (0x80, read-only) using READ_BYTE. ... 
    /// Table 16. MFR_SPECIFIC STATUS REGISTER BITS... Name R_FOLLOWER_FAULT ... DEFINITION 0 = No fault input (default). 1 = Fault input has occurred.
    /// Name PIN_OP_FAULT ... DEFINITION 0 = Pass (default). 1 = Fault.
    /// </summary>
    public class Max16550StatusMfrSpecific
    {
        #region Private Members

        /// <summary>
        /// Masks start at zero and are filled once by setFaultWarnBits from the constructor, so
        /// every instance shares the same rules.
        /// </summary>
        ushort _faultWhenOneBits = 0;
        ushort _faultWhenZeroBits = 0;
        ushort _warnWhenOneBits = 0;
        ushort _warnWhenZeroBits = 0;

        #endregion

        #region Construction and Setup

        /// <summary>
        /// Private so that Create is the only way in, which keeps mDataValue set from a raw
        /// register value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Max16550StatusMfrSpecific()
        {
            setFaultWarnBits();
        }

        /// <summary>
        /// Any ushort is accepted; bits with no named flag are kept in mDataValue but no accessor
        /// reads them, and bit 0x02 has no name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Max16550StatusMfrSpecific Create(ushort b)
        {
            Max16550StatusMfrSpecific o = new Max16550StatusMfrSpecific();
            o.mDataValue = (eStatusFlags)b;
            return o;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The masks are derived from None, so no attribute-driven bit is passed in and the helpers
        /// decide the result from an empty value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void setFaultWarnBits()
        {
            // provide a value with no bits set which is the case for all Obderen StatusMfrSpecific bits.
            eStatusFlags nobits = eStatusFlags.None;

            // calculate convenience fields used while reading the component
            _faultWhenOneBits = EnumHelper.GetFaultWhenOneBits(nobits);
            // A fault-when-zero bit counts as failed when it reads 0, the inverse of the
            // fault-when-one bits.
            _faultWhenZeroBits = EnumHelper.GetFaultWhenZeroBits(nobits);
            _warnWhenOneBits = EnumHelper.GetWarnWhenOneBits(nobits);
            _warnWhenZeroBits = EnumHelper.GetWarnWhenZeroBits(nobits);
        }

        // check any bit that is marked as faulted
        public bool AnyFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Bits that mean fault when set; for example, with a mask of 0x80 a value of 0x81
                // gives true.
                bool faulted = ((int)mDataValue & _faultWhenOneBits) != 0;

                // if any fault zero bits are not not zero then we have a fault
                bool fzbitsok = (((int)mDataValue) & _faultWhenZeroBits) == _faultWhenZeroBits;
                // An empty zero-bit mask always compares equal, so this adds nothing unless the
                // helper returns set bits.
                faulted |= !fzbitsok;

                return faulted;
            }
        }

        // check any bit that is marked as warned
        public bool AnyWarns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same shape as AnyFaults but uses the warning masks, so a value can fault without
                // warning and the reverse.
                bool warned = (((int)mDataValue) & _warnWhenOneBits) != 0;

                // if any warn zero bits are not not zero then we have a warning
                bool wzbitsok = (((int)mDataValue) & _warnWhenZeroBits) == _warnWhenZeroBits;
                // With an empty zero-bit mask this term is always false.
                warned |= !wzbitsok;

                return warned;
            }
        }

        #endregion

        #region Flags

        /// <summary>
        /// Values match the bit positions of the status byte, so a raw byte can be cast straight
        /// into this type.
        /// </summary>
        [System.Flags]
        public enum eStatusFlags : int
        {
            [BooleanDescriptions("1b: Fail (FET and Soft-Start Self-Check)", "0b: Pass (FET and Soft-Start Self-Check)")]
            SELFCHECK_FAULT = 0x80,

            [BooleanDescriptions("1b: Fail (ROCP Check)", "0b: Pass (ROCP Check)")]
            ROCP_FAULT = 0x40,

            [BooleanDescriptions("1b: Fail (SMBus Programming Resistor Check)", "0b: Pass (SMBus Programming Resistor Check)")]
            R_SMBUSID_FAULT = 0x20,

            [BooleanDescriptions("1b: Fault Input", "0b: No Fault Input")]
            FOLLOWER_FAULT = 0x10,

            [BooleanDescriptions("1b: Fault (VGS UVLO)", "0b: No Fault (VGS UVLO)")]
            GATE_UVLO_FAULT = 0x8,

            [BooleanDescriptions("1b: Fault (VBOOST UVLO)", "0b: No Fault (VBOOST UVLO)")]
            BST_UVLO_FAULT = 0x4,

            /// <summary>
            /// Bit 0x02 is left out here, so no flag or accessor covers it.
            /// </summary>
            [BooleanDescriptions("1b: Fault", "0b: Pass")]
            PIN_OP_FAULT = 0x1,

            // must have
            None = 0x0
        }

        #endregion

        #region Accessors

        /// <summary>
        /// 1b: Fail (FET and Soft-Start Self-Check)
        /// 0b: Pass (FET and Soft-Start Self-Check)
        /// </summary>
        public bool SELFCHECK_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool val = mBitsSet(eStatusFlags.SELFCHECK_FAULT);
                return val;
            }
        }

        /// <summary>
        /// 1b: Fail (ROCP Check)
        /// 0b: Pass (ROCP Check)
        /// </summary>
        public bool ROCP_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool val = mBitsSet(eStatusFlags.ROCP_FAULT);
                return val;
            }
        }

        /// <summary>
        /// 1b: Fail (SMBus Programming Resistor Check)
        /// 0b: Pass (SMBus Programming Resistor Check)
        /// </summary>
        public bool R_SMBUSID_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool val = mBitsSet(eStatusFlags.R_SMBUSID_FAULT);
                return val;
            }
        }

        /// <summary>
        /// 1b: Fault Input
        /// 0b: No Fault Input
        /// </summary>
        public bool FOLLOWER_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool val = mBitsSet(eStatusFlags.FOLLOWER_FAULT);
                return val;
            }
        }

        /// <summary>
        /// 1b: Fault (VGS UVLO)
        /// 0b: No Fault (VGS UVLO)
        /// </summary>
        public bool GATE_UVLO_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool val = mBitsSet(eStatusFlags.GATE_UVLO_FAULT);
                return val;
            }
        }

        /// <summary>
        /// 1b: Fault (VBOOST UVLO)
        /// 0b: No Fault (VBOOST UVLO)
        /// </summary>
        public bool BST_UVLO_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool val = mBitsSet(eStatusFlags.BST_UVLO_FAULT);
                return val;
            }
        }

        /// <summary>
        /// 1b: Fault
        /// 0b: Pass
        /// </summary>
        public bool PIN_OP_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool val = mBitsSet(eStatusFlags.PIN_OP_FAULT);
                return val;
            }
        }

        #endregion

        #region Properties

        // returns true if all bits of the mask are set
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool mBitsSet(eStatusFlags mask)
        {
            // Needs every bit in mask to be set; with None as the mask it always returns true.
            bool bitsSet = (mDataValue & mask) == mask;

            return bitsSet;
        }

        #endregion

        #region Members of MaxPmBusRegProperty

        /// <summary>
        /// The status value as given to Create; nothing in this class changes it afterwards.
        /// </summary>
        eStatusFlags mDataValue;

        #endregion
    }
}
