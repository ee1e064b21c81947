/*
 * Decodes a hysteresis status word into flag bits for display and queries. The RegModel class
 * plugs the register into a property grid through a flags converter over eStatusFlags.
 * LT4201HysteresisStatus wraps a raw ushort and reports each named bit through a read-only
 * property. It also summarises fault and warning state using masks that EnumHelper supplies when
 * an instance is built. Instances come only from Create, because the constructor is private.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
  [TypeConverter(typeof(RegModelEnumFlagsConverter<LT4201HysteresisStatus.eStatusFlags>))]
  public class LT4201HysteresisStatusRegModel : EnumFlagsRegModelBase {
    public LT4201HysteresisStatusRegModel(FieldValuePair fvp) : base(fvp) {
    }
  }

  public class LT4201HysteresisStatus {
    #region Fragmentors
    [Flags]
    public enum eStatusFlags {
      [BooleanDescriptions("1b: ", "0b: ")]
      RESERVED = 1 << 7,                                                                                                //0x0080
      [BooleanDescriptions("1b: An OC condition was detected via IOUT_OC_WARN", "0b: No OC condition detected via IOUT_OC_WARN")]
      IOUT_OC_WARN = 1 << 3,                                                                                            //0x0008
      [BooleanDescriptions("1b: Comparison output HIGH", "0b: Comparison output LOW")]
      HYS_STATE = 1 << 2,                                                                                               //0x0004
      [BooleanDescriptions("1b: Compared value is ABOVE upper threshold", "0b: Compared value is below upper threshold")]
      HYS_GT_HIGH = 1 << 1,                                                                                             //0x0002
      [BooleanDescriptions("1b: Compared value is BELOW lowerr threshold", "0b: Compared value is above lower threshold")]
      HYS_LT_LOW = 1 << 0,                                                                                              //0x0001
      None = 0
    }
    #endregion Fragmentors
    #region Data Members
    eStatusFlags mDataValue;
    #endregion Data Members
    #region Construction
    LT4201HysteresisStatus() {
      setFaultWarnBits();
    }
    /// <summary>
    /// The private constructor fills in the masks first, and then the object initialiser stores the
    /// raw bits. Bits without a member, such as 4 to 6 or those above 7, survive the cast. For
    /// example, 0x000C sets IOUT_OC_WARN and HYS_STATE.
    /// </summary>
    public static LT4201HysteresisStatus Create(ushort b) {
      return new LT4201HysteresisStatus{mDataValue = (eStatusFlags)b};
    }
    #endregion Construction
    #region Real Functionality
    ushort _faultWhenOneBits;
    ushort _faultWhenZeroBits;
    ushort _warnWhenOneBits;
    ushort _warnWhenZeroBits;
    /// <summary>
    /// The masks are requested with eStatusFlags.None, so they depend on the enum type and not on
    /// the stored data.
    /// </summary>
    void setFaultWarnBits() {
      var min = eStatusFlags.None;
      _faultWhenOneBits = EnumHelper.GetFaultWhenOneBits(min);
      _faultWhenZeroBits = EnumHelper.GetFaultWhenZeroBits(min);
      _warnWhenOneBits = EnumHelper.GetWarnWhenOneBits(min);
      _warnWhenZeroBits = EnumHelper.GetWarnWhenZeroBits(min);
    }

    /// <summary>
    /// A fault exists if any fault-when-one bit is set or any fault-when-zero bit is clear. For
    /// example, with a zero mask of 0x0006 and data 0x0004, the masked value 0x0004 differs from
    /// 0x0006, so the result is true. AnyWarns applies the same test using the warn masks.
    /// </summary>
    public bool AnyFaults {get {return ((int) mDataValue & _faultWhenOneBits) != 0 || ((int)mDataValue & _faultWhenZeroBits) != _faultWhenZeroBits;}}
    public bool AnyWarns {get {return ((int) mDataValue & _warnWhenOneBits) != 0 || ((int)mDataValue & _warnWhenZeroBits) != _warnWhenZeroBits;}}
    /// <summary>
    /// Returns true only when every bit of the mask is set; an empty mask always yields true.
    /// </summary>
    bool mBitsSet(eStatusFlags mask) {
      return (mDataValue & mask) == mask;
    }
    #endregion Real Functionality

    #region properties
    #region Access to bits

    /// <summary>
    /// Only four bits have accessors, and RESERVED has none.
    /// </summary>
    public bool IOUT_OC_WARN { get { return mBitsSet(eStatusFlags.IOUT_OC_WARN); } }
    public bool HYS_STATE { get { return mBitsSet(eStatusFlags.HYS_STATE); } }
    public bool HYS_GT_HIGH { get { return mBitsSet(eStatusFlags.HYS_GT_HIGH); } }
    public bool HYS_LT_LOW { get { return mBitsSet(eStatusFlags.HYS_LT_LOW); } }
    #endregion Access to bits
    #endregion properties
  }
}
