using System.Linq;
using PRINOMEX;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.PropertyStuff;



namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// class that captures state for a united phase chip that is on the telemetry perspective
    /// </summary>
    public class ChipConfig
    {
        /// <summary>
        /// Defaults to 96 only until a constructor assigns the address; both constructors overwrite
        /// it.
        /// </summary>
        private byte _address = 96;
        /// <summary>
        /// Fsw in Hz, or -1 when the value is unsupported or unknown.
        /// </summary>
        private int _fswitch;
        /// <summary>
        /// Null when there is no phase offset; otherwise one angle per packet channel.
        /// </summary>
        private float[] _phaseAngles;
        /// <summary>
        /// Null means the chip has no PWM offset support; otherwise it is the unshifted datasheet
        /// value of PWM_OFFSET.
        /// </summary>
        private ushort? _chipPhaseValue;
        private eMfrType _mfrType;

        /// <summary>
        /// default testing constructor
        /// </summary>
        public ChipConfig(byte address)
        {
            _address = address;
        }

        /// <summary>
        /// standard constructor
        /// </summary>
        /// <param name="mfrType">type of the chip in question</param>
        /// <param name="address">values 8-127, the smbus address</param>
        /// <param name="fswitch">Fsw in Hz, or -1 if the value is not supported or unknown</param>
        /// <param name="chipPhaseValue">null if the chip does not support phase/pwm offset, or the un shifted decimal value of the PWM_OFFSET command (from the datasheet) of the chip</param>
        /// <param name="phaseAngles">array of phase angles the length of the packet channels (usually 8), or null if no phase offset </param>
        public ChipConfig(eMfrType mfrType, byte address, int fswitch, ushort? chipPhaseValue, float[] phaseAngles)
        {
            _address = address;
            _fswitch = fswitch;
            _phaseAngles = phaseAngles;
            _chipPhaseValue = chipPhaseValue;
            _mfrType = mfrType;
        }

        public int Fswitch
        {
            get { return _fswitch; }
            set { _fswitch = value; }
        }

        public byte Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public ushort? ChipPhaseValue
        {
            get { return _chipPhaseValue; }
        }

        public float[] PhaseAngles
        {
            get { return _phaseAngles; }
        }

        public eMfrType MfrType
        {
            get { return _mfrType; }
        }


        public bool ExternalFrequencySwitchSupported()
        {

            // Frequency switching counts as external only for chips outside the 3888-derived
            // family, and never for Obderen3882_2 or Obderen7883.
            return !global::PRINOMEX.ChipInfo.MfrIsDerivedFrom3888(_mfrType) && _mfrType != eMfrType.Obderen3882_2 && _mfrType != eMfrType.Obderen7883;

        }
    }

}
