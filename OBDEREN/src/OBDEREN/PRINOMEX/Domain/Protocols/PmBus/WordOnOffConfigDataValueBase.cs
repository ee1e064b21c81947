/*
 * Reads and writes bit masks within the data value's 16-bit word.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class WordOnOffConfigDataValueBase : DataValueBase
	{
		protected WordOnOffConfigDataValueBase(IDevicePage devicePage, PmBusDataValue dv) : base(devicePage, dv) 
		{}

		protected bool getBit(ushort bit)
		{
			// True only if every bit in the mask is set. For example, mask 0x0003 against word
			// 0x0001 gives false.
			return ((_dataValue.WordValue.EntireWord & bit) == bit);
		}

		protected void setBit(ushort bit, bool value)
		{
			if(value)
				_dataValue.WordValue.EntireWord |= bit;
			else
				_dataValue.WordValue.EntireWord &= (ushort)~bit;
		}
	}
}
