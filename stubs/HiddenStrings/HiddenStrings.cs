// Stand-in for the protection tool's hidden-string runtime, which the first commit calls but does not hold.
// It decodes nothing: every accessor returns a placeholder built from the id it is given, so that
// different ids stay apart; no text is recovered. The placeholder of an id that the code passes as the
// format of string.Format or AppendFormat keeps as many format items as that call passes arguments
// ("[59120 {0} {1}]"), so that the arguments show and items of different calls stay apart.
using System;
using System.Linq;

namespace Stubs
{
    internal static class HiddenText
    {
        // Index i lists the ids whose format calls pass i arguments.
        static readonly long[][] FormatIds =
        {
            new long[0],
            new long[] { 39, 8802, 79718, 102960, 122226, 122250, 192278, 202062, 334842, 353468, 353524, 563032,
                584260, 584660, 585832, 586126, 586486, 628396, 629136, 629184, 629314, 629566, 630364, 630510,
                630838, 630982, 631226, 631394, 631666, 631946, 632168, 634132 },
            new long[] { 59120, 71286, 192238, 226668, 375280, 375300, 628608, 628936, 629228, 629334, 629822,
                630534, 630640, 630748, 631108, 631630, 631788, 632018 },
            new long[] { 517044, 626836 },
            new long[0],
            new long[] { 375322, 627728 },
            new long[] { 585606 },
        };

        internal static string Placeholder(long id)
        {
            int items = Array.FindIndex(FormatIds, ids => ids.Contains(id));
            return "[" + id + string.Concat(Enumerable.Range(0, Math.Max(items, 0)).Select(i => " {" + i + "}")) + "]";
        }
    }
}

namespace lJ0JeNlhA6HyY5T4sa
{
    public static class kQIDpGJZohJ3hwkQOM
    {
        public static string eHKWi70hB(int id) { return Stubs.HiddenText.Placeholder(id); }
    }
}

namespace Tools_F2.CRPT2T3
{
    public static class iEgTzPkOIwpzMs0CKDN
    {
        public static string dlkP4p61Nif(int id) { return Stubs.HiddenText.Placeholder(id); }
    }
}

namespace Pqvc5Pd0xotQUJ4w2f.mtA0a3PkOVw2NnYt5P
{
    public static class kQIDpGJZohJ3hwkQOM
    {
        public static string eHKWi70hB(int id) { return Stubs.HiddenText.Placeholder(id); }
    }
}

