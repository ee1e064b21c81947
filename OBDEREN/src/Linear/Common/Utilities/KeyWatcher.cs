using System;
using System.Windows.Forms;

namespace Linear.Common.Utilities
{
    /// <summary>
    /// Tells whether Control, Shift or Tab is held while the program is the active one, and reports
    /// Ctrl+A. Tab and Ctrl+A are seen by a message filter on the thread of the first subscriber to
    /// CtrlAOccurred.
    /// </summary>
    public class KeyWatcher
    {
        private static readonly KeyWatcher _instance = new KeyWatcher();
        private bool _stopped;
        private bool _tabDown;
        private KeyFilter _filter;
        private EventHandler _ctrlAOccurred;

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

        public bool TabDown
        {
            get { return !_stopped && AppActive && _tabDown; }
        }

        /// <summary>
        /// Raised when A is pressed with Control held while the program is active.
        /// </summary>
        public event EventHandler CtrlAOccurred
        {
            add
            {
                if (_filter == null)
                {
                    _filter = new KeyFilter(this);
                    Application.AddMessageFilter(_filter);
                }
                _ctrlAOccurred += value;
            }
            remove { _ctrlAOccurred -= value; }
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

        private void onKey(Keys key, bool down)
        {
            if (key == Keys.Tab)
            {
                _tabDown = down;
            }
            else if (down && key == Keys.A && ControlDown)
            {
                EventHandler handler = _ctrlAOccurred;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Watches the key messages of its thread and lets every one pass on.
        /// </summary>
        private sealed class KeyFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x0100;
            private const int WM_KEYUP = 0x0101;
            private const int WM_SYSKEYDOWN = 0x0104;
            private const int WM_SYSKEYUP = 0x0105;

            private readonly KeyWatcher _owner;

            public KeyFilter(KeyWatcher owner)
            {
                _owner = owner;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                {
                    _owner.onKey((Keys)((int)(long)m.WParam & 0xFFFF), true);
                }
                else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
                {
                    _owner.onKey((Keys)((int)(long)m.WParam & 0xFFFF), false);
                }
                return false;
            }
        }
    }
}
