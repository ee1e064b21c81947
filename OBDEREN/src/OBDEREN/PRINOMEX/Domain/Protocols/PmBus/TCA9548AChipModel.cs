#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Chip model for the TCA9548A chip
	/// </summary>
	public class TCA9548AChipModel : ChipModel
	{
        #region members

        private bool _createdRegisters = false;

        /// <summary>
        /// All the registers associated with this chip model
        /// </summary>
        protected RegisterModelBase[] _registers;

        /// <summary>
        /// CONTROL_CONFIG_TCA9548A register object
        /// </summary>
        protected TCA9548AControlConfigRegModel _controlConfig;

        /// <summary>
        /// CONTROL_STATUS_TCA9548A register object
        /// </summary>
        protected TCA9548AControlStatusRegModel _controlStatus;

        /// <summary>
        /// Dictionary for the register categories
        /// </summary>
        protected Dictionary<RegisterModelBase, string> _registerCategories;

        #endregion

        #region constructors

        /// <summary>
        /// Constructor that takes a property bag object
        /// </summary>
        /// <param name="bag">Bag of page properties</param>
        protected TCA9548AChipModel(PagePropertyBag bag)
		{
			// Only attaches the bag. Registers exist after BuildModelFromBag or ConnectToPropBag
			// calls createRegisters.
			setChipBag(bag);
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		protected TCA9548AChipModel()
		{
		}

        #endregion

        #region PublicProperties

        /// <summary>
        /// Property for the CONTROL_CONFIG_TCA9548A object
        /// </summary>
        [SortedProperty(0)]
        [Category("Configuration")]
        public TCA9548AControlConfigRegModel CONTROL_CONFIG_TCA9548A
        {
            get { return _controlConfig; }
            // Copies the value into the existing object so references in _registers and the
            // category map stay valid.
            set { _controlConfig.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// Property for the CONTROL_STATUS_TCA9548A object
        /// </summary>
        [SortedProperty(1)]
        [Category("Status")]
        [PmBusReadOnly]
        [PmBusStatus]
        public TCA9548AControlStatusRegModel CONTROL_STATUS_TCA9548A
        {
            get { return _controlStatus; }
            // Same copy-in rule as the configuration register, even though the attributes mark it
            // read-only for the bus.
            set { _controlStatus.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// Array of handles to the registers associated with this model
        /// </summary>
        public override RegisterModelBase[] Registers { get { return _registers; } }

        #endregion

        #region public methods

        /// <summary>
        /// Builds a chip model object from a PagePropertyBag
        /// </summary>
        /// <param name="bag">PagePropertyBag object</param>
        /// <returns>Fully created TCA9548AChipModel object</returns>
        public static TCA9548AChipModel BuildModelFromBag(PagePropertyBag bag)
		{
			// The constructor does not build registers, so this call is what makes the returned
			// model usable.
			TCA9548AChipModel ret = new TCA9548AChipModel(bag);
			ret.createRegisters();
			return ret;
		}

        /// <summary>
        /// Get the model's category attribute
        /// </summary>
        /// <param name="model">Register model to get it's category from</param>
        /// <returns>The category name</returns>
        public override string GetRegCategory(RegisterModelBase model)
        {
            // Categories are built lazily on first use. A model that is not one of this chip's
            // registers throws KeyNotFoundException.
            createCategories();
            return _registerCategories[model];
        }

        /// <summary>
        /// Connects to a new property bag and re-creates the registers
        /// </summary>
        /// <param name="bag">PagePropertyBag object to connect to</param>
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Reconnecting to the same bag does nothing. A different bag clears the guard so new
            // register objects are built on it.
            if (GetChipBag != bag)
            {
                setChipBag(bag);
                _createdRegisters = false;
                _registerCategories = null;
                createRegisters();
            }
        }

        #endregion

        #region private & protected methods

        /// <summary>
        /// Adds additional categories that reside beyond the FBs
        /// </summary>
        protected virtual void doAppendCategories() { }

        /// <summary>
        /// Implements the logic to create the registers
        /// </summary>
        protected void createRegisters()
        {
            // Guarantees doCreateRegisters runs at most once per bag.
            if (_createdRegisters) return;

            doCreateRegisters();
            _createdRegisters = true;
        }

        /// <summary>
        /// Implements the logic to create the registers
        /// </summary>
        protected virtual void doCreateRegisters()
		{
			// Overrides must assign _registers, because Registers returns it directly.
			_controlConfig = new TCA9548AControlConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.CONTROL_CONFIG_TCA9548A));
			_controlStatus = new TCA9548AControlStatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.CONTROL_STATUS_TCA9548A));
			
            //assign to register handles array
			_registers = new RegisterModelBase[]
			{_controlConfig, _controlStatus};
		}


        /// <summary>
        /// Create the register categories
        /// </summary>
        private void createCategories()
        {
            createRegisters();

            if (_registerCategories == null)
            {
                // Built once per bag. Subclasses add extra entries through doAppendCategories, after
                // the two base registers.
                _registerCategories = new Dictionary<RegisterModelBase, string>();
                _registerCategories.Add(_controlConfig, "Configuration");
                _registerCategories.Add(_controlStatus, "Status");

                doAppendCategories();
            }
        }

        #endregion
    }
}
