// Stand-in for Prodige.Drawing.Design of the Prodige.Drawing (VG.net) vector-drawing library, which cannot be
// had: the type converter that offers style names in a property grid; here a plain string converter.
using System.ComponentModel;

namespace Prodige.Drawing.Design
{
    public class StyleReferenceConverter : StringConverter
    {
    }
}
