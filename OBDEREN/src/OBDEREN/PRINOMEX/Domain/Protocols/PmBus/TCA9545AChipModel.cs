#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Chip model for the TCA9545 chip
	/// </summary>
	public class TCA9545AChipModel : ChipModel
	{
        /// <summary>
        /// Stops createRegisters from replacing the register objects while the chip stays on the
        /// same bag.
        /// </summary>
        private bool _createdRegisters = false;

		#region members

		/// <summary>
		/// All the registers associated with this chip model
		/// </summary>
		protected RegisterModelBase[] _registers;

		/// <summary>
		/// CONTROL_CONFIG_TCA9545 register object
		/// </summary>
		protected TCA9545AControlConfigRegModel _controlConfig;

		/// <summary>
		/// CONTROL_STATUS_TCA9545A register object
		/// </summary>
		protected TCA9545AControlStatusRegModel _controlStatus;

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
        protected TCA9545AChipModel(PagePropertyBag bag)
		{
			// Only attaches the bag. Registers exist after BuildModelFromBag or ConnectToPropBag
			// calls createRegisters.
			setChipBag(bag);
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		protected TCA9545AChipModel()
		{
		}

        #endregion

        #region PublicProperties

        /// <summary>
        /// Property for the CONTROL_CONFIG_TCA9545A object
        /// </summary>
        [SortedProperty(0)]
        [Category("Configuration")]
        public TCA9545AControlConfigRegModel CONTROL_CONFIG_TCA9545A
        {
            get { return _controlConfig; }
            // Copies the value into the existing object instead of replacing it. This keeps
            // references in _registers and the category map pointing at the live register.
            set { _controlConfig.UShortVal = value.UShortVal; }
        }

        /// <summary>
        /// Property for the CONTROL_STATUS_TCA9545A object
        /// </summary>
        [SortedProperty(1)]
        [Category("Status")]
        [PmBusReadOnly]
        [PmBusStatus]
        public TCA9545AControlStatusRegModel CONTROL_STATUS_TCA9545A
        {
            get { return _controlStatus; }
            // Same copy-in rule as the configuration register. The attributes mark it read-only
            // for the bus, but the grid can still assign it this way.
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
        /// <returns>Fully created TCA9545AChipModel object</returns>
        public static TCA9545AChipModel BuildModelFromBag(PagePropertyBag bag)
		{
			// The constructor does not build registers, so this call is what makes the returned
			// model usable.
			TCA9545AChipModel ret = new TCA9545AChipModel(bag);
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

        #region protected & private methods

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
			_controlConfig = new TCA9545AControlConfigRegModel(getPmbusFieldValuePair(CltPmbusCommand.CONTROL_CONFIG_TCA9545A));
			_controlStatus = new TCA9545AControlStatusRegModel(getPmbusFieldValuePair(CltPmbusCommand.CONTROL_STATUS_TCA9545A));
			
            //assign to register handles array
			_registers = new RegisterModelBase[]
			{
				_controlConfig, _controlStatus
			};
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
