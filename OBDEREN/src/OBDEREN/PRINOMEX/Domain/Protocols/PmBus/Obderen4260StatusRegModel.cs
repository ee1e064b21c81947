/*
 * Models the device's one-byte status register in a property grid as eight read-only checkbox
 * flags. Its static constructor creates one FieldDef for each bit from 7 through 0 before any
 * instance is built. Each instance constructor then passes the array from calcFields to
 * RegisterModelBase. Every property reads or writes the inherited dataValue through its own
 * FieldDef.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;
  using global::System.Collections.Generic;
  using global::System.ComponentModel;
  using global::System.Runtime.CompilerServices;
  using VisualHint.SmartPropertyGrid;


  /// <summary>
  /// Eight single-bit status flags covering the whole byte. Bits 5 to 0 sit at the same positions
  /// as the flags in Obderen4260FaultRegModel. Here their texts describe the present state, while
  /// the fault register's texts say the event occurred.
  /// </summary>
  [TypeConverter(typeof(HexFieldsByteRegConverter))]
  public class Obderen4260StatusRegModel : RegisterModelBase
  {
      /// <summary>
      /// A null pair gives the base a null name. Otherwise the name is taken from the pair's PMBus
      /// command, and the field array is passed in either case.
      /// </summary>
      public Obderen4260StatusRegModel(FieldValuePair fvp)
          : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
      {
      }

    /// <summary>
    /// Every instance shares this array, and each new instance overwrites it when calcFields runs.
    /// </summary>
    static FieldDef[] _fieldDefs;

    /// <summary>
    /// Only the bit 7 and bit 6 definitions go into the array handed to the base. Bits 5 to 0 are
    /// reached only through their properties' own FieldDefs, which the fault register model defines
    /// again at the same positions.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static FieldDef[] calcFields()
    {
      _fieldDefs = new FieldDef[]
      {
        fieldOnStatus,
        fieldGpioStatus
      };

      return _fieldDefs;
    }

    static FieldDef fieldOnStatus, fieldGpioStatus,
    fieldFetShortPresent, fieldEnPinStatus, 
    fieldPowerBad, fieldOCCooldownStatus,
    fieldUVStatus, fieldOVStatus;

    /// <summary>
    /// Each FieldDef is one bit wide, at positions 7 down to 0, so the eight flags cover the whole
    /// byte with no overlap. This must run before calcFields, or the array would hold nulls. The
    /// language guarantees that order by running a static constructor before the first instance
    /// constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static Obderen4260StatusRegModel()
    {
      fieldOnStatus               = new FieldDef(7, 1);
      fieldGpioStatus             = new FieldDef(6, 1);
      fieldFetShortPresent        = new FieldDef(5, 1);
      fieldEnPinStatus            = new FieldDef(4, 1);
      fieldPowerBad               = new FieldDef(3, 1);
      fieldOCCooldownStatus       = new FieldDef(2, 1);
      fieldUVStatus               = new FieldDef(1, 1);
      fieldOVStatus               = new FieldDef(0, 1);
    }

    /// <summary>
    /// This is the same mask as in the fault register model. It spans 16 bits, although the flags
    /// occupy only the low eight.
    /// </summary>
    public override ulong VerificationMask { get => 0xffff; }

    public override List<string> ExtraLtProdFields => new List<string> { "Name" };

    #region bit getters/setters
    /// <summary>
    /// FET_ON and GPIO_PIN share sort key 2. The lower six flags use keys 4 to 9 in bit order,
    /// matching the fault register model.
    /// </summary>
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyDisable]
    [SortedProperty(2)]
    [PropertyValueDisplayedAs(
      "(1'b 1) MOSFETs commanded to turn on",
      "(1'b 0) MOSFETs NOT commanded to turn on")]
    public bool FET_ON
    {
      get => fieldOnStatus.GetValueAsBool(dataValue);
      set => fieldOnStatus.SetValueAsBool(dataValue, value);
    }

    [PropertyDisable]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [SortedProperty(2)]
    [PropertyValueDisplayedAs(
      "(1'b 1) GPIO pin is high",
      "(1'b 0) GPIo pin is low")]
    public bool GPIO_PIN
    {
      get => fieldGpioStatus.GetValueAsBool(dataValue);
      set => fieldGpioStatus.SetValueAsBool(dataValue, value);
    }

    [PropertyDisable]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [SortedProperty(4)]
    [PropertyValueDisplayedAs("(1'b 1) ADCs have detected a shorted MOSFET",
      "(1'b 0) OK")]
    public bool FET_SHORT_PRESENT
    {
      get => fieldFetShortPresent.GetValueAsBool(dataValue);
      set => fieldFetShortPresent.SetValueAsBool(dataValue, value);
    }

    /// <summary>
    /// The enable pin is active low here: a set bit means the pin is low and the part is enabled.
    /// </summary>
    [PropertyDisable]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs(
      "(1'b 1) ENB pin is low (enabled)",
      "(1'b 0) ENB pin is high (disabled)")]
    [SortedProperty(5)]
    public bool ENB_PIN
    {
      get => fieldEnPinStatus.GetValueAsBool(dataValue);
      set => fieldEnPinStatus.SetValueAsBool(dataValue, value);
    }

    [PropertyDisable]
    [SortedProperty(6)]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs(
      "(1'b 1) Power is BAD",
      "(1'b 0) Power is Good")]
    public bool POWER_BAD
    {
      get => fieldPowerBad.GetValueAsBool(dataValue);
      set => fieldPowerBad.SetValueAsBool(dataValue, value);
    }

    /// <summary>
    /// A set bit 2 means a cooldown is still under way. In the fault register, the same bit records
    /// that an overcurrent fault occurred.
    /// </summary>
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyDisable]
    [SortedProperty(7)]
    [PropertyValueDisplayedAs(
      "(1'b 1) An overcurrent fault has occurred and the part is going through a cool-down cycle.",
      "(1'b 0) OK")]
    public bool OC_COOLDOWN
    {
      get => fieldOCCooldownStatus.GetValueAsBool(dataValue);
      set => fieldOCCooldownStatus.SetValueAsBool(dataValue, value);
    }

    [PropertyDisable]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs(
      "(1'b 1) Input under-voltage ",
      "(1'b 0) OK")]
    [SortedProperty(8)]
    public bool UV_STATUS
    {
      get => fieldUVStatus.GetValueAsBool(dataValue);
      set => fieldUVStatus.SetValueAsBool(dataValue, value);
    }

    [PropertyDisable]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs(
      "(1'b 1) Input is over-voltage",
      "(1'b 0) OK")]
    [SortedProperty(9)]
    public bool OV_STATUS
    {
      get => fieldOVStatus.GetValueAsBool(dataValue);
      set => fieldOVStatus.SetValueAsBool(dataValue, value);
    }
    #endregion bit getters/setters

    /// <summary>
    /// Prints dataValue through its default formatting, in the same way as the fault register
    /// model.
    /// </summary>
    public override string ValueString => string.Format("{0}", dataValue);
  } //Obderen4260StatusRegModel
}
