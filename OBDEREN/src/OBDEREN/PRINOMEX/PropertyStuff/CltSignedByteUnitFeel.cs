using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// In-place editor of a signed byte shown with its unit; Tag is the name a grid finds it under.
    /// </summary>
    public class CltSignedByteUnitFeel : PropertyFeel
    {
        public const string Tag = "SignedByteUnit";

        public CltSignedByteUnitFeel(PropertyGrid grid)
            : base(grid)
        {
        }
    }
}
