using System;
using System.Text;
using System.Collections.Generic ;
using System.Runtime.CompilerServices;

using OBDEREN.PRINOMEX.PropertyStuff ;



namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// CLT specifically containes the device status bits for all channels ...
    /// Created for the Dravelio part...
    /// </summary>
    public class CltMfrStatusAllDravelio
    { 
        /// <summary>
        /// Private so that instances are only built through Create.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CltMfrStatusAllDravelio()
        {
        }

        public Boolean INT_OT_FAULT { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return mBitsSet(eStatusAll.INT_OT_FAULT); } }
        public Boolean INT_OT_WARN { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return mBitsSet(eStatusAll.INT_OT_WARN); } }
        public Boolean NEW_PASSWORD { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return mBitsSet(eStatusAll.NEW_PASSWORD); } }


        /// <summary>
        /// True when any bit of the byte is set, not just the fault bits. For example, 0x01
        /// (NEW_PASSWORD only) gives true, and 0x00 gives false.
        /// </summary>
        public Boolean AnyFaults { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return (mStatusAll & (eStatusAll)0xFF) != 0; } }
            
        public Boolean AnyWarns { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return false; } }



        /// <summary>
        /// mStatusAll one byte: mStatusAll.ToString() generates a nice string describing fields and values of this object.
        /// </summary>
        [Flags]
        public enum eStatusAll
        {
            [BooleanDescriptions("0x1 (Internal overtemperature fault)", "0x0 (NO internal overtemperature fault)")]
            [BooleanColorsBadWhenHi]
            INT_OT_FAULT = 0x80,

            [BooleanDescriptions("0x1 (Internal overtemperature warning)", "0x0 (NO internal overtemperature warning)")]
            [BooleanColorsBadWhenHi]
            INT_OT_WARN = 0x40,

            [BooleanDescriptions("0x1 (Password changed using MFR_PASSWORD)", "0x0 (Password has NOT changed)")]
            NEW_PASSWORD = 0x01,
        };


        private eStatusAll mStatusAll ;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CltMfrStatusAllDravelio Create(byte b)
        {
            CltMfrStatusAllDravelio s = new CltMfrStatusAllDravelio();
            // The cast keeps all eight bits, including bits with no named flag, so they still
            // count toward AnyFaults and appear in ToString.
            s.mStatusAll = (eStatusAll)b;
            return s;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String ToString()
        {          
            List<String> mTarget = new List<string>();
            StringBuilder mResult = new StringBuilder();
            // The status format takes two arguments: the raw value and the [Flags] name list.
            // For example, 0xC0 renders as "INT_OT_FAULT, INT_OT_WARN". An unnamed bit turns the
            // whole text into a number.
            return String.Format(SR.StatusMfrSpecificFormat, (uint)mStatusAll, mStatusAll.ToString());
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public eChannelFaults GetChannelFaults() {
            eChannelFaults ret = eChannelFaults.None;
            return ret;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean mBitsSet(eStatusAll mask)
        {
            // Requires every bit of the mask to be set. For example, with a status of 0xC0 and a
            // mask of 0x80, 0xC0 & 0x80 = 0x80, so the result is true.
            return ((mStatusAll & mask) == mask);
        }
    }
}
