// Stand-in for the core of Skybound VisualStyles, Skybound.Windows.Forms.ThemeRenderer, which NuGet does not serve
// (the first commit holds only its part tables, Skybound/Windows/Forms/Theme*.cs). Only the members the program
// calls. Themed drawing is a Windows host service; here theming counts as on only where Windows Forms itself
// renders with visual styles, and the program otherwise draws its plain forms.
using System.Windows.Forms;

namespace Skybound.Windows.Forms
{
    /// <summary>
    /// One part of a theme class; the id is the class id (a multiple of 256) plus the part number.
    /// </summary>
    public class ThemeRenderer
    {
        private readonly int _partId;

        public ThemeRenderer(int partId)
        {
            _partId = partId;
        }

        /// <summary>
        /// True when controls are drawn with visual styles.
        /// </summary>
        public static bool Enabled
        {
            get { return Application.RenderWithVisualStyles; }
        }
    }
}
