using System.Diagnostics;

namespace Linear.Common
{
    /// <summary>
    /// Asks the Allegro layout viewer to highlight a pin of a part. The link to the viewer is not in
    /// the repository: the request is written to the trace and nothing is highlighted.
    /// </summary>
    public class AllegroAutomation
    {
        public void higlight(string designator, string pin, bool zoom, bool select)
        {
            Trace.WriteLine(string.Format("Allegro: highlight {0} pin {1} (zoom {2}, select {3}); no viewer link", designator, pin, zoom, select));
        }
    }
}
