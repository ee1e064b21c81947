/*
 * Models a PmBus chip with seven registers and shows each one as a property-grid property.
 * BuildModelFromBag binds the bag, then createRegisters builds every register object from the
 * field-value pair that getPmbusFieldValuePair returns for its command. It also fills the
 * _registers array. ConnectToPropBag rebinds to a different bag, clears the built flag and the
 * category map, and rebuilds. GetRegCategory lazily builds a map from register instance to
 * category name. The config and control register classes below split the register's dataValue into
 * bit fields described by static FieldDef entries, shown as enums or checkboxes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  public class Obderen9899ChipModel : ChipModel
  {
    /// <summary>
    /// Guards createRegisters so doCreateRegisters runs once per bag; ConnectToPropBag clears it to
    /// force a rebuild.
    /// </summary>
    private bool _createdRegisters = false;
    /// <summary>
    /// Null until createRegisters runs; afterwards it holds status, control, config, inertia,
    /// ripple alert threshold, ripple and the special ID, in that order.
    /// </summary>
    protected RegisterModelBase[] _registers;


    #region registers
    /// <summary>
    /// Each register object is created once per bag. The property setters below copy UShortVal into
    /// these existing instances instead of replacing them, so _registers and the category map keep
    /// referring to the objects the grid edits.
    /// </summary>
    protected Obderen9899StatusRegModel _status;
    protected Obderen9899ControlRegModel _control;
    protected Obderen9899ConfigRegModel _config;
    protected Obderen9899InertiaRegModel _inertia;
    protected ObdeRen9899RippleAlertThresholdRegModel _rippleAlertThreshold;
    protected Obderen9899RippleRegModel _ripple;
    protected HexWordRegModel _mfrSpecialID;
    #endregion registers


    #region constructor
    /// <summary>
    /// Only binds the bag, so the register fields stay null here; BuildModelFromBag calls
    /// createRegisters right after this constructor.
    /// </summary>
    protected Obderen9899ChipModel(PagePropertyBag bag)
    {
      setChipBag(bag);
    }

    /// <summary>
    /// Leaves both the bag and the registers unset; a later ConnectToPropBag with a different bag
    /// builds them.
    /// </summary>
    protected Obderen9899ChipModel()
    {
    }
    #endregion //constructor



    #region mapped registers
    //* STATUS directly
    [Category("Status")]
    [SortedProperty(1)]
    [PmBusStatus()]
    [PmBusReadOnly()]
    public Obderen9899StatusRegModel STATUS { get { return _status; } set { _status.UShortVal = value.UShortVal; } }




    //* CONTROL directly
    [Category("General Configuration Registers")]
    [SortedProperty(1)]


    public Obderen9899ControlRegModel CONTROL { get { return _control; } set { _control.UShortVal = value.UShortVal; } }
    [Category("General Configuration Registers")]
    [SortedProperty(1)]
    public Obderen9899ConfigRegModel CONFIG { get { return _config; } set { _config.UShortVal = value.UShortVal; } }
    /// <summary>
    /// INERTIA and RIPPLE_ALT share sort order 3, and their setters copy only the 16-bit word into
    /// the existing objects.
    /// </summary>
    [Category("General Configuration Registers")]
    [SortedProperty(3)]
    public Obderen9899InertiaRegModel INERTIA { get { return _inertia; } set { _inertia.UShortVal = value.UShortVal; } }
    [Category("General Configuration Registers")]
    [SortedProperty(3)]
    public ObdeRen9899RippleAlertThresholdRegModel RIPPLE_ALT { get { return _rippleAlertThreshold; } set { _rippleAlertThreshold.UShortVal = value.UShortVal; } }
    /// <summary>
    /// RIPPLE sits under telemetry and carries the status and read-only markers, the same as
    /// STATUS.
    /// </summary>
    [Category("Telemetry -- General")]
    [SortedProperty(3)]
    [PmBusStatus()]
    [PmBusReadOnly()]
    public Obderen9899RippleRegModel RIPPLE { get { return _ripple; } set { _ripple.UShortVal = value.UShortVal; } }

    /// <summary>
    /// The special ID register is modelled as a plain hex word with no decoded fields.
    /// </summary>
    [Category("Identification/Information")]
    [SortedProperty(3)]
    public HexWordRegModel MFR_SPECIAL_ID_OBDEREN { get { return _mfrSpecialID; } set { _mfrSpecialID.UShortVal = value.UShortVal; } }

    #endregion // registers



    /// <summary>
    /// Returns null until createRegisters has run for the current bag.
    /// </summary>
    public override RegisterModelBase[] Registers { get { return _registers; } }

    /// <summary>
    /// Constructs with the bag and then builds the registers, so the returned model already has a
    /// filled Registers array.
    /// </summary>
    public static Obderen9899ChipModel BuildModelFromBag(PagePropertyBag bag)
    {
      var newModel = new Obderen9899ChipModel(bag);
      newModel.createRegisters();
      return newModel;
    }

    #region register category
    /// <summary>
    /// Keyed by the register object itself; null until the first GetRegCategory, and reset to null
    /// by ConnectToPropBag.
    /// </summary>
    protected Dictionary<RegisterModelBase, string> _registerCategories;
    public override string GetRegCategory(RegisterModelBase model)
    {
      // Builds the map on first use. The Dictionary indexer throws KeyNotFoundException for a
      // register that is not one of this model's current instances, such as one kept from before a
      // rebind.
      createCategories();
      return _registerCategories[model];
    }
    #endregion // register Category

    /// <summary>
    /// Does nothing when the same bag is passed again. Otherwise it replaces every register object,
    /// so instances obtained earlier no longer appear in Registers or in the map.
    /// </summary>
    public override void ConnectToPropBag(PagePropertyBag bag)
    {
      if (GetChipBag != bag)
      {
        setChipBag(bag);
        _createdRegisters = false;
        _registerCategories = null;
        createRegisters();
      }
    }
    /// <summary>
    /// Runs after the base entries are added, so an override can map registers that a subclass adds
    /// in doCreateRegisters; adding a key that is already present makes Dictionary.Add throw
    /// ArgumentException.
    /// </summary>
    protected virtual void doAppendCategories()
    {
    }

    /// <summary>
    /// Idempotent: repeat calls return at once until the flag is cleared.
    /// </summary>
    protected void createRegisters()
    {
      if (_createdRegisters)
        return;
      doCreateRegisters();
      // The flag is set only after doCreateRegisters returns, so if it throws, the next call tries
      // again.
      _createdRegisters = true;
    }
    /// <summary>
    /// An override that adds registers must also set _registers, because Registers returns only
    /// this array.
    /// </summary>
    protected virtual void doCreateRegisters()
    {
      _status = new Obderen9899StatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.STATUS_OBDEREN9899));
      _config = new Obderen9899ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.CONFIG_OBDEREN9899));
      _control = new Obderen9899ControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.CONTROL_OBDEREN9899));
      _inertia = new Obderen9899InertiaRegModel(getPmbusFieldValuePair(CltPmbusCommand.INERTIA_OBDEREN9899));
      _rippleAlertThreshold = new ObdeRen9899RippleAlertThresholdRegModel(getPmbusFieldValuePair(CltPmbusCommand.RIPPLE_ALT_OBDEREN9899));
      _ripple = new Obderen9899RippleRegModel(getPmbusFieldValuePair(CltPmbusCommand.RIPPLE_OBDEREN9899));
      _mfrSpecialID = new HexWordRegModel(getPmbusFieldValuePair(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN));

      // The array puts control before config, although the fields are created in the other order.
      _registers = new RegisterModelBase[] {_status, _control, _config, _inertia, _rippleAlertThreshold, _ripple, _mfrSpecialID};
    }

    #region private helpers
    /// <summary>
    /// Passes the command's direct-format coefficients M, B, R and the two's-complement flag to
    /// CltDirectModeConverter, and returns its floating-point value for the raw word.
    /// </summary>
    private double directConvert(ushort val, CltPmbusCommand.DirectCoefficients coef)
    {
      return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
    }

    /// <summary>
    /// createRegisters must run first. Otherwise the register fields are null and Dictionary.Add
    /// throws on a null key. The map is built once per bag, on first call.
    /// </summary>
    private void createCategories()
    {
      createRegisters();
      if (_registerCategories == null)
      {
        _registerCategories = new Dictionary<RegisterModelBase, string>();

        // These names come only from this map and are separate from the Category attributes on the
        // properties. For example, CONTROL appears under General Configuration Registers in the
        // grid but maps to Status here.
        _registerCategories.Add(_status, "Status");
        _registerCategories.Add(_control, "Status");
        _registerCategories.Add(_config, "Status");
        _registerCategories.Add(_inertia, "Status");
        _registerCategories.Add(_rippleAlertThreshold, "Status");
        _registerCategories.Add(_ripple, "Telemetry -- General");
        _registerCategories.Add(_mfrSpecialID, "Identification/Information");

        // Only runs on the pass that creates the map, so subclass categories are added once per
        // bag.
        doAppendCategories();
      }
    }
    #endregion // private helpers

  }

  #region register definitions
  //-----------------------------------------------------------------------------
  [TypeConverter(typeof(HexFieldsRegConverter))]
  public class Obderen9899ConfigRegModel : RegisterModelBase
  {
      /// <summary>
      /// A null pair gives a null name. calcFields runs on every construction and assigns a fresh
      /// array to the static _fieldDefs, which all instances share.
      /// </summary>
      public Obderen9899ConfigRegModel(FieldValuePair fvp)
          : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
      {
      }


    #region enums for fields
    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Prescaler -- Rounding.
    /// </summary>
    public enum ePrescaleMode
    {
      /// <summary>
      /// If the first FieldDef argument is the field's top bit, the four 2-bit fields tile bits
      /// 7..0. For example, dataValue 0x9B (1001 1011) reads as prescale 10 (Prescaler_Lower),
      /// clock 01 (50MHz), slicing 10 (75%) and gain 11 (reserved).
      /// </summary>
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 00) Prescaler Disbled.  Read 16-bit Counters")]
      Prescaler_Disabled = 0,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 01) Prescaler Enabled.  Read Higher 16-bits")]
      Prescaler_Higher = 1,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 10) Prescaler Enabled.  Read Lower 16-bits")]
      Prescaler_Lower = 2,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 11) Prescaler Enabled.  Read Higher 16-bits w/ 2 LSb pseudo-rounding")]
      Prescaler_PseudoRounding = 3,
    }
    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    /// <summary>
    /// ADC Clock rate
    /// </summary>
    public enum eAdcClockSelect
    {
      /// <summary>
      /// The enum value is the raw 2-bit code, and its display string repeats the code in front of
      /// the clock rate.
      /// </summary>
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 00) 100MHz")]
      ADC_CLOCK_100MHZ = 0,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 01) 50MHz")]
      ADC_CLOCK_50MHZ = 1,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 10) 25MHz")]
      ADC_CLOCK_25MHZ = 2,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 11) 12.25MHz")]
      ADC_CLOCK_12p25MHZ = 3,
    }
    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Slicing Level (noise threshold).
    /// </summary>
    public enum eSlicingLevel
    {
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 00) No Slicing")]
      SLICING_NONE = 0,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 01) Slice at 50%")]
      SLICING_50 = 1,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 10) Slice at 75%")]
      SLICING_75 = 2,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 11) Slice at 75% on [1..62], No Slicing on [0],[63]")]
      SLICING_75_and_none = 3,
    }
    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Noise ADC Gain (scaling).
    /// </summary>
    public enum eGainSelect
    {
      /// <summary>
      /// Each gain step doubles both the range and the LSB, from 62mV/1mV to 248mV/4mV; code 3 is
      /// marked reserved.
      /// </summary>
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 00) Range=62mV, LSB=1mV")]
      SLICING_NONE = 0,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 01) Range=124mV, LSB=2mV")]
      SLICING_50 = 1,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 10) Range=248mV, LSB=4mV")]
      SLICING_75 = 2,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(2'b 11) Reserved")]
      SLICING_RESERVED = 3,
    }
    //-----------------------------------------------------------------------------
    #endregion




    #region fields
    #region fields Defs
    private static FieldDef fieldPrescaleMode = new FieldDef(7, 2);
    private static FieldDef fieldAdcClockSelect = new FieldDef(5, 2);
    private static FieldDef fieldSlicingLevelSelect = new FieldDef(3, 2);
    private static FieldDef fieldGainSelect = new FieldDef(1, 2);
    #endregion // Field Defs
    #endregion //fields


    #region visible properties
    /// <summary>
    /// Each getter decodes its field from dataValue, and each setter writes it back into dataValue
    /// through the same FieldDef.
    /// </summary>
    [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [SortedProperty(1)]

    public ePrescaleMode PRESCALE_MODE { get { return fieldPrescaleMode.GetValueAsEnum<ePrescaleMode>(dataValue); } set { fieldPrescaleMode.SetValueAsEnum<ePrescaleMode>(dataValue, value); } }

    [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [SortedProperty(2)]
    public eAdcClockSelect ADC_CLOCK_SELECT { get { return fieldAdcClockSelect.GetValueAsEnum<eAdcClockSelect>(dataValue); } set { fieldAdcClockSelect.SetValueAsEnum<eAdcClockSelect>(dataValue, value); } }
    [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [SortedProperty(3)]
    public eSlicingLevel SLICING_LEVEL { get { return fieldSlicingLevelSelect.GetValueAsEnum<eSlicingLevel>(dataValue); } set { fieldSlicingLevelSelect.SetValueAsEnum<eSlicingLevel>(dataValue, value); } }

    [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [SortedProperty(4)]
    public eGainSelect GAIN_SELECT { get { return fieldGainSelect.GetValueAsEnum<eGainSelect>(dataValue); } set { fieldGainSelect.SetValueAsEnum<eGainSelect>(dataValue, value); } }

    /// <summary>
    /// Uses the default string form of dataValue rather than the decoded fields.
    /// </summary>
    public override string ValueString { get { return string.Format("{0}", dataValue); } }
    #endregion // visible properties



    #region register manipulations
    /// <summary>
    /// Restricts verification to the low byte, which the four config fields fully cover.
    /// </summary>
    override public ulong VerificationMask { get { return 0xffUL; } }
    #endregion // register manipulations

    #region Field Definitions
    /// <summary>
    /// Passed to the base constructor; the array lists the fields from the highest bits to the
    /// lowest.
    /// </summary>
    private static FieldDef[] calcFields()
    {
      _fieldDefs = new FieldDef[] {fieldPrescaleMode, fieldAdcClockSelect, fieldSlicingLevelSelect,
  fieldGainSelect};
      return _fieldDefs;
    }

    /// <summary>
    /// Static, so it holds whichever array the most recent constructor call built.
    /// </summary>
    private static FieldDef[] _fieldDefs;
    #endregion // Field Definitions

  }
  //-----------------------------------------------------------------------------
  [TypeConverter(typeof(HexFieldsRegConverter))]
  public class Obderen9899ControlRegModel : RegisterModelBase
  {
      /// <summary>
      /// Same construction pattern as the config register: a null pair gives a null name, and
      /// calcFields rebuilds the shared static array.
      /// </summary>
      public Obderen9899ControlRegModel(FieldValuePair fvp)
          : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
      {
      }

    #region enums for fields
    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Block Size.
    /// </summary>
    public enum eBlockSize
    {
      /// <summary>
      /// Sixteen codes fill the 4-bit field. Sizes alternate between powers of two and 1.5 times
      /// the previous power, e.g. code 0xA gives 65,536 and code 0xB gives 98,304 (65,536 × 1.5).
      /// </summary>
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h 0) Block Size = 1,024")]
      Size_1024 = 0,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h 1) Block Size = 2,048")]
      Size_2048 = 1,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h 2) Block Size = 4,096")]
      Size_4096 = 2,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h 3) Block Size = 6,144")]
      Size_6144 = 3,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h 4) Block Size = 8,192")]
      Size_8192 = 4,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h 5) Block Size = 12,288")]
      Size_12288 = 5,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h 6) Block Size = 16,384")]
      Size_16384 = 6,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h 7) Block Size = 24,576")]
      Size_24576 = 7,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h 8) Block Size = 32,768")]
      Size_32768 = 8,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h 9) Block Size = 49,152")]
      Size_49152 = 9,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h A) Block Size = 65,536")]
      Size_65536 = 10,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h B) Block Size = 98,304")]
      Size_98304 = 11,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h C) Block Size = 131,072")]
      Size_131072 = 12,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h D) Block Size = 196,608")]
      Size_196608 = 13,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h E) Block Size = 262,144")]
      Size_262144 = 14,
      [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(4'h F) Block Size = 393,216")]
      Size_393216 = 15,

    }
    #endregion




    #region fields
    #region fields

    #region fields Defs
    /// <summary>
    /// Read as top bit and width, these definitions give block size in bits 7..4 and single flags
    /// in bits 3, 2, 1 and 0. For example, 0x86 decodes to block code 8 (32,768), lock off,
    /// blanking override on, run on and alert off.
    /// </summary>
    private static FieldDef fieldBlockSize = new FieldDef(7, 4);
    private static FieldDef fieldLockData = new FieldDef(3, 1);
    private static FieldDef fieldBlankingOverride = new FieldDef(2, 1);
    private static FieldDef fieldRun = new FieldDef(1, 1);
    private static FieldDef fieldEnableAlertPin = new FieldDef(0, 1);
    #endregion
    #endregion fields

    #region get/set
    [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
    [PropertyFeel("radiobutton")]
    [SortedProperty(5)]
    public eBlockSize BLOCK_SIZE { get { return fieldBlockSize.GetValueAsEnum<eBlockSize>(dataValue); } set { fieldBlockSize.SetValueAsEnum<eBlockSize>(dataValue, value); } }
    /// <summary>
    /// Checkbox fields map directly to one bit: true shows the first display string and false the
    /// second.
    /// </summary>
    [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs("(1'b 1) Lock Current Dataset", "(1'b 0) Unlock Data")]
    [SortedProperty(5)]
    public bool LOCK_DATA { get { return fieldLockData.GetValueAsBool(dataValue); } set { fieldLockData.SetValueAsBool(dataValue, value); } }

    [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs("(1'b 1) Disable Blanking Comparator", "(1'b 0) Enable Blanking Comparator")]
    [SortedProperty(6)]
    public bool BLANKING_OVERRIDE { get { return fieldBlankingOverride.GetValueAsBool(dataValue); } set { fieldBlankingOverride.SetValueAsBool(dataValue, value); } }
    [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs("(1'b 1) Run Ripple Monitor Process", "(1'b 0) Stop Ripple Monitor Process")]
    [SortedProperty(7)]
    public bool RUN { get { return fieldRun.GetValueAsBool(dataValue); } set { fieldRun.SetValueAsBool(dataValue, value); } }
    /// <summary>
    /// The alert pin flag occupies the lowest bit of the control byte.
    /// </summary>
    [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [PropertyValueDisplayedAs("(1'b 1) Enable ALERT pin pulldown functionality", "(1'b 0) Keep ALERT pin inactive")]
    [SortedProperty(8)]
    public bool ENABLE_ALERT_PIN { get { return fieldEnableAlertPin.GetValueAsBool(dataValue); } set { fieldEnableAlertPin.SetValueAsBool(dataValue, value); } }

    /// <summary>
    /// Shows the raw dataValue instead of the decoded flags.
    /// </summary>
    public override string ValueString { get { return string.Format("{0}", dataValue); } }
    #endregion // get/set

    #endregion //fields


    #region register manipulations
    /// <summary>
    /// Only the low byte is verified, covering the block size and four flag bits.
    /// </summary>
    override public ulong VerificationMask { get { return 0xffUL; } }
    #endregion // register manipulations


    #region Field Definitions
    /// <summary>
    /// Lists the five control fields from the high nibble down to bit 0 for the base class.
    /// </summary>
    private static FieldDef[] calcFields()
    {
      _fieldDefs = new FieldDef[] {fieldBlockSize, fieldLockData, fieldBlankingOverride, fieldRun,
  fieldEnableAlertPin};
      return _fieldDefs;
    }

    /// <summary>
    /// Shared by every control register instance and reassigned on each construction.
    /// </summary>
    private static FieldDef[] _fieldDefs;
    #endregion // Field Definitions

  }
  #endregion //register Definition
}
