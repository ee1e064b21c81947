/*
 * Formats with four decimals fixed, in place of the application default.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class VinConverter : MySingleConverter
	{
		public VinConverter()
			: base(4)
		{

		}
	}
}
