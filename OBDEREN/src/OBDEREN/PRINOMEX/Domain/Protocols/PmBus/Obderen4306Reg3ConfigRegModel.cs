/*
 * Models a register with four switch-state flags and four logic-state flags, bound to eight
 * FieldDefs at 7 down to 0 over the base's dataValue. The constructor gives the base the command
 * name, the FieldValuePair and all eight definitions from calcFields. Only the four switch flags
 * have properties, so the logic-state definitions reach the base only through that array.
 * VerificationMask is overridden with a fixed value, and ValueString returns fixed text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;
using LorveRia.Plugin;
using Newtonsoft.Json;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Const;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4306Reg3ConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp leads to a null name; otherwise the name is taken from fvp.PmbusCommand.
        /// </summary>
        public Obderen4306Reg3ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Static Declarations

        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// The eight definitions take every first-argument value from 7 to 0 once each, all with a
        /// second argument of 1.
        /// </summary>
        private static FieldDef fieldBus1FetState = new FieldDef(7, 1);
        private static FieldDef fieldBus2FetState = new FieldDef(6, 1);
        private static FieldDef fieldBus3FetState = new FieldDef(5, 1);
        private static FieldDef fieldBus4FetState = new FieldDef(4, 1);
        /// <summary>
        /// These four have no property in this class; they appear only in the array from
        /// calcFields.
        /// </summary>
        private static FieldDef fieldBus1LogicState = new FieldDef(3, 1);
        private static FieldDef fieldBus2LogicState = new FieldDef(2, 1);
        private static FieldDef fieldBus3LogicState = new FieldDef(1, 1);
        private static FieldDef fieldBus4LogicState = new FieldDef(0, 1);

        #endregion

        #region IExtraLtProdFields Members

        public override List<string> ExtraLtProdFields => new List<string>() { nameof(PmbusUiProto) };

        #endregion

        #region RegisterModelBase Implentation
        /// <summary>
        /// 0xFF00 (65280) has bits 8 to 15 set and bits 0 to 7 clear; how it is applied is decided
        /// by RegisterModelBase.
        /// </summary>
        public override ulong VerificationMask => 0xFF00;
        #endregion
        /// <summary>
        /// The first display text belongs to true (switch closed) and the second to false, the
        /// default. SortedProperty 1 to 4 orders the four switches.
        /// </summary>
        [PropertyFeel("checkbox"), SortedProperty(1), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new[] { "(1'b 1) switch closed", "(1'b 0) switch open (default)" })]
        public bool bus1_fet_state { get => fieldBus1FetState.GetValueAsBool(dataValue); set => fieldBus1FetState.SetValueAsBool(dataValue, value); }

        [PropertyFeel("checkbox"), SortedProperty(2), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new[] { "(1'b 1) switch closed", "(1'b 0) switch open (default)" })]
        public bool bus2_fet_state { get => fieldBus2FetState.GetValueAsBool(dataValue); set => fieldBus2FetState.SetValueAsBool(dataValue, value); }

        [PropertyFeel("checkbox"), SortedProperty(3), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new[] { "(1'b 1) switch closed", "(1'b 0) switch open (default)" })]
        public bool bus3_fet_state { get => fieldBus3FetState.GetValueAsBool(dataValue); set => fieldBus3FetState.SetValueAsBool(dataValue, value); }

        [PropertyFeel("checkbox"), SortedProperty(4), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new[] { "(1'b 1) switch closed", "(1'b 0) switch open (default)" })]
        public bool bus4_fet_state { get => fieldBus4FetState.GetValueAsBool(dataValue); set => fieldBus4FetState.SetValueAsBool(dataValue, value); }

#region RegisterModelBase implementation

        /// <summary>Returns value as appropriate string... different derived classes may set different formats.
        /// </summary>
        /// <value></value>
        public override string ValueString => string.Format("Writing FLAT_SCRATCH-only", Array.Empty<object>());

#endregion

        /// <summary>
        /// Returns all eight definitions, switch states first, and stores the same array in
        /// _fieldDefs. It is rebuilt on each construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private static FieldDef[] calcFields() {
            _fieldDefs = new FieldDef[] {
                fieldBus1FetState,
                fieldBus2FetState,
                fieldBus3FetState,
                fieldBus4FetState,
                fieldBus1LogicState,
                fieldBus2LogicState,
                fieldBus3LogicState,
                fieldBus4LogicState
            };
            return _fieldDefs;
        }
    }
}
