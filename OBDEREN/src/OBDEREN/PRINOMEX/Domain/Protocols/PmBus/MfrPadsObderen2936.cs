    using System;
    using System.Collections.Generic;

    using OBDEREN.PRINOMEX.PropertyStuff;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// PADS of the OBDEREN2936 supervisor: the levels of its six comparator outputs, its two
    /// general-purpose inputs and its three GPIO outputs, one bit each.
    /// </summary>
    public class MfrPadsObderen2936
    {
        /// <summary>
        /// CMP1 to CMP6 in bits 0 to 5, GPI1 and GPI2 in bits 6 and 7, GPIO1 to GPIO3 outputs in
        /// bits 8 to 10; a set bit is a high pad.
        /// </summary>
        [Flags]
        public enum eMfrPadsObderen2936 : int
        {
            [BooleanDescriptions("GPIO3 output is hi", "GPIO3 output is lo")]
            [BooleanColorsSignalPadBit]
            GPIO3_out = 1 << 10,

            [BooleanDescriptions("GPIO2 output is hi", "GPIO2 output is lo")]
            [BooleanColorsSignalPadBit]
            GPIO2_out = 1 << 9,

            [BooleanDescriptions("GPIO1 output is hi", "GPIO1 output is lo")]
            [BooleanColorsSignalPadBit]
            GPIO1_out = 1 << 8,

            [BooleanDescriptions("GPI2 is hi", "GPI2 is lo")]
            [BooleanColorsSignalPadBit]
            GPI2 = 1 << 7,

            [BooleanDescriptions("GPI1 is hi", "GPI1 is lo")]
            [BooleanColorsSignalPadBit]
            GPI1 = 1 << 6,

            [BooleanDescriptions("CMP6 is hi", "CMP6 is lo")]
            [BooleanColorsSignalPadBit]
            CMP6 = 1 << 5,

            [BooleanDescriptions("CMP5 is hi", "CMP5 is lo")]
            [BooleanColorsSignalPadBit]
            CMP5 = 1 << 4,

            [BooleanDescriptions("CMP4 is hi", "CMP4 is lo")]
            [BooleanColorsSignalPadBit]
            CMP4 = 1 << 3,

            [BooleanDescriptions("CMP3 is hi", "CMP3 is lo")]
            [BooleanColorsSignalPadBit]
            CMP3 = 1 << 2,

            [BooleanDescriptions("CMP2 is hi", "CMP2 is lo")]
            [BooleanColorsSignalPadBit]
            CMP2 = 1 << 1,

            [BooleanDescriptions("CMP1 is hi", "CMP1 is lo")]
            [BooleanColorsSignalPadBit]
            CMP1 = 1 << 0,
        };

        private eMfrPadsObderen2936 mDataValue;

        // a constructor disallowing creation via constructor
        private MfrPadsObderen2936()
        {
        }

        public bool CMP1 { get { return this.mBitsSet(eMfrPadsObderen2936.CMP1); } }
        public bool CMP2 { get { return this.mBitsSet(eMfrPadsObderen2936.CMP2); } }
        public bool CMP3 { get { return this.mBitsSet(eMfrPadsObderen2936.CMP3); } }
        public bool CMP4 { get { return this.mBitsSet(eMfrPadsObderen2936.CMP4); } }
        public bool CMP5 { get { return this.mBitsSet(eMfrPadsObderen2936.CMP5); } }
        public bool CMP6 { get { return this.mBitsSet(eMfrPadsObderen2936.CMP6); } }
        public bool GPI1 { get { return this.mBitsSet(eMfrPadsObderen2936.GPI1); } }
        public bool GPI2 { get { return this.mBitsSet(eMfrPadsObderen2936.GPI2); } }
        public bool GPIO1_out { get { return this.mBitsSet(eMfrPadsObderen2936.GPIO1_out); } }
        public bool GPIO2_out { get { return this.mBitsSet(eMfrPadsObderen2936.GPIO2_out); } }
        public bool GPIO3_out { get { return this.mBitsSet(eMfrPadsObderen2936.GPIO3_out); } }

        public static MfrPadsObderen2936 Create(ushort b)
        {
            var s = new MfrPadsObderen2936();
            s.mDataValue = (eMfrPadsObderen2936)(b);
            return s;
        }

        /// <summary>
        /// The pads that read low, e.g. "Lo: CMP2, GPI1"; "All Hi" when none does.
        /// </summary>
        public override string ToString()
        {
            var low = new List<string>();
            foreach (eMfrPadsObderen2936 bit in Enum.GetValues(typeof(eMfrPadsObderen2936)))
            {
                if (!this.mBitsSet(bit))
                {
                    low.Add(bit.ToString());
                }
            }
            return low.Count == 0 ? "All Hi" : "Lo: " + string.Join(", ", low.ToArray());
        }

        private bool mBitsSet(eMfrPadsObderen2936 mask)
        {
            return ((this.mDataValue & mask) == mask);
        }
    }
}
