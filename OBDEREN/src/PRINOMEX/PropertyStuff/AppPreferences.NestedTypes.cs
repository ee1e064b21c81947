/*
 * Nested helper types for AppPreferences: a translation from the prompt-side device enum to the
 * mfr type enum, plus ordering and display text for MfrDescription, a set of small option enums,
 * two attribute classes and a font holder for serialization. The mapping and ordering members read
 * only their arguments and MfrDescription's _displayName, and keep no state between calls.
 * XmlSerializableFont is the round-trip path for fonts: FromFont breaks a Font into name, size and
 * style, the public properties carry those three values, and ToFont builds a new Font from them.
 * The types share no state, so no call order is needed.
 */
using System;
using System.Drawing;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    public partial class AppPreferences
    {
        public partial class MfrDescription:IComparable<MfrDescription>
        {
            /// <summary>
            /// Gives each prompt enum value its mfr type through an explicit case, so the two enums
            /// need not share numeric values or declaration order. Most cases return the member of
            /// the same name, but several fold or rename, so the mapping cannot always be reversed.
            /// Any value without a case reaches the default and throws, including a new enum member
            /// or an integer cast to the enum. Each new prompt value therefore needs its own case
            /// here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static eMfrType guiPromptToMfrType(eGUIPromptMfrType guiType)
            {
                switch (guiType)
                {
                    case eGUIPromptMfrType.Obderen2933:
                        return eMfrType.Obderen2933;
                    case eGUIPromptMfrType.Obderen2936:
                        return eMfrType.Obderen2936;
                    case eGUIPromptMfrType.Obderen2937:
                        return eMfrType.Obderen2937;
                    case eGUIPromptMfrType.Obderen2970:
                        return eMfrType.Obderen2970;
                    case eGUIPromptMfrType.Ltm4708:
                        return eMfrType.Ltm4708;       
                    case eGUIPromptMfrType.Obderen2977:
                        return eMfrType.Obderen2977;
                    // This case and the next give the same mfr type, so the revision that was
                    // chosen is lost after mapping.
                    case eGUIPromptMfrType.Obderen2978_Rev1_X:
                        return eMfrType.Obderen2978;
                    case eGUIPromptMfrType.Obderen2978_Rev2_0:
                        return eMfrType.Obderen2978;
                    case eGUIPromptMfrType.Ltm2987:
                        return eMfrType.Ltm2987;
                    case eGUIPromptMfrType.Obderen2980:
                        return eMfrType.Obderen2980;
                    case eGUIPromptMfrType.Obderen2980_24:
                        return eMfrType.Obderen2980_24;
                    case eGUIPromptMfrType.Obderen2979:
                        return eMfrType.Obderen2979;
                    case eGUIPromptMfrType.Obderen2974:
                        return eMfrType.Obderen2974;
                    case eGUIPromptMfrType.Obderen2975:
                        return eMfrType.Obderen2975;
                    case eGUIPromptMfrType.Ltm4673:
                        return eMfrType.Ltm4673;
                    case eGUIPromptMfrType.Obderen2972:
                        return eMfrType.Obderen2972;
                    case eGUIPromptMfrType.Obderen2971:
                        return eMfrType.Obderen2971;
                    case eGUIPromptMfrType.Obderen2971_1:
                        return eMfrType.Obderen2971_1;
                    case eGUIPromptMfrType.Obderen2971_2:
                        return eMfrType.Obderen2971_2;
                    case eGUIPromptMfrType.Obderen2971_3:
                        return eMfrType.Obderen2971_3;
                    // The revision suffix on the prompt value is dropped, and the result carries
                    // no revision.
                    case eGUIPromptMfrType.Fenvanix_Rev2_0:
                        return eMfrType.Fenvanix;
                    case eGUIPromptMfrType.Obderen3882:
                        return eMfrType.Obderen3882;
                    case eGUIPromptMfrType.Obderen3882_1:
                        return eMfrType.Obderen3882_1;
                    case eGUIPromptMfrType.Obderen3882_2:
                        return eMfrType.Obderen3882_2;
                    case eGUIPromptMfrType.Obderen7883:
                        return eMfrType.Obderen7883;
                    case eGUIPromptMfrType.Obderen3882Pre:
                        return eMfrType.Obderen3882Pre;
                    case eGUIPromptMfrType.Ltm4676:
                        return eMfrType.Ltm4676;
                    case eGUIPromptMfrType.Ltm4676A:
                        return eMfrType.Ltm4676A;
                    case eGUIPromptMfrType.Ltm4675:
                        return eMfrType.Ltm4675;
                    // The generic monitor profile has no same-named mfr type and maps to Lucky
                    // instead.
                    case eGUIPromptMfrType.GenericPMBusMonitorProfile:
                        return eMfrType.Lucky;
                    case eGUIPromptMfrType.Ltm4686:
                        return eMfrType.Ltm4686;
                    case eGUIPromptMfrType.Ltm4686B:
                        return eMfrType.Ltm4686B;
                    case eGUIPromptMfrType.Ltm4685:
                        return eMfrType.Ltm4685;
                    case eGUIPromptMfrType.Ltm4677:
                        return eMfrType.Ltm4677;
                    case eGUIPromptMfrType.Ltm4678:
                        return eMfrType.Ltm4678;
                    case eGUIPromptMfrType.Ltm4678A:
                        return eMfrType.Ltm4678A;
                    case eGUIPromptMfrType.Ltm4681:
                        return eMfrType.Ltm4681;
                    case eGUIPromptMfrType.Ltm4682:
                        return eMfrType.Ltm4682;
                    case eGUIPromptMfrType.Ltm4683:
                        return eMfrType.Ltm4683;
                    case eGUIPromptMfrType.Ltm4680:
                        return eMfrType.Ltm4680;
                    case eGUIPromptMfrType.Ltm4664:
                        return eMfrType.Ltm4664;
                    case eGUIPromptMfrType.Ltm4700:
                        return eMfrType.Ltm4700;
                    // As with the earlier revision-suffixed cases, the _Rev2_0 suffix is dropped
                    // in the result.
                    case eGUIPromptMfrType.Obderen3883_Rev2_0:
                        return eMfrType.Obderen3883;
                    case eGUIPromptMfrType.Obderen3884:
                        return eMfrType.Obderen3884;
                    case eGUIPromptMfrType.Ltm4699:
                        return eMfrType.Ltm4699;
                    case eGUIPromptMfrType.Obderen7132:
                        return eMfrType.Obderen7132;
                    case eGUIPromptMfrType.Obderen3887:
                        return eMfrType.Obderen3887;
                    case eGUIPromptMfrType.Lt7182S:
                        return eMfrType.Lt7182S;
                    case eGUIPromptMfrType.Lt7184S:
                        return eMfrType.Lt7184S;
                    case eGUIPromptMfrType.Ltm4714:
                        return eMfrType.Ltm4714;
                    case eGUIPromptMfrType.Lt7171:
                        return eMfrType.Lt7171;
                    case eGUIPromptMfrType.Lt7171_1:
                        return eMfrType.Lt7171_1;
                    case eGUIPromptMfrType.Lt7173:
                        return eMfrType.Lt7173;
                    case eGUIPromptMfrType.Lt7170:
                        return eMfrType.Lt7170;
                    case eGUIPromptMfrType.Lt7170_1:
                        return eMfrType.Lt7170_1;
                    case eGUIPromptMfrType.Lt7172:
                        return eMfrType.Lt7172;
                    case eGUIPromptMfrType.Obderen3886:
                        return eMfrType.Obderen3886;
                    case eGUIPromptMfrType.Obderen3886_1:
                        return eMfrType.Obderen3886_1;
                    case eGUIPromptMfrType.Ltm4766:
                        return eMfrType.Ltm4766;
                    case eGUIPromptMfrType.Obderen3888:
                        return eMfrType.Obderen3888;
                    case eGUIPromptMfrType.Obderen3888_1:
                        return eMfrType.Obderen3888_1;
                    case eGUIPromptMfrType.Obderen3888_9:
                        return eMfrType.Obderen3888_9;
                    case eGUIPromptMfrType.Obderen3889:
                        return eMfrType.Obderen3889;
                    case eGUIPromptMfrType.Ltm4706:
                        return eMfrType.Ltm4706;
                    case eGUIPromptMfrType.Obderen7880:
                        return eMfrType.Obderen7880;
                    case eGUIPromptMfrType.Obderen3815:
                        return eMfrType.Obderen3815;
                    case eGUIPromptMfrType.Obderen7131:
                        return eMfrType.Obderen7131;         
                    case eGUIPromptMfrType.Obderen7131_1:
                        return eMfrType.Obderen7131_1;
                    case eGUIPromptMfrType.Ltm4698:
                        return eMfrType.Ltm4698;
                    case eGUIPromptMfrType.Obderen7841:
                        return eMfrType.Obderen7841;
                    case eGUIPromptMfrType.Obderen7106:
                        return eMfrType.Obderen7106;
                    case eGUIPromptMfrType.Ltm4710:
                        return eMfrType.Ltm4710;
                    case eGUIPromptMfrType.Obderen7842:
                        return eMfrType.Obderen7842;
                    case eGUIPromptMfrType.Obderen2499:
                        return eMfrType.Obderen2499;
                    case eGUIPromptMfrType.Obderen2497:
                        return eMfrType.Obderen2497;
                    case eGUIPromptMfrType.Obderen2637:
                        return eMfrType.Obderen2637;
                    case eGUIPromptMfrType.Lt8665S:
                        return eMfrType.Lt8665S;
                    case eGUIPromptMfrType.UberLinTMon:
                        return eMfrType.UberLinTMon;
                    case eGUIPromptMfrType.Obderen3885CyberShuttle:
                        return eMfrType.Obderen3885CyberShuttle;
                    case eGUIPromptMfrType.XmlDefinedDevice:
                        return eMfrType.XmlDefinedDevice;
                    case eGUIPromptMfrType.Obderen4282:
                        return eMfrType.Obderen4282;
                    case eGUIPromptMfrType.Obderen4281:
                        return eMfrType.Obderen4281;
                    case eGUIPromptMfrType.Obderen4284:
                        return eMfrType.Obderen4284;
                    case eGUIPromptMfrType.Obderen4286:
                        return eMfrType.Obderen4286;
                    case eGUIPromptMfrType.Obderen4287:
                        return eMfrType.Obderen4287;
                    case eGUIPromptMfrType.Obderen3337:
                        return eMfrType.Obderen3337;
                    case eGUIPromptMfrType.Ltm4719:
                        return eMfrType.Ltm4719;
                    case eGUIPromptMfrType.LT4201:
                        return eMfrType.LT4201;
                    case eGUIPromptMfrType.Lt3074:
                        return eMfrType.Lt3074;
                    case eGUIPromptMfrType.Ltm3360A:
                        return eMfrType.Ltm3360A;
                    case eGUIPromptMfrType.Max20860A:
                        return eMfrType.Max20860A;
                    case eGUIPromptMfrType.Max20860B:
                        return eMfrType.Max20860B;
                    case eGUIPromptMfrType.Max16545:
                        return eMfrType.Max16545;
                    case eGUIPromptMfrType.Max16550:
                        return eMfrType.Max16550;
                    case eGUIPromptMfrType.Max16551:
                        return eMfrType.Max16551;
                    case eGUIPromptMfrType.Max17616:
                        return eMfrType.Max17616;
                    case eGUIPromptMfrType.Max17616A:
                        return eMfrType.Max17616A;
                    case eGUIPromptMfrType.Obderen4283:
                        return eMfrType.Obderen4283;
                    case eGUIPromptMfrType.Adm1272:
                        return eMfrType.Adm1272;
                    case eGUIPromptMfrType.Adm1273:
                        return eMfrType.Adm1273;
                    case eGUIPromptMfrType.Adm1275:
                        return eMfrType.Adm1275;
                    case eGUIPromptMfrType.Adm1276:
                        return eMfrType.Adm1276;
                    case eGUIPromptMfrType.Adm1278:
                        return eMfrType.Adm1278;
                    case eGUIPromptMfrType.Adm1281:
                        return eMfrType.Adm1281;
                    case eGUIPromptMfrType.Ltp8800:
                        return eMfrType.Ltp8800;
                    case eGUIPromptMfrType.Ltp8800_1A:
                        return eMfrType.Ltp8800_1A;
                    case eGUIPromptMfrType.Ltp8800_2:
                        return eMfrType.Ltp8800_2;
                    case eGUIPromptMfrType.Ltp8800_3:
                        return eMfrType.Ltp8800_3;
                    case eGUIPromptMfrType.Ltp8800_4A:
                        return eMfrType.Ltp8800_4A;
                    case eGUIPromptMfrType.Ltp8801:
                        return eMfrType.Ltp8801;
                    case eGUIPromptMfrType.Ltp8802:
                        return eMfrType.Ltp8802;
                    case eGUIPromptMfrType.Ltp8802A:
                        return eMfrType.Ltp8802A;
                    case eGUIPromptMfrType.Ltp8802A_1B:
                        return eMfrType.Ltp8802A_1B;
                    case eGUIPromptMfrType.Ltp8803:
                        return eMfrType.Ltp8803;
                    case eGUIPromptMfrType.Ltp8803_1A:
                        return eMfrType.Ltp8803_1A;
                    case eGUIPromptMfrType.Obderen4215:
                        return eMfrType.Obderen4215;
                    case eGUIPromptMfrType.Obderen9899:
                        return eMfrType.Obderen9899;
                    case eGUIPromptMfrType.Obderen4260:
                        return eMfrType.Obderen4260;
                    case eGUIPromptMfrType.Obderen4280:
                        return eMfrType.Obderen4280;
                    case eGUIPromptMfrType.Obderen4261:
                        return eMfrType.Obderen4261;
                    case eGUIPromptMfrType.Obderen4151:
                        return eMfrType.Obderen4151;
                    case eGUIPromptMfrType.Obderen4305:
                        return eMfrType.Obderen4305;
                    case eGUIPromptMfrType.Obderen4306:
                        return eMfrType.Obderen4306;
                    case eGUIPromptMfrType.TCA9545:
                        return eMfrType.TCA9545;
                    case eGUIPromptMfrType.TCA9548:
                        return eMfrType.TCA9548;
                    case eGUIPromptMfrType.Dravelio:
                        return eMfrType.Dravelio;
                    // Reached by any value not listed above; the exception is thrown without a
                    // message, so a caller sees only its type, not which value failed.
                    default:
                        throw new NotImplementedException();
                }
            }

            /// <summary>
            /// Returns the display name unchanged, so the text shown for an instance is the same
            /// string CompareTo sorts by. A null _displayName yields null here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return this._displayName;
            }

            /// <summary>
            /// Orders descriptions by display name, so a sorted list follows the text that ToString
            /// shows.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int CompareTo(MfrDescription other)
            {
                // When the == test succeeds, as it does for the same instance, the result is 0
                // without reading either name.
                if (this == other)
                {
                    return 0;
                }
                // A null other ranks below every non-null instance, so null entries come first in
                // an ascending sort.
                if (other == null)
                {
                    return 1;
                }
                // Ordinal comparison uses UTF-16 code unit values with no culture or case folding.
                // For example, "Zeta" sorts before "alpha" because 'Z' is 0x5A and 'a' is 0x61,
                // and the order does not change with the machine's culture. String.Compare ranks a
                // null name below any non-null one and treats two null names as equal.
                return String.Compare(this._displayName, other._displayName, StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// Explicit values pin each member's integer, so reordering or inserting members does not
        /// renumber existing ones. An unset field of this type reads as SelectedOnly.
        /// </summary>
        public enum eAllPagesPlotType { SelectedOnly = 0, ChipLevel = 1, SystemLevel = 2, SelectedGroupOnly = 3, TrackSystemTreeSelection = 4};
        /// <summary>
        /// Without explicit values the members count from 0, so None is what an unset field holds.
        /// Adding a member anywhere but the end renumbers those after it.
        /// </summary>
        public enum eTrackingConstraint { None, Ratiometric, Coincident }
         // Colors can be either a "named" color(e.g, Color.Blue) or a specific ARGB value.
         // Based on these values, it is not really possible to determine which color format it is.
         // Therefore, we need a switch.
         public enum ColorFormat { NamedColor, ARGBColor }

        /// <summary>
        /// Numbered by declaration order, Freq_60kHz = 0 through Freq_400kHz = 3, so an unset field
        /// reads as Freq_60kHz. The frequency exists only in the names, and nothing here converts a
        /// member to a number of hertz.
        /// </summary>
        public enum eHostSpeed { Freq_60kHz, Freq_100kHz, Freq_200kHz, Freq_400kHz }

        /// <summary>
        /// Marker attribute with no data: its presence is all it conveys, and it has effect only
        /// where other code looks for it through reflection.
        /// </summary>
        [Serializable]
        public class NonPersistent : Attribute
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public NonPersistent()
            {
            }

        }

        /// <summary>
        /// Holds one string, set once through the constructor and exposed read-only through Topic.
        /// There is no validation, so null or an empty string is stored exactly as given.
        /// </summary>
        [Serializable]
        public class TopicAttribute : Attribute
        {
            private string _topic;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TopicAttribute(string topic)
            {
                this._topic = topic;
            }

            public string Topic
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _topic; }
            }
        }

        /// <summary>
        /// Like the other enums here without explicit values, members count from 0 in declaration
        /// order, so OneAtATime is the default.
        /// </summary>
        public enum eSequenceWithinSameTonDelay { OneAtATime, AllAtOnce }

        /// <summary>
        /// This enum and the next both name their second member NoChange, but they are distinct
        /// types, so a value of one cannot be assigned to the other without a cast. In each, the
        /// disabling member is 0 and therefore the default.
        /// </summary>
        public enum eDisableFaultResponse { DisableFaultResponse, NoChange }
        public enum eDisableFaultSharing { DisableFaultSharing, NoChange }

        /// <summary>
        /// CCode is 0 and so the default. The members only name a choice; nothing here produces
        /// code.
        /// </summary>
        public enum eExampleCode { CCode, LinduinoSmbusCplusPlusCode }
        /// <summary>
        /// TonDelay is 0, so an unset field selects it rather than ControlPinThenTonDelay.
        /// </summary>
        public enum eBringUpOrder { TonDelay, ControlPinThenTonDelay}

        /// <summary>
        /// Focused is 0, so an unset field selects the focused strategy.
        /// </summary>
        public enum ePollStrategy {  Focused, Exhaustive }

        /// <summary>
        /// None is the last member here, not the first, so an unset field of this type reads as
        /// AllegroFreeViewer rather than None.
        /// </summary>
        public enum eLayoutTool {AllegroFreeViewer, PADSLayoutViewer, None};

        /// <summary>
        /// NoChange is first, so an unset field forces nothing.
        /// </summary>
        public enum eForceValue { NoChange, ForceValue };

        /// <summary>
        /// PreferSynchronization is 0 and is the default of this enum.
        /// </summary>
        public enum eGroupOpSegmentBehavior { PreferSynchronization, PreferExactSet }
        /// <summary>
        /// UseCalculatedSampleTime is 0, so an unset field uses the calculated sample time.
        /// </summary>
        public enum eEnergyMeterSampleTime {UseCalculatedSampleTime, UseDatasheetSampleTime};

        /// <summary>
        /// Carries the three Font parts that are kept: name, size and style. It has only the
        /// implicit public parameterless constructor, so a new instance holds a null FontName, a
        /// FontSize of 0 and FontStyle.Regular, which is that enum's 0 value.
        /// </summary>
        public class XmlSerializableFont
        {
            //Font objects can't be serialized because its fields' get only properties, or may not exist. 
            //So we want to serialize the parts of the font instead.
            private String m_fontName;
            private float m_fontSize;
            private FontStyle m_fontStyle;

            //classes for serialization need to have public members
            public String FontName
            {
                // These are plain field-backed properties with no validation, so any name, size or
                // style can be set. A bad value only surfaces when ToFont builds the Font.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {return m_fontName;}
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set{m_fontName = value;}
            }

            public float FontSize
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return m_fontSize; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { m_fontSize = value; }
            }
            public FontStyle FontStyle
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {return m_fontStyle;}
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {m_fontStyle = value;}
            }

            /// <summary>
            /// Copies name, size and style from an existing Font. Other Font properties, such as
            /// Unit and GdiCharSet, are not kept. A null font throws NullReferenceException on the
            /// first property read.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static XmlSerializableFont FromFont(Font font)
            {
                return new XmlSerializableFont
                {
                    FontName = font.Name,
                    FontSize = font.Size,
                    FontStyle = font.Style
                };
            }

            /// <summary>
            /// Instance form that delegates to the static overload, so both have the same results
            /// and failure cases.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Font ToFont()
            {
                return ToFont(this);
            }

            /// <summary>
            /// Builds a new Font through the name, size and style constructor, which measures size
            /// in points. Because FromFont does not record Unit, a 12-pixel font round-trips as a
            /// 12-point font. A size of 0, as in a new instance never filled in, makes the Font
            /// constructor throw ArgumentException. A null argument throws NullReferenceException
            /// before any Font is built. Each call returns a new disposable Font that the caller
            /// owns.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Font ToFont(XmlSerializableFont xmlSerializableFont)
            {
                return new Font(xmlSerializableFont.FontName
                                , xmlSerializableFont.FontSize
                                , xmlSerializableFont.FontStyle);
            }

           
        }


        /// <summary>
        /// Connected is pinned to 0 and the rest follow it, so Disconnected is 1 and NoChange is 2.
        /// An unset field reads as Connected, not NoChange.
        /// </summary>
        public enum eDacConnectState { Connected=0, Disconnected, NoChange }
    }
}
