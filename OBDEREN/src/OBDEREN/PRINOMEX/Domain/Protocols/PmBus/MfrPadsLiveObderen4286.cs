/*
 * Decodes a 16-bit pad and status word into named flags and into overall fault and warning
 * results. Instances come only from Create, because the constructor is private. The constructor
 * fills four masks, one each for a fault or a warning when a bit is one and when it is zero, and
 * then takes all four from EnumHelper. Create then stores the word as the flags enum. Each bool
 * property tests one bit through mBitsSet. AnyFaults and AnyWarns test the word against the masks,
 * and AllClear is true only when neither of them finds anything.
 */
using System;
using System.Text;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class MfrPadsLiveObderen4286
    {
        /// <summary>
        /// Bits run from COMM_STATUS at bit 0 up to POWER_FAILED_STATUS at bit 15, matching the
        /// ushort that Create takes. BooleanDescriptions lists the set-state text first and the
        /// clear-state text second, and the two RESERVED bits have none.
        /// </summary>
        [Flags]
        public enum eMfrPadsObderen4286 : int
        {
            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions("(1'b 1) VOUT is lost after initially good", "(1'b 0) OK")]
            POWER_FAILED_STATUS = 1 << 15,

            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("(1'b 1) Potential FET Sort",
                "(1'b 0) OK")]
            FET_SHORT_STATUS = 1 << 14,

            [BooleanColorsInertBit]
            RESERVED13 = 1 << 13,

            [BooleanColorsInertBit]
            RESERVED12 = 1 << 12,

            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("(1'b 1) GATE2 pin high", "(1'b 0) GATE2 pin low")]
            GATE2 = 1 << 11,

            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("(1'b 1) GATE1 pin high", "(1'b 0) GATE1 pin low")]
            GATE1 = 1 << 10,

            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("(1'b 1) TMR pin low ( <0.2V )",
                "(1'b 0) TMR pin high ( >0.2V )")]
            TMR_LOW = 1 << 9,

            [BooleanColorsInertBit]
            [BooleanDescriptions("(1'b 1) System Power was good", "(1'b 0) System Power was not good")]
            PG_LATCH = 1 << 8,

            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("(1'b 1) EN/EN# pin is in the active state",
                "(1'b 0) EN/EN# pin is not in the active state")]
            EN_INPUT = 1 << 7,

            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("(1'b 1) Overcurrent condition present", "(1'b 0) OK")]
            IOUT_OC_STATUS = 1 << 6,

            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("(1'b 1) UV pin low", "(1'b 0) UV pin high")]
            VIN_UV_STATUS = 1 << 5,

            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("(1'b 1) OV pin high", "(1'b 0) OV pin low")]
            VIN_OV_STATUS = 1 << 4,

            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("(1'b 1) PIN > MFR_PIN_OP1_FAULT_LIMIT_OBDEREN4286/7", "(1'b 0) OK")]
            OP1_STATUS = 1 << 3,

            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions("(1'b 1) FET Bad condition present",
                "(1'b 0) OK")]
            FET_BAD_STATUS = 1 << 2,

            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions("(1'b 1) PGI Indicates Power NOT good)", "(1'b 0) OK")]
            PGI_STATUS = 1 << 1,

            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions("(1'b 1) COMM signal pulled low by other device in system", "(1'b 0) OK")]
            COMM_STATUS = 1,


            /// <summary>
            /// None is 0, so mBitsSet(None) always returns true, because any word ANDed with 0
            /// equals 0.
            /// </summary>
            None = 0
        };
        
        public bool AllClear => !AnyFaults && !AnyWarns;


        public bool POWER_FAILED_STATUS => mBitsSet(eMfrPadsObderen4286.POWER_FAILED_STATUS);

        public bool FET_SHORT_STATUS => mBitsSet(eMfrPadsObderen4286.FET_SHORT_STATUS);

        public bool RESERVED13 => mBitsSet(eMfrPadsObderen4286.RESERVED13);

        public bool RESERVED12 => mBitsSet(eMfrPadsObderen4286.RESERVED12);

        public bool GATE2 => mBitsSet(eMfrPadsObderen4286.GATE2);

        public bool GATE1 => mBitsSet(eMfrPadsObderen4286.GATE1);

        public bool TMR_LOW => mBitsSet(eMfrPadsObderen4286.TMR_LOW);

        public bool PG_LATCH => mBitsSet(eMfrPadsObderen4286.PG_LATCH);

        public bool EN_INPUT => mBitsSet(eMfrPadsObderen4286.EN_INPUT);

        public bool IOUT_OC_STATUS => mBitsSet(eMfrPadsObderen4286.IOUT_OC_STATUS);

        public bool VIN_UV_STATUS => mBitsSet(eMfrPadsObderen4286.VIN_UV_STATUS);

        public bool VIN_OV_STATUS => mBitsSet(eMfrPadsObderen4286.VIN_OV_STATUS);

        public bool OP1_STATUS => mBitsSet(eMfrPadsObderen4286.OP1_STATUS);

        public bool FET_BAD_STATUS => mBitsSet(eMfrPadsObderen4286.FET_BAD_STATUS);

        public bool PGI_STATUS => mBitsSet(eMfrPadsObderen4286.PGI_STATUS);

        public bool COMM_STATUS => mBitsSet(eMfrPadsObderen4286.COMM_STATUS);

        /// <summary>
        /// The OneBits masks flag bits that are set and the ZeroBits masks flag bits that are
        /// clear; faults and warnings each have one mask of each kind.
        /// </summary>
        private ushort _faultWhenOneBits;

        private ushort _faultWhenZeroBits;

        private ushort _warnWhenOneBits;

        private ushort _warnWhenZeroBits;


        /// <summary>
        /// For example, with a when-zero mask of 0x0303 and a word of 0x0301, word &amp; mask is
        /// 0x0301, not 0x0303, so the clear PGI_STATUS bit counts as a fault. A mask of 0 can never
        /// trigger either test.
        /// </summary>
        public bool AnyFaults =>
            ((int)mDataValue & _faultWhenOneBits) != 0 ||
            ((int)mDataValue & _faultWhenZeroBits) != _faultWhenZeroBits;

        public bool AnyWarns =>
            ((int)mDataValue & _warnWhenOneBits) != 0 ||
            ((int)mDataValue & _warnWhenZeroBits) != _warnWhenZeroBits;


        /// <summary>
        /// Passes EnumHelper a member of this enum and takes all four masks from its results,
        /// replacing whatever the fields held before.
        /// </summary>
        private void setFaultWarnBits()
        {
            var e = eMfrPadsObderen4286.COMM_STATUS;
            _faultWhenOneBits = EnumHelper.GetFaultWhenOneBits(e);
            _faultWhenZeroBits = EnumHelper.GetFaultWhenZeroBits(e);
            _warnWhenOneBits = EnumHelper.GetWarnWhenOneBits(e);
            _warnWhenZeroBits = EnumHelper.GetWarnWhenZeroBits(e);
        }

        private MfrPadsLiveObderen4286()
        {
            // TMR_LOW 0x0200, PG_LATCH 0x0100, PGI_STATUS 0x0002 and COMM_STATUS 0x0001 combine to
            // 0x0303; the two warning masks below come to 0x00C0 and 0x0030.
            _faultWhenZeroBits = (ushort) (eMfrPadsObderen4286.TMR_LOW | eMfrPadsObderen4286.PG_LATCH | eMfrPadsObderen4286.PGI_STATUS | eMfrPadsObderen4286.COMM_STATUS);

            _warnWhenOneBits = (ushort)(eMfrPadsObderen4286.EN_INPUT | eMfrPadsObderen4286.IOUT_OC_STATUS);
            _warnWhenZeroBits = (ushort)(eMfrPadsObderen4286.VIN_UV_STATUS | eMfrPadsObderen4286.VIN_OV_STATUS);
                                         
            // Runs after the assignments above, so the masks in effect are the ones EnumHelper
            // returns.
            setFaultWarnBits();
        }

        public static MfrPadsLiveObderen4286 Create(ushort b)
        {
            // The object initializer sets mDataValue after the constructor has set the masks. The
            // cast accepts any 16-bit word, unnamed bit combinations included.
            return new MfrPadsLiveObderen4286() {mDataValue = (eMfrPadsObderen4286) b};
        }

        private eMfrPadsObderen4286 mDataValue;


        public override string ToString()
        {
            if (AllClear)
                return "";
            var sb = new StringBuilder();

            return sb.ToString();
        }


        /// <summary>
        /// Every bit of the mask must be set: GATE1 | GATE2 is 0x0C00, so a word of 0x0400 leaves
        /// 0x0400 after the AND and the method returns false.
        /// </summary>
        private bool mBitsSet(eMfrPadsObderen4286 mask)
        {
            return (mDataValue & mask) == mask;
        }
    }
}
