/*
 * Exposes the 16-bit MFR_CONFIG word of one device page as named properties for a property grid.
 * Each bool property reads or writes one flag bit through mGetBit and mSetBit, and the
 * controln_sel and dac_mode properties go through PmbusFieldDef helpers. All of these act on the
 * shared mDataValue in memory. Nothing reaches the device until Write sends that word, and Read
 * swaps in a freshly read value object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using System.Drawing.Design;
using System.Runtime.Serialization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  [Serializable]
  public class CltObderen2972MfrConfigDataValue:
    PmbusDataValueWrapperBase, ISerializable
  {
    #region Enums
    /// <summary>
    /// Each member is a single-bit mask within the 16-bit word, from 0x8000 for the top bit down to
    /// 0x0001 for the lowest.
    /// </summary>
    [Flags]
    public enum eObderen2972MfrConfigBit : int
    {
         track_en                  = 0x8000,
         cascade_on                = 0x4000,
         controln_sel1             = 0x2000,
         controln_sel0             = 0x1000,
         fast_servo_off            = 0x0800,
         supervisor_resolution     = 0x0400,
         RESERVED_9                = 0x0200,
         imon_sense                = 0x0100,
         servo_continuous          = 0x0080,
         servo_on_warn             = 0x0040,
         DacMode1                  = 0x0020,
         DacMode0                  = 0x0010,
         voen_wpu_en               = 0x0008,
         wovn_wpd_en               = 0x0004,
         dac_gain                  = 0x0002,
         dac_pol                   = 0x0001,
    }
    /// <summary>
    /// Values of the controln_sel property, which is read and written through mControlnSelField.
    /// </summary>
    public enum eObderen2972ControlnSel : int
    {
      [PropertyValueDisplayedAs("0x0 (CONTROL0 is Selected)")]
      CONTROL0 = 0,
      [PropertyValueDisplayedAs("0x1 (CONTROL1 is Selected)")]
      CONTROL1 = 1

    }
    /// <summary>
    /// The four values of the dac_mode property, converted to and from the raw field through
    /// mDacMode.
    /// </summary>
    public enum eDacMode : int
    {
      [PropertyValueDisplayedAs("0x0 (DAC Soft Connect)")]
      DacSoftConnect = 0,
      [PropertyValueDisplayedAs("0x1 (DAC Disconnected)")]
      DacDisconnected = 1,
      [PropertyValueDisplayedAs("0x2 (DAC Manual w/ Hard Connect)")]
      DacManualHardConnect = 2,
      [PropertyValueDisplayedAs("0x3 (DAC Manual w/ Soft Connect)")]
      DacManualSoftConnect = 3
    }
    #endregion

    #region Private Data
    /// <summary>
    /// Field descriptors shared by every instance; only PmbusFieldDef.GetField and SetField
    /// interpret their arguments.
    /// </summary>
    static readonly PmbusFieldDef mControlnSelField = new PmbusFieldDef(12, 1);
    static readonly PmbusFieldDef mDacMode = new PmbusFieldDef(5, 2);

    /// <summary>
    /// The value object that every property reads and writes. Read replaces it, so references taken
    /// earlier go stale.
    /// </summary>
    private PmBusDataValue mDataValue;
    /// <summary>
    /// Required by Write and Read, which call into it without a null check.
    /// </summary>
    private IPmbusDevicePage mDevicePage;

    #endregion

    #region Construction And Destruction
    /// <summary>
    /// The wrapper edits dv directly rather than a copy. When a page is given, the page's working
    /// modes are copied onto dv; with a null page that step is skipped and Write and Read cannot be
    /// used.
    /// </summary>
    public CltObderen2972MfrConfigDataValue(IDevicePage devicePage, PmBusDataValue dv)
    {
      mDevicePage = devicePage;
      mDataValue = dv;
      if (devicePage != null)
      {
        mDataValue.SetWorkingModes(devicePage.WorkingModes);
      }
    }
    /// <summary>
    /// Fields are left unset here and GetObjectData stores nothing, so an instance built this way
    /// has no value or page.
    /// </summary>
    protected CltObderen2972MfrConfigDataValue(
      SerializationInfo info,
      StreamingContext context)
    {
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Hidden from the grid; gives callers the value object currently wrapped.
    /// </summary>
    [Browsable(false)]
    public PmBusDataValue PmbusDataValue
    {
      get { return mDataValue; }
    }

    [SortedProperty(1)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 ( Channel is a slave in a tracked power supply system)",
        "0x0 (Channel is not a slave in a tracked power supply system)",
      }
    )]
    public bool track_en
    {

      get { return mGetBit(eObderen2972MfrConfigBit.track_en); }
      // Any true sets the bit and false clears it; the other bits of the word are kept.
      set { mSetBit(eObderen2972MfrConfigBit.track_en, (byte)(value ? 1 : 0)); }
    }

    [SortedProperty(2)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 (This channel’s control pin is configured for cascade sequence on.",
        "0x0 (This channel’s control pin is NOT configured for cascade sequence on.",
      }
    )]
    public bool cascade_on
    {
      get { return mGetBit(eObderen2972MfrConfigBit.cascade_on); }
      set { mSetBit(eObderen2972MfrConfigBit.cascade_on, (byte)(value ? 1 : 0)); }
    }


    /// <summary>
    /// Grid entry for the selection field; the hidden controln_sel1 and controln_sel0 properties
    /// below still allow raw access to those bits.
    /// </summary>
    [SortedProperty(3)]
    [PropertyFeel("radiobutton")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x0  (CONTROL0 is Selected)",
        "0x1  (CONTROL1 is Selected)",
      }
    )]
    public eObderen2972ControlnSel controln_sel
    {
      get { return (eObderen2972ControlnSel)mGetField(mControlnSelField); }
      // The enum is cast to ushort and handed to PmbusFieldDef.SetField, which decides where the
      // value lands in the word.
      set { mSetField(mControlnSelField, (ushort)value); }
    }

    /// <summary>
    /// Hidden from the grid so the bit is edited only through controln_sel there, yet code can
    /// still set it directly.
    /// </summary>
    [Browsable(false)]
    public bool controln_sel1
    {
      get { return mGetBit(eObderen2972MfrConfigBit.controln_sel1); }
      set { mSetBit(eObderen2972MfrConfigBit.controln_sel1, (byte)(value ? 1 : 0)); }
    }
    [Browsable(false)]
    public bool controln_sel0
    {
      get { return mGetBit(eObderen2972MfrConfigBit.controln_sel0); }
      set { mSetBit(eObderen2972MfrConfigBit.controln_sel0, (byte)(value ? 1 : 0)); }
    }

    [SortedProperty(5)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 (fast-servo disabled)",
        "0x0 (fast-servo enabled)",
      }
    )]
    public bool fast_servo_off
    {
      get { return mGetBit(eObderen2972MfrConfigBit.fast_servo_off); }
      set { mSetBit(eObderen2972MfrConfigBit.fast_servo_off, (byte)(value ? 1 : 0)); }
    }

    [SortedProperty(6)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 (Supervisor is LO-RES)",
        "0x0 (Supervisor is HI-RES)",
      }
    )]
    public bool supervisor_resolution
    {
      get { return mGetBit(eObderen2972MfrConfigBit.supervisor_resolution); }
      set { mSetBit(eObderen2972MfrConfigBit.supervisor_resolution, (byte)(value ? 1 : 0)); }
    }

    /// <summary>
    /// Read-only and disabled in the grid; there is no setter, so this bit changes only through
    /// SetValue, Read or field writes.
    /// </summary>
    [SortedProperty(7)]
    [PropertyDisable]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 (Reserved)",
        "0x0 (Reserved)",
      }
    )]
    public bool RESERVED9
    {
      get { return mGetBit(eObderen2972MfrConfigBit.RESERVED_9); }
    }

    [SortedProperty(8)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 (imon buffered current)",
        "0x0 (DCR current sense)",
      }
    )]
    public bool imon_sense
    {
      get { return mGetBit(eObderen2972MfrConfigBit.imon_sense); }
      set { mSetBit(eObderen2972MfrConfigBit.imon_sense, (byte)(value ? 1 : 0)); }
    }

    [SortedProperty(9)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 (Continuously servo VOUT to target)",
        "0x0 (Do not continuously servo VOUT after reaching initial target)",
      }
    )]
    public bool servo_continuous
    {
      get { return mGetBit(eObderen2972MfrConfigBit.servo_continuous); }
      set { mSetBit(eObderen2972MfrConfigBit.servo_continuous, (byte)(value ? 1 : 0)); }
    }

    [SortedProperty(10)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 (Allow the unit to re-servo VOUT to nominal target on VOUT OV/UV warning)",
        "0x0 (Do NOT allow the unit to re-servo when a VOUT warning threshold is met or exceeded.)",
      }
    )]
    public bool servo_on_warn
    {
      get { return mGetBit(eObderen2972MfrConfigBit.servo_on_warn); }
      set { mSetBit(eObderen2972MfrConfigBit.servo_on_warn, (byte)(value ? 1 : 0)); }
    }
    


    /// <summary>
    /// Radio-button entry whose strings follow eDacMode order from 0x0 to 0x3.
    /// </summary>
    [SortedProperty(11)]
    [PropertyFeel("radiobutton")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    [PropertyValueDisplayedAs(
      new string[]
      {
        "0x0 (DAC Soft Connect)",
        "0x1 (DAC Disconnected)",
        "0x2 (DAC Manual w/ Hard Connect)",
        "0x3 (DAC Manual w/ Soft Connect)",
      }
    )]
    public eDacMode dac_mode
    {
      // The raw field value is cast to eDacMode without a range check, so a raw value outside 0 to
      // 3 shows up as an unnamed enum value.
      get { return (eDacMode)mGetField(mDacMode); }
      set { mSetField(mDacMode, (ushort)value); }
    }
    /// <summary>
    /// Hidden raw access to the DacMode1 mask; the grid edits it only through dac_mode.
    /// </summary>
    [Browsable(false)]
    public bool DacMode1
    {
      get { return mGetBit(eObderen2972MfrConfigBit.DacMode1); }
      set { mSetBit(eObderen2972MfrConfigBit.DacMode1, (byte)(value ? 1 : 0)); }
    }
    [Browsable(false)]
    public bool DacMode0
    {
      get { return mGetBit(eObderen2972MfrConfigBit.DacMode0); }
      set { mSetBit(eObderen2972MfrConfigBit.DacMode0, (byte)(value ? 1 : 0)); }
    }

    [SortedProperty(12)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 (Weak Pullup on VOEN is enabled when ch is on)",
        "0x0 (VOEN driver is tri-stated when ch is on)"
      }
    )]
    public bool voen_wpu_en
    {
      get { return mGetBit(eObderen2972MfrConfigBit.voen_wpu_en); }
      set { mSetBit(eObderen2972MfrConfigBit.voen_wpu_en, (byte)(value ? 1 : 0)); }
    }

    [SortedProperty(13)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 (Weak Pulldown on VOEN is enabled when ch off)",
        "0x0 (Fast Pulldown on VOEN is enabled when ch off)"
      }
    )]
    public bool voen_wpd_en
    {
      // The property is named voen_wpd_en but the mask used is the enum member wovn_wpd_en.
      get { return mGetBit(eObderen2972MfrConfigBit.wovn_wpd_en); }
      set { mSetBit(eObderen2972MfrConfigBit.wovn_wpd_en, (byte)(value ? 1 : 0)); }
    }

    [SortedProperty(14)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 (DAC is 2.65V full-scale)",
        "0x0 (DAC is 1.38V full-scale)"
      }
    )]
    public bool dac_gain
    {
      get { return mGetBit(eObderen2972MfrConfigBit.dac_gain); }
      set { mSetBit(eObderen2972MfrConfigBit.dac_gain, (byte)(value ? 1 : 0)); }
    }

    [SortedProperty(15)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(
      new string[]{
        "0x1 (DAC polarity is non-inverting)",
        "0x0 (DAC polarity is inverting)"
      }
    )]
    public bool dac_polarity
    {
      get { return mGetBit(eObderen2972MfrConfigBit.dac_pol); }
      set { mSetBit(eObderen2972MfrConfigBit.dac_pol, (byte)(value ? 1 : 0)); }
    }
    #endregion

    #region SerializationInfo
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    { }
    #endregion

    #region Public Functions
    /// <summary>
    /// Always returns the single line "Configure", whatever the word holds.
    /// </summary>
    public override string ToString()
    {
      List<string> strings = new List<String>();
      StringBuilder sb = new StringBuilder();
      strings.Add("Configure");
      return string.Join(Environment.NewLine, strings.ToArray());
    }
    /// <summary>
    /// Sends the wrapped value object as it stands, including edits made since the last Read or
    /// SetValue.
    /// </summary>
    public void Write()
    {
      mDevicePage.WriteCommandValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2972, mDataValue);
    }

    /// <summary>
    /// Edits made before this call and not yet written are lost. SetWorkingModes is not applied to
    /// the new object here, unlike in the constructor.
    /// </summary>
    public void Read()
    {
      mDataValue = mDevicePage.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2972);
    }

    /// <summary>
    /// Overwrites all 16 bits in memory, reserved bit included; call Write to send them.
    /// </summary>
    public void SetValue(ushort value)
    {
      mDataValue.WordValue.EntireWord = value;
    }
    #endregion

    #region Inherited Functions
    /// <summary>
    /// Lets the base class work on the same object the properties change, including the one swapped
    /// in by Read.
    /// </summary>
    protected override PmBusDataValue mGetPmbusDataValue()
    {
      return (mDataValue);
    }
    #endregion

    #region Private Functions
    /// <summary>
    /// The bit is reported set only when every bit of the mask is set; each mask has one bit.
    /// Example: with word 0x8041, track_en (0x8000), servo_on_warn (0x0040) and dac_pol (0x0001)
    /// read true and all others read false.
    /// </summary>
    private bool mGetBit(eObderen2972MfrConfigBit bit)
    {
      return ((mDataValue.WordValue.EntireWord & (ushort)bit) == (ushort)bit);
    }
    /// <summary>
    /// A value of exactly 1 sets the bit and any other value clears it. Example: setting cascade_on
    /// on 0x8041 gives 0x8041 | 0x4000 = 0xC041, and clearing track_en then gives 0xC041 &amp;
    /// ~0x8000 = 0x4041.
    /// </summary>
    private void mSetBit(eObderen2972MfrConfigBit bit, byte value)
    {
      if (value == 1)
      {
        mDataValue.WordValue.EntireWord = (ushort)(mDataValue.WordValue.EntireWord | (ushort)bit);
      }
      else
      {
        // The mask is inverted after widening to int, and the cast back to ushort keeps only the
        // low 16 bits.
        mDataValue.WordValue.EntireWord = (ushort)(mDataValue.WordValue.EntireWord & ~((ushort)bit));
      }
    }
    /// <summary>
    /// Reads through the descriptor, so the bits a field covers depend on PmbusFieldDef.
    /// </summary>
    private ushort mGetField(PmbusFieldDef mode)
    {
      return (mode.GetField(mDataValue));
    }
    /// <summary>
    /// Writes through the descriptor into the same mDataValue that the bool properties use, so
    /// field writes and bit writes can affect one another.
    /// </summary>
    private void mSetField(PmbusFieldDef mode, ushort fieldValue)
    {
      mode.SetField(mDataValue, fieldValue);
    }
    #endregion
  }
}
