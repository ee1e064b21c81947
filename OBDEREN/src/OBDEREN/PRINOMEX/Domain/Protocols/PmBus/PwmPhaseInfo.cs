/*
 * Immutable holder for a master phase, a PWM channel and an optional phase value, displayed
 * through its type converter.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(PwmPhaseInfoConverter))]
    public class PwmPhaseInfo
    {
        private int _masterPhase;
        private int _pwmChannel;
        private double? _pwmPhase;

        public PwmPhaseInfo(int masterPhase, int pwmChannel, double? pwmPhase)
        {
            _pwmChannel = pwmChannel;
            _pwmPhase = pwmPhase;
            _masterPhase = masterPhase;
        }

        public int MasterPhase
        {
            get { return _masterPhase; }
        }

        public int PwmChannel
        {
            get { return _pwmChannel; }
        }

        public double? PwmPhase
        {
            get { return _pwmPhase; }
        }

        public override string ToString()
        {
            // For a phase of 90 this gives "Info 90 °Φ". A null phase gives "Info Not Available".
            return string.Format("Info {0}", _pwmPhase.HasValue ? _pwmPhase.ToString() + " °Φ" : "Not Available");
        }
    }
}
