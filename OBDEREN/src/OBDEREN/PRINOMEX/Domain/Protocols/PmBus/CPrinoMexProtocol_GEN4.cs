/*
 * Models a chip's 16-bit PMBus registers so a property grid can display and edit them.
 * Ltm4708AdcMonRegModel splits one register into bit fields and exposes the named bits as checkbox
 * booleans that read and write its dataValue. Ltm4708ChipModel builds one register model per PMBus
 * command from a page property bag, lists them in a fixed order and maps each to a category name.
 * Registers and categories are both built lazily on first use. Reconnecting to a different bag
 * rebuilds the registers and clears the categories, so they are rebuilt on the next lookup.
 */
using System.Collections.Generic;
using System.ComponentModel;

using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region Ltm4708AdcMonRegModel
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public partial class Ltm4708AdcMonRegModel : RegisterModelBase
    {
        /// <summary>
        /// Static, so every instance shares one set of field definitions; they stay null until
        /// createFields runs.
        /// </summary>
        private static FieldDef fieldReserved15_6, fieldCh2, fieldVo2Sns, fieldCh1, fieldVo1Sns, 
                                fieldReserved1, fieldVdd5;
        private static bool _createdFields;
        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// Calls createFields first so the array holds no nulls, then builds a new array on each
        /// call, from the top field down, including both reserved fields.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            createFields();
            _fieldDefs = new FieldDef[] { fieldReserved15_6, fieldCh2, fieldVo2Sns, fieldCh1, fieldVo1Sns, 
                                          fieldReserved1, fieldVdd5 };

            return _fieldDefs;
        }
        private static void createFields()
        {
            if (!_createdFields)
            {
                // Starts at bit 15, the top bit of a 16-bit register, and passes the position by
                // ref so each Append can advance it. The widths 10+1+1+1+1+1+1 add up to 16. If
                // each call steps down by its width, the reserved field covers bits 15..6, ch2 bit
                // 5, vo2sns 4, ch1 3, vo1sns 2, the second reserved field 1 and vdd5 bit 0.
                int runningPos = 16 - 1;
                fieldReserved15_6 = FieldDef.Append(ref runningPos, 10);
                fieldCh2 = FieldDef.Append(ref runningPos, 1);
                fieldVo2Sns = FieldDef.Append(ref runningPos, 1);
                fieldCh1 = FieldDef.Append(ref runningPos, 1);
                fieldVo1Sns = FieldDef.Append(ref runningPos, 1);
                fieldReserved1 = FieldDef.Append(ref runningPos, 1);
                fieldVdd5 = FieldDef.Append(ref runningPos, 1);

                // Set only after all seven fields are assigned, so later calls skip the whole
                // layout.
                _createdFields = true;
            }
        }

        /// <summary>
        /// Each property reads or writes its single bit in dataValue through its field definition.
        /// The reserved fields have no property, so the grid shows five checkboxes, ordered by
        /// SortedProperty.
        /// </summary>
        [SortedProperty(1), PropertyFeel("checkbox"),
        PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook)),
        PropertyValueDisplayedAs("(0x1) monitor ch2 with ADC",
                                    "(0x0) do not monitor ch2 with ADC")]
        public bool ch2 { get { return fieldCh2.GetValueAsBool(dataValue); } set { fieldCh2.SetValueAsBool(dataValue, value); } }
        [SortedProperty(2), PropertyFeel("checkbox"),
        PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook)),
        PropertyValueDisplayedAs("(0x1) monitor vo2sns with ADC",
                                    "(0x0) do not monitor vo2sns with ADC")]
        public bool vo2sns { get { return fieldVo2Sns.GetValueAsBool(dataValue); } set { fieldVo2Sns.SetValueAsBool(dataValue, value); } }
        [SortedProperty(3), PropertyFeel("checkbox"),
        PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook)),
        PropertyValueDisplayedAs("(0x1) monitor ch1 with ADC",
                                    "(0x0) do not monitor ch1 with ADC")]
        public bool ch1 { get { return fieldCh1.GetValueAsBool(dataValue); } set { fieldCh1.SetValueAsBool(dataValue, value); } }
        [SortedProperty(4), PropertyFeel("checkbox"),
        PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook)),
        PropertyValueDisplayedAs("(0x1) monitor vo1sns with ADC",
                                    "(0x0) do not monitor vo1sns with ADC")]
        public bool vo1sns { get { return fieldVo1Sns.GetValueAsBool(dataValue); } set { fieldVo1Sns.SetValueAsBool(dataValue, value); } }
        [SortedProperty(5), PropertyFeel("checkbox"),
        PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook)),
        PropertyValueDisplayedAs("(0x1) monitor vdd5 with ADC",
                                    "(0x0) do not monitor vdd5 with ADC")]
        public bool vdd5 { get { return fieldVdd5.GetValueAsBool(dataValue); } set { fieldVdd5.SetValueAsBool(dataValue, value); } }
    }
    #endregion
    public class Ltm4708ChipModel : ChipModel
    {
        /// <summary>
        /// False until doCreateRegisters has run for the current bag; ConnectToPropBag resets it.
        /// </summary>
        private bool _createdRegisters;
        /// <summary>
        /// Holds the same objects as the individual fields below, in display order; Registers
        /// returns this array.
        /// </summary>
        protected RegisterModelBase[] _registers;
        protected Ltm4708AdcMonRegModel _regADCMon;
        protected Obderen2970IoRegModel _regIO;
        protected Obderen2970FaultEnRegModel _regFaultEn;
        protected Obderen2970IdacRegModel _regCh1_Idac;
        protected Obderen2970TargetRegModel _regVout1_Servo;
        protected Obderen2970LimitRegModel _regVo1Sns_OV, _regVo1Sns_UV, _regCh1_OV, _regCh1_UV, _regVo2Sns_OV, _regVo2Sns_UV, _regCh2_OV, _regCh2_UV, _regVdd5_OV, _regVdd5_UV;
        protected Obderen2970IdacRegModel _regCh2_Idac;
        protected Obderen2970TargetRegModel _regVout2_Servo;

        /// <summary>
        /// Null means not built yet. Keys are the register objects themselves, so the map must be
        /// rebuilt whenever those objects are replaced.
        /// </summary>
        protected Dictionary<RegisterModelBase, string> _registerCategories;

        /// <summary>
        /// Only stores the bag; no registers exist yet. Until createRegisters runs, the getters
        /// below return null and the setters throw NullReferenceException.
        /// </summary>
        protected Ltm4708ChipModel(PagePropertyBag bag)
        {
            setChipBag(bag);
        }
        /// <summary>
        /// Setters copy only UShortVal into the existing register, so the objects held in
        /// _registers and in the category map remain the same.
        /// </summary>
        public Obderen2970IoRegModel IO { get { return _regIO; } set { _regIO.UShortVal = value.UShortVal; } }
        public Obderen2970FaultEnRegModel FAULT_EN { get { return _regFaultEn; } set { _regFaultEn.UShortVal = value.UShortVal; } }
        public Ltm4708AdcMonRegModel ADC_MON { get { return _regADCMon; } set { _regADCMon.UShortVal = value.UShortVal; } }
        public Obderen2970IdacRegModel CH1_IDAC { get { return _regCh1_Idac; } set { _regCh1_Idac.UShortVal = value.UShortVal; } }
        public Obderen2970TargetRegModel VOUT1_SERVO { get { return _regVout1_Servo; } set { _regVout1_Servo.UShortVal = value.UShortVal; } }

        public Obderen2970LimitRegModel VO1SNS_OV { get { return _regVo1Sns_OV; } set { _regVo1Sns_OV.UShortVal = value.UShortVal; } }
        public Obderen2970LimitRegModel VO1SNS_UV { get { return _regVo1Sns_UV; } set { _regVo1Sns_UV.UShortVal = value.UShortVal; } }
        public Obderen2970LimitRegModel CH1_OV { get { return _regCh1_OV; } set { _regCh1_OV.UShortVal = value.UShortVal; } }
        public Obderen2970LimitRegModel CH1_UV { get { return _regCh1_UV; } set { _regCh1_UV.UShortVal = value.UShortVal; } }
        public Obderen2970IdacRegModel CH2_IDAC { get { return _regCh2_Idac; } set { _regCh2_Idac.UShortVal = value.UShortVal; } }
        public Obderen2970TargetRegModel VOUT2_SERVO { get { return _regVout2_Servo; } set { _regVout2_Servo.UShortVal = value.UShortVal; } }
        public Obderen2970LimitRegModel VO2SNS_OV { get { return _regVo2Sns_OV; } set { _regVo2Sns_OV.UShortVal = value.UShortVal; } }
        public Obderen2970LimitRegModel VO2SNS_UV { get { return _regVo2Sns_UV; } set { _regVo2Sns_UV.UShortVal = value.UShortVal; } }
        public Obderen2970LimitRegModel CH2_OV { get { return _regCh2_OV; } set { _regCh2_OV.UShortVal = value.UShortVal; } }
        public Obderen2970LimitRegModel CH2_UV { get { return _regCh2_UV; } set { _regCh2_UV.UShortVal = value.UShortVal; } }
        public Obderen2970LimitRegModel VDD5_OV { get { return _regVdd5_OV; } set { _regVdd5_OV.UShortVal = value.UShortVal; } }
        public Obderen2970LimitRegModel VDD5_UV { get { return _regVdd5_UV; } set { _regVdd5_UV.UShortVal = value.UShortVal; } }

        /// <summary>
        /// Accessing Registers creates the registers on first use, so callers never see a null
        /// array.
        /// </summary>
        public override RegisterModelBase[] Registers { get { createRegisters(); return _registers; } }



        /// <summary>
        /// The object casts make this a reference comparison that ignores any overloaded equality.
        /// Nothing happens if the model is already on this bag.
        /// </summary>
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            if ((object)GetChipBag != (object)bag)
            {
                setChipBag(bag);
                // Clearing the flag must come before createRegisters, or that call would skip the
                // rebuild. The categories are dropped because their keys are the replaced register
                // objects.
                _createdRegisters = false;
                _registerCategories = null;
                createRegisters();
            }
        }
        /// <summary>
        /// A model that is not among this chip's current registers makes the indexer throw
        /// KeyNotFoundException, and a null model throws ArgumentNullException.
        /// </summary>
        public override string GetRegCategory(RegisterModelBase model)
        {
            createCategories();
            return _registerCategories[model];
        }
        /// <summary>
        /// Creates the registers right away, so the properties and GetRegCategory work on the
        /// returned model without first reading Registers.
        /// </summary>
        public static Ltm4708ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            var res = new Ltm4708ChipModel(bag);
            res.createRegisters();
            return res;
        }
        /// <summary>
        /// Runs last in createCategories, so a subclass can map registers it added in
        /// doCreateRegisters. Adding a register that already has an entry throws ArgumentException.
        /// </summary>
        protected virtual void doAppendCategories()
        {
        }
        protected void createRegisters()
        {
            if (!_createdRegisters)
            {
                doCreateRegisters();
                _createdRegisters = true;
            }
        }
        protected virtual void doCreateRegisters()
        {
            // Each register wraps the field/value pair that getPmbusFieldValuePair returns for its
            // command; only this register takes no display label.
            _regADCMon = new Ltm4708AdcMonRegModel(getPmbusFieldValuePair(CltPmbusCommand.ADC_MON_LTM4708));
            _regIO = new Obderen2970IoRegModel("IO (0xD028)", getPmbusFieldValuePair(CltPmbusCommand.IO_OBDEREN2970));
            _regFaultEn = new Obderen2970FaultEnRegModel("FAULT EN (0xD040)", getPmbusFieldValuePair(CltPmbusCommand.FAULT_EN_LTM4708));
            _regCh1_Idac = new Obderen2970IdacRegModel("IDAC CH1 (0xD3B8)", getPmbusFieldValuePair(CltPmbusCommand.CH1_IDAC_LTM4708));
            _regVout1_Servo = new Obderen2970TargetRegModel("VOUT1 SERVO (0xD3CC)", getPmbusFieldValuePair(CltPmbusCommand.VOUT1_SERVO_LTM4708));
            _regVo1Sns_OV = new Obderen2970LimitRegModel("VO1SNS OV (0xD3DA)", getPmbusFieldValuePair(CltPmbusCommand.VO1SNS_OV_LTM4708));
            _regVo1Sns_UV = new Obderen2970LimitRegModel("VO1SNS UV (0xD3EC)", getPmbusFieldValuePair(CltPmbusCommand.VO1SNS_UV_LTM4708));
            _regCh1_OV = new Obderen2970LimitRegModel("CH1 OV (0xD3FA)", getPmbusFieldValuePair(CltPmbusCommand.CH1_OV_LTM4708));
            _regCh1_UV = new Obderen2970LimitRegModel("CH1 UV (0xD3FA)", getPmbusFieldValuePair(CltPmbusCommand.CH1_UV_LTM4708));
            _regVo2Sns_OV = new Obderen2970LimitRegModel("VO2SNS OV (0xD3FA)", getPmbusFieldValuePair(CltPmbusCommand.VO2SNS_OV_LTM4708));
            _regVo2Sns_UV = new Obderen2970LimitRegModel("VO2SNS UV (0xD3FA)", getPmbusFieldValuePair(CltPmbusCommand.VO2SNS_UV_LTM4708));
            _regCh2_OV = new Obderen2970LimitRegModel("CH2 OV (0xD3FA)", getPmbusFieldValuePair(CltPmbusCommand.CH2_OV_LTM4708));
            _regCh2_UV = new Obderen2970LimitRegModel("CH2 UV (0xD3FA)", getPmbusFieldValuePair(CltPmbusCommand.CH2_UV_LTM4708));
            _regVdd5_OV = new Obderen2970LimitRegModel("VDD5 OV (0xD3FA)", getPmbusFieldValuePair(CltPmbusCommand.VDD5_OV_LTM4708));
            _regVdd5_UV = new Obderen2970LimitRegModel("VDD5 UV (0xD3FA)", getPmbusFieldValuePair(CltPmbusCommand.VDD5_UV_LTM4708));
            _regCh2_Idac = new Obderen2970IdacRegModel("IDAC CH2 (0xD3FA)", getPmbusFieldValuePair(CltPmbusCommand.CH2_IDAC_LTM4708));
            _regVout2_Servo = new Obderen2970TargetRegModel("VOUT2 SERVO (0xD3CC)", getPmbusFieldValuePair(CltPmbusCommand.VOUT2_SERVO_LTM4708));
            // This order sets the order of Registers: IO, FAULT_EN and ADC_MON, then the CH1
            // group, the CH2 group and the two VDD5 limits, 17 entries in all.
            _registers = new RegisterModelBase[] { _regIO, _regFaultEn, _regADCMon, _regCh1_Idac, _regVout1_Servo, 
                                                    _regVo1Sns_OV, _regVo1Sns_UV, _regCh1_OV, _regCh1_UV, 
                                                   _regCh2_Idac, _regVout2_Servo,
                                                    _regVo2Sns_OV, _regVo2Sns_UV, _regCh2_OV, _regCh2_UV,_regVdd5_OV,_regVdd5_UV};

        }
        private void createCategories()
        {
            // Built once per set of registers. If this ran before createRegisters, the fields
            // would still be null and the first Add would throw ArgumentNullException.
            if (_registerCategories == null)
            {
                _registerCategories = new Dictionary<RegisterModelBase, string>();
                // Each of the 17 registers is a distinct object and gets exactly one entry;
                // several registers share a category text.
                _registerCategories.Add(_regADCMon, "Power Monitoring");
                _registerCategories.Add(_regIO, "Digital I/O");
                _registerCategories.Add(_regFaultEn, "Digital I/O");
                _registerCategories.Add(_regCh1_Idac, "Servo CH1");
                _registerCategories.Add(_regVout1_Servo, "Servo CH1");
                _registerCategories.Add(_regVo1Sns_OV, "Servo CH1");
                _registerCategories.Add(_regVo1Sns_UV, "Servo CH1");
                _registerCategories.Add(_regCh1_OV, "Servo CH1");
                _registerCategories.Add(_regCh1_UV, "Servo CH1");
                _registerCategories.Add(_regCh2_Idac, "Servo CH2");
                _registerCategories.Add(_regVout2_Servo, "Servo CH2");
                _registerCategories.Add(_regVo2Sns_OV, "Servo CH2");
                _registerCategories.Add(_regVo2Sns_UV, "Servo CH2");
                _registerCategories.Add(_regCh2_OV, "Servo CH2");
                _registerCategories.Add(_regCh2_UV, "Servo CH2");
                _registerCategories.Add(_regVdd5_OV, "Fault");
                _registerCategories.Add(_regVdd5_UV, "Fault");
                doAppendCategories();
            }
        }
    }
}
