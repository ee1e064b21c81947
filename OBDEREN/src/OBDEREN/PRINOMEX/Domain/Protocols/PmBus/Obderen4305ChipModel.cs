/*
 * Holds the five register models of one chip and tells the property grid which category each
 * belongs to. createRegisters makes the registers lazily, calling the virtual doCreateRegisters
 * once per bag. When ConnectToPropBag receives a different bag, it drops the registers and
 * category map and builds new ones from that bag. GetRegCategory builds the category map on first
 * use, after making sure the registers exist. The public properties expose each register and copy
 * set values into the existing instance.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Management.Instrumentation;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    public class Obderen4305ChipModel : ChipModel
    {
        /// <summary>
        /// Guards createRegisters so that doCreateRegisters runs once, until ConnectToPropBag
        /// resets this flag.
        /// </summary>
        private bool _createdRegisters;
        protected RegisterModelBase[] _registers;
        protected Obderen4305Reg0RegModel _reg0;
        protected Obderen4305Reg1RegModel _reg1;
        protected Obderen4305Reg2RegModel _reg2;
        protected Obderen4305Reg3ConfigRegModel _reg3Config;
        protected Obderen4305Reg3StatusRegModel _reg3Status;
        /// <summary>
        /// Built lazily on first GetRegCategory; ConnectToPropBag clears it when it makes new
        /// registers, so it is rebuilt for the new instances.
        /// </summary>
        protected Dictionary<RegisterModelBase, string> _registerCategories;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Obderen4305ChipModel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Obderen4305ChipModel(PagePropertyBag bag)
        {
            base.setChipBag(bag);
        }

        /// <summary>
        /// Builds the registers at once, so Registers and the register properties are filled on
        /// return. After the protected constructors alone, they stay null until createRegisters
        /// runs, which GetRegCategory also triggers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen4305ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            Obderen4305ChipModel model = new Obderen4305ChipModel(bag);
            model.createRegisters();
            return model;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Compared as object references, so only a different bag instance causes a rebuild.
            // Passing the same bag again keeps the existing registers and their values.
            if ((object) base.GetChipBag != (object) bag)
            {
                base.setChipBag(bag);
                // Must be cleared before createRegisters, or its guard would skip making registers
                // from the new bag.
                this._createdRegisters = false;
                this._registerCategories = null;
                this.createRegisters();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void doAppendCategories()
        {
        }

        /// <summary>
        /// An override that does not call this base version leaves _reg0 through _reg3Status null,
        /// and createCategories then throws on its first Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void doCreateRegisters()
        {
            this._reg0 = new Obderen4305Reg0RegModel(base.getPmbusFieldValuePair(CltPmbusCommand.REG0_OBDEREN4305));
            this._reg1 = new Obderen4305Reg1RegModel(base.getPmbusFieldValuePair(CltPmbusCommand.REG1_OBDEREN4305));
            this._reg2 = new Obderen4305Reg2RegModel(base.getPmbusFieldValuePair(CltPmbusCommand.REG2_OBDEREN4305));
            this._reg3Config = new Obderen4305Reg3ConfigRegModel(base.getPmbusFieldValuePair(CltPmbusCommand.REG3_CONFIG_OBDEREN4305));
            this._reg3Status = new Obderen4305Reg3StatusRegModel(base.getPmbusFieldValuePair(CltPmbusCommand.REG3_STATUS_OBDEREN4305));
            // This order, reg0, reg1, reg2, reg3 config, reg3 status, is the order Registers
            // returns.
            this._registers = new RegisterModelBase[] { this._reg0, this._reg1, this._reg2, this._reg3Config, this._reg3Status };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetRegCategory(RegisterModelBase model)
        {
            this.createCategories();
            // A register that is not a key here, such as one created before a bag change, makes
            // the indexer throw KeyNotFoundException.
            return this._registerCategories[model];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void createRegisters()
        {
            if (!this._createdRegisters)
            {
                this.doCreateRegisters();
                this._createdRegisters = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createCategories()
        {
            // The registers must exist first, because the map is keyed by the register instances
            // themselves.
            this.createRegisters();
            if (this._registerCategories == null)
            {
                this._registerCategories = new Dictionary<RegisterModelBase, string>();
                this._registerCategories.Add(this._reg0, "Status");
                this._registerCategories.Add(this._reg1, "Configuration");
                this._registerCategories.Add(this._reg2, "Configuration");
                this._registerCategories.Add(this._reg3Config, "Configuration");
                this._registerCategories.Add(this._reg3Status, "Status");
                // Runs after the five base entries, so an override can add categories for its own
                // registers. Adding one of the five again would throw, since Dictionary.Add
                // rejects duplicate keys.
                this.doAppendCategories();
            }
        }

        /// <summary>
        /// The Category names on these properties match the strings createCategories puts in the
        /// map.
        /// </summary>
        [PmBusReadOnly, SortedProperty(1), PmBusStatus, Category("Status")]
        public Obderen4305Reg0RegModel REG0_OBDEREN4305
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._reg0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Copies only UShortVal into the existing register instead of replacing it, so the
                // instance held in _registers and used as a map key stays the same. A null value
                // throws here, and the other register setters behave the same way.
                this._reg0.UShortVal = value.UShortVal;
            }
        }

        [Category("Configuration"), SortedProperty(1)]
        public Obderen4305Reg1RegModel REG1_OBDEREN4305
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._reg1;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._reg1.UShortVal = value.UShortVal;
            }
        }

        [Category("Configuration"), SortedProperty(1)]
        public Obderen4305Reg2RegModel REG2_OBDEREN4305
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._reg2;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._reg2.UShortVal = value.UShortVal;
            }
        }

        [Category("Configuration"), SortedProperty(1)]
        public Obderen4305Reg3ConfigRegModel REG3_CONFIG_OBDEREN4305
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._reg3Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._reg3Config.UShortVal = value.UShortVal;
            }
        }

        [SortedProperty(1), Category("Status"), PmBusReadOnly, PmBusStatus]
        public Obderen4305Reg3StatusRegModel REG3_STATUS_OBDEREN4305
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._reg3Status;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._reg3Status.UShortVal = value.UShortVal;
            }
        }

        /// <summary>
        /// Null until the registers are created.
        /// </summary>
        public override RegisterModelBase[] Registers =>
            this._registers;
    }
}
