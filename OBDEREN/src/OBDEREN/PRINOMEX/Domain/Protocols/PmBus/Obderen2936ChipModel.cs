/*
 * Builds the register models of one chip variant from a page property bag and groups them under
 * display categories for a property grid. BuildModelFromBag is the only way to get an instance
 * from outside: it passes the bag to the base constructor and then calls createRegisters.
 * doCreateRegisters creates each register model from the bag's field-value pair for its command,
 * and doAppendCategories files the models by category. Each channel's config model is shared with
 * that channel's threshold model. The public config properties copy raw values into those same
 * instances rather than replacing them.
 */
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen2936ChipModel : Obderen293xChipModel
    {
        private static ThresholdCoefs[] ChanToCoef = null;
        /// <summary>
        /// Static, so one coefficient set is built for the type. getChanCoefs hands this same
        /// object to every threshold model of every chip model instance.
        /// </summary>
        private static ThresholdCoefs vCoefs = new ThresholdCoefs(50, 900f / 1000, 100, 450f / 1000, 250, 180f / 1000);

        private VConfigObderen2936RegModel _v1Config;
        /// <summary>
        /// The setter copies only UShortVal into the existing model. This keeps the instance
        /// already given to the matching VThrRegModel as the one that is read and written.
        /// Assigning null throws when UShortVal is read.
        /// </summary>
        public VConfigObderen2936RegModel V2_CONFIG { get { return _v2Config; } set { _v2Config.UShortVal = value.UShortVal; } }
        private VConfigObderen2936RegModel _v2Config;
        public VConfigObderen2936RegModel V1_CONFIG { get { return _v1Config; } set { _v1Config.UShortVal = value.UShortVal; } }
        private VConfigObderen2936RegModel _v3Config;
        public VConfigObderen2936RegModel V3_CONFIG { get { return _v3Config; } set { _v3Config.UShortVal = value.UShortVal; } }
        private VConfigObderen2936RegModel _v4Config;
        public VConfigObderen2936RegModel V4_CONFIG { get { return _v4Config; } set { _v4Config.UShortVal = value.UShortVal; } }
        private VConfigObderen2936RegModel _v5Config;
        public VConfigObderen2936RegModel V5_CONFIG { get { return _v5Config; } set { _v5Config.UShortVal = value.UShortVal; } }
        private VConfigObderen2936RegModel _v6Config;
        public VConfigObderen2936RegModel V6_CONFIG { get { return _v6Config; } set { _v6Config.UShortVal = value.UShortVal; } }
        private VConfigObderen2936RegModel _v7Config;
        private Obderen2936GpiConfigRegModel _regGpiConfig;
        /// <summary>
        /// Like the config properties, the setter keeps the existing model object and overwrites
        /// only its raw value.
        /// </summary>
        public Obderen2936GpiConfigRegModel GPI_CONFIG
        {
            get { return _regGpiConfig; }
            set { _regGpiConfig.UShortVal = value.UShortVal; }
        }


        private Obderen2936ChipModel()
        {
        }

        /// <summary>
        /// Both constructors are private, so callers must go through BuildModelFromBag, which also
        /// builds the registers.
        /// </summary>
        private Obderen2936ChipModel(PagePropertyBag bag) : base(bag)
        {
        }

        public static Obderen2936ChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            var obderen2936ChipModel = new Obderen2936ChipModel(bag);
            // The model is not usable until this returns, because every register field is still
            // null after the constructor alone.
            obderen2936ChipModel.createRegisters();
            return obderen2936ChipModel;
        }

        /// <summary>
        /// Reads the model fields set by doCreateRegisters, so it needs them built first. The
        /// write-protect and GPIO models get no category entry here.
        /// </summary>
        protected override void doAppendCategories()
        {
            _registerCategories.Add(_v1Thr, "Voltage Thresholds");
            _registerCategories.Add(_v2Thr, "Voltage Thresholds");
            _registerCategories.Add(_v3Thr, "Voltage Thresholds");
            _registerCategories.Add(_v4Thr, "Voltage Thresholds");
            _registerCategories.Add(_v5Thr, "Voltage Thresholds");
            _registerCategories.Add(_v6Thr, "Voltage Thresholds");
            _registerCategories.Add(_regGpiConfig, "GPI");
            _registerCategories.Add(_v1Config, "Voltage Thresholds");
            _registerCategories.Add(_v2Config, "Voltage Thresholds");
            _registerCategories.Add(_v3Config, "Voltage Thresholds");
            _registerCategories.Add(_v4Config, "Voltage Thresholds");
            _registerCategories.Add(_v5Config, "Voltage Thresholds");
            _registerCategories.Add(_v6Config, "Voltage Thresholds");
            _registerCategories.Add(_statusWord, "Status");

        }
        
        protected override void doCreateRegisters()
        {
			// getPmbusFieldValuePair looks up the command's name in the stored bag. That bag must
			// be set through setChipBag before this runs, or the lookup fails on a null bag.
			_regGpiConfig = new Obderen2936GpiConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.GPI_CONFIG_OBDEREN2933));
            _regGpio1Config = new Obderen2933Gpoi1ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.GPIO1_CONFIG_OBDEREN2933));
            _regGpio2_3Config = new Obderen2933Gpio2_3ConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.GPIO2_3_CONFIG_OBDEREN2933));
            _regWriteProtect = new Obderen2933WriteProtectRegModel(getPmbusFieldValuePair(CltPmbusCommand.WRITE_PROTECT_OBDEREN2933));

            // The config models are created before the threshold models because each VThrRegModel
            // receives its channel's config instance. Moving these lines below the thresholds
            // would pass null instead.
            _v1Config = new VConfigObderen2936RegModel(e2933Chan.V1, getPmbusFieldValuePair(CltPmbusCommand.V1_CONFIG_OBDEREN2933));
            _v2Config = new VConfigObderen2936RegModel(e2933Chan.V2, getPmbusFieldValuePair(CltPmbusCommand.V2_CONFIG_OBDEREN2933));
            _v3Config = new VConfigObderen2936RegModel(e2933Chan.V3, getPmbusFieldValuePair(CltPmbusCommand.V3_CONFIG_OBDEREN2933));
            _v4Config = new VConfigObderen2936RegModel(e2933Chan.V4, getPmbusFieldValuePair(CltPmbusCommand.V4_CONFIG_OBDEREN2933));
            _v5Config = new VConfigObderen2936RegModel(e2933Chan.V5, getPmbusFieldValuePair(CltPmbusCommand.V5_CONFIG_OBDEREN2933));
            _v6Config = new VConfigObderen2936RegModel(e2933Chan.V6, getPmbusFieldValuePair(CltPmbusCommand.V6_CONFIG_OBDEREN2933));
            _v1Thr = new VThrRegModel("V1_THR", getPmbusFieldValuePair(CltPmbusCommand.V1_THR_OBDEREN2933),
                                         getChanCoefs(e2933Chan.V1), _v1Config);
            _v2Thr = new VThrRegModel("V2_THR", getPmbusFieldValuePair(CltPmbusCommand.V2_THR_OBDEREN2933),
                                          getChanCoefs(e2933Chan.V2), _v2Config);
            _v3Thr = new VThrRegModel("V3_THR", getPmbusFieldValuePair(CltPmbusCommand.V3_THR_OBDEREN2933),
                                          getChanCoefs(e2933Chan.V3), _v3Config);
            _v4Thr = new VThrRegModel("V4_THR", getPmbusFieldValuePair(CltPmbusCommand.V4_THR_OBDEREN2933),
                                          getChanCoefs(e2933Chan.V4), _v4Config);
            _v5Thr = new VThrRegModel("V5_THR", getPmbusFieldValuePair(CltPmbusCommand.V5_THR_OBDEREN2933),
                                          getChanCoefs(e2933Chan.V5), _v5Config);
            _v6Thr = new VThrRegModel("V6_THR", getPmbusFieldValuePair(CltPmbusCommand.V6_THR_OBDEREN2933),
                                          getChanCoefs(e2933Chan.V6), _v6Config);
            _statusWord = new Obderen2933StatusWordRegModel("STATUS_WORD", getPmbusFieldValuePair(CltPmbusCommand.STATUS_WORD_OBDEREN2933));
            // Collects the seventeen models created above, from write-protect first to status word
            // last.
            _registers = new RegisterModelBase[]
            {
                _regWriteProtect,
                _regGpiConfig,
                _regGpio1Config,
                _regGpio2_3Config,
                _v1Config,
                _v2Config,
                _v3Config,
                _v4Config,
                _v5Config,
                _v6Config,
                _v1Thr,
                _v2Thr,
                _v3Thr,
                _v4Thr,
                _v5Thr,
                _v6Thr,
                _statusWord
            };
        }
	
		/// <summary>
		/// The channel argument does not affect the result: V1 through V6 all receive the shared
		/// vCoefs.
		/// </summary>
		private static ThresholdCoefs getChanCoefs(e2933Chan chan)
        {
            return vCoefs;
        }
    }
}
