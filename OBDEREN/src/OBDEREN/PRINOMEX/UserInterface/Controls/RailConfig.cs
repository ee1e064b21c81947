/*
 * Holds one power rail's settings as a mutable object: name, nominal voltage, rail address,
 * current-limit and calibration values, phase counts, membership and a DRVCC choice from the PMBus
 * protocol types. The constructor fixes the phase count and membership and fills defaults,
 * properties read and write single fields, and CopyFrom takes most settings from another instance.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class RailConfig
    {
        private string _name;
        private float _nominalVoltage;
        private byte _railAddress;
        private float _ioutCalGain;
        /// <summary>
        /// Readonly and exposed without a setter, so the phase count given to the constructor stays
        /// fixed for the object's life, and CopyFrom cannot carry it over.
        /// </summary>
        private readonly int _numPhases;
        private double _railCurrentLimit;
        private int _numSlavePhases;
        private float _slaveToMasterSharingRatio;
        private bool _railUsesLowRangeILimit;
        private RailDiagram.RailMembership _railMembership;
        private float _outCalGainTempCo;
        private bool _railUsesLowVoltageRange;
        private CltPwmModeObderen3889DataValue.eDRVCC _drvCC;

        /// <summary>
        /// The empty name and 1.0 voltage are overwritten by the arguments straight after, so a
        /// null name stays null. The values that last are rail address 0x60, IoutCalGain 1.8 and a
        /// sharing ratio of 1.0. Fields not set here keep the type's default, such as zero current
        /// limit and slave phases and false for both range flags.
        /// </summary>
        public RailConfig(string name, float nominalVoltage, int numPhases, RailDiagram.RailMembership railMembership) {
            _name = string.Empty;
            _nominalVoltage = 1.0f;
            _railAddress = 0x60;
            _ioutCalGain = 1.8f;
            _slaveToMasterSharingRatio = 1.0f;
            _name = name;
            _nominalVoltage = nominalVoltage;
            _numPhases = numPhases;
            _railMembership = railMembership;
        }

        public float SlaveToMasterSharingRatio {
            get { return _slaveToMasterSharingRatio; }
            set { _slaveToMasterSharingRatio = value; }
        }

        public int NumSlavePhases
        {
            get { return _numSlavePhases; }
            set { _numSlavePhases = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public float NominalVoltage
        {
            get { return _nominalVoltage; }
            set { _nominalVoltage = value; }
        }

        public byte RailAddress
        {
            get { return _railAddress; }
            set { _railAddress = value; }
        }

        public float IoutCalGain
        {
            get { return _ioutCalGain; }
            set { _ioutCalGain = value; }
        }

        public int NumPhases
        {
            get { return _numPhases; }
        }

        public bool RailUsesLowRangeILimit
        {
            get { return _railUsesLowRangeILimit; }
            set { _railUsesLowRangeILimit = value; }
        }

        public double RailCurrentLimit {
            get { return _railCurrentLimit; }
            set {
                _railCurrentLimit = value; 

            }
        }

        public RailDiagram.RailMembership RailMembership
        {
            get { return _railMembership; }
            set { _railMembership = value; }
        }

        public bool RailUsesLowVoltageRange
        {
            get { return _railUsesLowVoltageRange; }
            set { _railUsesLowVoltageRange = value; }
        }

        public float IOutCalGainTempCo
        {
            get { return _outCalGainTempCo; }
            set { _outCalGainTempCo = value; }
        }

        public CltPwmModeObderen3889DataValue.eDRVCC DRVCC
        {
            get { return _drvCC; }
            set { _drvCC = value; }
        }

        /// <summary>
        /// Copies eight settings field by field through the setters. NumPhases, RailMembership,
        /// NumSlavePhases, SlaveToMasterSharingRatio and IOutCalGainTempCo stay as they were on
        /// this instance. A null argument throws on its first read.
        /// </summary>
        public void CopyFrom(RailConfig railConfig) {
            IoutCalGain = railConfig.IoutCalGain;
            Name = railConfig.Name;
            NominalVoltage = railConfig.NominalVoltage;
            RailAddress = railConfig.RailAddress;
            RailCurrentLimit = railConfig.RailCurrentLimit;
            RailUsesLowRangeILimit = railConfig.RailUsesLowRangeILimit;
            RailUsesLowVoltageRange = railConfig.RailUsesLowVoltageRange;
            DRVCC = railConfig.DRVCC;
        }
    }
}
