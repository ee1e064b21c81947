/*
 * Lets the property grid edit a PmBusDataValue through the PWM-mode view that the data value
 * itself supplies. Reading PwmModeFenvanixValue delegates to the held object, while writing copies
 * the assigned view's data value into that same object. mGetPmbusDataValue also hands that one
 * object to the base class, so the grid, the base class and this wrapper all work on shared data.
 */
using System.Runtime.Serialization;
using VisualHint.SmartPropertyGrid;

using Linear.Common;
using Linear.Common.PmbusNumLib;

using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Exposes the register's 3880 view for the grid. It holds no state of its own beyond the
	/// wrapped data value.
	/// </summary>
	public class MfrPwmModeFenvanixValueWrapper : PmbusDataValueWrapperBase, ISerializable
	{
		#region Fields
		private PmBusDataValue mDataValue;
		#endregion


		#region Constructors
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MfrPwmModeFenvanixValueWrapper(PmBusDataValue dataValue)
		{
			mDataValue = dataValue;
		}

		/// <summary>
		/// Nothing is restored from info, so mDataValue keeps its default of null here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected MfrPwmModeFenvanixValueWrapper(SerializationInfo info, StreamingContext context)
		{
		}
		#endregion

		#region Properties
		public CltPwmModeFenvanixDataValue PwmModeFenvanixValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mDataValue.PwmModeFenvanixValue; }
			// Copies into the held object instead of replacing the reference, so every holder of
			// mDataValue sees the new bits. Assigning null throws NullReferenceException.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mDataValue.CopyFrom(value.PmbusDataValue); }
		}


		#endregion

		#region Interface ISerializable
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}

		#endregion

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override PmBusDataValue mGetPmbusDataValue() 
		{
			return mDataValue;
		}

	}
}
