/*
 * Defines the colors and string constants shared across the PMBus user interface. ColorDefs pairs
 * two eStatusColor values into each BoolColorDef. cLookup resolves an eColorDef to one of those
 * pairs, and GetColor turns a single eStatusColor into a real Color. The pairs store only status
 * codes, not colors, so GetColor resolves each code when it is called. The outer class holds plain
 * string keys for test outcomes, manufacturer identification categories and node states.
 */
using System;
using System.Drawing;
using System.Linq;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX
{
    public partial class PmbusConstants
    {
        /// <summary>
        /// The private constructor means code outside the class cannot create an instance, so its
        /// members are reached only through static access.
        /// </summary>
        private PmbusConstants() { }

        public class ColorDefs
        {
            public static readonly Color NormalColor = Color.Black;
            static public readonly Color PadLoColor = Color.Blue;
            static public readonly Color PadHiColor = Color.LimeGreen;
            static public readonly Color InertColor = Color.Gray;
            static public readonly Color OffColor = Color.DimGray;
            /// <summary>
            /// Each BoolColorDef holds two status codes, one per bit state. The sets below differ
            /// only in which state gets the good, bad or warn code.
            /// </summary>
            public static readonly BoolColorDef BitBadWhenHiColors = new BoolColorDef(eStatusColor.GoodColor, eStatusColor.BadColor);
            public static readonly BoolColorDef BitBadWhenLoColors = new BoolColorDef(eStatusColor.BadColor, eStatusColor.GoodColor);
            public static readonly BoolColorDef BitWarnWhenLoColors = new BoolColorDef(eStatusColor.WarnColor, eStatusColor.GoodColor);
            public static readonly BoolColorDef BitWarnWhenHiColors = new BoolColorDef(eStatusColor.GoodColor, eStatusColor.WarnColor);

            /// <summary>
            /// Both states map to InertColor, so a bit drawn with this pair looks the same whether
            /// it is set or clear.
            /// </summary>
            public static readonly BoolColorDef BooleanColorsInertBit = new BoolColorDef(eStatusColor.InertColor, eStatusColor.InertColor);

            public static readonly BoolColorDef BitSignalPadColors = new BoolColorDef(eStatusColor.PadLoColor, eStatusColor.PadHiColor);

            public static readonly BoolColorDef BitNiceWhenHiColors = new BoolColorDef(eStatusColor.Normal, eStatusColor.GoodColor);
            public enum eColorDef { BitBadWhenHiColors, BitBadWhenLoColors, BooleanColorsInertBit, BitWarnWhenLoColors, BitWarnWhenHiColors, BitSignalPadColors, BitNiceWhenHiColors }
            public enum eStatusColor { PadLoColor, PadHiColor, GoodColor, WarnColor, BadColor, InertColor, Normal, OffColor }
            /// <summary>
            /// The lookup keeps no state of its own, so one shared instance is enough for every
            /// caller.
            /// </summary>
            public static cLookup Lookup = new cLookup();

            public class cLookup
            {
                /// <summary>
                /// Each defined eColorDef member has its own case. The default branch can still be
                /// reached, because C# lets any integer be cast to the enum, and such a value
                /// throws.
                /// </summary>
                public BoolColorDef this[eColorDef def]
                {
                    get
                    {
                        switch (def)
                        {
                            case eColorDef.BitBadWhenHiColors:
                                return BitBadWhenHiColors;
                            case eColorDef.BitBadWhenLoColors:
                                return BitBadWhenLoColors;
                            case eColorDef.BooleanColorsInertBit:
                                return BooleanColorsInertBit;
                            case eColorDef.BitWarnWhenLoColors:
                                return BitWarnWhenLoColors;
                            case eColorDef.BitWarnWhenHiColors:
                                return BitWarnWhenHiColors;
                            case eColorDef.BitSignalPadColors:
                                return BitSignalPadColors;
                            case eColorDef.BitNiceWhenHiColors:
                                return BitNiceWhenHiColors;

                            default:
                                throw new NotImplementedException("cLookup:[colDef]: can't get here");
                        }
                    }
                }

            }

            /// <summary>
            /// Bad, Good and Warn are read from the AppPreferences singleton on every call, so a
            /// change to those preferences shows up on the next call. The other codes return fixed
            /// colors. An integer cast to eStatusColor outside its members throws.
            /// </summary>
            public static Color GetColor(eStatusColor statusColor)
            {
                switch (statusColor)
                {
                    case eStatusColor.BadColor:
                        return global::PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryFaultForeColor;
                    case eStatusColor.GoodColor:
                        return global::PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryGoodForeColor;
                    case eStatusColor.InertColor:
                        return InertColor;
                    case eStatusColor.PadHiColor:
                        return PadHiColor;
                    case eStatusColor.PadLoColor:
                        return PadLoColor;
                    case eStatusColor.WarnColor:
                        return global::PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryWarnForeColor;
                    case eStatusColor.Normal:
                        return ColorDefs.NormalColor;
                    case eStatusColor.OffColor:
                        return ColorDefs.OffColor;
                    default:
                        throw new NotImplementedException();
                }
            }
        }
        public static readonly string GLOBAL = "global";
        public static readonly string ACCEPTANCE = "acceptance";
        public static readonly string FAILURE = "failure";
        public static readonly string FIXTURE_LIBRARY_FILE = "fixtures.txt";
        public static readonly string GRAY = "gray";
        public static readonly string IGNORED = "ignored";
        public static readonly string REGRESSION = "regression";
        public static readonly string SET_UP = "setUp";
        public static readonly string SUCCESS = "success";
        public static readonly string TEAR_DOWN = "tearDown";
        public static readonly string VIEW = "view";
        public static string THREE = "3";
        public static string LOST = "lost";
        // The manufacturer identification categories, named as their PMBus commands.
        public static readonly string MFRMODEL = "MFR_MODEL";
        public static readonly string MFRREVISION = "MFR_REVISION";
        public static readonly string MFRLOCATION = "MFR_LOCATION";
        /// <summary>
        /// These states describe a node that has not been reached: offline, still being searched
        /// for, or not found.
        /// </summary>
        public static readonly string NODE_OFFLINE = "offline";
        public static readonly string NODE_LOOKING = "looking";
        public static readonly string NODE_NOT_FOUND = "not_found";

        /// <summary>
        /// The seven keys below cover each reachable node's health (unknown, good, bad, warn),
        /// combined with whether its output is off or on. Unknown health has only one key, with no
        /// output state.
        /// </summary>
        public static readonly string NODE_ONLINE_STATUS_UNKOWN = "online_status_unknown";
        public static readonly string NODE_ONLINE_STATUS_GOOD_OUTPUT_OFF = "online_status_good_output_off";
        public static readonly string NODE_ONLINE_STATUS_GOOD_OUTPUT_ON = "online_status_good_output_on";
        public static readonly string NODE_ONLINE_STATUS_BAD_OUTPUT_OFF = "online_status_bad_output_off";
        public static readonly string NODE_ONLINE_STATUS_BAD_OUTPUT_ON = "online_status_bad_output_on";
        public static readonly string NODE_ONLINE_STATUS_WARN_OUTPUT_OFF = "online_status_warn_output_off";
        public static readonly string NODE_ONLINE_STATUS_WARN_OUTPUT_ON = "online_status_warn_output_on";

    }
}
