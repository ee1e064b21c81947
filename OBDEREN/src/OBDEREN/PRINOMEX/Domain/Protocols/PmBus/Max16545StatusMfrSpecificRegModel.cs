/*
 * Wraps a register value as flags of Max16545StatusMfrSpecific.eStatusFlags, leaving all decoding
 * to the base class and the flags converter.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;

	using OBDEREN.PRINOMEX.PropertyStuff;

	[TypeConverter(typeof(RegModelEnumFlagsConverter<Max16545StatusMfrSpecific.eStatusFlags>))]
	public class Max16545StatusMfrSpecificRegModel : EnumFlagsRegModelBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Max16545StatusMfrSpecificRegModel(FieldValuePair fvp)
			: base(fvp)
		{
		}
	}
}
