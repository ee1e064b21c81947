using System;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// The canvas of AdjustableCompensationWidget that shows its two-way slider. Load is raised once,
    /// when the canvas first gets its window handle.
    /// </summary>
    public class AdjustableCompensationCanvas : Canvas
    {
        private bool _loaded;

        public event EventHandler Load;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!_loaded)
            {
                _loaded = true;
                EventHandler handler = Load;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }
    }
}
