using System.Windows.Forms;

namespace Linear.Common.Utilities
{
    /// <summary>
    /// Tells whether Control or Shift is held while the program is the active one.
    /// </summary>
    public class KeyWatcher
    {
        private static readonly KeyWatcher _instance = new KeyWatcher();
        private bool _stopped;

        private KeyWatcher()
        {
            AppActive = true;
        }

        public static KeyWatcher Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Set by the main window as it gains and loses activation; keys held in other programs
        /// don't count.
        /// </summary>
        public bool AppActive { get; set; }

        public bool ControlDown
        {
            get { return isDown(Keys.Control); }
        }

        public bool ShiftDown
        {
            get { return isDown(Keys.Shift); }
        }

        /// <summary>
        /// Stops watching, at shut-down; no key reads as held afterwards.
        /// </summary>
        public void Stop()
        {
            _stopped = true;
        }

        private bool isDown(Keys modifier)
        {
            return !_stopped && AppActive && (Control.ModifierKeys & modifier) == modifier;
        }
    }
}
