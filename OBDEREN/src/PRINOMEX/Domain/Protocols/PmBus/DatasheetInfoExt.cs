/*
 * Builds a datasheet entry whose per-page defaults are supplied as an array when it is
 * constructed. Both constructors require exactly one default per page and store each one through
 * SetPmbusValue. DefaultPmbusValue then returns the stored value for the requested page.
 */
using System;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
	public class DatasheetInfoExt : DatasheetInfo
	{
		public DatasheetInfoExt(CltPmbusCommand command, String datasheetName, XmlDrivenCommandsBase commands, int numPages, ushort[] defaultValues) : base(command, commands, datasheetName, numPages)
		{
			// For example, 2 pages with 3 defaults throws here before any value is stored.
			if (defaultValues.Length != numPages) throw new ArgumentException(String.Format("Wrong number of defaults were specified for this command: {0} pages, {1} defaults", numPages, defaultValues.Length));
			for (int page = 0; page < numPages; ++page)
			{
				this.SetPmbusValue(page, defaultValues[page]);
			}
		}

		public DatasheetInfoExt(CltPmbusCommand command, String datasheetName, XmlDrivenCommandsBase commands, int numPages, double[] defaultValues) : base(command, commands, datasheetName, numPages)
		{
			if (defaultValues.Length != numPages) throw new ArgumentException(String.Format("Wrong number of defaults were specified for this command: {0} pages, {1} defaults", numPages, defaultValues.Length));
			// The modes copy the command set's VOUT exponent and half-float flag, so double
			// defaults are encoded in the same format the commands use.
			HardCodedModes workingModes = new HardCodedModes(commands.VoutModeExponent, commands.UseIEEHalfFloatFormat);
			workingModes.VoutExponentValue = commands.VoutModeExponent;
			for (int page = 0; page < numPages; ++page)
			{
				// The cast to float narrows each double default before it is encoded.
				this.SetPmbusValue(page, (float)defaultValues[page], workingModes);
			}
		}
		public override PmBusDataValue DefaultPmbusValue(int page)
		{
			return this.DefaultPmbusValues[page];
		}
	}
}
