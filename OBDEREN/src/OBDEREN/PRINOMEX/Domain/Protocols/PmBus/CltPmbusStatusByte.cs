/*
 * Decodes one status byte from a PMBus device into named read-only flags and a text summary. The
 * constructor stores the byte, and each flag property tests one fixed bit of it through
 * CltNumberTransforms.BitSet. Nothing here talks to the device, so callers pass in a byte they
 * already hold. ToString first asks AllClear, then joins the names of the flags that are set.
 */
using Linear.Common.PmbusNumLib;
using System;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// For STATUS_READ
    /// </summary>
    public class CltPmbusStatusByte
    {
        /// <summary>
        /// The only state. Nothing writes it after the constructor, so every property and ToString
        /// reflect the same byte for the object's whole life.
        /// </summary>
        private byte mStatusByte;

        /// <summary>
        /// Any value from 0 to 255 is accepted without checks, because each of the eight bits has
        /// its own named flag.
        /// </summary>
        public CltPmbusStatusByte(byte b)
        {
            mStatusByte =  b;
        }
        #region readonly Status register properties

        /// <summary>
        /// Bits map to the STATUS_BYTE layout, bit 7 first.
        /// </summary>
        public bool UnitWasBusy
        {
            get
            {
                return CltNumberTransforms.BitSet(mStatusByte, CltNumberTransforms.eBit.BIT7);
            }
        }
        public bool UnitIsOff
        {
            get
            {
                return CltNumberTransforms.BitSet(mStatusByte, CltNumberTransforms.eBit.BIT6);
            }
        }

        /// <summary>
        /// Bits 5 down to 0 follow the same pattern, one property per bit, with no bit shared
        /// between two properties.
        /// </summary>
        public bool VOUT_OV_FAULT
        {
            get
            {
                return CltNumberTransforms.BitSet(mStatusByte, CltNumberTransforms.eBit.BIT5);
            }
        }

        public bool IOUT_OC_FAULT
        {
            get
            {
                return CltNumberTransforms.BitSet(mStatusByte, CltNumberTransforms.eBit.BIT4);
            }
        }

        public bool VIN_UV_FAULT
        {
            get
            {
                return CltNumberTransforms.BitSet(mStatusByte, CltNumberTransforms.eBit.BIT3);
            }
        }
        
        public bool TEMPERATURE_FAULT_OR_WARNING
        {
            get
            {
                return CltNumberTransforms.BitSet(mStatusByte, CltNumberTransforms.eBit.BIT2);
            }
        }

        public bool COM_MEMORY_LOGIC_EVENT
        {
            get
            {
                return CltNumberTransforms.BitSet(mStatusByte, CltNumberTransforms.eBit.BIT1);
            }
        }

        public bool NONE_OF_THE_ABOVE
        {
            get
            {
                return CltNumberTransforms.BitSet(mStatusByte, CltNumberTransforms.eBit.BIT0);
            }
        }

        #endregion

        /// <summary>
        /// Flags are listed alphabetically, not by bit order, each followed by " |" except the last
        /// check.
        /// </summary>
        public override string ToString()
        {
            // Any set bit, including bit 0, makes the byte not clear.
            if (AllClear())
            {
                // Returned as the whole text, with no hex value and no flag names.
                return "All Clear";
            }

            else
            {
                // Starts empty, and each set flag adds text with a leading space, so the result
                // always begins with a space; for example, 0x20 gives " VOUT_OV_FAULT ".
                StringBuilder newString = new StringBuilder();

                if (COM_MEMORY_LOGIC_EVENT)
                {
                    newString.Append(" COM_MEMORY_LOGIC_EVENT |");
                }
                if (IOUT_OC_FAULT)
                {
                    newString.Append(" IOUT_OC_FAULT |");
                }
                if (NONE_OF_THE_ABOVE)
                {
                    newString.Append(" NONE_OF_THE_ABOVE |");
                }
                if (TEMPERATURE_FAULT_OR_WARNING)
                {
                    newString.Append(" TEMPERATURE_FAULT_OR_WARNING |");
                }
                // For example, 0x48 sets bits 6 and 3 and gives " UnitIsOff | VIN_UV_FAULT |".
                if (UnitIsOff)
                {
                    newString.Append(" UnitIsOff |");
                }
                if (UnitWasBusy)
                {
                    newString.Append(" UnitWasBusy |");
                }
                if (VIN_UV_FAULT)
                {
                    newString.Append(" VIN_UV_FAULT |");
                }
                if (VOUT_OV_FAULT)
                {
                    // No trailing bar here, but if VOUT_OV_FAULT is clear the text ends with " |",
                    // e.g. 0x10 gives " IOUT_OC_FAULT |".
                    newString.Append(" VOUT_OV_FAULT ");
                }
                return newString.ToString();
            }
        }

        /// <summary>
        /// ToString also uses this check to choose between the short "All Clear" text and the flag
        /// list.
        /// </summary>
        public Boolean AllClear()
        {
            // Zero means no status bit is set.
            return mStatusByte == 0;
        }
    }
}
