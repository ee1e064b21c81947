/*
 * Models the control register of a four-channel I2C mux as two register models whose bits show up
 * as checkbox properties in a property grid. Both classes pass the base class the PMBus command
 * name, the field value pair and the same eight-entry FieldDef array built by a static calcFields.
 * Each property reads or writes its own FieldDef slice of the inherited dataValue. The config
 * model offers only the four channel-enable fields as properties. The status model shows all eight
 * fields disabled and turns one interrupt field into a per-page fault flag through
 * GetChannelFaults.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region TCA9545AControlConfigRegModel
    /// <summary>
    /// Editable view of the mux control byte. The four interrupt fields are in the field list but
    /// have no property, so only the channel-enable fields, whose first FieldDef arguments run 3
    /// down to 0, can be toggled.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class TCA9545AControlConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp passes a null name and a null pair to the base. A non-null fvp whose
        /// PmbusCommand is null throws NullReferenceException before the base constructor runs.
        /// calcFields is called as a base-constructor argument, so it must be static and cannot use
        /// instance state.
        /// </summary>
        public TCA9545AControlConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Builds a new one-entry list on each get, so a caller that adds to the list does not
        /// change what the next caller receives.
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
        /// Overridden here and in the eight-channel config model but not in the status model, which
        /// keeps whatever the base class returns.
        /// </summary>
        public override ulong VerificationMask
        {
            get { return 0xff00; }
        }

        /// <summary>
        /// Holds the array from the latest calcFields call. It is reassigned on every construction
        /// and shared by all instances of this class.
        /// </summary>
        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// Interrupt fields run with first argument 7 down to 4. They have no property in this
        /// class and reach the base only through calcFields.
        /// </summary>
        private static FieldDef fieldInt3State = new FieldDef(7, 1);

        private static FieldDef fieldInt2State = new FieldDef(6, 1);

        private static FieldDef fieldInt1State = new FieldDef(5, 1);

        private static FieldDef fieldInt0State = new FieldDef(4, 1);

        private static FieldDef fieldChannel3State = new FieldDef(3, 1);

        /// <summary>
        /// Each enable property reads and writes its one-wide field of the inherited dataValue
        /// through its FieldDef. SortedProperty values 0 to 3 list channel 3 first in the grid.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(0)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 3 enabled", "(1'b 0) Channel 3 disabled")]
        public bool chan3_enable_state
        {
            get { return fieldChannel3State.GetValueAsBool(this.dataValue); }
            set { fieldChannel3State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel2State = new FieldDef(2, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 2 enabled", "(1'b 0) Channel 2 disabled")]
        public bool chan2_enable_state
        {
            get { return fieldChannel2State.GetValueAsBool(this.dataValue); }
            set { fieldChannel2State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel1State = new FieldDef(1, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 1 enabled", "(1'b 0) Channel 1 disabled")]
        public bool chan1_enable_state
        {
            get { return fieldChannel1State.GetValueAsBool(this.dataValue); }
            set { fieldChannel1State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel0State = new FieldDef(0, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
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
        /// Lists the fields with first argument 7 down to 0, interrupts before channel enables. It
        /// depends on the static field initializers above having run, which holds because they run
        /// at type initialization, before the constructor can call this method.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldInt3State,
                fieldInt2State,
                fieldInt1State,
                fieldInt0State,

                fieldChannel3State,
                fieldChannel2State,
                fieldChannel1State,
                fieldChannel0State
            };

            return _fieldDefs;
        }
    }
    #endregion

    #region TCA9545AControlStatusRegModel
    /// <summary>
    /// Read-only view of the same control byte. All eight fields have a property, each marked
    /// PropertyDisable so the grid shows it without letting it be edited, and SortedProperty runs 1
    /// to 8 with the interrupt fields first.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class TCA9545AControlStatusRegModel : RegisterModelBase
    {
        /// <summary>
        /// Same null handling as the config model: a null fvp gives a null name, and the static
        /// calcFields array is built before the instance exists.
        /// </summary>
        public TCA9545AControlStatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Uses the same single name as the config model, again as a fresh list on each get.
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
        /// Separate from the config model's array of the same name, since each class has its own
        /// statics; it is rewritten on each construction.
        /// </summary>
        private static FieldDef[] _fieldDefs;

        private static FieldDef fieldInt3State = new FieldDef(7, 1);

        /// <summary>
        /// The interrupt properties follow the same FieldDef pattern as the enables. These four are
        /// the only fields GetChannelFaults consults.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Interrupt on channel 3", "(1'b 0) No interrupt on channel 3")]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public bool chan3_int_state
        {
            get { return fieldInt3State.GetValueAsBool(this.dataValue); }
            set { fieldInt3State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldInt2State = new FieldDef(6, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Interrupt on channel 2", "(1'b 0) No interrupt on channel 2")]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public bool chan2_int_state
        {
            get { return fieldInt2State.GetValueAsBool(this.dataValue); }
            set { fieldInt2State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldInt1State = new FieldDef(5, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Interrupt on channel 1", "(1'b 0) No interrupt on channel 1")]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public bool chan1_int_state
        {
            get { return fieldInt1State.GetValueAsBool(this.dataValue); }
            set { fieldInt1State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldInt0State = new FieldDef(4, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Interrupt on channel 0", "(1'b 0) No interrupt on channel 0")]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public bool chan0_int_state
        {
            get { return fieldInt0State.GetValueAsBool(this.dataValue); }
            set { fieldInt0State.SetValueAsBool(this.dataValue, value); }
        }

        /// <summary>
        /// The enable fields mirror the config model's. GetChannelFaults ignores them, so a channel
        /// whose enable field is clear but whose interrupt field is set still reports a fault.
        /// </summary>
        private static FieldDef fieldChannel3State = new FieldDef(3, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 3 enabled", "(1'b 0) Channel 3 disabled")]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public bool chan3_enable_state
        {
            get { return fieldChannel3State.GetValueAsBool(this.dataValue); }
            set { fieldChannel3State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel2State = new FieldDef(2, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(6)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 2 enabled", "(1'b 0) Channel 2 disabled")]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public bool chan2_enable_state
        {
            get { return fieldChannel2State.GetValueAsBool(this.dataValue); }
            set { fieldChannel2State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel1State = new FieldDef(1, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 1 enabled", "(1'b 0) Channel 1 disabled")]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public bool chan1_enable_state
        {
            get { return fieldChannel1State.GetValueAsBool(this.dataValue); }
            set { fieldChannel1State.SetValueAsBool(this.dataValue, value); }
        }

        private static FieldDef fieldChannel0State = new FieldDef(0, 1);

        [VisualHint.SmartPropertyGrid.SortedProperty(8)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Channel 0 enabled", "(1'b 0) Channel 0 disabled")]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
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
        /// Starts from None and adds MUX_SEG_ALERT only when the interrupt field for the given page
        /// is set. For example, with only chan2_int_state true, pageNum 2 returns MUX_SEG_ALERT and
        /// pageNum 1 returns None.
        /// </summary>
        public eChannelFaults GetChannelFaults(int pageNum)
        {
            var result = eChannelFaults.None;

            // Page N is mux channel N, as the channel select (1 << N) has it, so pageNum 0 reads
            // chan0_int_state and pageNum 3 reads chan3_int_state. Any pageNum outside 0 to 3
            // throws IndexOutOfRangeException rather than returning None.
            if (
                (new bool[]
                {
                    chan0_int_state,
                    chan1_int_state,
                    chan2_int_state,
                    chan3_int_state
                }
            )[pageNum])
            {
                result |= eChannelFaults.MUX_SEG_ALERT;
            }

            return result;
        }

        /// <summary>
        /// Same order as the config model, from first argument 7 down to 0. This keeps both
        /// register views' field lists aligned for the base class.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldInt3State,
                fieldInt2State,
                fieldInt1State,
                fieldInt0State,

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
