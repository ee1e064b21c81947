/*
 * Builds a fixed table of named nets, each paired with three string identifiers, and answers
 * lookups against it. A static constructor creates one shared instance, whose constructor fills
 * the list through setupNets; after that the list is only read. Channel nets are keyed by kind
 * plus channel number 0 to 7, and chip nets by kind alone. Both lookups scan the list in insertion
 * order and return the first match or null, and an entry's IsChannelNet flag decides which of the
 * two lookups can ever see it.
 */
#region

using System.Collections.Generic;

#endregion

namespace OBDEREN.PRINOMEX.UserInterface.Menus {
	public class Obderen2987Nets {
		/// <summary>
		/// Assigned once by the static constructor. The public constructor can still create other
		/// instances, and each of those builds its own list.
		/// </summary>
		private static Obderen2987Nets _instance;
		/// <summary>
		/// Null until setupNets runs, and never replaced afterwards, so the table cannot change
		/// once built.
		/// </summary>
		private List<NetInfo> _nets;

		/// <summary>
		/// Runs before the first use of any static member, so Instance is already populated when it
		/// is first read.
		/// </summary>
		static Obderen2987Nets() {
			_instance = new Obderen2987Nets();
		}

		public Obderen2987Nets() {
			setupNets();
		}

		public static Obderen2987Nets Instance {
			get { return _instance; }
		}

		/// <summary>
		/// Linear scan that skips chip entries and then requires both kind and number to match. For
		/// example, (VSENSEP, 1) passes over the VSENSEP 0 and VSENSEM 0 entries and returns the
		/// third entry in the list. A number with no entry, such as 8, returns null, so callers
		/// must check for null.
		/// </summary>
		public NetInfo GetChannelNet(eChanneNet net, int num) {
			foreach (var t in _nets) {
				if (!t.IsChannelNet) continue;
				if (t.ChannelNet != net) continue;
				if (t.ChanNum != num) continue;
				return t;
			}
			return null;
		}

		/// <summary>
		/// Skips channel entries, so only entries with IsChannelNet false can match. For example,
		/// GND is found even though it is the last item in the list, and an absent kind returns
		/// null.
		/// </summary>
		public NetInfo GetChipNet(eChipNet chipNet) {
			foreach (var t in _nets) {
				if (t.IsChannelNet) continue;
				if (t.ChipNet != chipNet) continue;
				return t;
			}
			return null;
		}

