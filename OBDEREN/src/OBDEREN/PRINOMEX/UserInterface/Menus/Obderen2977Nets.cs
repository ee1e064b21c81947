/*
 * Builds a fixed table of NetInfo records and answers lookups on it. Per-channel entries pair an
 * eChanneNet kind and a channel number from 0 to 7 with two name strings. Chip-wide entries pair
 * an eChipNet value with two name strings. The static constructor creates the shared instance,
 * whose constructor fills the list through setupNets. GetChannelNet and GetChipNet then scan that
 * list in insertion order, and nothing here changes it afterward.
 */
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
    public class Obderen2977Nets
    {
        /// <summary>
        /// Static field initializers run before this body, so the null initializer of _instance is
        /// applied first and then replaced here. The instance therefore exists before Instance is
        /// first read.
        /// </summary>
        static Obderen2977Nets()
        {
            _instance = new Obderen2977Nets();
        }

        private static Obderen2977Nets _instance = null;
        /// <summary>
        /// Holds channel and chip entries mixed in one list, told apart by IsChannelNet. It is
        /// filled by setupNets and only read by the lookups.
        /// </summary>
        private List<NetInfo> _nets;

        /// <summary>
        /// The constructor is public, so further instances can be made besides Instance, and each
        /// one builds its own separate list.
        /// </summary>
        public Obderen2977Nets()
        {
            setupNets();
        }

        /// <summary>
        /// Returns the instance created by the static constructor, so it is set as soon as the type
        /// has been initialized.
        /// </summary>
        public static Obderen2977Nets Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Linear scan that returns the first channel entry matching both kind and channel number,
        /// or null if none does. Every kind in the table has entries for channels 0 through 7. For
        /// example, (VDACP, 3) yields the entry built with "/VTARGET1", while channel 8 or a
        /// negative number yields null.
        /// </summary>
        public NetInfo GetChannelNet(eChanneNet net, int num)
        {
            foreach (NetInfo info in _nets)
            {
                if (info.IsChannelNet && info.ChannelNet == net && info.ChanNum == num)
                {
                    return info;
                }
            }

            return null;
        }

        /// <summary>
        /// Same first-match scan for chip-wide entries. Testing !IsChannelNet first keeps channel
        /// entries out even if their ChipNet field happens to equal chipNet. A value with no entry
        /// returns null.
        /// </summary>
        public NetInfo GetChipNet(eChipNet chipNet)
        {
            foreach (NetInfo info in _nets)
            {
                if (!info.IsChannelNet &&  info.ChipNet == chipNet)
                {
                    return info;
                }
            }

            return null;
        }

        private void setupNets()
        {
            // The null check makes repeated calls harmless, because the list is filled only on the
            // first call for an instance.
            if (_nets == null)
            {
                _nets = new List<NetInfo>();

                // Entries are not grouped by channel. Both lookups search the whole list, so order
                // would matter only if two entries shared a key, and no two here do.
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 6, FT.safe("back_VSENSE-6"), FT.safe("DNC6")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 7, FT.safe("back_VSENSE+7"), FT.safe("/SCLK/GPIO0")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 7, FT.safe("back_VSENSE-7"), FT.safe("/ASEL0/GPIO1")));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 0, FT.safe("back_VOUT_EN-0"), FT.safe("back_VDAC0-")));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 1, FT.safe("back_VOUT_EN-1"), FT.safe("back_VDAC1-")));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 2, FT.safe("back_VOUT_EN-2"), FT.safe("back_VDAC2-")));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 3, FT.safe("back_VOUT_EN-3"), FT.safe("back_VDAC3-")));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 4, FT.safe("back_VOUT_EN-4"), FT.safe("back_VDAC4-")));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 5, FT.safe("back_VOUT_EN-5"), FT.safe("back_VDAC5-")));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 6, FT.safe("back_VOUT_EN-6"), FT.safe("back_VDAC6-")));
                _nets.Add(new NetInfo(eChanneNet.VOUT_EN, 7, FT.safe("back_VOUT_EN-7"), FT.safe("back_VDAC7-")));

                // Chip-wide entries use the constructor with no channel number. Each eChipNet
                // value listed appears exactly once.
                _nets.Add(new NetInfo(eChipNet.VIN_EN, FT.safe("/CONTROL/VIN_EN"), FT.safe("back_VIN_EN")));
                _nets.Add(new NetInfo(eChipNet.VIN_SNS, FT.safe("/CONTROL/VIN_SNS"), FT.safe("back_VIN_SNS")));
                _nets.Add(new NetInfo(eChipNet.VPWR, FT.safe("/VPWR"), FT.safe("VPWR")));
                _nets.Add(new NetInfo(eChipNet.VDD33, FT.safe("/VDD33"), FT.safe("VDD33")));
                _nets.Add(new NetInfo(eChipNet.VDD25, FT.safe("back_VDD25"), FT.safe("VDD25")));
                _nets.Add(new NetInfo(eChipNet.WP, FT.safe("back_WP              "), FT.safe("WP")));
                _nets.Add(new NetInfo(eChipNet.PWRGD, FT.safe("/CONTROL/PWRGD"), FT.safe("back_PWRGD")));
                _nets.Add(new NetInfo(eChipNet.SHARE_CLK, FT.safe("/CONTROL/SHARE_CLK"), FT.safe("back_SHARE_CLK")));
                _nets.Add(new NetInfo(eChipNet.WDI_RESETB, FT.safe("/CONTROL/WDI/\\RESETB"), FT.safe("back_WDI_B/RESET\\")));
                _nets.Add(new NetInfo(eChipNet.FAULTB00, FT.safe("back_FAULTB00"), FT.safe("FAULTB00")));
                _nets.Add(new NetInfo(eChipNet.FAULTB01, FT.safe("back_FAULTB01"), FT.safe("FAULTB01")));
                _nets.Add(new NetInfo(eChipNet.FAULTB10, FT.safe("back_FAULTB10"), FT.safe("FAULTB10")));
                _nets.Add(new NetInfo(eChipNet.FAULTB11, FT.safe("back_FAULTB11"), FT.safe("FAULTB11")));
                _nets.Add(new NetInfo(eChipNet.SDA, FT.safe("/SDA"), FT.safe("SDA")));
                _nets.Add(new NetInfo(eChipNet.SCL, FT.safe("/SCL"), FT.safe("SCL")));
                _nets.Add(new NetInfo(eChipNet.ALERTB, FT.safe("back_ALERTB"), FT.safe("/ALERTB/GPIO6")));
                _nets.Add(new NetInfo(eChipNet.CONTROL0, FT.safe("back_CONTROL0"), FT.safe("CONTROL0")));
                _nets.Add(new NetInfo(eChipNet.CONTROL1, FT.safe("back_CONTROL1"), FT.safe("CONTROL1")));
                _nets.Add(new NetInfo(eChipNet.ASEL0, FT.safe("back_ASEL0/GPIO1"), FT.safe("ASEL0/GPIO1")));
                _nets.Add(new NetInfo(eChipNet.ASEL1, FT.safe("/ASEL1/GPIO2"), FT.safe("/ASEL1/GPIO2")));
                _nets.Add(new NetInfo(eChipNet.REFP, FT.safe("/CONTROL/REFP"), FT.safe("REFP")));
                _nets.Add(new NetInfo(eChipNet.REFM, FT.safe("back_REFM"), FT.safe("REFM")));


                // Several channels share the same name strings. For VSENSEP, channels 0 to 2 use
                // "/VOUT0", channels 3 and 4 use "/VOUT1", and channels 5 and 6 use "/VOUT2". A
                // name therefore does not identify one channel, so lookups must go by kind and
                // number.
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 0, FT.safe("/VOUT0"), FT.safe("/VOUT0")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 0, FT.safe("/GNDL/GNDS"), FT.safe("/GNDL/GNDS")));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 0, FT.safe("/VGND"), FT.safe("VDAC0-")));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 0, FT.safe("/VTARGET0"), FT.safe("VDAC0+")));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 1, FT.safe("/VTARGET0"), FT.safe("VDAC1+")));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 1, FT.safe("/VGND"), FT.safe("VDAC1-")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 1, FT.safe("/VOUT0"), FT.safe("/VOUT0")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 1, FT.safe("/GNDL/GNDS"), FT.safe("/GNDL/GNDS")));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 2, FT.safe("/VTARGET0"), FT.safe("VDAC2+")));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 2, FT.safe("/VGND"), FT.safe("VDAC2-")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 2, FT.safe("/VOUT0"), FT.safe("/VOUT0")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 2, FT.safe("/GNDL/GNDS"), FT.safe("/GNDL/GNDS")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 3, FT.safe("/VOUT1"), FT.safe("/VOUT1")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 3, FT.safe("/GNDL/GNDS"), FT.safe("/GNDL/GNDS")));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 3, FT.safe("/VTARGET1"), FT.safe("VDAC3+")));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 3, FT.safe("/VGND"), FT.safe("VDAC3-")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 4, FT.safe("/VOUT1"), FT.safe("/VOUT1")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 4, FT.safe("/GNDL/GNDS"), FT.safe("/GNDL/GNDS")));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 4, FT.safe("/VGND"), FT.safe("VDAC4-")));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 4, FT.safe("/VTARGET1"), FT.safe("VDAC4+")));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 5, FT.safe("/VTARGET1"), FT.safe("VDAC5+")));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 5, FT.safe("/VGND"), FT.safe("VDAC5-")));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 6, FT.safe("/GDNL/VD"), FT.safe("/GDNL/VD6-")));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 6, FT.safe("/VD/ASEL1/GPIO2"), FT.safe("VDAC6+/ASEL1/GPIO2")));
                _nets.Add(new NetInfo(eChanneNet.VDACP, 7, FT.safe("/VDAC7/SDO/GPIO3"), FT.safe("VDAC7+/SDO/GPIO3")));
                _nets.Add(new NetInfo(eChanneNet.VDACM, 7, FT.safe("/VGND7"), FT.safe("VDAC7-")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 5, FT.safe("/VOUT2"), FT.safe("/VOUT2")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEM, 5, FT.safe("/GNDL/GNDS"), FT.safe("/GNDL/GNDS")));
                _nets.Add(new NetInfo(eChanneNet.VSENSEP, 6, FT.safe("/VOUT2"), FT.safe("/VOUT2")));
                // GND is the one chip-wide entry added after the channel block. GetChipNet still
                // finds it, because it scans the whole list.
                _nets.Add(new NetInfo(eChipNet.GND, FT.safe("/GND/ss"), FT.safe("GND/E/EPAD")));
            }
        }
    }
}
