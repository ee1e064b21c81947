/*
 * Pairs a PMBus register with an array of field translators describing its parts. Both references
 * are stored as given by the constructor, with no null checks, and returned through read-only
 * properties. Because the array itself is shared rather than copied, changes to its elements are
 * visible through Fields.
 */
using System.Xml.Serialization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class PmbusRegisterBitTranslator : IPmbusRegBitTranslator
	{
		#region Fields
		protected IPmbusRegFieldTranslator[] mFields;
		protected IPmbusReg mReg;

		#endregion

		#region Constructors
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PmbusRegisterBitTranslator(IPmbusReg reg, 
											IPmbusRegFieldTranslator [] fields)
		{
			mReg = reg;
			mFields = fields;
		}
		#endregion

		#region Properties
		public IPmbusReg RawRegister
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mReg; }
		}

		public IPmbusRegFieldTranslator [] Fields
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mFields; }
		}
		#endregion

	}
}
