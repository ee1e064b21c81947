/*
 * Presents one byte of a PMBus data value as typed property-grid settings: two single-bit flags
 * and a two-bit PWM mode field. The flags are read and written through mGetBit and mSetBit with
 * fixed masks. PWM_MODE goes through mGetField and mSetField using the static field definition and
 * CltNumberTransforms. Each setter rewrites the whole ByteValue but changes only its own bits, so
 * properties can be set in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text;
using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  [Serializable]
  public class CltPwmModeFenvanixDataValue : PmbusDataValueWrapperBase, ISerializable
  {
    private PmBusDataValue mDataValue;
    private IPmbusDevicePage mDevicePage;

    /// <summary>
    /// When a page is given, its working modes are applied to the wrapped value before any property
    /// is read; with a null page the value is kept exactly as passed.
    /// </summary>
    public CltPwmModeFenvanixDataValue(IDevicePage devicePage, PmBusDataValue dv)
    {
      mDevicePage = devicePage;
      mDataValue = dv;

      if(( null != devicePage))
      {
        mDataValue.SetWorkingModes(devicePage.WorkingModes);
      }

    }

    protected CltPwmModeFenvanixDataValue(SerializationInfo info, StreamingContext context)
    {
    }

    /// <summary>
    /// Start bit 1 and width 2 go unchanged to CltNumberTransforms, while the two flags are
    /// addressed by the 0x80 and 0x40 masks instead.
    /// </summary>
    static readonly FieldDef mPwmMode = new FieldDef(1,2);

    [Browsable(false)]
    public PmBusDataValue PmbusDataValue
    {
      get { return mDataValue; }
    }

    [SortedProperty(1)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs("0x1 (Use High Range of the ILIMIT system)", "0x0 (Use Low Range of the ILIMIT system)")]
    public bool ILIMIT_USES_HI_RANGE
    {
      get { return mGetBit(0x80); }
      set { mSetBit(0x80, (byte)(value ? 1 : 0)); }
    }

    [SortedProperty(2)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs("0x1 (PWM Servo Mode is Enabled)", "0x0 (PWM Servo Mode is Disabled)")]
    public bool ENABLE_SERVO
    {
      get { return mGetBit(0x40); }
      set { mSetBit(0x40, (byte)(value ? 1 : 0)); }
    }

    [SortedProperty(3)]
    [PropertyFeel("radiobutton")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [PropertyValueDisplayedAs(true,
                              ePwmMode.Discontinuous, "0x00 (Discontinuous)",
                              ePwmMode.Burst_Mode, "0x01 (Burst Mode)",
                              ePwmMode.Forced_Continuous, "0x02 (Forced Continuous -- TOFF_FALL guaranteed)")]
    public ePwmMode PWM_MODE
    {
      get { return (ePwmMode)mGetField(mPwmMode); }
      set { mSetField(mPwmMode, (byte)value); }
    }

    /// <summary>
    /// Members equal the raw two-bit codes, so the field is cast straight to and from this enum;
    /// code 3 has no member and prints as 3 in ToString.
    /// </summary>
    public enum ePwmMode
    {
      Forced_Continuous = 0x02,
      Burst_Mode = 0x01,
      Discontinuous = 0x00,
    }

    public class FieldDef
    {
      int mStartBit;
      int mNumBits;

      public FieldDef(int startBit, int numBits)
      {
        mStartBit = startBit;
        mNumBits = numBits;
      }

      public int StartBit
      {
        get { return mStartBit; }
        set { mStartBit = value;}
      }

      public int NumBits
      {
        get { return mNumBits; }
        set { mNumBits = value; }
      }
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
    }

    /// <summary>
    /// Example: with only 0x40 set and a PWM code of 1 the result is "ILIMIT low range, Servo
    /// enabled, Burst_Mode".
    /// </summary>
    public override string ToString()
    {
      List<string> sb = new List<string>();


      StringBuilder s = new StringBuilder();


      sb.Add(ILIMIT_USES_HI_RANGE ? "ILIMIT high range" : "ILIMIT low range");
      sb.Add(ENABLE_SERVO ? "Servo enabled" : "Servo disabled");
      sb.Add(PWM_MODE.ToString());

      return string.Join(", ", sb.ToArray());
    }

    public void SetValue(ushort value)
    {
      mDataValue.WordValue.EntireWord = value;
    }

    protected override PmBusDataValue mGetPmbusDataValue()
    {
      return mDataValue;
    }

    bool mGetBit(int bit)
    {
        return (mDataValue.ByteValue & bit) == bit;
    }

    void mSetBit(int bit, byte value)
    {
      // Only 1 sets the bit; any other byte, not just 0, clears it.
      if(1 == value)
      {
        mDataValue.ByteValue = (byte)(mDataValue.ByteValue | bit);
      }
      else
      {
        mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~bit);
      }
    }


    void mSetField(FieldDef def, byte value)
    {
      // A property cannot be passed by ref, so the byte is copied to a local, edited by the
      // helper, then written back in one assignment.
      byte comp = mDataValue.ByteValue;
      CltNumberTransforms.SetBitField(ref comp, def.StartBit, def.NumBits, value);
      mDataValue.ByteValue = comp;
    }

    UInt16 mGetField(FieldDef def)
    {
      return CltNumberTransforms.GetBitField(mDataValue.ByteValue, def.StartBit, def.NumBits);
    }
  }
}
