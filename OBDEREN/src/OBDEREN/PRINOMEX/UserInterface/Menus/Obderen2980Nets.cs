/*
 * Builds a fixed in-memory table of NetInfo rows and answers lookups against it. Each row carries
 * either a channel kind with a channel number or a single chip-level kind, plus three strings. A
 * static constructor creates one shared instance exposed through Instance, and every constructor
 * fills the list through setupNets before any lookup can run. GetChannelNet and GetChipNet both
 * walk the same list in insertion order. Each filters on IsChannelNet, so a channel query never
 * returns a chip row and a chip query never returns a channel row.
 */
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
    public class Obderen2980Nets
    {
        /// <summary>
        /// Set once by the static constructor. The public constructor still lets other code build
        /// separate instances, each with its own list.
        /// </summary>
        private static Obderen2980Nets _instance;

        /// <summary>
        /// Holds channel rows and chip rows together in one list. It stays null only until
        /// setupNets runs, which the constructor does first.
        /// </summary>
        private List<NetInfo> _nets;

        /// <summary>
        /// Returns the instance made in the static constructor, which runs before this getter is
        /// first read, so callers never get null here.
        /// </summary>
        public static Obderen2980Nets Instance
        {
            get { return _instance; }
        }

        static Obderen2980Nets()
        {
            _instance = new Obderen2980Nets();
        }

        /// <summary>
        /// Filling the table here means both lookups can iterate _nets without a null check.
        /// </summary>
        public Obderen2980Nets()
        {
            setupNets();
        }

        /// <summary>
        /// Linear scan in insertion order, returning the first entry whose kind and channel both
        /// match. If the table ever holds duplicates, the earlier row wins. A channel number with
        /// no row, such as -1 or 8, gives null, so callers must check before use.
        /// </summary>
        public NetInfo GetChannelNet(eChanneNet net, int num)
        {
            // The IsChannelNet guard skips chip rows, so their ChannelNet and ChanNum values are
            // never compared.
            foreach(NetInfo netX in _nets)
            {
                if (netX.IsChannelNet)
                {
                    if (netX.ChannelNet == net && netX.ChanNum == num)
                    {
                        return netX;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A linear scan over rows with IsChannelNet false, returning the first whose ChipNet
        /// matches, or null if none does. Each eChipNet member is added exactly once in setupNets,
        /// so for the current table the first-match rule never has to break a tie.
        /// </summary>
        public NetInfo GetChipNet(eChipNet chipNet)
        {
            foreach(NetInfo netX in _nets)
            {
                if (!netX.IsChannelNet)
                {
                    if (netX.ChipNet == chipNet)
                    {
                        return netX;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The null check turns a second call into a no-op, so rows are never added twice. Rows are
        /// grouped by kind, but order only matters when two rows share a key, because both lookups
        /// return the first match.
        /// </summary>
        private void setupNets()
        {
            if (_nets == null)
            {
                _nets = new List<NetInfo>();

                // Positive and negative Vout sense
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 0, "VOUT_S+", "VOUT_S+_1", "JP3-15"));
                // Together with the row above, sense rows come in VSENSEP and VSENSEM pairs for
                // channels 0 through 7, sixteen rows in all. For example, GetChannelNet(VSENSEM,
                // 3) returns the row with the fourth string "JP3-08".
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 0, "VOUT_S-", "VOUT_S-_1", "JP3-14"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 1, "VOUT_S+_1", "VOUT_S+_2", "JP3-13"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 1, "VOUT_S-_1", "VOUT_S-_2", "JP3-12"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 2, "VOUT_S+_2", "VOUT_S+_3", "JP3-11"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 2, "VOUT_S-_2", "VOUT_S-_3", "JP3-10"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 3, "VOUT_S+_3", "VOUT_S+_4", "JP3-09"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 3, "VOUT_S-_3", "VOUT_S-_4", "JP3-08"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 4, "VOUT_S+_4", "VOUT_S+_5", "JP3-07"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 4, "VOUT_S-_4", "VOUT_S-_5", "JP3-06"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 5, "VOUT_S+_5", "VOUT_S+_6", "JP3-05"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 5, "VOUT_S-_5", "VOUT_S-_6", "JP3-04"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 6, "VOUT_S+_6", "VOUT_S+_7", "JP3-03"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 6, "VMEAS", "V12V", "JP3-02"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 7, "VPROG_S+", "VOUT_S+_8", "JP3-01"));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 7, "VOUT_S-_7", "VOUT_S-_8", "JP4-14"));

                // Output enable
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 0, "VOUT_EN_0", "VOUT_EN_0_1", "JP4-01"));
                // With the row above, this group has one VOUT_EN row for each channel 0 through 7,
                // eight rows in all, so GetChannelNet(VOUT_EN, 8) returns null.
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 1, "VOUT_EN_0_1", "VOUT_EN_0_2", "JP4-02"));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 2, "VOUT_EN_0_2", "VOUT_EN_0_3", "JP4-03"));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 3, "VOUT_EN_0_3", "VOUT_EN_0_4", "JP4-04"));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 4, "VOUT_EN_0_4", "VOUT_EN_0_5", "JP4-05"));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 5, "VOUT_EN_0_5", "VOUT_EN_0_6", "JP4-06"));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 6, "VOUT_EN_0_6", "VOUT_EN_0_7", "JP4-07"));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 7, "VOUT_EN_0_7", "VOUT_EN_0_8", "JP4-08"));

                // Chip level...
                _nets.Add(new NetInfo(eChipNet.VIN_EN, "VIN_EN", "VIN_EN_1", "JP4-09"));
                // Chip rows, like the row above, use the constructor without a channel number.
                // They are reached only through GetChipNet.
                _nets.Add(new NetInfo(eChipNet.VIN_SNS, "VPROG_S-", "VIN_S+", "JP4-10"));
                _nets.Add(new NetInfo(eChipNet.VPWR, "VPWR", "V3V", "JP4-11"));
                _nets.Add(new NetInfo(eChipNet.VDD33, "VDD33", "VDD33_1", "JP4-12"));
                _nets.Add(new NetInfo(eChipNet.VDD25, "VDD25", "VDD25_1", "JP4-13"));
                _nets.Add(new NetInfo(eChipNet.WP, "WP", "V5V", "J2-6"));
                _nets.Add(new NetInfo(eChipNet.PWRGD, "PWRGD", "PWRGD_1", "J2-5"));
                _nets.Add(new NetInfo(eChipNet.SHARE_CLK, "SHARE_CLK", "SHARE_CLK_1", "J2-4"));
                _nets.Add(new NetInfo(eChipNet.WDI_RESETB, "WDI_RESETB", "WDI_RESETB_1", "J2-3"));
                _nets.Add(new NetInfo(eChipNet.FAULTB00, "FAULTB0_0", "FAULTB0_0_1", "J2-2"));
                _nets.Add(new NetInfo(eChipNet.FAULTB01, "FAULTB0_1", "FAULTB0_1_1", "J2-1"));
                _nets.Add(new NetInfo(eChipNet.FAULTB10, "TX+", "TX+_1", "J1-1"));
                _nets.Add(new NetInfo(eChipNet.FAULTB11, "TX-", "TX-_1", "J1-2"));
                _nets.Add(new NetInfo(eChipNet.SDA, "SDA", "SDA_1", "J1-3"));
                _nets.Add(new NetInfo(eChipNet.SCL, "SCL", "SCL_1", "J1-4"));
                _nets.Add(new NetInfo(eChipNet.ALERTB, "ALERTB", "ALERTB_1", "J1-5"));
                _nets.Add(new NetInfo(eChipNet.CONTROL0, "CONTROL0", "CONTROL0_1", "J2-7"));
                _nets.Add(new NetInfo(eChipNet.CONTROL1, "CONTROL1", "CONTROL1_1", "J2-8"));
                _nets.Add(new NetInfo(eChipNet.ASEL0, "ASEL0", "ASEL0_1", "J1-6"));
                _nets.Add(new NetInfo(eChipNet.ASEL1, "ASEL1", "ASEL1_1", "J1-7"));
                _nets.Add(new NetInfo(eChipNet.REFP, "REF+", "REF+_1", "J2-9"));
                _nets.Add(new NetInfo(eChipNet.REFM, "REF-", "REF-_1", "J2-10"));

                // DAC Positive and Negative
                _nets.Add(new NetInfo(eChanneNet.VDACP, 0, "VROEF+", "VROEF+_1", "JP2-01"));
                // With the row above, this group pairs VDACP and VDACM rows for channels 0 through
                // 7, sixteen rows in all.
                _nets.Add(new NetInfo(eChanneNet.VDACM, 0, "VROEF-", "VROEF-_1", "JP2-03"));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 1, "VROEF+_1", "VROEF+_2", "JP2-05"));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 1, "VROEF-_1", "VROEF-_2", "JP2-07"));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 2, "VROEF+_2", "VROEF+_3", "JP2-09"));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 2, "VROEF-_2", "VROEF-_3", "JP2-11"));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 3, "VROEF+_3", "VROEF+_4", "JP2-13"));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 3, "VROEF-_3", "VROEF-_4", "JP2-15"));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 4, "VROEF+_4", "VROEF+_5", "JP2-17"));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 4, "VROEF-_4", "VROEF-_5", "JP2-19"));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 5, "VROEF+_5", "VROEF+_6", "JP2-21"));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 5, "VROEF-_5", "VROEF-_6", "JP2-23"));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 6, "VROEF+_6", "VROEF+_7", "JP2-25"));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 6, "VROEF_1", "VROEF-", "JP2-27"));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 7, "VROEF+_1", "VROEF_1", "JP2-29"));
                // The VDACM row for channel 7, found by GetChannelNet(VDACM, 7).
                _nets.Add(new NetInfo(eChanneNet.VDACM, 7, "VROEF-_1", "P23_1", "JP2-31"));
                // GND is the last row added and sits apart from the other chip rows. Since order
                // only decides between duplicate keys, this position does not change what
                // GetChipNet(GND) returns.
                _nets.Add(new NetInfo(eChipNet.GND, "GND", "GND_1", "XP1"));
            }
        }
    }

    /// <summary>
    /// The channel numbers stored with these kinds run from 0 to 7 in the table.
    /// </summary>
    public enum eChanneNet
    {
        /// <summary>
        /// Combined with a channel number, these members form the two-part key of GetChannelNet.
        /// Each of the five members has one row per channel in setupNets, forty channel rows in
        /// total.
        /// </summary>
        VSENSEP,
        VSENSEM,
        VOUT_EN,
        VDACP,
        VDACM
    }

    /// <summary>
    /// Keys for GetChipNet. Each of these 23 members maps to one row built without a channel
    /// number.
    /// </summary>
    public enum eChipNet
    {
        VIN_EN,
        VIN_SNS,
        VPWR,
        VDD33,
        VDD25,
        WP,
        PWRGD,
        SHARE_CLK,
        WDI_RESETB,
        FAULTB00,
        FAULTB01,
        FAULTB10,
        FAULTB11,
        SDA,
        SCL,
        ALERTB,
        CONTROL0,
        CONTROL1,
        ASEL0,
        ASEL1,
        REFP,
        REFM,
        GND
    }
}
