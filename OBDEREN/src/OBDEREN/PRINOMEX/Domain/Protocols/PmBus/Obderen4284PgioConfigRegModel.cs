/*
 * Presents one 16-bit PMBus register as typed properties for a property grid: four 2-bit PGIO pin
 * modes, four pin output levels, an ADC conversion alert flag and a 3-bit ADC mode. Each property
 * reads or writes its own slice of the base's dataValue through a static FieldDef, converting to
 * an enum or bool on the way. The constructor hands the field list from calcFields to
 * RegisterModelBase, taking the register name from the pair's command.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  [TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen4284PgioConfigRegModel : RegisterModelBase
	{       
		/// <summary>
		/// A null pair is allowed here: the name given to the base becomes null instead of
		/// dereferencing PmbusCommand, and the null pair itself is still forwarded.
		/// </summary>
		public Obderen4284PgioConfigRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

    /// <summary>
    /// Shared by every instance; calcFields overwrites it with an equal array on each construction.
    /// </summary>
    static FieldDef[] _fieldDefs;

    /// <summary>
    /// Read as (top bit, width), these definitions tile the word exactly from bit 15 down to bit 0:
    /// the PGIO4..1 configs at 15-14, 13-12, 11-10 and 9-8, the outputs at bits 7..4, the alert at
    /// bit 3 and the ADC mode at 2-0. Changing one position or width means checking its neighbours.
    /// </summary>
    static FieldDef fieldPgio4Config = new FieldDef(15, 2);
    static FieldDef fieldPgio3Config = new FieldDef(13, 2);
    static FieldDef fieldPgio2Config = new FieldDef(11, 2);
    static FieldDef fieldPgio1Config = new FieldDef(9, 2);
    static FieldDef fieldPgio4Out = new FieldDef(7, 1);
    static FieldDef fieldPgio3Out = new FieldDef(6, 1);
    static FieldDef fieldPgio2Out = new FieldDef(5, 1);
    static FieldDef fieldPgio1Out = new FieldDef(4, 1);
    static FieldDef fieldAdcConvAlert = new FieldDef(3, 1);
    static FieldDef fieldAdc = new FieldDef(2, 3);

    /// <summary>
    /// Ordered from the most significant field down; the base receives this list, so a new field
    /// needs both a FieldDef above and an entry here.
    /// </summary>
    private static FieldDef[] calcFields()
    {
      _fieldDefs = new FieldDef[]
      { 
        fieldPgio4Config, 
        fieldPgio3Config, 
        fieldPgio2Config,
        fieldPgio1Config,
        fieldPgio4Out,
        fieldPgio3Out,
        fieldPgio2Out,
        fieldPgio1Out,
        fieldAdcConvAlert,
        fieldAdc
      };
      return _fieldDefs;
    }

    /// <summary>
    /// Enum values are the raw 2-bit codes stored in the field, so each number must match its code;
    /// the attribute text is the label for that choice.
    /// </summary>
    public enum ePgio4Config
    {
      [PropertyValueDisplayedAs("(2'b 00) EXT_FAULTIN#")]
      ExtFaultInB = 0x00,
      [PropertyValueDisplayedAs("(2'b 01) EXT_FAULTIN")]
      ExtFaultIn = 0x01,
      [PropertyValueDisplayedAs("(2'b 10) General Purpose Output")]
      Gpo = 0x02,
      [PropertyValueDisplayedAs("(2'b 11) General Purpose Input")]
      Gpi = 0x03
    }
    
    public enum ePgio3Config
    {
      [PropertyValueDisplayedAs("(2'b 00) PGI#")]
      PgiB = 0x00,
      [PropertyValueDisplayedAs("(2'b 01) PGI")]
      Pgi = 0x01,
      [PropertyValueDisplayedAs("(2'b 10) General Purpose Output")]
      Gpo = 0x02,
      [PropertyValueDisplayedAs("(2'b 11) General Purpose Input")]
      Gpi = 0x03
    }
    
    public enum ePgio2Config
    {
      [PropertyValueDisplayedAs("(2'b 00) Power Good 2#")]
      Pgood2 = 0x00,
      [PropertyValueDisplayedAs("(2'b 01) Power Good 2")]
      Pgood2B = 0x01,
      [PropertyValueDisplayedAs("(2'b 10) General Purpose Output/Switch FET Control in Mode 2")]
      GpoSwitchFet = 0x02,
      [PropertyValueDisplayedAs("(2'b 11) General Purpose Input")]
      Gpi = 0x03
    }
    
    public enum ePgio1Config
    {
      [PropertyValueDisplayedAs("(2'b 00) Power Good 1#")]
      Pgood1 = 0x00,
      [PropertyValueDisplayedAs("(2'b 01) Power Good 1")]
      Pgood1B = 0x01,
      [PropertyValueDisplayedAs("(2'b 10) General Purpose Output")]
      Gpo = 0x02,
      [PropertyValueDisplayedAs("(2'b 11) General Purpose Input")]
      Gpi = 0x03
    }
    
    /// <summary>
    /// The FieldDef extracts or replaces just its bits of dataValue, and the enum converts directly
    /// to and from the 2-bit code.
    /// </summary>
    [SortedProperty(1)]
    [PropertyFeel("radiobutton")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    public ePgio4Config PGIO4_CONFIG
    {
      get { return fieldPgio4Config.GetValueAsEnum<ePgio4Config>(dataValue); }
      set { fieldPgio4Config.SetValueAsEnum(dataValue, value); }
    }
    
    [SortedProperty(2)]
    [PropertyFeel("radiobutton")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    public ePgio3Config PGIO3_CONFIG
    {
      get { return fieldPgio3Config.GetValueAsEnum<ePgio3Config>(dataValue); }
      set { fieldPgio3Config.SetValueAsEnum(dataValue, value); }
    }
    
    [SortedProperty(3)]
    [PropertyFeel("radiobutton")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    public ePgio2Config PGIO2_CONFIG
    {
      get { return fieldPgio2Config.GetValueAsEnum<ePgio2Config>(dataValue); }
      set { fieldPgio2Config.SetValueAsEnum(dataValue, value); }
    }
    
    [SortedProperty(4)]
    [PropertyFeel("radiobutton")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    public ePgio1Config PGIO1_CONFIG
    {
      get { return fieldPgio1Config.GetValueAsEnum<ePgio1Config>(dataValue); }
      set { fieldPgio1Config.SetValueAsEnum(dataValue, value); }
    }
    
    /// <summary>
    /// The first caption belongs to true (bit 1) and the second to false (bit 0).
    /// </summary>
    [SortedProperty(5)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs("(1'b 1) PGIO4 High when configured as GPO", "(1'b 0) PGIO4 Low when configured as GPO")]
    public bool PGIO4
    {
      get { return fieldPgio4Out.GetValueAsBool(dataValue); }
      set { fieldPgio4Out.SetValueAsBool(dataValue, value); }
    }
    
    [SortedProperty(6)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs("(1'b 1) PGIO3 High when configured as GPO", "(1'b 0) PGIO3 Low when configured as GPO")]
    public bool PGIO3
    {
      get { return fieldPgio3Out.GetValueAsBool(dataValue); }
      set { fieldPgio3Out.SetValueAsBool(dataValue, value); }
    }
    
    [SortedProperty(7)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs("(1'b 1) PGIO2 High when configured as GPO", "(1'b 0) PGIO2 Low when configured as GPO")]
    public bool PGIO2
    {
      get { return fieldPgio2Out.GetValueAsBool(dataValue); }
      set { fieldPgio2Out.SetValueAsBool(dataValue, value); }
    }
    
    [SortedProperty(8)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs("(1'b 1) PGIO1 High when configured as GPO", "(1'b 0) PGIO1 Low when configured as GPO")]
    public bool PGIO1
    {
      get { return fieldPgio1Out.GetValueAsBool(dataValue); }
      set { fieldPgio1Out.SetValueAsBool(dataValue, value); }
    }
    
    /// <summary>
    /// Sort key 10 places this after the four output bits; true writes 1 into the field's single
    /// bit.
    /// </summary>
    [SortedProperty(10)]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]    
    [PropertyValueDisplayedAs("(1'b 1) Enable Alert when ADC Finishes Conversion", "(1'b 0) Do not affect ALERT after Conversion")]
    public bool ADC_CONV_ALERT
    {
      get { return fieldAdcConvAlert.GetValueAsBool(dataValue); }
      set { fieldAdcConvAlert.SetValueAsBool(dataValue, value); }
    }
    
    
    /// <summary>
    /// Codes for the 3-bit ADC field: even codes 0, 2, 4 and 6 select 8, 10, 12 and 14 bits, and
    /// code 1 stands for the 16-bit mode, whose label covers any code with the low bit set.
    /// </summary>
    public enum eAdcConfig
    {      
      [PropertyValueDisplayedAs("(3'b 000) 8-bit, 996 Hz")]
      Bit8Hz996 = 0x00,
      [PropertyValueDisplayedAs("(3'b 010) 10-bit, 125 Hz")]
      Bit10Hz125 = 0x02,
      [PropertyValueDisplayedAs("(3'b 100) 12-bit, 15.6 Hz")]
      Bit12Hz15p6 = 0x04,
      [PropertyValueDisplayedAs("(3'b 110) 14-bit 3.91 Hz")]
      Bit14Hz3p91 = 0x06,
      [PropertyValueDisplayedAs("(3'b xx1) 16-bit 0.997 Hz")]
      Bit16Hz0p997 = 0x01
    }

    [SortedProperty(11)]
    [PropertyFeel("radiobutton")]
    [PropertyLook(typeof(PropertyRadioButtonLook))]
    public eAdcConfig ADC
    {
      get { return fieldAdc.GetValueAsEnum<eAdcConfig>(dataValue); }
      set { fieldAdc.SetValueAsEnum(dataValue, value); }
    }
    
    
    /// <summary>
    /// The mask covers all 16 bits of the word.
    /// </summary>
    public override ulong VerificationMask
    {
      get { return 0xffff;}
    }

    /// <summary>
    /// No summary text is built; formatting an empty format string yields an empty string.
    /// </summary>
    public override string ValueString
    {
      get { return String.Format("");}
    }
  }
}
