/*
 * Models three ADC-related PMBus registers as objects a property grid can edit. The snapshot
 * register holds a channel selector and a halt flag. The 4284 select register holds sixteen
 * one-bit input selects, and the 4283 select register reuses it but shows the two SENSE bits as
 * reserved. Each class builds shared static FieldDef objects in its static constructor and passes
 * them to RegisterModelBase through calcFields during construction. Every property then reads or
 * writes the inherited dataValue through one of those FieldDefs. Attributes set each property's
 * order, look and labels in the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using System.Windows.Forms;
using System.Drawing.Design;
using OBDEREN.PRINOMEX.Localization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Wraps a single register value holding a channel selector and a halt bit; unlike the select
    /// models it uses the byte variant of the hex converter.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4283AdcSnapshotRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp passes a null name to the base instead of dereferencing PmbusCommand, while
        /// the field array is still built and passed. The static constructor has already run by the
        /// time calcFields is evaluated here, so the array holds initialized FieldDefs.
        /// </summary>
        public Obderen4283AdcSnapshotRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Static and Embedded Definitions

        /// <summary>
        /// Holds the most recently built field array; calcFields overwrites it on every
        /// construction, and it is shared by all instances.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// Protected and static, so every instance and subclass shares the same two field layouts;
        /// only dataValue differs per instance.
        /// </summary>
        protected static FieldDef fieldSnapshotSel, fieldAdcHalt;
        #endregion

        /// <summary>
        /// Covers the low 16 bits, the same mask the select model returns.
        /// </summary>
        override public UInt64 VerificationMask { get { return 0x0000FFFFUL; } }
        /// <summary>
        /// A new list is built on every get, so a caller changing it does not affect later calls.
        /// The single entry is the exact name of the ADC_HALT property declared below.
        /// </summary>
        public override List<string> ExtraLtProdFields
        {
            get { return new List<string>(new string[] { "ADC_HALT" }); }
        }

        #region Properties
        /// <summary>
        /// Grid order 5 places the selector before ADC_HALT at 6, and the radio-button look offers
        /// one choice per eAdcCh member.
        /// </summary>
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eAdcCh SNAPSHOT_SEL
        {
            // Reads the selector field out of dataValue and maps the raw number onto eAdcCh; the
            // setter writes the enum's numeric value back into the same field.
            get { return fieldSnapshotSel.GetValueAsEnum<eAdcCh>(dataValue); }
            set { fieldSnapshotSel.SetValueAsEnum<eAdcCh>(dataValue, value); }
        }

        /// <summary>
        /// The label array lists the text for true (1) first and for false (0) second, matching the
        /// "1'b" prefixes.
        /// </summary>
        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Halt ADC (Snapshot Mode)", "(1'b 0) ADC is Continuous Converstion Mode" })]
        [PropertyFeel("checkbox")]
        public bool ADC_HALT
        {
            get { return fieldAdcHalt.GetValueAsBool(dataValue); }
            set { fieldAdcHalt.SetValueAsBool(dataValue, value); }
        }
        #endregion

        #region Enumerations
        /// <summary>
        /// The values run 0 to 9 for single inputs and 12 to 15 for differences. Raw selector
        /// values 10 and 11 have no member, and 15 is the largest value, so four bits hold every
        /// member.
        /// </summary>
        public enum eAdcCh
        {
            ADIN1 = 0,
            ADIN2 = 1,
            ADIN3 = 2,
            ADIN4 = 3,
            ADIIO1 = 4,
            ADIO2 = 5,
            ADIO3 = 6,
            ADIO4 = 7,
            DRNS = 8,
            DRAIN = 9,
            /// <summary>
            /// Only the difference members carry display text. For example, a selector value of 12
            /// is shown as "ADIN2-ADIN1" rather than as ADIN12_DIFF.
            /// </summary>
            [PropertyValueDisplayedAs("ADIN2-ADIN1")]
            ADIN12_DIFF = 12,
            [PropertyValueDisplayedAs("ADIN4-ADIN3")]
            ADIN34_DIFF = 13,
            [PropertyValueDisplayedAs("ADIO2-ADIO1")]
            ADIO12_DIFF = 14,
            [PropertyValueDisplayedAs("ADIO4-ADIO3")]
            ADIO34_DIFF = 15,
        };

        #endregion

        #region Property/Field Descriptions
        /// <summary>
        /// Returns the same localized message whatever dataValue holds, pointing the user to the
        /// individual properties. Format is called with no arguments, so the resource text comes
        /// back unchanged.
        /// </summary>
        public override string ValueString
        {
            get
            {
                return string.Format(Strings.OUT_OF_RANGE_USE_SELECT_PROPERTY);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs once before the first instance is made or a static member is used. It must finish
        /// before calcFields copies these references, or the array would hold nulls. The second
        /// argument is 4 for the selector and 1 for the boolean flag.
        /// </summary>
        static Obderen4283AdcSnapshotRegModel()
        {
            fieldSnapshotSel = new FieldDef(7, 4);
            fieldAdcHalt = new FieldDef(3, 1);
        }

        /// <summary>
        /// Returns a new array on each call but fills it with the same shared FieldDef objects. The
        /// order is selector, then halt.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]{
                fieldSnapshotSel,
                fieldAdcHalt
            };

            return _fieldDefs;
        }

        #endregion
    }

    /// <summary>
    /// Wraps a 16-bit register in which every bit is its own select flag. The FieldDefs are
    /// protected so the 4283 subclass can rebind two of them.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4284AdcSelectRegModel : RegisterModelBase
    {
        /// <summary>
        /// Handles a null fvp the same way as the snapshot model: the name becomes null and fvp is
        /// forwarded unchanged.
        /// </summary>
        public Obderen4284AdcSelectRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Static and Embedded Definitions

        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// There are sixteen one-bit fields, one per property, with positions set in the static
        /// constructor from 15 (ADIO4) down to 0 (DRNS).
        /// </summary>
        protected static FieldDef fieldAdio4Select, fieldAdio3Select, fieldAdio2Select, fieldAdio1Select, fieldAdin4Select, fieldAdin3Select, fieldAdin2Select, fieldAdin1Select, fieldAdio34Select, fieldAdio12Select, fieldAdin34Select, fieldAdin12Select, fieldSense2Select, fieldSense1Select, fieldDrainSelect, fieldDrnsSelect;
        #endregion

        /// <summary>
        /// 0x0000FFFF covers exactly bits 15 to 0, the span the sixteen FieldDefs occupy.
        /// </summary>
        override public UInt64 VerificationMask { get { return 0x0000FFFFUL; } }
        #region Properties
        /// <summary>
        /// SortedProperty values 0 to 15 follow the bit positions from high to low, so the grid
        /// lists the register from its most significant bit down.
        /// </summary>
        [SortedProperty(0)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO4 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIO4 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIO4_SELECT
        {
            // Each boolean property in this class has the same shape, reading and writing only its
            // own bit of dataValue. For example, a value of 0x8001 makes ADIO4_SELECT and
            // DRNS_SELECT true and the other fourteen false.
            get { return fieldAdio4Select.GetValueAsBool(dataValue); }
            set { fieldAdio4Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO3 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIO3 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIO3_SELECT
        {
            get { return fieldAdio3Select.GetValueAsBool(dataValue); }
            set { fieldAdio3Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO2 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIO2 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIO2_SELECT
        {
            get { return fieldAdio2Select.GetValueAsBool(dataValue); }
            set { fieldAdio2Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO1 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIO1 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIO1_SELECT
        {
            get { return fieldAdio1Select.GetValueAsBool(dataValue); }
            set { fieldAdio1Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN4 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIN4 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIN4_SELECT
        {
            get { return fieldAdin4Select.GetValueAsBool(dataValue); }
            set { fieldAdin4Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN3 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIN3 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIN3_SELECT
        {
            get { return fieldAdin3Select.GetValueAsBool(dataValue); }
            set { fieldAdin3Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN2 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIN2 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIN2_SELECT
        {
            get { return fieldAdin2Select.GetValueAsBool(dataValue); }
            set { fieldAdin2Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN1 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIN1 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIN1_SELECT
        {
            get { return fieldAdin1Select.GetValueAsBool(dataValue); }
            set { fieldAdin1Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO34 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIO34 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIO34_SELECT
        {
            get { return fieldAdio34Select.GetValueAsBool(dataValue); }
            set { fieldAdio34Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO12 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIO12 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIO12_SELECT
        {
            get { return fieldAdio12Select.GetValueAsBool(dataValue); }
            set { fieldAdio12Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(10)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN34 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIN34 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIN34_SELECT
        {
            get { return fieldAdin34Select.GetValueAsBool(dataValue); }
            set { fieldAdin34Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(11)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN12 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) ADIN12 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool ADIN12_SELECT
        {
            get { return fieldAdin12Select.GetValueAsBool(dataValue); }
            set { fieldAdin12Select.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// The 4283 subclass hides this property and the SENSE1 one below, and reaches their bits
        /// through RESERVED properties instead.
        /// </summary>
        [SortedProperty(12)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) SENSE2 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) SENSE2 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool SENSE2_SELECT
        {
            get { return fieldSense2Select.GetValueAsBool(dataValue); }
            set { fieldSense2Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(13)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) SENSE1 selected as the Auxiliary Input for ADC Measurement", "(1'b 0) SENSE1 NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool SENSE1_SELECT
        {
            get { return fieldSense1Select.GetValueAsBool(dataValue); }
            set { fieldSense1Select.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(14)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) DRAIN selected as the Auxiliary Input for ADC Measurement", "(1'b 0) DRAIN NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool DRAIN_SELECT
        {
            get { return fieldDrainSelect.GetValueAsBool(dataValue); }
            set { fieldDrainSelect.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(15)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) DRNS selected as the Auxiliary Input for ADC Measurement", "(1'b 0) DRNS NOT selected" })]
        [PropertyFeel("checkbox")]
        public bool DRNS_SELECT
        {
            get { return fieldDrnsSelect.GetValueAsBool(dataValue); }
            set { fieldDrnsSelect.SetValueAsBool(dataValue, value); }
        }
        #endregion

        #region Property/Field Descriptions
        public override string ValueString
        {
            get
            {
                return string.Format(Strings.OUT_OF_RANGE_USE_SELECT_PROPERTY);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Bit positions descend in the same order as the properties, with width 1 for each. The
        /// subclass relies on fieldSense2Select being bit 3 and fieldSense1Select bit 2.
        /// </summary>
        static Obderen4284AdcSelectRegModel()
        {
            fieldAdio4Select = new FieldDef(15, 1);
            fieldAdio3Select = new FieldDef(14, 1);
            fieldAdio2Select = new FieldDef(13, 1);
            fieldAdio1Select = new FieldDef(12, 1);
            fieldAdin4Select = new FieldDef(11, 1);
            fieldAdin3Select = new FieldDef(10, 1);
            fieldAdin2Select = new FieldDef(9, 1);
            fieldAdin1Select = new FieldDef(8, 1);
            fieldAdio34Select = new FieldDef(7, 1);
            fieldAdio12Select = new FieldDef(6, 1);
            fieldAdin34Select = new FieldDef(5, 1);
            fieldAdin12Select = new FieldDef(4, 1);
            fieldSense2Select = new FieldDef(3, 1);
            fieldSense1Select = new FieldDef(2, 1);
            fieldDrainSelect = new FieldDef(1, 1);
            fieldDrnsSelect = new FieldDef(0, 1);
        }

        /// <summary>
        /// The array order matches the declaration and bit order, 15 down to 0; this static array
        /// is shared with the 4283 subclass.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]{
                fieldAdio4Select,
                fieldAdio3Select,
                fieldAdio2Select,
                fieldAdio1Select,
                fieldAdin4Select,
                fieldAdin3Select,
                fieldAdin2Select,
                fieldAdin1Select,
                fieldAdio34Select,
                fieldAdio12Select,
                fieldAdin34Select,
                fieldAdin12Select,
                fieldSense2Select,
                fieldSense1Select,
                fieldDrainSelect,
                fieldDrnsSelect
            };

            return _fieldDefs;
        }

        #endregion
    }

    /// <summary>
    /// Keeps the full 4284 layout, constructor and mask, but shows bits 3 and 2 as disabled
    /// reserved entries instead of SENSE2 and SENSE1.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4283AdcSelectRegModel : Obderen4284AdcSelectRegModel
    {
        #region Constructors
        /// <summary>
        /// Adds no fields of its own; the base constructor builds the same sixteen-entry array.
        /// </summary>
        public Obderen4283AdcSelectRegModel(FieldValuePair fvp) : base(fvp) { }
        #endregion

        #region Properties
        /// <summary>
        /// Browsable(false) takes this hiding property out of the grid. It hides the base property
        /// only through this type, so code using a base-typed reference still reads the real bit 3.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [SortedProperty(12)]
        new public bool SENSE2_SELECT
        {
            // Always false and read-only, whatever bit 3 of dataValue holds.
            get { return false; }
        }

        /// <summary>
        /// Takes the grid slot 12 left by the hidden SENSE2_SELECT. PropertyDisable shows the bit
        /// without letting it be edited there.
        /// </summary>
        [SortedProperty(12)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Reserved", "(1'b 0) Reserved" })]
        [PropertyFeel("checkbox")]
        [PropertyDisable()]
        public bool RESERVED_BYTE2_BIT3
        {
            // Uses the base class's fieldSense2Select, so it reads and writes the same bit 3 that
            // SENSE2_SELECT uses in the base class.
            get { return fieldSense2Select.GetValueAsBool(dataValue); }
            set { fieldSense2Select.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Hidden from the grid in the same way as SENSE2_SELECT above, leaving slot 13 to the
        /// reserved property.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [SortedProperty(13)]
        new public bool SENSE1_SELECT
        {
            get { return false; }
        }

        /// <summary>
        /// Shows bit 2 through the base class's fieldSense1Select, disabled in the grid, with the
        /// same "Reserved" text for both states.
        /// </summary>
        [SortedProperty(13)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Reserved", "(1'b 0) Reserved" })]
        [PropertyFeel("checkbox")]
        [PropertyDisable()]
        public bool RESERVED_BYTE2_BIT2
        {
            get { return fieldSense1Select.GetValueAsBool(dataValue); }
            set { fieldSense1Select.SetValueAsBool(dataValue, value); }
        }
        #endregion
    }

}
