/*
 * Models register 3 from the status side as four checkbox properties, each marked PropertyDisable.
 * Bits 7 and 6 are the FET switch states, and bits 3 and 2 are the logic states of the two buses.
 * Obderen4305Reg3ConfigRegModel describes the same register and uses the same bit positions. The
 * flow is unchanged from the other models: the static constructor builds the FieldDefs, calcFields
 * passes them to the base, and each property reads or writes dataValue through its FieldDef. This
 * model does not override VerificationMask, unlike the config model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverterAttribute(typeof(HexFieldsByteRegConverter))]
    public class Obderen4305Reg3StatusRegModel : RegisterModelBase
    {
        public Obderen4305Reg3StatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Returns a new list on every read, containing only Const.REG_NOT_VERIFIABLE.
        /// </summary>
        public override List<string> ExtraLtProdFields
        {
            get
            {
                return new List<string>(
                    new string[] { Const.REG_NOT_VERIFIABLE }
                    );
            }
        }

        

        // # Register 3: Status and Configuration Parameters
        //*************************************************************************
        // | Bit    | Name                          | Default | Type |
        // | 7      | bus1_fet_state                |         | R/WC |
        // | 6      | bus2_fet_state                |         | R/WC |
        // | 3      | bus1_logic_state              |         |    R |
        // | 2      | bus2_logic_state              |         |    R |
        // *************************************************************************
        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// Same bit 7 as the config model's fieldBus1FetState, but held in this class's own static
        /// field.
        /// </summary>
        private static FieldDef fieldBus1FetState;//7
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) switch closed", "(1'b 0) switch open (default)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1)]
        [PropertyDisable]
        public bool bus1_fet_state
        {
            // Reads bit 7 of dataValue. The setter writes into that bit, even though the property
            // is marked PropertyDisable.
            get { return fieldBus1FetState.GetValueAsBool(dataValue); }
            set { fieldBus1FetState.SetValueAsBool(dataValue, value); }
        }

        private static FieldDef fieldBus2FetState;//6
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) switch closed", "(1'b 0) switch open (default)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        [PropertyDisable]
        public bool bus2_fet_state
        {
            get { return fieldBus2FetState.GetValueAsBool(dataValue); }
            set { fieldBus2FetState.SetValueAsBool(dataValue, value); }
        }

        private static FieldDef fieldBus1LogicState;//3
        /// <summary>
        /// True means SDA1 and SCL1 are both above 1V. False means at least one of them is below
        /// 1V.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) SDA1 and SCL1 are both above 1V", "(1'b 0) SDA1, SCL1 or both are below 1V")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(5)]
        [PropertyDisable]
        public bool bus1_logic_state
        {
            // Reads bit 3 of dataValue. SortedProperty 5 and 6 place the two logic bits after the
            // FET bits in the grid.
            get { return fieldBus1LogicState.GetValueAsBool(dataValue); }
            set { fieldBus1LogicState.SetValueAsBool(dataValue, value); }
        }

        private static FieldDef fieldBus2LogicState;//2
        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyDisable]
        [PropertyValueDisplayedAs("(1'b 1) SDA2 and SCL2 are both above 1V", "(1'b 0) SDA2, SCL2 or both are below 1V")]
        public bool bus2_logic_state
        {
            // Reads bit 2 of dataValue, the bus 2 logic state.
            get { return fieldBus2LogicState.GetValueAsBool(dataValue); }
            set { fieldBus2LogicState.SetValueAsBool(dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                return $"{UShortVal:X2}h";
            }
        }

        /// <summary>
        /// Same four FieldDefs, in the same order, as the config model's calcFields.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldBus1FetState,
                fieldBus2FetState,
                fieldBus1LogicState,
                fieldBus2LogicState

            };
            return _fieldDefs;
        }

        /// <summary>
        /// Bit numbers are 7, 6, 3 and 2, each one bit wide, and must match
        /// Obderen4305Reg3ConfigRegModel. Bits 5, 4, 1 and 0 have no field.
        /// </summary>
        static Obderen4305Reg3StatusRegModel()
        {
            fieldBus1FetState = new FieldDef(7, 1);
            fieldBus2FetState = new FieldDef(6, 1);
            fieldBus1LogicState = new FieldDef(3, 1);
            fieldBus2LogicState = new FieldDef(2, 1);
        }
    }

}
