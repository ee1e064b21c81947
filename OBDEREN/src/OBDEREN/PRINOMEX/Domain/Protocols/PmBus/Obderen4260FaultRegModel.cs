/*
 * Presents a one-byte fault register in a property grid as six read-only checkbox properties, one
 * for each bit from 5 down to 0. The static constructor builds one shared FieldDef per bit before
 * any instance exists. Because of that, when an instance constructor calls calcFields in its base
 * initializer, the array it hands to RegisterModelBase already holds defined fields. Each property
 * getter and setter then reads or writes its own bit of the inherited dataValue through that bit's
 * FieldDef.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;
  using global::System.Collections.Generic;
  using global::System.ComponentModel;
  using global::System.Runtime.CompilerServices;
  using VisualHint.SmartPropertyGrid;


  [TypeConverter(typeof(HexFieldsByteRegConverter))]
  public class Obderen4260FaultRegModel : RegisterModelBase
  {
      /// <summary>
      /// A null pair gives the base a null name but still passes the field array. Otherwise the
      /// register name comes from the pair's PMBus command.
      /// </summary>
      public Obderen4260FaultRegModel(FieldValuePair fvp)
          : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
      {
      }

    /// <summary>
    /// Every instance shares this array, and it is replaced with a fresh one each time a model is
    /// constructed, because calcFields runs once for each new instance.
    /// </summary>
    static FieldDef[] _fieldDefs;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static FieldDef[] calcFields()
    {
      _fieldDefs = new FieldDef[]
      {
        fieldFetShortPresent,
        fieldEnPinStatus,
        fieldPowerBad,
        fieldOCCooldownStatus,
        fieldUVStatus,
        fieldOVStatus
      };

      return _fieldDefs;
    }
 
    /// <summary>
    /// These are the same bit positions as the matching flags in Obderen4260StatusRegModel, which
    /// also defines bits 7 and 6.
    /// </summary>
    static FieldDef fieldFetShortPresent, fieldEnPinStatus, fieldPowerBad, fieldOCCooldownStatus, fieldUVStatus, fieldOVStatus;

    /// <summary>
    /// This runs before the first instance constructor, which is what keeps calcFields from
    /// collecting null entries. Each FieldDef takes a bit position and a one-bit width, so the FET
    /// short flag is bit 5 and the overvoltage flag is bit 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static Obderen4260FaultRegModel()
    {
      fieldFetShortPresent    = new FieldDef(5, 1);
      fieldEnPinStatus        = new FieldDef(4, 1);
      fieldPowerBad           = new FieldDef(3, 1);
      fieldOCCooldownStatus   = new FieldDef(2, 1);
      fieldUVStatus           = new FieldDef(1, 1);
      fieldOVStatus           = new FieldDef(0, 1);
    }
    
    /// <summary>
    /// This is the same mask the status register model uses. It spans 16 bits, although the six
    /// flags here use only bits 5 to 0.
    /// </summary>
    public override ulong VerificationMask { get => 0xffff; }

    /// <summary>
    /// A new list is built on every read, so a caller that changes it affects neither other callers
    /// nor other instances.
    /// </summary>
    public override List<string> ExtraLtProdFields => new List<string> { "Name" };

    #region bit getters/setters
    /// <summary>
    /// Sort keys 4 to 9 follow the bits from 5 down to 0. The status register model gives its
    /// matching flags the same keys, so both grids list the shared bits in one order. The first
    /// display text applies when the bit is 1 and the second when it is 0.
    /// </summary>
    [SortedProperty(4)]
    [PropertyDisable]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs(
      "(1'b 1) Potential FET Short was Detected When Measured Current Sense Voltage Exceeded 2mV",
      "(1'b 0) OK")]
    public bool FET_SHORT_OCCURRED
    {
      get => fieldFetShortPresent.GetValueAsBool(dataValue);
      set => fieldFetShortPresent.SetValueAsBool(dataValue, value);
    }

    [SortedProperty(5)]
    [PropertyDisable]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeelAttribute("checkbox")]
    [PropertyValueDisplayedAs(
      "(1'b 1) ENB changed state",
      "(1'b 0) ENB unchanged")]
    public bool ENB_STATE_CHANGE
    {
      get => fieldEnPinStatus.GetValueAsBool(dataValue);
      set => fieldEnPinStatus.SetValueAsBool(dataValue, value);
    }

    [SortedProperty(6)]
    [PropertyDisable]
    [PropertyValueDisplayedAs(
      "(1'b 1) Power was Bad When FB Went Low, while " +
      " Gate-to-Source was High",
      "(1'b 0) OK")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    public bool POWER_BAD_FAULT_OCCURRED
    {
      get => fieldPowerBad.GetValueAsBool(dataValue);
      set => fieldPowerBad.SetValueAsBool(dataValue, value);
    }

    [SortedProperty(7)]
    [PropertyDisable]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs(
      "(1'b 1) An overcurrent fault occurred",
      "(1'b 0) OK")]
    public bool OC_FAULT_OCCURRED
    {
      get => fieldOCCooldownStatus.GetValueAsBool(dataValue);
      set => fieldOCCooldownStatus.SetValueAsBool(dataValue, value);
    }

    [SortedProperty(8)]
    [PropertyDisable]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs(
      "(1'b 1) Input Undervoltage Fault Occurred",
      "(1'b 0) OK")]
    public bool UV_FAULT_OCCURRED
    {
      get => fieldUVStatus.GetValueAsBool(dataValue);
      set => fieldUVStatus.SetValueAsBool(dataValue, value);
    }

    [SortedProperty(9)]
    [PropertyDisable]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs(
      "(1'b 1) Input overvoltage fault occurred",
      "(1'b 0) OK")]
    public bool OV_FAULT_OCCURRED
    {
      get => fieldOVStatus.GetValueAsBool(dataValue);
      set => fieldOVStatus.SetValueAsBool(dataValue, value);
    }
    #endregion bit getters/setters

    /// <summary>
    /// The raw register value is shown through the default formatting of dataValue, not as a list
    /// of flags.
    /// </summary>
    public override string ValueString => string.Format("{0}", dataValue);
  } //Obderen4260FaultRegModel
}
