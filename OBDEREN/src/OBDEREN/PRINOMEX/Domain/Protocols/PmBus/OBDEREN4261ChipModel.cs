/*
 * Holds the register models of one chip and ties them to a page property bag. BuildModelFromBag
 * stores the bag first and then creates seven register models. Each one wraps the field-value pair
 * that getPmbusFieldValuePair returns for one PMBus command. ConnectToPropBag throws these away
 * and rebuilds them when a different bag arrives. The _createdRegisters flag keeps creation to
 * once per bag, and the category map read by GetRegCategory is only filled after the registers
 * exist. Subclasses extend the register set by overriding doCreateRegisters and add their own
 * category entries through doAppendCategories.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Models the OBDEREN4261 (provides all common register models)
    /// </summary>
    public class Obderen4261ChipModel : ChipModel
    {
		#region protected members  
		/// <summary>
		/// Null until createRegisters has run; afterwards it holds the same seven objects as the
		/// individual fields, in creation order.
		/// </summary>
		protected RegisterModelBase[] 				_registers;	
		protected Obderen4261ControlDRegModel			_controlD;
		protected Obderen4261AlertCRegModel				_alertC;
		protected Obderen4261StatusRegModel				_statusA;
		protected Obderen4261Adin2OVRegModel			_adin2OV;
		protected Obderen4261FaultRegModel				_faultB;
		protected Obderen4261SenseRegModel				_senseEF;
		protected Obderen4261AdinRegModel				_adinIJ;
		#endregion

		#region private members
		/// <summary>
		/// Set only after doCreateRegisters returns, and cleared by ConnectToPropBag so that the
		/// next createRegisters call rebuilds against the new bag.
		/// </summary>
		private bool 								_createdRegisters = false;
        /// <summary>
        /// Keyed by the register objects themselves, so it must be rebuilt whenever those objects
        /// are replaced; null means not yet built.
        /// </summary>
        protected Dictionary<RegisterModelBase, string> _registerCategories;
		#endregion

		#region properties
		#region Control Registers
        [SortedProperty(32)]
        [Category("General Configuration Registers")]
        public Obderen4261ControlDRegModel CONTROL_D
		{
			get{ return _controlD; }	
			// Like the other setters here, this copies only the raw UShortVal into the existing
			// register object instead of replacing it, so Registers and the category map keep
			// pointing at the same instance; it needs registers already created and a non-null
			// value.
			set{ _controlD.UShortVal = value.UShortVal; }	
		}

        [SortedProperty(32)]
        [Category("General Configuration Registers")]
        public Obderen4261AlertCRegModel ALERT_C
		{
			get{ return _alertC; }	
			set{ _alertC.UShortVal = value.UShortVal; }	
		}

        [PmBusStatus]
        [PmBusReadOnly]
        [SortedProperty(32)]
        [Category("Status")]
        public Obderen4261StatusRegModel STATUS_A
		{
			get{ return _statusA; }	
			set{ _statusA.UShortVal = value.UShortVal; }	
		}

        [SortedProperty(33)]
        [PmBusReadOnly]
        [PmBusStatus]
        [Category("Status")]
        public Obderen4261FaultRegModel FAULT_B
		{
			get{ return _faultB; }	
			set{ _faultB.UShortVal = value.UShortVal; }	
		}
		#endregion
		#region Sense and ADC Data Registers
        /// <summary>
        /// The sense and ADC registers have getters only, so their values cannot be assigned
        /// through this model.
        /// </summary>
        public Obderen4261SenseRegModel SENSE_EF
		{
			get{ return _senseEF; }
		}

        public Obderen4261Adin2OVRegModel ADIN2_OV_GH
		{
			get{ return _adin2OV; }
		}

        public Obderen4261AdinRegModel ADIN_IJ
		{
			get{ return _adinIJ; }
		}
        #endregion
        public override RegisterModelBase[] Registers
        {
            get { return _registers; }
        }
        #endregion

		#region public methods

        /// <summary>
        /// Constructor for use via the factory method
        /// </summary>
        /// <param name="bag"></param>
        protected Obderen4261ChipModel(PagePropertyBag bag)
            :base()
        {
            setChipBag(bag);
        }

		protected Obderen4261ChipModel():base()
        {
        }

		/// <summary>
		/// Creates a model connected to the given property bag and builds its registers.
		/// <see cref="createRegisters"/>
		/// <seealso cref="ConnectToPropBag"/>
		/// </summary>
        /// <param name="bag"></param>
        /// <returns></returns>
		public static Obderen4261ChipModel BuildModelFromBag(PagePropertyBag bag)
		{
			var model = new Obderen4261ChipModel(bag);
			model.createRegisters();		//register must be constructed with the property bag... 
            return model;
		}

		/// <summary>
		/// Returns the category name of the given register.
		/// </summary>
		/// <returns></returns>
		public override string GetRegCategory(RegisterModelBase model)
        {
            // Builds registers and map on first use. A register that is not a key, such as one
            // kept from before a bag change, makes the dictionary indexer throw
            // KeyNotFoundException.
            createCategories();
            return _registerCategories[model];
        }

        /// <summary>
        /// Connect this model to a new property bag and ensure registers are created.
        /// </summary>
        /// <param name="bag"></param>
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            // Passing the same bag object again does nothing, so existing registers and categories
            // survive; any other bag, even one with equal contents, discards both and rebuilds.
            if (!ReferenceEquals(GetChipBag, bag))
            {
                setChipBag(bag);
                _createdRegisters = false;
                // Dropping the map before rebuilding makes createCategories key it on the new
                // register objects rather than the old ones.
                _registerCategories = null;
                createRegisters();
            }
        }

        protected virtual void doAppendCategories()
        {
        }

        protected void createRegisters()
		{
			if (_createdRegisters)
				return;
			doCreateRegisters();
			// The flag is set only after creation succeeds, so if doCreateRegisters throws it
			// stays false and a later call retries.
			_createdRegisters = true;
		}

		/// <summary>
		/// This should be overridden by each sub class as appropriate...
		/// </summary>
		protected virtual void doCreateRegisters()
        {
			// An override that does not call this base method must assign all seven fields itself,
			// since the properties and createCategories read them directly.
			_controlD = new Obderen4261ControlDRegModel(				getPmbusFieldValuePair(CltPmbusCommand.CONTROL_D_OBDEREN4261));
			_alertC = new Obderen4261AlertCRegModel(					getPmbusFieldValuePair(CltPmbusCommand.ALERT_C_OBDEREN4261));
			_statusA = new Obderen4261StatusRegModel(					getPmbusFieldValuePair(CltPmbusCommand.STATUS_A_OBDEREN4261));
			_faultB = new Obderen4261FaultRegModel(					getPmbusFieldValuePair(CltPmbusCommand.FAULT_B_OBDEREN4261));
			_senseEF = new Obderen4261SenseRegModel(					getPmbusFieldValuePair(CltPmbusCommand.SENSE_EF_OBDEREN4261));
			_adin2OV = new Obderen4261Adin2OVRegModel(					getPmbusFieldValuePair(CltPmbusCommand.ADIN2_OV_GH_OBDEREN4261));
			_adinIJ = new Obderen4261AdinRegModel(						getPmbusFieldValuePair(CltPmbusCommand.ADIN_IJ_OBDEREN4261));

			// This array order is the order callers see through Registers.
			_registers = new RegisterModelBase[] {_controlD,
													_alertC,
													_statusA,
													_faultB,
													_senseEF,
													_adin2OV,
													_adinIJ};
		}

		private double directConvert(ushort val, CltPmbusCommand.DirectCoefficients coef)
		{
			return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
		}

		private void createCategories()
        {
            // Registers come first because they are the dictionary keys, and Dictionary.Add throws
            // on a null key.
            createRegisters();
            if (_registerCategories == null)
            {
                _registerCategories = new Dictionary<RegisterModelBase, string>();
                _registerCategories.Add(_controlD, "Control");
                _registerCategories.Add(_alertC, "Control");
                _registerCategories.Add(_statusA, "Status");
                _registerCategories.Add(_faultB, "Status");
                _registerCategories.Add(_senseEF, "ADC Outputs");
                _registerCategories.Add(_adin2OV, "ADC Outputs");
                _registerCategories.Add(_adinIJ, "ADC Outputs");

                // Runs after the base entries, so an override that adds a register already present
                // gets an ArgumentException from Dictionary.Add.
                doAppendCategories();
            }
        }
        #endregion
    }
}
