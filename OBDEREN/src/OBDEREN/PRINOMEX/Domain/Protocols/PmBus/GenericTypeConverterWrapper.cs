/*
 * Generic class typed by a TypeConverter subclass; it has only an empty constructor and keeps no
 * state or instance of T.
 */
using System.ComponentModel;





namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class GenericTypeConverterWrapper<T> where T : TypeConverter
	{
		#region Constructors
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GenericTypeConverterWrapper()
		{
		}
		#endregion
	}
}
