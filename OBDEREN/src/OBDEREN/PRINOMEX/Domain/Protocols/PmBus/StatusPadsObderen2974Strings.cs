/*
 * Holds display strings for the FAULTB drive, FAULTB level and CONTROL2/CONTROL3 bits; in each
 * pair the _true name holds the set-bit text and the _false name holds the cleared-bit text.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusPadsObderen2974Strings
    {
        /// <summary>
        /// These texts equal the descriptions on Obderen2974MfrStatusPads.eStatusPads, but those
        /// attributes spell the text out themselves, so editing one place leaves the other
        /// unchanged.
        /// </summary>
        public const string faultb_drive_1_true = "0x1 (FAULTB1 pad is NOT being driven low by this chip)";
        public const string faultb_drive_1_false = "0x0 (FAULTB1 pad IS being driven low by this chip)";

        public const string faultb_drive_0_true = "0x1 (FAULTB0 pad is NOT being driven low by this chip)";
        public const string faultb_drive_0_false = "0x0 (FAULTB0 pad IS being driven low by this chip)";

        /// <summary>
        /// The faultb1 and faultb0 pairs describe the pad levels, while the faultb_drive pairs
        /// above describe whether this chip pulls the pad low.
        /// </summary>
        public const string faultb1_true = "0x1 (Logic 1 detected on FAULTB1 pad)";
        public const string faultb1_false = "0x0 (Logic 0 detected on FAULTB1 pad)";

        public const string faultb0_true = "0x1 (Logic 1 detected on FAULTB0 pad)";
        public const string faultb0_false = "0x0 (Logic 0 detected on FAULTB0 pad)";

        public const string control2_true = "0x1 (Logic 1 detected on CONTROL2 pad)";
        public const string control2_false = "0x0 (Logic 0 detected on CONTROL2 pad)";

        public const string control3_true = "0x1 (Logic 1 detected on CONTROL3 pad)";
        public const string control3_false = "0x0 (Logic 0 detected on CONTROL3 pad)";
    }
}
