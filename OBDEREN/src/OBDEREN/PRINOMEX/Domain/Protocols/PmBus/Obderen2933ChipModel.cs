/*
 * Builds the register model for one variant of the chip family. BuildModelFromBag constructs the
 * object around a property bag, then calls the base's createRegisters, which runs
 * doCreateRegisters once to wrap each PMBus command's value from the bag in a register model. Each
 * channel's threshold register is given its channel's config register and a coefficient set picked
 * from a static table. doAppendCategories adds this variant's registers to the base's category
 * dictionary so GetRegCategory can name their group. The typed properties return the live register
 * objects, and their setters copy only the 16-bit value into them.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System.Runtime.CompilerServices;

    public class Obderen2933ChipModel : Obderen293xChipModel
    {
        /// <summary>
        /// Lookup from channel number to coefficient set, built lazily; it stays null until the
        /// first getChanCoefs call.
        /// </summary>
        private static ThresholdCoefs[] ChanToCoef;
        private static ThresholdCoefs v2Through6Coefs;
        private static ThresholdCoefs v1Coefs;
        private MfrConfigRegModel _mfrConfig;
        protected Obderen2933GpiConfigRegModel _regGpiConfig;
        private V1ConfigRegModel _v1Config;
        private VConfigRegModel _v2Config;
        private VConfigRegModel _v3Config;
        private VConfigRegModel _v4Config;
        private VConfigRegModel _v5Config;
        private VConfigRegModel _v6Config;
        private VConfigRegModel _v7Config;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen2933ChipModel()
        {
            ChanToCoef = null;
            // Both sets are built once per process and shared by reference across all instances.
            // createChanCoefs later puts v1Coefs in the first table slot and v2Through6Coefs in
            // each of the remaining five.
            v2Through6Coefs = new ThresholdCoefs(50f, 0.9f, 100f, 0.45f, 250f, 0.18f);
            v1Coefs = new ThresholdCoefs(20f, 2.25f, 50f, 0.9f, 50f, 0.9f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Obderen2933ChipModel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Obderen2933ChipModel(PagePropertyBag bag) : base(bag)
        {
        }

        /// <summary>
        /// Registers are created here, after construction has finished, so a model returned by this
        /// method already has _registers filled. A second createRegisters call does nothing because
        /// of the base's flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Obderen2933ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            Obderen2933ChipModel model = new Obderen2933ChipModel(bag);
            model.createRegisters();
            return model;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void doAppendCategories()
        {
            this._registerCategories.Add(this._v1Thr, "V1");
            this._registerCategories.Add(this._v2Thr, "V2");
            this._registerCategories.Add(this._v3Thr, "V3");
            this._registerCategories.Add(this._v4Thr, "V4");
            this._registerCategories.Add(this._v5Thr, "V5");
            this._registerCategories.Add(this._v6Thr, "V6");
            this._registerCategories.Add(this._regGpiConfig, "GPI CONFIG");
            this._registerCategories.Add(this._v1Config, "V1");
            this._registerCategories.Add(this._v2Config, "V2");
            this._registerCategories.Add(this._v3Config, "V3");
            this._registerCategories.Add(this._v4Config, "V4");
            this._registerCategories.Add(this._v5Config, "V5");
            this._registerCategories.Add(this._v6Config, "V6");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void doCreateRegisters()
        {
            this._regGpiConfig = new Obderen2933GpiConfigRegModel(base.getPmbusFieldValuePair(CltPmbusCommand.GPI_CONFIG_OBDEREN2933));
            this._regGpio1Config = new Obderen2933Gpoi1ConfigRegModel(base.getPmbusFieldValuePair(CltPmbusCommand.GPIO1_CONFIG_OBDEREN2933));
            this._regGpio2_3Config = new Obderen2933Gpio2_3ConfigRegModel(base.getPmbusFieldValuePair(CltPmbusCommand.GPIO2_3_CONFIG_OBDEREN2933));
            this._regWriteProtect = new Obderen2933WriteProtectRegModel(base.getPmbusFieldValuePair(CltPmbusCommand.WRITE_PROTECT_OBDEREN2933));
            this._v1Config = new V1ConfigRegModel(e2933Chan.V1, base.getPmbusFieldValuePair(CltPmbusCommand.V1_CONFIG_OBDEREN2933));
            this._v2Config = new VConfigRegModel(e2933Chan.V2, base.getPmbusFieldValuePair(CltPmbusCommand.V2_CONFIG_OBDEREN2933));
            this._v3Config = new VConfigRegModel(e2933Chan.V3, base.getPmbusFieldValuePair(CltPmbusCommand.V3_CONFIG_OBDEREN2933));
            this._v4Config = new VConfigRegModel(e2933Chan.V4, base.getPmbusFieldValuePair(CltPmbusCommand.V4_CONFIG_OBDEREN2933));
            this._v5Config = new VConfigRegModel(e2933Chan.V5, base.getPmbusFieldValuePair(CltPmbusCommand.V5_CONFIG_OBDEREN2933));
            this._v6Config = new VConfigRegModel(e2933Chan.V6, base.getPmbusFieldValuePair(CltPmbusCommand.V6_CONFIG_OBDEREN2933));
            this._v1Thr = new VThrRegModel("V1_THR", base.getPmbusFieldValuePair(CltPmbusCommand.V1_THR_OBDEREN2933), getChanCoefs(e2933Chan.V1), this._v1Config);
            this._v2Thr = new VThrRegModel("V2_THR", base.getPmbusFieldValuePair(CltPmbusCommand.V2_THR_OBDEREN2933), getChanCoefs(e2933Chan.V2), this._v2Config);
            this._v3Thr = new VThrRegModel("V3_THR", base.getPmbusFieldValuePair(CltPmbusCommand.V3_THR_OBDEREN2933), getChanCoefs(e2933Chan.V3), this._v3Config);
            this._v4Thr = new VThrRegModel("V4_THR", base.getPmbusFieldValuePair(CltPmbusCommand.V4_THR_OBDEREN2933), getChanCoefs(e2933Chan.V4), this._v4Config);
            this._v5Thr = new VThrRegModel("V5_THR", base.getPmbusFieldValuePair(CltPmbusCommand.V5_THR_OBDEREN2933), getChanCoefs(e2933Chan.V5), this._v5Config);
            this._v6Thr = new VThrRegModel("V6_THR", base.getPmbusFieldValuePair(CltPmbusCommand.V6_THR_OBDEREN2933), getChanCoefs(e2933Chan.V6), this._v6Config);
            // This order (write protect, GPI and GPIO, six configs, six thresholds) is the order
            // Registers exposes, and ChipPropertyGridViewBuilder copies it unchanged.
            this._registers = new RegisterModelBase[] { this._regWriteProtect, this._regGpiConfig, this._regGpio1Config, this._regGpio2_3Config, this._v1Config, this._v2Config, this._v3Config, this._v4Config, this._v5Config, this._v6Config, 
                this._v1Thr, this._v2Thr, this._v3Thr, this._v4Thr, this._v5Thr, this._v6Thr };
        }

        /// <summary>
        /// The setter keeps the existing register object and copies only value.UShortVal into it.
        /// The object held in _registers and used as a category key therefore stays the same. A
        /// null value throws NullReferenceException.
        /// </summary>
        public V1ConfigRegModel V1_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v1Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v1Config.UShortVal = value.UShortVal;
        }

        public VConfigRegModel V2_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v2Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v2Config.UShortVal = value.UShortVal;
        }

        public VConfigRegModel V3_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v3Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v3Config.UShortVal = value.UShortVal;
        }

        public VConfigRegModel V4_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v4Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v4Config.UShortVal = value.UShortVal;
        }

        public VConfigRegModel V5_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v5Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v5Config.UShortVal = value.UShortVal;
        }

        public VConfigRegModel V6_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v6Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v6Config.UShortVal = value.UShortVal;
        }

        public VConfigRegModel V7_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._v7Config;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._v7Config.UShortVal = value.UShortVal;
        }

        public Obderen2933GpiConfigRegModel GPI_CONFIG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._regGpiConfig;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._regGpiConfig.UShortVal = value.UShortVal;
        }

        /// <summary>
        /// Returns the coefficient set stored at the channel's numeric enum value, building the
        /// table on first use. A value outside 0 to 5 throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ThresholdCoefs getChanCoefs(e2933Chan chan)
        {
            createChanCoefs();
            return ChanToCoef[(int) chan];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void createChanCoefs()
        {
            // By the time this runs, the static constructor has already assigned v1Coefs and
            // v2Through6Coefs, so the table's slots refer to those two objects and not to null.
            if (ChanToCoef == null)
            {
                ChanToCoef = new ThresholdCoefs[] { v1Coefs, v2Through6Coefs, v2Through6Coefs, v2Through6Coefs, v2Through6Coefs, v2Through6Coefs };
            }
        }
    }
}
