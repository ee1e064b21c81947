/*
 * Builds a chip model for the B stepping by adding its own operation register type after the base
 * class's registers. BuildModelFromBag constructs the model from a property bag and then calls
 * createRegisters. OPERATION exposes that register and copies values into it rather than swapping
 * the object.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	// max20860 chip model for the "B" steppings
    public class Max20860BChipModel
        : Max20860ChipModelBase
    {
		#region Members

		/// <summary>
		/// Stays null until createRegisters adds the register.
		/// </summary>
		Max20860BOperationRegModel _operation;
		
		#endregion

		#region Construction

		[MethodImpl(MethodImplOptions.NoInlining)]
        public Max20860BChipModel
            ()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Max20860BChipModel(PagePropertyBag bag) : base(bag)
        {
        }
		
        #endregion

		#region Accessors
		
        /// <summary>
        /// The setter copies only UShortVal into the existing register, keeping the listed object
        /// in place. It requires createRegisters to have run, or _operation is still null.
        /// </summary>
        public Max20860BOperationRegModel OPERATION { [MethodImpl(MethodImplOptions.NoInlining)] get { return _operation; } [MethodImpl(MethodImplOptions.NoInlining)] set { _operation.UShortVal = value.UShortVal; } }
		#endregion
		
        #region Functions

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Max20860BChipModel BuildModelFromBag(PagePropertyBag bag)
        {
            // The private constructor only forwards the bag; registers are created by the next
            // call.
            Max20860BChipModel model = new Max20860BChipModel(bag);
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
				
				// Assigning inside the argument keeps _operation and the registered object
				// identical. Once the list is non-empty, later calls skip this whole block.
				addRegister(_operation = new Max20860BOperationRegModel(pmbusFVP(CltPmbusCommand.OPERATION)) 
					, "", "", Int32.MaxValue); 
				
            }
        }

        #endregion
    }
}
