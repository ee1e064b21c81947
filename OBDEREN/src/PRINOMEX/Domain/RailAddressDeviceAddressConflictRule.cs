/*
 * Warns when a page's MFR_RAIL_ADDRESS byte equals the seven-bit address of any chip in the
 * project hierarchy; pages without that field pass.
 */
using System;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;


namespace PRINOMEX.Domain
{
    public class RailAddressDeviceAddressConflictRule : DesignRuleCheckBase
	{
		protected RailAddressDeviceAddressConflictRule() : base(eDesignRuleType.Warning) {}

		public override bool PagedRule { get { return true; } }

		public static RailAddressDeviceAddressConflictRule CreateWarning()
		{
			return new RailAddressDeviceAddressConflictRule();
		}

		public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
		{
			if (!bag.HasFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name)) return true;

			var isGood = true;
			var railAddress = bag.GetFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;

			var config = ObjectFactory.GetInstance<IProjectHierarchy>();
			// No chip is excluded, and the loop keeps going after a match; one match is enough to
			// fail.
			foreach (IChip chip in config.AllChips)
				if (chip.Address.SevenBitAddress == railAddress)
					isGood = false;

			if (!isGood)
			{
				// X2 formats in two-digit hex, so a rail address of 0x5A reads 5Ah.
				var message = String.Format("Rail Address of {0:X2}h conflicts with the address of at least one of the devices.", railAddress);
				result = new DRCResult(bag, _ruleType, message, message);
			}

			return isGood;
		}
	}
}
