// Stand-in for the string resources of the ZenviZa.Language assembly. The one resource the status
// registers call is the format of their ToString text, given here as the format their sibling status
// classes spell out: the register byte in hex, then its decoded faults.
namespace ZenviZa.Language.Properties
{
    public static class Resources
    {
        public static string _0x0X2_12_0_ { get { return "0x{0:X2} ({1})"; } }
    }
}
