/*
 * Models a one-byte register as eight one-bit flags, each shown as a checkbox in a property grid.
 * The static constructor builds one shared FieldDef per bit. Every instance constructor then calls
 * calcFields to pass those eight definitions to RegisterModelBase. This relies on the runtime
 * finishing the static constructor before the first instance is created. Each property reads or
 * writes its single bit of the inherited dataValue, and ValueString shows the whole byte as two
 * hex digits.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  /** ADIOCFG -- ADIO Configuration Register Model
   * Sent in byte format
   */
  [TypeConverter(typeof(HexFieldsByteRegConverter))]
  public class Obderen4284AdioConfigRegModel : RegisterModelBase
  {
      /// <summary>
      /// The register name is taken from the PMBus command of fvp; a null fvp gives a null name
      /// here instead of throwing on the member access.
      /// </summary>
      public Obderen4284AdioConfigRegModel(FieldValuePair fvp)
          : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
      {
      }


    #region Bit-level field definitions

    /// <summary>
    /// Static and shared by all instances: calcFields replaces this array on every construction,
    /// but the array always holds the same eight FieldDef objects.
    /// </summary>
    private static FieldDef[] _fieldDefs;
    /// <summary>
    /// The four config bits fill the upper nibble, bits 7 to 4, one per ADIO pin; the four output
    /// bits below fill the lower nibble, bits 3 to 0, in the same pin order.
    /// </summary>
    static FieldDef fieldAdio4Config;
    static FieldDef fieldAdio3Config;
    static FieldDef fieldAdio2Config;
    static FieldDef fieldAdio1Config;
    static FieldDef fieldAdio4Out;
    static FieldDef fieldAdio3Out;
    static FieldDef fieldAdio2Out;
    static FieldDef fieldAdio1Out;
    #endregion

    #region Property Definition Section

    override public UInt64 VerificationMask
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // 0xFF spans exactly the eight bits defined here, bits 7 through 0, and nothing above
        // them.
        return 0xFF;
      }
    }

    /******************* Data Property (bit-level support) ************************/

    [PropertyValueDisplayedAs("(1'b 1) General Purpose/ADC Input", "(1'b 0) General Purpose Output"), SortedProperty(1), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox")]
    public Boolean ADIO4_CONFIG
    {
      // Touches bit 7 only; true means bit set, which the display text labels as input, and false
      // labels it as output.
      get { return fieldAdio4Config.GetValueAsBool(dataValue); }
      set { fieldAdio4Config.SetValueAsBool(dataValue, value); }
    }


    [SortedProperty(2), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox"), PropertyValueDisplayedAs("(1'b 1) General Purpose/ADC Input", "(1'b 0) General Purpose Output")]
    public Boolean ADIO3_CONFIG
    {
      get { return fieldAdio3Config.GetValueAsBool(dataValue); }
      set { fieldAdio3Config.SetValueAsBool(dataValue, value); }
    }


    [SortedProperty(3), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs("(1'b 1) General Purpose/ADC Input", "(1'b 0) General Purpose Output")]
    public Boolean ADIO2_CONFIG
    {
      get { return fieldAdio2Config.GetValueAsBool(dataValue); }
      set { fieldAdio2Config.SetValueAsBool(dataValue, value); }
    }

    [SortedProperty(4), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs("(1'b 1) General Purpose/ADC Input", "(1'b 0) General Purpose Output"), PropertyFeel("checkbox")]
    public Boolean ADIO1_CONFIG
    {
      get { return fieldAdio1Config.GetValueAsBool(dataValue); }
      set { fieldAdio1Config.SetValueAsBool(dataValue, value); }
    }

    [SortedProperty(5), PropertyFeel("checkbox"), PropertyValueDisplayedAs("(1'b 1) ADIO4 High when configured as GPO", "(1'b 0) ADIO4 Low when configured as GPO"), PropertyLook(typeof(PropertyCheckboxLook))]
    public Boolean ADIO4_OUT
    {
      // Per the display text, an output bit sets the pin's level only while the matching config
      // bit is 0, so the pin is an output.
      get { return fieldAdio4Out.GetValueAsBool(dataValue); }
      set { fieldAdio4Out.SetValueAsBool(dataValue, value); }
    }

    [SortedProperty(6), PropertyFeel("checkbox"), PropertyValueDisplayedAs("(1'b 1) ADIO3 High when configured as GPO", "(1'b 0) ADIO3 Low when configured as GPO"), PropertyLook(typeof(PropertyCheckboxLook))]
    public Boolean ADIO3
    {
      get { return fieldAdio3Out.GetValueAsBool(dataValue); }
      set { fieldAdio3Out.SetValueAsBool(dataValue, value); }
    }


    [SortedProperty(7), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs("(1'b 1) ADIO2 High when configured as GPO", "(1'b 0) ADIO2 Low when configured as GPO")]
    public Boolean ADIO2
    {
      get { return fieldAdio2Out.GetValueAsBool(dataValue); }
      set { fieldAdio2Out.SetValueAsBool(dataValue, value); }
    }

    [SortedProperty(8), PropertyFeel("checkbox"), PropertyValueDisplayedAs("(1'b 1) ADIO1 High when configured as GPO", "(1'b 0) ADIO1 Low when configured as GPO"), PropertyLook(typeof(PropertyCheckboxLook))]
    public Boolean ADIO1
    {
      get { return fieldAdio1Out.GetValueAsBool(dataValue); }
      set { fieldAdio1Out.SetValueAsBool(dataValue, value); }
    }

    #region Parsing and simple description

    // "Human-readable" simple text string, possibly multi-line...
    override public string ValueString
    {
      get
      {
        // Masks to the low byte before formatting; for example, with ADIO4_CONFIG and ADIO1 set,
        // bits 7 and 0 give 0x81, shown as "81b".
        return string.Format("{0:X2}b", UShortVal & 0xFF);
      }

    }

    #endregion
    #endregion Property Definition Section

    #region Constructor Section
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static FieldDef[] calcFields()
    {
      // The static fields are already assigned when this runs from the constructor's base call;
      // the array lists bit 7 down to bit 0.
      _fieldDefs = new FieldDef[]{
                fieldAdio4Config,
                fieldAdio3Config,
                fieldAdio2Config,
                fieldAdio1Config,
                fieldAdio4Out,
                fieldAdio3Out,
                fieldAdio2Out,
                fieldAdio1Out
            };
      return _fieldDefs;
    }

    static Obderen4284AdioConfigRegModel()
    {
      // The first argument is the bit position and the second is the width: one bit each, from 7
      // down to 0, with no gaps or overlaps.
      fieldAdio4Config = new FieldDef(7, 1);
      fieldAdio3Config = new FieldDef(6, 1);
      fieldAdio2Config = new FieldDef(5, 1);
      fieldAdio1Config = new FieldDef(4, 1);
      fieldAdio4Out = new FieldDef(3, 1);
      fieldAdio3Out = new FieldDef(2, 1);
      fieldAdio2Out = new FieldDef(1, 1);
      fieldAdio1Out = new FieldDef(0, 1);
    }
    #endregion
  }
}
