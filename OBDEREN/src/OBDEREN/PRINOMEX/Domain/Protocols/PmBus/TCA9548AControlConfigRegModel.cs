/*
 * Models the control byte of an eight-channel I2C mux as a register whose eight channel-enable
 * fields each appear as a checkbox in a property grid. The constructor passes the PMBus command
 * name, the field value pair and the static calcFields array to the base. Every property reads or
 * writes its own FieldDef slice of the inherited dataValue. Unlike the four-channel models, every
 * field here is a channel enable and there are no interrupt fields.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region TCA9548AControlConfigRegModel
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class TCA9548AControlConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp passes a null name and a null pair to the base. A non-null fvp with a null
        /// PmbusCommand throws NullReferenceException. calcFields runs as a base-constructor
        /// argument, which is why it is static.
        /// </summary>
        public TCA9548AControlConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Returns a fresh one-entry list on each get, the same name the four-channel models use,
        /// so callers can change their copy freely.
        /// </summary>
        public override List<string> ExtraLtProdFields
        {
            get
            {
                var result = new List<string>(new[]
                {
                    "I2C_MUX_CHANNEL_CONFIG",
                });
                return result;
            }
        }

        /// <summary>
        /// Returns the same mask as the four-channel config model.
        /// </summary>
        public override ulong VerificationMask
        {
            get { return 0xff00; }
        }

        /// <summary>
        /// Rewritten by every calcFields call, so all instances share the array from the latest
        /// construction.
        /// </summary>
        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// Fields with first argument 7 down to 0 map one to one onto channels 7 to 0, each with
        /// width argument 1.
        /// </summary>
        private static FieldDef fieldChannel7State = new FieldDef(7, 1);

        /// <summary>
        /// Each property reads and writes its FieldDef slice of the inherited dataValue.
        /// SortedProperty values 0 to 7 list channel 7 first.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(0)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 7 enabled", "(1'b 0) Channel 7 disabled")]
        public bool chan7_enable_state
        {
            get { return fieldChannel7State.GetValueAsBool(this.dataValue); }
            set { fieldChannel7State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel6State = new FieldDef(6, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 6 enabled", "(1'b 0) Channel 6 disabled")]
        public bool chan6_enable_state
        {
            get { return fieldChannel6State.GetValueAsBool(this.dataValue); }
            set { fieldChannel6State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel5State = new FieldDef(5, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 5 enabled", "(1'b 0) Channel 5 disabled")]
        public bool chan5_enable_state
        {
            get { return fieldChannel5State.GetValueAsBool(this.dataValue); }
            set { fieldChannel5State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel4State = new FieldDef(4, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 4 enabled", "(1'b 0) Channel 4 disabled")]
        public bool chan4_enable_state
        {
            get { return fieldChannel4State.GetValueAsBool(this.dataValue); }
            set { fieldChannel4State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel3State = new FieldDef(3, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 3 enabled", "(1'b 0) Channel 3 disabled")]
        public bool chan3_enable_state
        {
            get { return fieldChannel3State.GetValueAsBool(this.dataValue); }
            set { fieldChannel3State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel2State = new FieldDef(2, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 2 enabled", "(1'b 0) Channel 2 disabled")]
        public bool chan2_enable_state
        {
            get { return fieldChannel2State.GetValueAsBool(this.dataValue); }
            set { fieldChannel2State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel1State = new FieldDef(1, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(6)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 1 enabled", "(1'b 0) Channel 1 disabled")]
        public bool chan1_enable_state
        {
            get { return fieldChannel1State.GetValueAsBool(this.dataValue); }
            set { fieldChannel1State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel0State = new FieldDef(0, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 0 enabled", "(1'b 0) Channel 0 disabled")]
        public bool chan0_enable_state
        {
            get { return fieldChannel0State.GetValueAsBool(this.dataValue); }
            set { fieldChannel0State.SetValueAsBool(this.dataValue, value); }
        }

        public override string ValueString
        {
            get { return $"{{GetFieldsString()}}"; }
        }

        /// <summary>
        /// Orders the fields from channel 7 down to 0, matching the property sort order. It relies
        /// on the static initializers above, which have run by the time the constructor can call
        /// it.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldChannel7State,
                fieldChannel6State,
                fieldChannel5State,
                fieldChannel4State,
                fieldChannel3State,
                fieldChannel2State,
                fieldChannel1State,
                fieldChannel0State
            };

            return _fieldDefs;
        }
    }
    #endregion
}
