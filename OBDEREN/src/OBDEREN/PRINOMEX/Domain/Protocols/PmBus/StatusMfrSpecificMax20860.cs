/*
 * Holds one manufacturer status word and exposes each of its eight low bits as a named fault. The
 * private constructor leaves Create as the only factory; it casts the UInt16 straight to the flags
 * enum, and nothing changes the value after that. The bit properties, AnyFaults and ToString all
 * read that one stored value, while AnyWarns and GetChannelFaults return fixed empty results.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  public class StatusMfrSpecificMax20860
  {

    #region --- constructor ---

    private StatusMfrSpecificMax20860()
    { }

    #endregion

    #region --- enum eStatusMfrSpecific ---

    /// <summary>
    /// Values go from 128 for bit 7 down to 1 for bit 0, one fault per bit, with regulator 1 and
    /// regulator 2 taking turns; each attribute gives the text for a set bit and a clear bit.
    /// </summary>
    [Flags]
    public enum eStatusMfrSpecific : int
    {
      /// <summary>
      /// 0x1 (Fast POCP)
      /// </summary>
      [BooleanDescriptions("0x1 (Fast POCP Fault for Regulator 1)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      FAST_POCP_1_FAULT = 128,

      /// <summary>
      /// 0x1 (Fast POCP)
      /// </summary>
      [BooleanDescriptions("0x1 (Fast POCP Fault for Regulator 2)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      FAST_POCP_2_FAULT = 64,

      /// <summary>
      /// 0x1 (Boost Undervoltage Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (Boost undervoltage Fault for Regulator 1)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      BOOST_UNDERVOLTAGE_1_FAULT = 32,

      /// <summary>
      /// 0x1 (Boost Undervoltage Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (Boost undervoltage Fault for Regulator 2)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      BOOST_UNDERVOLTAGE_2_FAULT = 16,

      /// <summary>
      /// 0x1 (VCC Undervoltage Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (VCC undervoltage Fault for Regulator 1)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      VCC_UNDERVOLTAGE_1_FAULT = 8,

      /// <summary>
      /// 0x1 (VCC Undervoltage Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (VCC undervoltage Fault for Regulator 2)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      VCC_UNDERVOLTAGE_2_FAULT = 4,

      /// <summary>
      /// 0x1 (LX Short Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (LX short Fault for Regulator 1)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      LX_SHORT_1_FAULT = 2,

      /// <summary>
      /// 0x1 (LX Short Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (LX short Fault for Regulator 2)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      LX_SHORT_2_FAULT = 1 << 0,

      /// <summary>
      /// Zero is the clear word, which Flags formatting prints as None.
      /// </summary>
      None = 0,
    }

    #endregion ----- enum -----

    #region --- properties ---
    public bool FAST_POCP_1_FAULT { get { return mBitsSet(eStatusMfrSpecific.FAST_POCP_1_FAULT); } }
    public bool FAST_POCP_2_FAULT { get { return mBitsSet(eStatusMfrSpecific.FAST_POCP_2_FAULT); } }
    public bool BOOST_UNDERVOLTAGE_1_FAULT { get { return mBitsSet(eStatusMfrSpecific.BOOST_UNDERVOLTAGE_1_FAULT); } }
    public bool BOOST_UNDERVOLTAGE_2_FAULT { get { return mBitsSet(eStatusMfrSpecific.BOOST_UNDERVOLTAGE_2_FAULT); } }
    public bool VCC_UNDERVOLTAGE_1_FAULT { get { return mBitsSet(eStatusMfrSpecific.VCC_UNDERVOLTAGE_1_FAULT); } }
    public bool VCC_UNDERVOLTAGE_2_FAULT { get { return mBitsSet(eStatusMfrSpecific.VCC_UNDERVOLTAGE_2_FAULT); } }
    public bool LX_SHORT_1_FAULT { get { return mBitsSet(eStatusMfrSpecific.LX_SHORT_1_FAULT); } }
    public bool LX_SHORT_2_FAULT { get { return mBitsSet(eStatusMfrSpecific.LX_SHORT_2_FAULT); } }

    public bool AnyFaults
    {
      get
      {
        // Only the low eight bits count; 0x30 sets both boost undervoltage bits and gives true,
        // while 0x200 matches no flag and gives false.
        return (mStatusMfrSpecific & (
          eStatusMfrSpecific.FAST_POCP_1_FAULT |
          eStatusMfrSpecific.FAST_POCP_2_FAULT |
          eStatusMfrSpecific.BOOST_UNDERVOLTAGE_1_FAULT |
          eStatusMfrSpecific.BOOST_UNDERVOLTAGE_2_FAULT |
          eStatusMfrSpecific.VCC_UNDERVOLTAGE_1_FAULT |
          eStatusMfrSpecific.VCC_UNDERVOLTAGE_2_FAULT |
          eStatusMfrSpecific.LX_SHORT_1_FAULT |
          eStatusMfrSpecific.LX_SHORT_2_FAULT
                )) != 0;
      }
    }
    public bool AnyWarns
    {
      get
      {
        // With a zero mask the AND is always zero, so this always returns false.
        return (mStatusMfrSpecific & (
          eStatusMfrSpecific.None
                )) != 0;
      }
    }

    #endregion properties

    #region -------- methods --------

    public static StatusMfrSpecificMax20860 Create(UInt16 b)
    { return new StatusMfrSpecificMax20860 { mStatusMfrSpecific = (eStatusMfrSpecific)b }; }

    public override string ToString()
    { return string.Format("0x{0:X2} ({1})", (UInt32)mStatusMfrSpecific, mStatusMfrSpecific.ToString()); }

    public eChannelFaults GetChannelFaults()
    {
      // No channel mapping is taken from these bits; the result is always None.
      return eChannelFaults.None;
    }

    #endregion -------- methods --------

    #region -------- private members --------

    /// <summary>
    /// True only when every mask bit is set; with the single-bit masks used here, each property
    /// tests one bit.
    /// </summary>
    private bool mBitsSet(eStatusMfrSpecific mask)
    { return ((mStatusMfrSpecific & mask) == mask); }

    #region -------- enum DispayStrings

    private class DisplayStrings
    {
    }

    #endregion -------- DispayStrings

    /// <summary>
    /// Assigned only in Create's object initializer.
    /// </summary>
    private eStatusMfrSpecific mStatusMfrSpecific;
    #endregion -------- private members --------
  }
}