public static class StringTable
{
    public static string Get(int id) { return Stubs.HiddenText.Placeholder(id); }
    public static string ST2027 { get { return Get(2027); } }
    public static string ST2035 { get { return Get(2035); } }
    public static string ST2114 { get { return Get(2114); } }
    public static string ST2186 { get { return Get(2186); } }
    public static string ST2196 { get { return Get(2196); } }
    public static string ST2466 { get { return Get(2466); } }
    public static string ST2469 { get { return Get(2469); } }
    public static string ST2484 { get { return Get(2484); } }
    public static string ST2485 { get { return Get(2485); } }
    public static string ST2486 { get { return Get(2486); } }
    public static string ST2487 { get { return Get(2487); } }
    public static string ST2490 { get { return Get(2490); } }
    public static string ST2492 { get { return Get(2492); } }
    public static string ST2494 { get { return Get(2494); } }
    public static string ST2496 { get { return Get(2496); } }
    public static string ST2498 { get { return Get(2498); } }
    public static string ST2500 { get { return Get(2500); } }
    public static string ST2502 { get { return Get(2502); } }
    public static string ST2504 { get { return Get(2504); } }
    public static string ST2506 { get { return Get(2506); } }
    public static string ST2508 { get { return Get(2508); } }
    public static string ST2510 { get { return Get(2510); } }
    public static string ST2512 { get { return Get(2512); } }
    public static string ST2514 { get { return Get(2514); } }
    public static string ST2516 { get { return Get(2516); } }
    public static string ST2520 { get { return Get(2520); } }
    public static string ST2540 { get { return Get(2540); } }
    public static string ST2544 { get { return Get(2544); } }
    public static string ST2550 { get { return Get(2550); } }
    public static string ST2662 { get { return Get(2662); } }
    public static string ST2670 { get { return Get(2670); } }
    public static string ST2674 { get { return Get(2674); } }
    public static string ST2678 { get { return Get(2678); } }
    public static string ST2682 { get { return Get(2682); } }
    public static string ST2686 { get { return Get(2686); } }
    public static string ST2694 { get { return Get(2694); } }
    public static string ST2698 { get { return Get(2698); } }
    public static string ST2702 { get { return Get(2702); } }
    public static string ST2710 { get { return Get(2710); } }
    public static string ST2711 { get { return Get(2711); } }
    public static string ST2712 { get { return Get(2712); } }
    public static string ST2713 { get { return Get(2713); } }
    public static string ST2714 { get { return Get(2714); } }
    public static string ST2715 { get { return Get(2715); } }
    public static string ST2716 { get { return Get(2716); } }
    public static string ST2717 { get { return Get(2717); } }
    public static string ST2718 { get { return Get(2718); } }
    public static string ST2719 { get { return Get(2719); } }
    public static string ST2720 { get { return Get(2720); } }
    public static string ST2721 { get { return Get(2721); } }
    public static string ST2722 { get { return Get(2722); } }
    public static string ST2723 { get { return Get(2723); } }
    public static string ST2724 { get { return Get(2724); } }
    public static string ST2725 { get { return Get(2725); } }
    public static string ST2726 { get { return Get(2726); } }
    public static string ST2727 { get { return Get(2727); } }
    public static string ST2728 { get { return Get(2728); } }
    public static string ST2729 { get { return Get(2729); } }
    public static string ST2730 { get { return Get(2730); } }
    public static string ST2731 { get { return Get(2731); } }
    public static string ST2732 { get { return Get(2732); } }
    public static string ST2733 { get { return Get(2733); } }
    public static string ST2734 { get { return Get(2734); } }
    public static string ST2735 { get { return Get(2735); } }
    public static string ST2736 { get { return Get(2736); } }
    public static string ST2737 { get { return Get(2737); } }
    public static string ST2738 { get { return Get(2738); } }
    public static string ST2739 { get { return Get(2739); } }
    public static string ST2740 { get { return Get(2740); } }
    public static string ST2741 { get { return Get(2741); } }
    public static string ST2742 { get { return Get(2742); } }
    public static string ST2743 { get { return Get(2743); } }
    public static string ST2744 { get { return Get(2744); } }
    public static string ST2745 { get { return Get(2745); } }
    public static string ST2746 { get { return Get(2746); } }
    public static string ST2747 { get { return Get(2747); } }
    public static string ST2748 { get { return Get(2748); } }
    public static string ST2749 { get { return Get(2749); } }
    public static string ST2750 { get { return Get(2750); } }
    public static string ST2751 { get { return Get(2751); } }
    public static string ST2752 { get { return Get(2752); } }
    public static string ST2753 { get { return Get(2753); } }
    public static string ST2754 { get { return Get(2754); } }
    public static string ST2755 { get { return Get(2755); } }
    public static string ST2756 { get { return Get(2756); } }
    public static string ST2757 { get { return Get(2757); } }
    public static string ST2758 { get { return Get(2758); } }
    public static string ST2759 { get { return Get(2759); } }
    public static string ST2760 { get { return Get(2760); } }
    public static string ST2761 { get { return Get(2761); } }
    public static string ST2762 { get { return Get(2762); } }
    public static string ST2763 { get { return Get(2763); } }
    public static string ST2764 { get { return Get(2764); } }
    public static string ST2765 { get { return Get(2765); } }
    public static string ST2766 { get { return Get(2766); } }
    public static string ST2767 { get { return Get(2767); } }
    public static string ST2768 { get { return Get(2768); } }
    public static string ST2769 { get { return Get(2769); } }
    public static string ST2770 { get { return Get(2770); } }
    public static string ST2771 { get { return Get(2771); } }
    public static string ST2772 { get { return Get(2772); } }
    public static string ST2773 { get { return Get(2773); } }
    public static string ST2774 { get { return Get(2774); } }
    public static string ST2775 { get { return Get(2775); } }
    public static string ST2776 { get { return Get(2776); } }
    public static string ST2777 { get { return Get(2777); } }
    public static string ST2778 { get { return Get(2778); } }
    public static string ST2779 { get { return Get(2779); } }
    public static string ST2780 { get { return Get(2780); } }
    public static string ST2781 { get { return Get(2781); } }
    public static string ST2782 { get { return Get(2782); } }
    public static string ST2783 { get { return Get(2783); } }
    public static string ST2784 { get { return Get(2784); } }
    public static string ST2785 { get { return Get(2785); } }
    public static string ST2786 { get { return Get(2786); } }
    public static string ST2787 { get { return Get(2787); } }
    public static string ST2788 { get { return Get(2788); } }
    public static string ST2789 { get { return Get(2789); } }
    public static string ST2790 { get { return Get(2790); } }
    public static string ST2791 { get { return Get(2791); } }
    public static string ST2792 { get { return Get(2792); } }
    public static string ST2793 { get { return Get(2793); } }
    public static string ST2794 { get { return Get(2794); } }
    public static string ST2795 { get { return Get(2795); } }
    public static string ST2796 { get { return Get(2796); } }
    public static string ST2797 { get { return Get(2797); } }
}

public static class ProtectedStrings
{
    public static string Get(int id) { return Stubs.HiddenText.Placeholder(id); }
}

public static class EncryptedStrings
{
    public static string Get(int id) { return Stubs.HiddenText.Placeholder(id); }
}

public static class StringResources
{
    public static string Get(int id) { return Stubs.HiddenText.Placeholder(id); }
}

public static class NpSecuredString
{
    public static string Decrypt(string cipherText, int id) { return Stubs.HiddenText.Placeholder(id); }
}

public static class Localization
{
    public static string Lookup(int id) { return Stubs.HiddenText.Placeholder(id); }
}

/// <summary>The accessor slots that <see cref="Support.GetString"/> reads; each holds its own id.</summary>
public static class Delegates
{
    public static int _13 = 13, _24 = 24, _25 = 25, _39 = 39, _51 = 51, _56 = 56;
}

public static class Support
{
    public static string GetString(ref int slot) { return Stubs.HiddenText.Placeholder(slot); }
}

public static class Converter
{
    public static string GetString(int id) { return Stubs.HiddenText.Placeholder(id); }
}

// Hidden-string accessor called by Linear/Common/Hardware/Ftd/USBDevice.cs; the id of its one named
// string is not known, so the constant only keeps the call apart from the other placeholders.
public static class OBDEREN2992
{
    public const int CWR_HTML_TITLE_STRING = 2992;
    public static string GetCWRString(int id) { return Stubs.HiddenText.Placeholder(id); }
}

// Hidden-string pool called by UserInterface/Controls/Obderen4215ChipDashboardPicture.Designer.cs.
namespace OBDEREN.PRINOMEX.Protection
{
    public static class StringPool
    {
        public static string Get(int id) { return Stubs.HiddenText.Placeholder(id); }
    }
}
