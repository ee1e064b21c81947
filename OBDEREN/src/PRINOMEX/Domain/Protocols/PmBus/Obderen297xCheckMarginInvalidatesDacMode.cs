/*
 * Warns when a page's OPERATION selects margining while the DAC mode bit in its MFR_CONFIG is set.
 * The check passes if the page has none of the four MFR_CONFIG fields or no OPERATION field.
 * Otherwise it reads one config and fails only when both conditions hold.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus
{
	public class Obderen297xCheckMarginInvalidatesDacMode : PagedDesignRuleBase
	{
		private CltPmbusCommand _cmd;

		/// <summary>
		/// Protected, so instances come from CreateWarning, which fixes the severity at Warning.
		/// </summary>
		protected Obderen297xCheckMarginInvalidatesDacMode()
			: base(eDesignRuleType.Warning)
		{
		}

		public static DesignRuleCheckBase CreateWarning()
		{
			return new Obderen297xCheckMarginInvalidatesDacMode();
		}

		public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
		{
			// A page with no supported device config is outside this rule.
			if (!bag.HasFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Name) && !bag.HasFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2977.Name) && !bag.HasFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Name) && !bag.HasFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Name))
			{
				return true;
			}
			if (!bag.HasFieldValue(CltPmbusCommand.OPERATION.Name))
			{
				return true;
			}
			eOperation operationValue = bag.GetFieldValue(CltPmbusCommand.OPERATION.Name).CurrentValue.OperationValue;
			// Four operation values count as margining, for example MarginLowIgnoreFaults; any
			// other value does not.
			bool marginSelected = operationValue == eOperation.MarginHigh || operationValue == eOperation.MarginHighIgnoreFaults || operationValue == eOperation.MarginLow || operationValue == eOperation.MarginLowIgnoreFaults;
			bool dacModeOn = false;
			// Only the first present config is read, in the order 2978, 2977, 2974, 2972; any
			// nonzero dac_mode counts as on.
			if (bag.HasFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Name))
			{
				dacModeOn = bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Name).CurrentValue.MfrConfigObderen2978Value.dac_mode != 0;
			}
			else if (bag.HasFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2977.Name))
			{
				dacModeOn = bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2977.Name).CurrentValue.MfrConfigObderen2978Value.dac_mode != 0;
			}
			else if (bag.HasFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Name))
			{
				dacModeOn = bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Name).CurrentValue.MfrConfigObderen2974Value.dac_mode != 0;
			}
			else if (bag.HasFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Name))
			{
				dacModeOn = bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Name).CurrentValue.MfrConfigObderen2972Value.dac_mode != 0;
			}
			// The result is set whether the check passes or fails.
			result = new DRCResult(bag, base._ruleType, "Obderen297x_Check_Margin_Invalidates_DAC_Mode", "Margining is selected, but this could invalidate settings made by the Dac Utility.");
			return !(dacModeOn && marginSelected);
		}
	}
}
