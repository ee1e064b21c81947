/*
 * Base for the chip family's models: it holds the register fields and the register-to-category
 * dictionary that variants fill in. createRegisters runs the variant's doCreateRegisters at most
 * once per bag, guarded by a flag. ConnectToPropBag clears that flag and the categories when a
 * different bag is attached, so both are rebuilt around the new bag. GetRegCategory builds the
 * category dictionary on first use, with base entries first and then the variant's through
 * doAppendCategories. Category attributes group properties for property-grid display, and setters
 * copy only the register value into the existing object.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class Obderen293xChipModel : ChipModel
    {
        /// <summary>
        /// True once doCreateRegisters has run for the current bag; only ConnectToPropBag resets
        /// it.
        /// </summary>
        private bool _createdRegisters;
        protected RegisterModelBase[] _registers;
        protected Obderen2933WriteProtectRegModel _regWriteProtect;
        protected VThrRegModel _v1Thr;
        protected VThrRegModel _v2Thr;
        protected VThrRegModel _v3Thr;
        protected VThrRegModel _v4Thr;
        protected VThrRegModel _v5Thr;
        protected VThrRegModel _v6Thr;
        protected VThrRegModel _v7Thr;
        protected Obderen2933Gpoi1ConfigRegModel _regGpio1Config;
        protected Obderen2933Gpio2_3ConfigRegModel _regGpio2_3Config;
        protected Obderen2933StatusWordRegModel _statusWord;
        /// <summary>
        /// Maps each register object to its display group name. It is null until the first
        /// GetRegCategory call and is set to null again on a bag change, so keys for the old
        /// register objects are dropped.
        /// </summary>
        protected Dictionary<RegisterModelBase, string> _registerCategories;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Obderen293xChipModel(PagePropertyBag bag)
        {
            // Only stores the bag; no registers exist until createRegisters is called.
            base.setChipBag(bag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Obderen293xChipModel()
        {
        }

        /// <summary>
        /// Hook for variants to add their own registers. It runs inside createCategories after the
        /// three base entries, so it must not add those keys again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void doAppendCategories()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createCategories()
        {
            // The null check means the dictionary is built once per bag. The GPIO1 and GPIO2/3
            // registers share the "GPIO CONFIG" label but remain separate keys.
            if (this._registerCategories == null)
            {
                this._registerCategories = new Dictionary<RegisterModelBase, string>();
                this._registerCategories.Add(this._regWriteProtect, "WRITE PROTECT");
                this._registerCategories.Add(this._regGpio1Config, "GPIO CONFIG");
                this._registerCategories.Add(this._regGpio2_3Config, "GPIO CONFIG");
                this.doAppendCategories();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Reconnecting the same bag is ignored by reference identity, so the existing register
            // objects survive. A different bag produces new register objects, and the category
            // dictionary is rebuilt on the next lookup.
            if (!ReferenceEquals(base.GetChipBag, bag))
            {
                base.setChipBag(bag);
                this._createdRegisters = false;
                this._registerCategories = null;
                this.createRegisters();
            }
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
        protected virtual void doCreateRegisters()
        {
        }

        public Obderen2933Gpoi1ConfigRegModel GPIO1_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._regGpio1Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._regGpio1Config.UShortVal = value.UShortVal;
        }

        public Obderen2933Gpio2_3ConfigRegModel GPIO2_3_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._regGpio2_3Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._regGpio2_3Config.UShortVal = value.UShortVal;
        }

        [Category("WRITE PROTECT")]
        public Obderen2933WriteProtectRegModel WRITE_PROTECT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._regWriteProtect;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._regWriteProtect.UShortVal = value.UShortVal;
        }

        [Category("V1")]
        public VThrRegModel V1_THR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v1Thr;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v1Thr.UShortVal = value.UShortVal;
        }

        [Category("V2")]
        public VThrRegModel V2_THR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v2Thr;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v2Thr.UShortVal = value.UShortVal;
        }

        [Category("V3")]
        public VThrRegModel V3_THR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v3Thr;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v3Thr.UShortVal = value.UShortVal;
        }

        [Category("V4")]
        public VThrRegModel V4_THR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v4Thr;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v4Thr.UShortVal = value.UShortVal;
        }

        [Category("V5")]
        public VThrRegModel V5_THR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v5Thr;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v5Thr.UShortVal = value.UShortVal;
        }

        [Category("V6")]
        public VThrRegModel V6_THR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v6Thr;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v6Thr.UShortVal = value.UShortVal;
        }

        public Obderen2933StatusWordRegModel STATUS_WORD_OBDEREN293X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._statusWord;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._statusWord.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Returns the array itself, not a copy; it is null until doCreateRegisters assigns it.
        /// </summary>
        public override RegisterModelBase[] Registers =>
            this._registers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetRegCategory(RegisterModelBase model)
        {
            this.createCategories();
            return this._registerCategories[model];
        }
    }
}
