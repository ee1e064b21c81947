/*
 * Decodes a 16-bit manufacturer status word into named fault flags. The constructor is private, so
 * Create is the only way to build an instance, and it stores the word as the flags enum, which
 * nothing changes later. Each fault property tests one bit of the low byte, and AnyFaults tests
 * all eight. ToString prints the word in hex with the names of the set flags. AnyWarns and
 * GetChannelFaults report nothing for this device.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  public class StatusMfrSpecific3Max20860
  {

    #region --- constructor ---

    private StatusMfrSpecific3Max20860()
    { }

    #endregion

    #region --- enum eStatusMfrSpecific ---

    /// <summary>
    /// Flags run from bit 7 down to bit 0, one fault per bit; the two attribute strings are the
    /// texts for a set bit and a clear bit.
    /// </summary>
    [Flags]
    public enum eStatusMfrSpecific : int
    {
      /// <summary>
      /// 0x1 (Negative Sense Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (Negative Sense Fault for Regulator 1)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      NEGATIVE_SENSE_1_FAULT = 1 << 7,

      /// <summary>
      /// 0x1 (Negative Sense Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (Negative Sense Fault for Regulator 2)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      NEGATIVE_SENSE_2_FAULT = 1 << 6,

      /// <summary>
      /// 0x1 (PWM_OPEN Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (PWM Open Fault)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      PWM_OPEN_FAULT = 1 << 5,

      /// <summary>
      /// 0x1 (TS_FAULTB_OPEN Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (TS_FAULTB Open Fault)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      TS_FAULTB_OPEN_FAULT = 1 << 4,

      /// <summary>
      /// 0x1 (Slave Population Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (Slave Population Fault)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      SLAVE_POPULATION_FAULT = 1 << 3,

      /// <summary>
      /// 0x1 (Boost Overvoltage Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (Boost Overvoltage Fault for Regulator 1)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      BOOST_OVERVOLTAGE_1_FAULT = 1 << 2,

      /// <summary>
      /// 0x1 (Boost Overvoltage Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (Boost Overvoltage Fault for Regulator 2)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      BOOST_OVERVOLTAGE_2_FAULT = 1 << 1,

      /// <summary>
      /// 0x1 (PWM1_PWM2_SHORT Fault)
      /// </summary>
      [BooleanDescriptions("0x1 (PWM1-PWM2 Short Fault)", "0x0 (OK)")]
      [BooleanColorsBadWhenHi]
      PWM1_PWM2_SHORT_FAULT = 1 << 0,

      /// <summary>
      /// None is the zero word, which Flags formatting prints as None.
      /// </summary>
      None = 0,
    }

    #endregion ----- enum -----

    #region --- properties ---
    public bool NEGATIVE_SENSE_1_FAULT { get { return mBitsSet(eStatusMfrSpecific.NEGATIVE_SENSE_1_FAULT); } }
    public bool NEGATIVE_SENSE_2_FAULT { get { return mBitsSet(eStatusMfrSpecific.NEGATIVE_SENSE_2_FAULT); } }
    public bool PWM_OPEN_FAULT { get { return mBitsSet(eStatusMfrSpecific.PWM_OPEN_FAULT); } }
    public bool TS_FAULTB_OPEN_FAULT { get { return mBitsSet(eStatusMfrSpecific.TS_FAULTB_OPEN_FAULT); } }
    public bool SLAVE_POPULATION_FAULT { get { return mBitsSet(eStatusMfrSpecific.SLAVE_POPULATION_FAULT); } }
    public bool BOOST_OVERVOLTAGE_1_FAULT { get { return mBitsSet(eStatusMfrSpecific.BOOST_OVERVOLTAGE_1_FAULT); } }
    public bool BOOST_OVERVOLTAGE_2_FAULT { get { return mBitsSet(eStatusMfrSpecific.BOOST_OVERVOLTAGE_2_FAULT); } }
    public bool PWM1_PWM2_SHORT_FAULT { get { return mBitsSet(eStatusMfrSpecific.PWM1_PWM2_SHORT_FAULT); } }

    public bool AnyFaults
    {
      get
      {
        // Create keeps all 16 bits, but bits above the low byte fall outside this mask and never
        // count as faults; 0x100 gives false and 0x101 gives true.
        return (mStatusMfrSpecific & (
          eStatusMfrSpecific.NEGATIVE_SENSE_1_FAULT |
          eStatusMfrSpecific.NEGATIVE_SENSE_2_FAULT |
          eStatusMfrSpecific.PWM_OPEN_FAULT |
          eStatusMfrSpecific.TS_FAULTB_OPEN_FAULT |
          eStatusMfrSpecific.SLAVE_POPULATION_FAULT |
          eStatusMfrSpecific.BOOST_OVERVOLTAGE_1_FAULT |
          eStatusMfrSpecific.BOOST_OVERVOLTAGE_2_FAULT |
          eStatusMfrSpecific.PWM1_PWM2_SHORT_FAULT
                )) != 0;
      }
    }
    public bool AnyWarns
    {
      get
      {
        // The mask is None, which is zero, so the AND is always zero and this always returns
        // false.
        return (mStatusMfrSpecific & (
          eStatusMfrSpecific.None
                )) != 0;
      }
    }

    #endregion properties

    #region -------- methods --------

    public static StatusMfrSpecific3Max20860 Create(UInt16 b)
    { return new StatusMfrSpecific3Max20860 { mStatusMfrSpecific = (eStatusMfrSpecific)b }; }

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
    /// True only when every bit of the mask is set; the properties pass single-bit masks, so each
    /// one tests one bit.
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
