/*
 * Models a chip with one 8-bit control register, which a property grid shows as checkboxes and a
 * radio-button enum. The control register maps named bit fields onto dataValue through static
 * FieldDefs. The chip model binds to a PagePropertyBag and builds its registers lazily, guarded by
 * a flag. It maps each register to a category name on first lookup. Subclasses can add registers
 * and categories through the virtual hooks doCreateRegisters and doAppendCategories. Rebinding to
 * a different bag resets both caches and builds new register objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Castle.Core;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Management.Instrumentation;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    //typed reg fields

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4151ControlRegModel : RegisterModelBase
    {
        public Obderen4151ControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Reassigned by calcFields on each construction with the same five shared FieldDefs.
        /// </summary>
        private static FieldDef[] _fieldDefs = null;

        private static FieldDef fieldAdcSnapshotModeEnable = new FieldDef(7, 1);
        private static FieldDef fieldAdcSnapshotChannelLabel = new FieldDef(6, 2);
        private static FieldDef fieldTestModeEnable = new FieldDef(4, 1);
        private static FieldDef fieldPageReadWriteEnable = new FieldDef(3, 1);
        private static FieldDef fieldStuckBusTimerEnable = new FieldDef(2, 1);

        #region properties

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADC Snapshot Mode Enbled", "(1'b 0) ADC Snapshot Mode Disabled (Default)" })]

        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ADC_SNAPSHOT_MODE_ENABLE
        {
            get { return fieldAdcSnapshotModeEnable.GetValueAsBool(dataValue); }
            set { fieldAdcSnapshotModeEnable.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// The members take the default values 0, 1 and 2, which line up with the 2-bit codes 00,
        /// 01 and 10 in their display strings. Code 11 has no member.
        /// </summary>
        public enum eChannelSnapshotLabel
        {
            [PropertyValueDisplayedAs("(2'b 00) SENSE (Default)")]
            Sense,
            [PropertyValueDisplayedAs("(2'b 01) VIN")]
            Vin,
            [PropertyValueDisplayedAs("(2'b 10) ADIN")]
            Adin
        }

        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(2)]
        public eChannelSnapshotLabel ADC_SNAPSHOT_CHANNEL
        {
            // Converts the 2-bit field to eChannelSnapshotLabel by its underlying value. The
            // setter writes only this field's bits.
            get { return fieldAdcSnapshotChannelLabel.GetValueAsEnum<eChannelSnapshotLabel>(dataValue); }
            set { fieldAdcSnapshotChannelLabel.SetValueAsEnum(dataValue, value); }
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Test Mode Enabled", "(1'b 0) Test Mode Disabled (Default)" })]

        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool TEST_MODE_ENABLED
        {
            get { return fieldTestModeEnable.GetValueAsBool(dataValue); }
            set { fieldTestModeEnable.SetValueAsBool(dataValue, value); }
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) I2C Page Read/Write Enabled (Default)", "(1'b 0) I2C Page Read/Write Disabled" })]
        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool PAGE_READ_WRITE_ENABLE
        {
            get { return fieldPageReadWriteEnable.GetValueAsBool(dataValue); }
            set { fieldPageReadWriteEnable.SetValueAsBool(dataValue, value); }
        }

        [PropertyValueDisplayedAs(new string[] { "(1'b 1) I2C Stuck Bus Timer Enabled (Default)", "(1'b 0) I2C Stuck Bus Timer Disabled" })]
        [SortedProperty(5)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool STUCK_BUS_TIMER_ENABLE
        {
            get { return fieldStuckBusTimerEnable.GetValueAsBool(dataValue); }
            set { fieldStuckBusTimerEnable.SetValueAsBool(dataValue, value); }
        }
        #endregion

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldAdcSnapshotModeEnable,
                fieldAdcSnapshotChannelLabel,
                fieldTestModeEnable,
                fieldPageReadWriteEnable,
                fieldStuckBusTimerEnable
            };
            return _fieldDefs;
        }

        /// <summary>
        /// Always an empty string, so this register adds no summary text.
        /// </summary>
        public override string ValueString { get { return $@""; } }
    }
    public class Obderen4151ChipModel : ChipModel
    {
        /// <summary>
        /// Null until createRegisters has run, for example on a model built with the parameterless
        /// constructor.
        /// </summary>
        public override RegisterModelBase[] Registers { get { return _registers; } }

        private bool _createdRegisters = false;
        protected RegisterModelBase[] _registers = null;
        protected Obderen4151ControlRegModel _control;


        [Category("Configuration")]
        [SortedProperty(32)]
        public Obderen4151ControlRegModel CONTROL
        {
            get { return _control; }
            // Copies only the raw value into the existing register instead of replacing the
            // object, so _registers and the category dictionary keep referring to the same
            // instance. A null value throws NullReferenceException.
            set { _control.UShortVal = value.UShortVal; }
        }


        protected Dictionary<RegisterModelBase, string> _registerCategories = null;
        /// <summary>
        /// Binds the bag but creates no registers. BuildModelFromBag runs createRegisters right
        /// after.
        /// </summary>
        protected Obderen4151ChipModel(PagePropertyBag bag) : base()
        {
            setChipBag(bag);
        }

        protected Obderen4151ChipModel() : base() { }


        public static Obderen4151ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            var model = new Obderen4151ChipModel(bag);
            model.createRegisters();
            return model;
        }

        public override string GetRegCategory(RegisterModelBase model)
        {
            createCategories();
            // Builds the categories on first use. A register not in the dictionary throws
            // KeyNotFoundException, for example one taken before ConnectToPropBag rebuilt the
            // registers.
            return _registerCategories[model];
        }

        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Rebuilds only when the bag actually changes. Clearing both caches makes
            // createRegisters build new objects, and the category map is rebuilt on the next
            // lookup. References held to the old CONTROL object no longer match Registers.
            if (base.GetChipBag != bag)
            {
                this.setChipBag(bag);
                _createdRegisters = false;
                _registerCategories = null;
                createRegisters();
            }
        }

        /// <summary>
        /// Hook for subclasses to add entries to _registerCategories after the base "Control
        /// Register" entry.
        /// </summary>
        protected virtual void doAppendCategories()
        {

        }

        protected void createRegisters()
        {
            // The flag makes repeated calls free. Only ConnectToPropBag clears it.
            if (_createdRegisters)
                return;
            doCreateRegisters();
            // The flag is set only after doCreateRegisters returns, so if creation throws, the
            // next call tries again.
            _createdRegisters = true;
        }

        /// <summary>
        /// Subclasses that override this must also fill _control, because createCategories adds it
        /// as a dictionary key, and a null key throws.
        /// </summary>
        protected virtual void doCreateRegisters()
        {
            _control = new Obderen4151ControlRegModel(getPmbusFieldValuePair(CltPmbusCommand.CONTROL_OBDEREN4151));


            _registers = new RegisterModelBase[]
            {
                _control
            };
        }

        private void createCategories()
        {
            // Registers must exist before they can be used as dictionary keys.
            createRegisters();
            if (_registerCategories == null)
            {
                _registerCategories = new Dictionary<RegisterModelBase, string>();
                _registerCategories.Add(_control, "Control Register");

                doAppendCategories();
            }
        }
    }
}
