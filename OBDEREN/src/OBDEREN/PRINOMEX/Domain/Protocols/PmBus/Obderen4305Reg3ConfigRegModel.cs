/*
 * Models register 3 from the configuration side. Only the two FET switch bits, 7 and 6, are
 * exposed as checkbox properties, and neither carries PropertyDisable. The FieldDefs for the bus
 * logic bits 3 and 2 are created and passed to the base, but this model has no property for them.
 * Obderen4305Reg3StatusRegModel describes the same register with all four bits as PropertyDisable
 * properties. Setup follows the same path as the other models: static constructor, then calcFields
 * in the base call, then properties over dataValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverterAttribute(typeof(HexFieldsByteRegConverter))]
    public class Obderen4305Reg3ConfigRegModel : RegisterModelBase
    {
        public Obderen4305Reg3ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        public override List<string> ExtraLtProdFields
        {
            get
            {
                return new List<string>(
                    new string[] { Const.REG_NOT_VERIFIABLE }
                    );
            }
        }

        /// <summary>
        /// 0xff00 selects bits 8 through 15 of the value.
        /// </summary>
        public override UInt64 VerificationMask
        {
            get
            {
                return 0xff00;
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
        /// Static and shared by all instances. Its bit number must stay equal to the status model's
        /// copy.
        /// </summary>
        private static FieldDef fieldBus1FetState;//7
        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) switch closed", "(1'b 0) switch open (default)")]
        public bool bus1_fet_state
        {
            // Reads bit 7 of dataValue as a bool. The setter writes into that bit, and unlike the
            // status model's bus1_fet_state, this property has no PropertyDisable.
            get { return fieldBus1FetState.GetValueAsBool(dataValue); }
            set { fieldBus1FetState.SetValueAsBool(dataValue, value); }
        }

        private static FieldDef fieldBus2FetState;//6
        [PropertyValueDisplayedAs("(1'b 1) switch closed", "(1'b 0) switch open (default)")]
        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool bus2_fet_state
        {
            get { return fieldBus2FetState.GetValueAsBool(dataValue); }
            set { fieldBus2FetState.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// No property here reads this field. It appears only in the array that calcFields hands to
        /// the base class.
        /// </summary>
        private static FieldDef fieldBus1LogicState;//3

        private static FieldDef fieldBus2LogicState;//2

        /// <summary>
        /// Same hex format as the status model. For example, 0xC0 gives "C0h".
        /// </summary>
        public override string ValueString
        {
            get
            {
                return $"{UShortVal:X2}h";
            }
        }

        /// <summary>
        /// Lists four FieldDefs even though only two have properties, in the same order as the
        /// status model's list.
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

        static Obderen4305Reg3ConfigRegModel()
        {
            // These bit positions match Obderen4305Reg3StatusRegModel. Change both models
            // together so the two views of register 3 stay in step.
            fieldBus1FetState = new FieldDef(7, 1);
            fieldBus2FetState = new FieldDef(6, 1);
            fieldBus1LogicState = new FieldDef(3, 1);
            fieldBus2LogicState = new FieldDef(2, 1);
        }

    }

}
