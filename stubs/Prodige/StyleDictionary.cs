// Stand-in for the protection tool's hidden-string table that the symbol pictures read their style names from
// (StyleDictionary.Item(n)). It decodes nothing: each id gives a distinct placeholder style name, so that
// elements and the styles they name still meet; no name is recovered.
namespace Prodige.Drawing
{
    public static class StyleDictionary
    {
        public static string Item(int id) { return "style" + Stubs.HiddenText.Placeholder(id); }
    }
}
