/*
 * Decodes a 16-bit PMBus word into eight property-grid settings. These are a switching-speed flag,
 * selectors for error amplifier gm, valley current limit and internal compensation capacitor and
 * resistor, and three single-bit mode choices. Each property maps to one static field definition
 * and reads or writes its bits through the base class's getField and setField, so a setter touches
 * only its own field. Every enum's values equal the raw field codes in its display text, so
 * getters cast the extracted number directly and setters cast the enum back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  [Serializable]
  public class CltPwmModeLt7184SDataValue : WordDataValueBase, ISerializable
  {
    /// <summary>
    /// Field widths match the enums below: the 3-bit fields have eight members, the 2-bit field
    /// four, and the 1-bit fields two, so every code a field can hold has a name.
    /// </summary>
    static readonly FieldDef mDoubleSwitchingSpeed = new FieldDef(15, 1);

    static readonly FieldDef mEaGm = new FieldDef(13, 3);

    static readonly FieldDef mCurrentLimit = new FieldDef(10, 2);

    static readonly FieldDef mInternalCompC = new FieldDef(8, 3);

    static readonly FieldDef mInternalCompR = new FieldDef(5, 3);

    static readonly FieldDef mUseForceContinuousDuringToffFall = new FieldDef(2, 1);

    static readonly FieldDef mEnableLowVoutMode = new FieldDef(1, 1);

    static readonly FieldDef mEnablePulseSkip = new FieldDef(0, 1);

    /// <summary>
    /// Storage and page handling live entirely in the base class; this type only adds the field
    /// layout and typed properties.
    /// </summary>
    public CltPwmModeLt7184SDataValue(IDevicePage devicePage, PmBusDataValue dv) : base(devicePage, dv)
    {

    }

    [SortedProperty(1)]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs("0x1 (Double the Switching Speed)", "0x0 (Normal Switching Speed)")]
    public bool DOUBLE_SWITCHING_SPEED
    {
      // Any nonzero extract counts as set, while the setter writes only 1 or 0.
      get { return getField(mDoubleSwitchingSpeed) != 0; }
      set { setField(mDoubleSwitchingSpeed, (ushort)(value ? 1 : 0)); }
    }

    [SortedProperty(2)]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [PropertyValueDisplayedAs(true,
                              eEA_GM.GM_150P0_600P0,     "0x0 (150 uS / 600 uS)",
                              eEA_GM.GM_300P0_1200P0,    "0x1 (300 uS / 1.2 mS)",
                              eEA_GM.GM_450P0_1800P0,    "0x2 (450 uS / 1.8 mS)",
                              eEA_GM.GM_600P0_2400P0,    "0x3 (600 uS / 2.4 mS)",
                              eEA_GM.GM_750P0_3000P0,    "0x4 (750 uS / 3.0 mS)",
                              eEA_GM.GM_900P0_3600P0,    "0x5 (900 uS / 3.6 mS)",
                              eEA_GM.GM_1050P0_4200P0,   "0x6 (1.05 mS / 4.2 mS)",
                              eEA_GM.GM_1200P0_4800P0 ,  "0x7 (1.2 mS / 4.8 mS)")]
    public eEA_GM EA_GM
    {
      // Each of the eight codes names a pair of gm figures; for example, code 2 reads as
      // GM_450P0_1800P0, shown as 450 uS / 1.8 mS.
      get { return (eEA_GM)getField(mEaGm); }
      set { setField(mEaGm, (byte)value); }
    }

    public enum eEA_GM
    {
      GM_150P0_600P0 = 0,
      GM_300P0_1200P0 = 1,
      GM_450P0_1800P0 = 2,
      GM_600P0_2400P0 = 3,
      GM_750P0_3000P0 = 4,
      GM_900P0_3600P0 = 5,
      GM_1050P0_4200P0 = 6,
      GM_1200P0_4800P0 = 7,
    }

    [SortedProperty(3)]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [PropertyValueDisplayedAs(true,
                              eCurrentLimit.CL_4p3_N2p8, "0x0 (+4.3 A / -2.8 A)",
                              eCurrentLimit.CL_6p3_N4p1, "0x1 (+6.3 A / -4.1 A)",
                              eCurrentLimit.CL_9p3_N6p2, "0x2 (+9.3 A / -6.2 A)",
                              eCurrentLimit.CL_12p5_N7p3, "0x3 (+12.5 A / -7.3 A)")]
    public eCurrentLimit VALLEY_CURRENT_LIMIT
    {
      // Two bits give codes 0 to 3, each naming a positive and a negative limit; for example, code
      // 2 is CL_9p3_N6p2, shown as +9.3 A / -6.2 A.
      get { return (eCurrentLimit)getField(mCurrentLimit); }
      set { setField(mCurrentLimit, (byte)value); }
    }

    public enum eCurrentLimit
    {
      CL_4p3_N2p8 = 0,
      CL_6p3_N4p1 = 1,
      CL_9p3_N6p2 = 2,
      CL_12p5_N7p3 = 3,
    }

    [SortedProperty(4)]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [PropertyValueDisplayedAs(true,
                              eInternalCompC.PF_90,  "0x0 (90 pF)",
                              eInternalCompC.PF_100, "0x1 (100 pF)",
                              eInternalCompC.PF_110, "0x2 (110 pF)",
                              eInternalCompC.PF_120, "0x3 (120 pF)",
                              eInternalCompC.PF_130, "0x4 (130 pF)",
                              eInternalCompC.PF_140, "0x5 (140 pF)",
                              eInternalCompC.PF_150, "0x6 (150 pF)",
                              eInternalCompC.PF_160, "0x7 (160 pF)")]
    public eInternalCompC INTERNAL_COMP_C_VALUE
    {
      // Capacitance rises in 10 pF steps, so code n means 90 + 10n pF; for example, code 3 gives
      // 120 pF.
      get { return (eInternalCompC)getField(mInternalCompC); }
      set { setField(mInternalCompC, (byte)value); }
    }

    public enum eInternalCompC
    {
      PF_90 = 0,
      PF_100 = 1,
      PF_110 = 2,
      PF_120 = 3,
      PF_130 = 4,
      PF_140 = 5,
      PF_150 = 6,
      PF_160 = 7,
    }

    [SortedProperty(5)]
    [PropertyFeel("radiobutton")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [PropertyValueDisplayedAs(true,
                              eInternalCompR.R_5,  "0x0 (5 kOhm)",
                              eInternalCompR.R_7, "0x1 (7 kOhm)",
                              eInternalCompR.R_10, "0x2 (10 kOhm)",
                              eInternalCompR.R_14, "0x3 (14 kOhm)",
                              eInternalCompR.R_20, "0x4 (20 kOhm)",
                              eInternalCompR.R_29, "0x5 (29 kOhm)",
                              eInternalCompR.R_42, "0x6 (42 kOhm)",
                              eInternalCompR.R_60, "0x7 (60 kOhm)")]
    public eInternalCompR INTERNAL_COMP_R_VALUE
    {
      // Resistance grows by about 1.4 times per step rather than linearly, so values must come
      // from the enum table, not a formula; for example, code 4 is 20 kOhm.
      get { return (eInternalCompR)getField(mInternalCompR); }
      set { setField(mInternalCompR, (byte)value); }
    }

    public enum eInternalCompR
    {
      R_5 = 0,
      R_7 = 1,
      R_10 = 2,
      R_14 = 3,
      R_20 = 4,
      R_29 = 5,
      R_42 = 6,
      R_60 = 7,
    }

    [SortedProperty(6)]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [PropertyValueDisplayedAs(true,
                              eUseFCDuringToffFall.NoFCDuringToffFall,   "0x00 (Do NOT use Force Continuous during TOFF_FALL)",
                              eUseFCDuringToffFall.UseFCDuringToffFall,  "0x01 (Use Force Continuous during TOFF_FALL)")]
    public eUseFCDuringToffFall USE_FORCE_CONTINUOUS_DURING_TOFF_FALL
    {
      // This single-bit field is wrapped in a two-member enum instead of a bool, so the grid shows
      // radio buttons with both labelled codes.
      get { return (eUseFCDuringToffFall)getField(mUseForceContinuousDuringToffFall); }
      set { setField(mUseForceContinuousDuringToffFall, (byte)value); }
    }

    public enum eUseFCDuringToffFall
    {
      NoFCDuringToffFall = 0x00,
      UseFCDuringToffFall = 0x01,
    };

    [SortedProperty(7)]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [PropertyValueDisplayedAs(true,
                              eEnableLowVoutMode.Disable_LowVoutMode, "0x00 (Do NOT enable low-Vout mode)",
                              eEnableLowVoutMode.Enable_LowVoutMode, "0x01 (Enable low-Vout mode)")]
    public eEnableLowVoutMode ENABLE_LOW_VOUT_MODE
    {
      // Same pattern as the field above: bit clear is Disable_LowVoutMode and bit set is
      // Enable_LowVoutMode.
      get { return (eEnableLowVoutMode)getField(mEnableLowVoutMode); }
      set { setField(mEnableLowVoutMode, (byte)value); }
    }

    public enum eEnableLowVoutMode
    {
      Disable_LowVoutMode = 0x00,
      Enable_LowVoutMode = 0x01,
    };

    [SortedProperty(8)]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [PropertyValueDisplayedAs(true,
                              ePwmMode.Fored_Continuous, "0x00 (Forced Continouous Mode)",
                              ePwmMode.Pulse_Skip, "0x01 (Pulse-Skip Mode)")]
    public ePwmMode PWM_MODE
    {
      // This ePwmMode is nested here and differs from the one in CltPwmModeFenvanixDataValue: bit
      // clear means forced continuous and bit set means pulse skip.
      get { return (ePwmMode)getField(mEnablePulseSkip); }
      set { setField(mEnablePulseSkip, (byte)value); }
    }

    public enum ePwmMode
    {
      Fored_Continuous = 0x00,
      Pulse_Skip = 0x01,
    };

    /// <summary>
    /// Unlike the property getters, this summary reads no field, so it yields the same text for
    /// every register value.
    /// </summary>
    public override string ToString()
    {
      List<string> sb = new List<string>();

      StringBuilder s = new StringBuilder();

      sb.Add("Nothing yet");

      return string.Join(", ", sb.ToArray());
    }
  }
}
