/*
 * Defines a single shared command set for this device that starts from Obderen3884Commands and
 * adjusts it in two ways. The constructor trims and swaps command identifiers in the set the base
 * constructor has already filled. myCreateCommandInfo calls the base version first and then
 * overwrites or adds datasheet defaults, so the values here win over the inherited ones.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols
{
	/// <summary>
	/// Command set for this device: everything in Obderen3884Commands, minus the commands removed here,
	/// plus the few added in their place.
	/// </summary>
	public class Ltm4699Commands : Obderen3884Commands
	{
		/// <summary>
		/// The instance is built once when the type is first used, and the protected constructor
		/// lets only subclasses create further instances.
		/// </summary>
		private static readonly Ltm4699Commands _instance = new Ltm4699Commands();
		public static Ltm4699Commands Instance => _instance;

		protected Ltm4699Commands() : base() {
            // Each calibration-gain and RVIN command that is removed is paired with a variant
            // added in its place, and the other removals are dropped without a replacement.
            removeCommand(CltPmbusCommand.IOUT_CAL_GAIN);
			removeCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC);
			addCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678);
			removeCommand(CltPmbusCommand.MFR_RVIN);
			addCommand(CltPmbusCommand.MFR_RVIN_READONLY);
			removeCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TAU_INV);
			removeCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_THETA);
			removeCommand(CltPmbusCommand.MFR_IIN_OFFSET_OBDEREN);
			removeCommand(CltPmbusCommand.MFR_MODEL);
		}

		/// <summary>
		/// The base defaults are built first, so every replace call below overrides a value already
		/// set by Obderen3884Commands.
		/// </summary>
		protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
		{
			base.myCreateCommandInfo(cmds);

			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.VOUT_MAX, 1.8);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.VIN_ON, 4.75);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.VIN_OFF, 4.5);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.IOUT_OC_FAULT_LIMIT, 40.0);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.IOUT_OC_WARN_LIMIT, 30.0);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.OT_FAULT_LIMIT, 128.0);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.OT_WARN_LIMIT, 125.0);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.UT_FAULT_LIMIT, -45.0);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.VIN_UV_WARN_LIMIT, 4.68);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.TON_RISE, 3.0);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.TON_MAX_FAULT_LIMIT, 5.0);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.TOFF_FALL, 3.0);
			cmds.replaceDatasheetInfo((byte)CltPmbusCommand.TOFF_MAX_WARN_LIMIT, 0.0);
			// The ushort casts pick a different overload from the double literals around them, so
			// these defaults are passed as integers rather than floating-point quantities.
			cmds.replaceDatasheetInfo((byte)0xD1, (ushort)33);
			cmds.replaceDatasheetInfo((byte)0xD3, (ushort)40);
			// This entry is added with its own name, unlike the neighbouring lines that replace
			// entries.
			cmds.addDatasheetInfo((byte)0xDA, "READ_IIN Constant", 1.0);
			cmds.replaceDatasheetInfo((byte)0xDB, 250.0);
			cmds.replaceDatasheetInfo((byte)0xDC, 150.0);
			cmds.replaceDatasheetInfo((byte)0xE8, 2.0);
			cmds.replaceDatasheetInfo((byte)0xF7, (ushort)1000);
			cmds.replaceDatasheetInfo((byte)0xF8, (ushort)16302);
		}
	}
}
