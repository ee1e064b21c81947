/*
 * Builds a chip model for the A stepping by adding an operation register after the registers the
 * base class creates. BuildModelFromBag constructs the model from a property bag and then calls
 * createRegisters. The OPERATION property exposes that register and copies values into it rather
 * than replacing it.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	// max20860 chip model for the "A" steppings
    public class Max20860AChipModel
        : Max20860ChipModelBase
    {
		#region Members

		/// <summary>
		/// Stays null until createRegisters adds the register.
		/// </summary>
		Max20860OperationRegModel _operation;
		
		#endregion

		#region Construction

		[MethodImpl(MethodImplOptions.NoInlining)]
        public Max20860AChipModel
            ()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Max20860AChipModel(PagePropertyBag bag) : base(bag)
        {
        }
		
        #endregion

		#region Accessors
		
        /// <summary>
        /// The setter copies only UShortVal into the existing register, so the object in the
        /// register list is still the one edited. createRegisters must have run first.
        /// </summary>
        public Max20860OperationRegModel OPERATION { [MethodImpl(MethodImplOptions.NoInlining)] get { return _operation; } [MethodImpl(MethodImplOptions.NoInlining)] set { _operation.UShortVal = value.UShortVal; } }
		#endregion
		
        #region Functions

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Max20860AChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            // The private constructor only passes the bag to the base; registers come from the
            // next call.
            Max20860AChipModel model = new Max20860AChipModel(bag);
            model.createRegisters();
            return model;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void createRegisters()
        {
            // if we haven't already created our registers then do so now
            if (_registers.Count == 0 && GetChipBag != null)
            {
                // create the standard pmbus registers
                base.createRegisters();
				
				// The assignment inside the argument keeps _operation and the added register the
				// same object.
				addRegister(_operation = new Max20860OperationRegModel(pmbusFVP(CltPmbusCommand.OPERATION)) 
					, "", "", Int32.MaxValue); 
				
            }
        }

        #endregion
    }
}
