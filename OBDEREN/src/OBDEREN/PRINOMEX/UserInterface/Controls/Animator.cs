/*
 * Animates the dashed "InFlash" stroke of registered pictures. Adding a picture creates an 80 ms
 * WinForms timer on first use and enables it. Each tick advances a shared dash offset and applies
 * it to every picture that has that style, and removing the last picture disables the timer.
 */
using System.Collections;
using System;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Animator
    {
        private System.Windows.Forms.Timer _timer;
        /// <summary>
        /// Shared by all pictures and never reset, so they move in step, e.g. after 8 ticks (about
        /// 0.64 s) it is 2.0.
        /// </summary>
        private float _dashOffset;
        private ArrayList _animated;

        /// <summary>
        /// ArrayList accepts duplicates, so a picture added twice needs two removals before the
        /// count reaches zero.
        /// </summary>
        public void AddPicture(Prodige.Drawing.Picture aPicture)
        {
            _animated.Add(aPicture);
            if (_timer == null)
            {
                _timer = new System.Windows.Forms.Timer
                {
                    Interval = 80
                };
                _timer.Tick += _timer_Tick;
            }
            _timer.Enabled = true;
        }
        public void RemovePicture(Prodige.Drawing.Picture aPicture)
        {
            _animated.Remove(aPicture);
            if (_timer != null && _timer.Enabled && _animated.Count == 0)
            {
                _timer.Enabled = false;
            }
        }
        private void _timer_Tick(object sender, EventArgs e)
        {
            if (_animated.Count == 0)
            {
                return;
            }
            _dashOffset += 0.25f;
            foreach(Prodige.Drawing.Picture pic in _animated)
            {
                // Pictures without an InFlash style are skipped.
                Prodige.Drawing.Styles.Style style = pic.Styles["InFlash"];
                if (style != null)
                {
                    style.Stroke.DashOffset = _dashOffset;
                }
            }
        }
        public Animator()
        {
            _animated = new ArrayList();
        }
    }
}
