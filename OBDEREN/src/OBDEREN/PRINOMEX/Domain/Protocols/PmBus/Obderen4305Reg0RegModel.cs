/*
 * Models register 0 of a PmBus device as a byte whose individual bits appear as checkbox
 * properties in a SmartPropertyGrid. The static constructor builds one FieldDef each for bits 7,
 * 6, 5, 2, 1 and 0. Each property reads or writes its bit in the base class's dataValue through
 * that shared FieldDef. The instance constructor passes calcFields' array of those FieldDefs to
 * RegisterModelBase. This works because C# runs the static constructor before the first instance
 * is built. Every property here carries PropertyDisable, and ValueString renders the whole value
 * in hex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverterAttribute(typeof(HexFieldsByteRegConverter))]
    public class Obderen4305Reg0RegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives the base a null name. Otherwise the name is read from
        /// fvp.PmbusCommand.Name, so a non-null fvp whose PmbusCommand is null throws a
        /// NullReferenceException here.
        /// </summary>
        public Obderen4305Reg0RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Builds a new one-entry list on every read, holding only Const.REG_NOT_VERIFIABLE. A
        /// caller that changes the returned list does not affect later reads.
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

        // # Register 0: Fault Log Contents
        //*************************************************************************
        // | Bit    | Name                          | Default | Type |
        // | 7      | downstream_connected          |         |  R/W |
        // | 6      | alertb1_logic_state           |         |    R |
        // | 5      | alertb2_logic_state           |         |    R |
        // | 2      | failed_connection_attempt     |         | R/WC |
        // | 1      | latched_timeout               |         | R/WC |
        // | 0      | timeout_realtime              |         | R/WC |
        // *************************************************************************
        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// Static, so all instances share it. The static constructor creates it at bit 7 with width
        /// 1.
        /// </summary>
        private static FieldDef fieldDownstreamConnected;//7
        /// <summary>
        /// PropertyValueDisplayedAs gives the text for true first and for false second, matching
        /// the 1'b 1 and 1'b 0 prefixes. The SortedProperty numbers 1, 2, 3, 6, 7 and 8 fix the
        /// grid order, and the gaps do not matter.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyDisable]
        [SortedProperty(1)]
        [PropertyValueDisplayedAs("(1'b 1) Upstream bus connected to one or more downstream buses", "(1'b 0) Upstream bus disconnected from all downstream buses")]
        public bool downstream_connected
        {
            // Reads bit 7 of dataValue as a bool. The setter writes the checkbox state back into
            // that same bit.
            get { return fieldDownstreamConnected.GetValueAsBool(dataValue); }
            set { fieldDownstreamConnected.SetValueAsBool(dataValue, value); }
        }

        private static FieldDef fieldAlertb1LogicState;//6
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) ALERTB1 is logic high", "(1'b 0) ALERTB1 is logic low")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        [PropertyDisable]
        public bool alertb1_logic_state
        {
            get { return fieldAlertb1LogicState.GetValueAsBool(dataValue); }
            set { fieldAlertb1LogicState.SetValueAsBool(dataValue, value); }
        }

        private static FieldDef fieldAlertb2LogicState;//5
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(3)]
        [PropertyDisable]
        [PropertyValueDisplayedAs("(1'b 1) ALERTB2 is logic high", "(1'b 0) ALERTB2 is logic low")]
        [PropertyFeel("checkbox")]
        public bool alertb2_logic_state
        {
            get { return fieldAlertb2LogicState.GetValueAsBool(dataValue); }
            set { fieldAlertb2LogicState.SetValueAsBool(dataValue, value); }
        }

        private static FieldDef fieldFaileConnectionAttempt;//2
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Failed connection attempt occurred", "(1'b 0) No failed attempts at connection occurred")]
        [SortedProperty(6)]
        public bool failed_connection_attempt
        {
            get { return fieldFaileConnectionAttempt.GetValueAsBool(dataValue); }
            set { fieldFaileConnectionAttempt.SetValueAsBool(dataValue, value); }
        }

        private static FieldDef fieldLatchedTimeout;//1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) latched timeout", "(1'b 0) no latched timeout")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        [PropertyDisable]
        public bool latched_timeout
        {
            get { return fieldLatchedTimeout.GetValueAsBool(dataValue); }
            set { fieldLatchedTimeout.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Bit 0, the lowest field, is listed last in both the table and calcFields.
        /// </summary>
        private static FieldDef fieldTimeoutRealTime;//0
        [SortedProperty(8)]
        [PropertyValueDisplayedAs("(1'b 1) timeout is occurring", "(1'b 0) no timeout is occurring")]
        [PropertyDisable]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool timeout_realtime
        {
            get { return fieldTimeoutRealTime.GetValueAsBool(dataValue); }
            set { fieldTimeoutRealTime.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// X2 pads to at least two hex digits but never truncates. For example, 0x05 gives "05h",
        /// 0xA5 gives "A5h" and 0x1A5 gives "1A5h".
        /// </summary>
        public override string ValueString
        {
            get
            {
                return $"{UShortVal:X2}h";
            }
        }

        /// <summary>
        /// Runs inside the base-constructor call of every new instance. Each call builds a new
        /// array and overwrites _fieldDefs, but the elements are the same static FieldDef objects,
        /// ordered from bit 7 down to bit 0.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldDownstreamConnected,
                fieldAlertb1LogicState,
                fieldAlertb2LogicState,
                fieldFaileConnectionAttempt,
                fieldLatchedTimeout,
                fieldTimeoutRealTime

            };
            return _fieldDefs;
        }

        /// <summary>
        /// The first argument is the bit number from the table above and the second is the width.
        /// Every field here is one bit wide, and bits 4 and 3 have no field.
        /// </summary>
        static Obderen4305Reg0RegModel()
        {
            fieldDownstreamConnected = new FieldDef(7, 1);
            fieldAlertb1LogicState = new FieldDef(6, 1);
            fieldAlertb2LogicState = new FieldDef(5, 1);
            fieldFaileConnectionAttempt = new FieldDef(2, 1);
            fieldLatchedTimeout = new FieldDef(1, 1);
            fieldTimeoutRealTime = new FieldDef(0, 1);
        }

    }

}
