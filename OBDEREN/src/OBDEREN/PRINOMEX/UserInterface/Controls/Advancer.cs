/*
 * Schedules a single Advance event after a chosen delay and, while it counts down, reports the
 * completed fraction to a ScreenAnnotation every 50 ms. Both are Windows Forms timers, so their
 * ticks and Advance run on the UI thread. AdvanceIn arms the one-shot timer and Stop cancels it.
 */
using System;
using Linear.Common.GUI;
using System.Diagnostics;
using System.Windows.Forms;
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Advancer
    {
        Timer _advancerTimer;
        Timer _percentDoneUpdateTimer;
        Stopwatch _stopWatch;
        ScreenAnnotation _screenAnnotation;
        public Advancer(ScreenAnnotation annotation)
        {
            _advancerTimer = new Timer();
            _percentDoneUpdateTimer = new Timer();
            _stopWatch = new Stopwatch();
            _screenAnnotation = annotation;
            // Always running, but it only draws while the advance timer is armed.
            _percentDoneUpdateTimer.Interval = 50;
            _percentDoneUpdateTimer.Enabled = true;
            _percentDoneUpdateTimer.Tick += new EventHandler(_percentDoneUpdateTimer_Tick);
            _advancerTimer.Interval = 5000;
            _advancerTimer.Enabled = false;
            _advancerTimer.Tick += new EventHandler(_advancerTimer_Tick);
        }
        public event EventHandler Advance;
        public void AdvanceIn(int numMs)
        {
            if (numMs == 0)
            {
                _advancerTimer_Tick(this, new EventArgs());
                return;
            }
            _stopWatch.Reset();
            _stopWatch.Start();
            // Disabling before setting the new interval restarts the countdown, so a second call
            // replaces the pending advance rather than adding another.
            _advancerTimer.Enabled = false;
            _advancerTimer.Interval = numMs;
            _advancerTimer.Enabled = true;
        }
        public void Stop()
        {
            _advancerTimer.Enabled = false;
        }
        void _percentDoneUpdateTimer_Tick(object sender, EventArgs e)
        {
            if (_advancerTimer.Enabled)
            {
                // A fraction, not a percent: 2500 ms elapsed of a 5000 ms interval gives 0.5.
                double pcComplete = _stopWatch.ElapsedMilliseconds * 1.0 / (_advancerTimer.Interval);
                _screenAnnotation.DisplayTimer(pcComplete);
            }
        }
        void _advancerTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first, so each AdvanceIn produces at most one Advance.
            _advancerTimer.Enabled = false;
            if (Advance != null)
            {
                Advance(this, new EventArgs());
            }
        }
    }
}
