/*
 * Decodes one status byte into eight flags for a property grid. Bits 7 to 4 give the FET switch
 * state of buses 1 to 4. Bits 3 to 0 say whether both SDA and SCL lines of buses 1 to 4 are above
 * 1V. Each flag property reads or writes its single bit of the shared dataValue through its own
 * static FieldDef, and calcFields hands the full set to the base constructor. ValueString shows
 * the whole byte in hex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4306Reg3StatusRegModel : RegisterModelBase
    {
        /// <summary>
        /// Takes the register name from the PMBus command when fvp is given and passes null
        /// otherwise. calcFields runs inside the base call, after the static field initializers
        /// have built every FieldDef it lists.
        /// </summary>
        public Obderen4306Reg3StatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region ctr
        #region Static

        #region Static Methods

        static Obderen4306Reg3StatusRegModel()
        {
        }

        #endregion

        #region Static Vars

        /// <summary>
        /// One flag per bit, each one bit wide, from the bus 1 FET state at bit 7 down to the bus 4
        /// logic state at bit 0. Byte 0xA5 (1010 0101) reads as bus 1 and bus 3 FETs closed, bus 2
        /// and bus 4 logic high, and all other flags false.
        /// </summary>
        private static FieldDef fieldBus1FetState = new FieldDef(7, 1);
        private static FieldDef fieldBus2FetState = new FieldDef(6, 1);
        private static FieldDef fieldBus3FetState = new FieldDef(5,1);
        private static FieldDef fieldBus4FetState = new FieldDef(4,1);

        private static FieldDef fieldBus1LogicState = new FieldDef(3, 1);
        private static FieldDef fieldBus2LogicState = new FieldDef(2, 1);
        private static FieldDef fieldBus3LogicState = new FieldDef(1, 1);
        private static FieldDef fieldBus4LogicState = new FieldDef(0, 1);

        /// <summary>
        /// Each calcFields call replaces this array, so it holds the array from the latest
        /// construction.
        /// </summary>
        private static FieldDef[] _fieldDefs;

        #endregion
        #endregion
        #endregion

        #region Properties

        #region Public Properties

        #region Override Properties

        /// <summary>
        /// Names one extra field for this register; every read builds a new one-item list.
        /// </summary>
        public override List<string> ExtraLtProdFields => new List<string>(new string[]
            {"status_reg3 (0XDB)"});

        #endregion

        #endregion
        #endregion

        #region Override Methods

        /// <summary>
        /// The grid shows this flag disabled, as a checkbox, with the first string for true and the
        /// second for false. The other seven flags follow the same pattern and differ only in their
        /// FieldDef and labels.
        /// </summary>
        [SortedProperty(1)]
        [PropertyDisable]
        [PropertyValueDisplayedAs("(1\'b 1) switch closed",
            "(1\'b 0) switch open (default)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool bus1_fet_state
        {
            get { return fieldBus1FetState.GetValueAsBool(dataValue); }
            set { fieldBus1FetState.SetValueAsBool(dataValue, value); }
        }
        [SortedProperty(2)]
        [PropertyDisable]
        [PropertyValueDisplayedAs("(1\'b 1) switch closed",
            "(1\'b 0) switch open (default)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool bus2_fet_state
        {
            get { return fieldBus2FetState.GetValueAsBool(dataValue); }
            set { fieldBus2FetState.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(3)]
        [PropertyDisable]
        [PropertyValueDisplayedAs("(1\'b 1) switch closed",
            "(1\'b 0) switch open (default)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool bus3_fet_state
        {
            get { return fieldBus3FetState.GetValueAsBool(dataValue); }
            set { fieldBus3FetState.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyDisable]
        [PropertyValueDisplayedAs("(1\'b 1) switch closed",
            "(1\'b 0) switch open (default)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool bus4_fet_state
        {
            get { return fieldBus4FetState.GetValueAsBool(dataValue); }
            set { fieldBus4FetState.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// The logic-state flags start here at bit 3 and run down to bit 0 for bus 4.
        /// </summary>
        [SortedProperty(5)]
        [PropertyDisable]
        [PropertyValueDisplayedAs("(1\'b 1) SDA1 and SCL1 are both above 1V",
            "(1\'b 0) SDA1, SCL1 or both are below 1V")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool bus1_logic_state
        {
            get { return fieldBus1LogicState.GetValueAsBool(dataValue); }
            set { fieldBus1LogicState.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyDisable]
        [PropertyValueDisplayedAs("(1\'b 1) SDA2 and SCL2 are both above 1V",
            "(1\'b 0) SDA2, SCL2 or both are below 1V")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool bus2_logic_state
        {
            get { return fieldBus2LogicState.GetValueAsBool(dataValue); }
            set { fieldBus2LogicState.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(7)]
        [PropertyDisable]
        [PropertyValueDisplayedAs("(1\'b 1) SDA3 and SCL3 are both above 1V",
            "(1\'b 0) SDA3, SCL3 or both are below 1V")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool bus3_logic_state
        {
            get { return fieldBus3LogicState.GetValueAsBool(dataValue); }
            set { fieldBus3LogicState.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(8)]
        [PropertyDisable]
        [PropertyValueDisplayedAs("(1\'b 1) SDA4 and SCL4 are both above 1V",
            "(1\'b 0) SDA4, SCL4 or both are below 1V")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool bus4_logic_state
        {
            get { return fieldBus4LogicState.GetValueAsBool(dataValue); }
            set { fieldBus4LogicState.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Gives the whole byte as two uppercase hex digits, for example 0xA5. The interpolated
        /// string has no braces left, so String.Format returns it unchanged.
        /// </summary>
        public override string ValueString { get { return String.Format($"0x{dataValue.ByteValue:X2}"); } }



        #endregion

        #region Static

        #region Static Methods

        /// <summary>
        /// Lists the FET flags before the logic flags, matching bit order 7 down to 0.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new[] { fieldBus1FetState,
            fieldBus2FetState,
            fieldBus3FetState,
            fieldBus4FetState,

            fieldBus1LogicState,
            fieldBus2LogicState,
            fieldBus3LogicState,
            fieldBus4LogicState };

            return _fieldDefs;
        }
        #endregion
        #endregion

    }
}
