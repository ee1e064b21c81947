// Stand-in for Theming.ThemePart, the part type of the theme tables in Theming/*Parts.cs, whose library NuGet does
// not serve. Only the members the program calls.
namespace Theming
{
    /// <summary>
    /// One part of a theme class; the id is the class id (a multiple of 256) plus the part number.
    /// </summary>
    public class ThemePart
    {
        private readonly int _partId;

        public ThemePart(int partId)
        {
            _partId = partId;
        }
    }
}