		private void setupNets() {
			// Guard against rebuilding. A second call would otherwise discard the table and create
			// a new list.
			if (_nets != null) 
				return;

			_nets = new List<NetInfo>();
			// Arguments are the kind, the channel number and three identifiers. No (kind, number)
			// pair repeats, but if one were added, the earlier entry would shadow it because
			// lookups stop at the first match.
			_nets.Add(new NetInfo(eChanneNet.VSENSEP, 0, "1_L25", "1_L26", "1_L24"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEM, 0, "1_L27", "1_L11", "1_L12"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEP, 1, "1_L28", "1_L09", "1_L13"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEM, 1, "1_L29", "1_L01", "1_L23"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEP, 2, "1_1", "1_L03", "1_L15"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEM, 2, "1_2", "1_L28", "1_L17"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEP, 3, "1_3", "1_2", "1_L22"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEM, 3, "1_4", "1_L31", "1_L20"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEP, 4, "1_5", "1_L07", "1_L18"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEM, 4, "1_6", "1_7", "1_L10"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEP, 5, "1_9", "1_10", "1_L29"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEM, 5, "1_8", "1_L05", "1_L30"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEP, 6, "1_11", "1_L21", "1_L14"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEM, 6, "1_L54", "1_29", "2_L25"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEP, 7, "1_16", "2_L09", "2_L02"));
			_nets.Add(new NetInfo(eChanneNet.VSENSEM, 7, "1_37", "1_L27", "2_L25"));
			_nets.Add(new NetInfo(eChanneNet.VOUT_EN, 0, "1_45", "2_L04", "1_L21"));
			_nets.Add(new NetInfo(eChanneNet.VOUT_EN, 1, "1_61", "1_L24", "2_L02"));
			_nets.Add(new NetInfo(eChanneNet.VOUT_EN, 2, "1_96", "1_L22", "2_L04"));
			_nets.Add(new NetInfo(eChanneNet.VOUT_EN, 3, "1_31", "8_26", "2_L01"));
			_nets.Add(new NetInfo(eChanneNet.VOUT_EN, 4, "1_48", "1_L05", "8_26"));
			_nets.Add(new NetInfo(eChanneNet.VOUT_EN, 5, "1_64", "1_L23", "2_L03"));
			_nets.Add(new NetInfo(eChanneNet.VOUT_EN, 6, "1_83", "2_L12", "1_L29"));
			_nets.Add(new NetInfo(eChanneNet.VOUT_EN, 7, "1_21", "1_L07", "1_L10"));
			// Chip-net entries take no channel number and are found only through GetChipNet.
			_nets.Add(new NetInfo(eChipNet.VIN_EN, "1_11", "1_L23", "2_L01"));
			_nets.Add(new NetInfo(eChipNet.VIN_SNS, "1_18", "2_L03", "1_L06"));
			_nets.Add(new NetInfo(eChipNet.VPWR, "1_34", "1_L22", "2_L25"));
			_nets.Add(new NetInfo(eChipNet.VDD33, "1_50", "1_L03", "8_27"));
			_nets.Add(new NetInfo(eChipNet.VDD25, "1_60", "1_L19", "8_27"));
			_nets.Add(new NetInfo(eChipNet.WP, "1_21", "2_L11", "1_L29"));
			_nets.Add(new NetInfo(eChipNet.PWRGD, "1_80", "9_3", "1_L14"));
			_nets.Add(new NetInfo(eChipNet.SHARE_CLK, "1_82", "1_L0", "1_L29"));
			_nets.Add(new NetInfo(eChipNet.WDI_RESETB, "1_107", "1_L21", "2_L02"));
			_nets.Add(new NetInfo(eChipNet.FAULTB00, "1_275", "8_27", "8_27"));
			_nets.Add(new NetInfo(eChipNet.FAULTB01, "1_286", "8_27", "2_L04"));
			_nets.Add(new NetInfo(eChipNet.FAULTB10, "1_294", "8_27", "8_27"));
			_nets.Add(new NetInfo(eChipNet.FAULTB11, "1_302", "8_27", "2_L01"));
			_nets.Add(new NetInfo(eChipNet.SDA, "1_310", "1_L21", "2_L12"));
			_nets.Add(new NetInfo(eChipNet.SCL, "1_319", "1_L10", "1_L31"));
			_nets.Add(new NetInfo(eChipNet.ALERTB, "1_329", "1_L22", "1_L23"));
			_nets.Add(new NetInfo(eChipNet.CONTROL0, "1_345", "2_L13", "2_L24"));
			_nets.Add(new NetInfo(eChipNet.CONTROL1, "1_353", "3_L16", "1_L17"));
			_nets.Add(new NetInfo(eChipNet.ASEL0, "1_361", "8_27", "1_L16"));
			_nets.Add(new NetInfo(eChipNet.ASEL1, "1_368", "3_L12", "1_L09"));
			_nets.Add(new NetInfo(eChipNet.REFP, "1_377", "1_L16", "1_L02"));
			_nets.Add(new NetInfo(eChipNet.REFM, "1_385", "4_L08", "2_L04"));
			// The DAC channel entries follow the chip nets. Position does not affect lookup
			// results here because every key in the table is unique.
			_nets.Add(new NetInfo(eChanneNet.VDACP, 0, "1_398", "2_L12", "2_L24"));
			_nets.Add(new NetInfo(eChanneNet.VDACM, 0, "1_472", "1_L23", "2_L02"));
			_nets.Add(new NetInfo(eChanneNet.VDACP, 1, "1_433", "1_L25", "2_L03"));
			_nets.Add(new NetInfo(eChanneNet.VDACM, 1, "1_437", "1_L26", "2_L01"));
			_nets.Add(new NetInfo(eChanneNet.VDACP, 2, "1_444", "1_L02", "2_L13"));
			_nets.Add(new NetInfo(eChanneNet.VDACM, 2, "1_470", "1_L19", "2_L11"));
			_nets.Add(new NetInfo(eChanneNet.VDACP, 3, "1_473", "1_L29", "2_L13"));
			_nets.Add(new NetInfo(eChanneNet.VDACM, 3, "1_484", "1_L21", "2_L04"));
			_nets.Add(new NetInfo(eChanneNet.VDACP, 4, "1_496", "1_L17", "1_L27"));
			_nets.Add(new NetInfo(eChanneNet.VDACM, 4, "1_518", "1_L20", "1_L28"));
			_nets.Add(new NetInfo(eChanneNet.VDACP, 5, "1_528", "1_L20", "1_L01"));
			_nets.Add(new NetInfo(eChanneNet.VDACM, 5, "1_510", "1_L14", "1_L28"));
			_nets.Add(new NetInfo(eChanneNet.VDACP, 6, "1_533", "2_L04", "3_L13"));
			_nets.Add(new NetInfo(eChanneNet.VDACM, 6, "1_547", "1_L08", "1_L27"));
			_nets.Add(new NetInfo(eChanneNet.VDACP, 7, "1_555", "1_L10", "2_L06"));
			_nets.Add(new NetInfo(eChanneNet.VDACM, 7, "1_588", "1_L26", "1_L02"));
			// GND is appended after the DAC entries, and a lookup by kind alone still reaches it.
			_nets.Add(new NetInfo(eChipNet.GND, "1_379", "1_L26", "1_L28"));
		}
	}
}
