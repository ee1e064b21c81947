/*
 * Groups a list of chip outputs with one master output, both private fields.
 */
using System.Collections.Generic;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX
{
	public class PowerRail
	{
		List<ChipOutput> _chipOutputs;
		ChipOutput _masterOutput;
	}
}
