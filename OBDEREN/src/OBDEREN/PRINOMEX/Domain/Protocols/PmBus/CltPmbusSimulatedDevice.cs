/*
 * Models a PMBus output page without hardware. The page's settings live in plain fields. A
 * Simulator state machine, driven by SimulateTime, turns OPERATION changes, delays and VOUT limits
 * into three things: an expected output voltage, an output-disabled flag and latched channel
 * faults. Each Simulator.Process step first lets the active voltage processes write
 * ExpectedVoltage, then asks the current state for its successor, repeating while that changes.
 * States are single shared instances compared by reference; InitState swaps the state, empties the
 * process list, runs the new state's Init and processes it once. Pages are linked through a
 * FaultBN0 line in the system simulator, which every state checks before its own logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using Linear.Common.Attributes;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Simulated PMBus device page.
    /// Output voltage, fault latching and on/off sequencing are modelled by a state-machine Simulator.
    /// FaultResponse returns a simulated instance.
    /// </summary>
    [SimulatedDeviceAtribute(typeof(CltPmbusSimulatedDevice))]
    internal class CltPmbusSimulatedDevice : CltPmbusDeviceBase
    {
        /// <summary>
        /// Set by ClearFaults and reset by ClearFaultsCleared; StateFaultedOff polls it through
        /// FaultsCleared to decide when to leave.
        /// </summary>
        private bool mFaultsCleared;
        private float mMarginHighLevel;
        private float mMarginLowLevel;
        /// <summary>
        /// Divided by 1000 and added to simulation time by StateWaitForRetry, so 100 gives a retry
        /// wait of 0.1 on the same time scale the per-second ramp rates use.
        /// </summary>
        private float mMfrRetryInterval;
        /// <summary>
        /// Read by the states on every step; only a write that changes it reaches the simulator,
        /// through the OPERATION setter.
        /// </summary>
        private eOperation mOperation;
        private float mOTFaultLimit;
        private float mOTWarnLimit;
        private bool mShutdownOnFaultBN0;
        /// <summary>
        /// Created in the constructor with this page as its device; holds the state machine, the
        /// voltage processes and the fault latch behind ChannelFaults.
        /// </summary>
        private CltPmbusSimulatedDevice.Simulator mSimulator;
        /// <summary>
        /// Divided by 1000 when StateWaitForTOffDelay computes its end time.
        /// </summary>
        private float mTOffDelay;
        /// <summary>
        /// Divided by 1000 when StateWaitForTonDelay computes its end time.
        /// </summary>
        private float mTOnDelay;
        private float mUTFaultLimit;
        private float mUTWarnLimit;
        private float mVInOff;
        private float mVInOn;
        private float mVInOVFaultLimit;
        /// <summary>
        /// Target for the On operation; StateActive sets ExpectedVoltage to it on entry and
        /// rebuilds its ramp whenever it changes.
        /// </summary>
        private float mVOutCommand;
        /// <summary>
        /// The four VOUT limits are compared with ExpectedVoltage each time ChannelFaults is read;
        /// a voltage strictly above an OV limit or strictly below a UV limit latches the matching
        /// bit.
        /// </summary>
        private float mVOutOVFaultLimit;
        /// <summary>
        /// Consulted by StateActive when an OV fault is found; its action and retry settings pick
        /// retrying, latching off or staying active.
        /// </summary>
        private CltFaultResponseBase mVOutOVFaultResponse;
        private float mVOutOVWarnLimit;
        private float mVOutUVFaultLimit;
        /// <summary>
        /// Consulted by StateActive when a UV fault is found, after the OV response has had its
        /// say.
        /// </summary>
        private CltFaultResponseBase mVOutUVFaultResponse;
        private float mVOutUVWarnLimit;
        /// <summary>
        /// True after OPERATION left MarginHighIgnoreFaults or MarginLowIgnoreFaults; lets
        /// StateActive keep ignoring faults while the ramp away from the margin level is still
        /// running.
        /// </summary>
        private bool mWasIgnoring;

        /// <summary>
        /// The simulator is built before the fault responses and receives this page as its device;
        /// nothing is simulated until the first SimulateTime call, which enters StateOff.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CltPmbusSimulatedDevice(PmBusAddress address, IPmbusTransport transportLayer, CltPmbusSystemFactory.CltPmbusSimulatedSystem systemSim, IChip chip)
            : base(address, transportLayer, chip)
        {
            this.mSimulator = CltPmbusSimulatedDevice.Simulator.Create(this, systemSim);
            mVOutOVFaultResponse = CltFaultResponseBase.CreateSimulated(this);
            mVOutUVFaultResponse = CltFaultResponseBase.CreateSimulated(this);
        }

        /// <summary>
        /// Returns the instance made in the constructor, the same one StateActive reads when an
        /// overvoltage fault is found.
        /// </summary>
        public override IPmbusFaultResponse VOutOVFaultResponse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.mVOutOVFaultResponse; }
        }

        public override IPmbusFaultResponse VOutUVFaultResponse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.mVOutUVFaultResponse; }
        }

        /// <summary>
        /// Delegates to the simulator, whose getter latches new OV/UV bits from the present
        /// expected voltage, so reading this can change the reported set.
        /// </summary>
        public override eChannelFaults ChannelFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mSimulator.ChannelFaults; }
        }

        /// <summary>
        /// When true, a FaultBN0 assertion reported by the system simulator overrides the current
        /// state on each step; see the global transitions in SimStateBase.
        /// </summary>
        public override bool ShutdownOnFaultBN0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mShutdownOnFaultBN0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mShutdownOnFaultBN0 = value; }
        }

        /// <summary>
        /// Remembers whether the operation left behind by the most recent OPERATION change was an
        /// ignore-faults margin mode.
        /// </summary>
        public bool WasIgnoring
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.mWasIgnoring; }
        }

        public override eOperation OPERATION
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mOperation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Writing the current value again does nothing, so StateOff, which only reacts to
                // a fresh operation, does not start on a repeated write.
                if (value != this.mOperation)
                {
                    // Computed from the value being left, before the assignment:
                    // MarginLowIgnoreFaults to On gives true, On to MarginLow gives false.
                    this.mWasIgnoring = (this.mOperation == eOperation.MarginHighIgnoreFaults || (this.mOperation == eOperation.MarginLowIgnoreFaults));
                    mOperation = value;
                    // Only raises a flag; the state machine reacts on the next SimulateTime step,
                    // which also clears it.
                    mSimulator.SetNewOperation();
                }
            }
        }

        /// <summary>
        /// Temperature and input-voltage limits and levels are stored and returned as written, with
        /// no range check or unit conversion.
        /// </summary>
        public override float OT_FAULT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mOTFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mOTFaultLimit = value; }
        }

        public override float OT_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mOTWarnLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mOTWarnLimit = value; }
        }

        public override float UT_FAULT_LIMIT_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mUTFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mUTFaultLimit = value; }
        }

        public override float UT_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mUTWarnLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mUTWarnLimit = value; }
        }

        public override float VIN_OV_FAULT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVInOVFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mVInOVFaultLimit = value; }
        }

        public override float VIN_ON_LEVEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVInOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mVInOn = value; }
        }

        public override float VIN_OFF_LEVEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVInOff; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mVInOff = value; }
        }

        public override float VOUT_OV_FAULT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVOutOVFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mVOutOVFaultLimit = value; }
        }

        public override float VOUT_OV_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVOutOVWarnLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mVOutOVWarnLimit = value; }
        }

        public override float VOUT_UV_FAULT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVOutUVFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mVOutUVFaultLimit = value; }
        }

        public override float VOUT_UV_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVOutUVWarnLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mVOutUVWarnLimit = value; }
        }

        /// <summary>
        /// Returns whether or not this is a simulated device.
        /// </summary>
        public override bool Simulated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// The getter returns a constant 0, so READ_VOUT through ReadCommandValue encodes zero; the
        /// modelled voltage is Simulator.ExpectedVoltage.
        /// </summary>
        [Description("Reads the current [simulated] output voltage.  The simulation returns a random number that is +/-10% of Vout")]
        public override float TelemetryVOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        // Duty cycle telemetry is not simulated.  Returns 0 always.
        public override float TelemetryDutyCycle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        #region LorveRia v2 properties

        /// <summary>
        /// Added to simulation time after division by 1000 when StateWaitForTonDelay is entered; 5
        /// gives an end time 0.005 after entry.
        /// </summary>
        public override float TON_DELAY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mTOnDelay; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mTOnDelay = value; }
        }

        /// <summary>
        /// Added to simulation time after division by 1000 when StateWaitForTOffDelay is entered;
        /// 10 gives an end time 0.01 after entry.
        /// </summary>
        public override float TOFF_DELAY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mTOffDelay; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mTOffDelay = value; }
        }

        public override float VOUT_COMMAND
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVOutCommand; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mVOutCommand = value; }
        }

        /// <summary>
        /// Target of the 0.3-per-second ramp that StateActive starts for MarginHigh and
        /// MarginHighIgnoreFaults.
        /// </summary>
        public override float VOUT_MARGIN_HIGH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mMarginHighLevel; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mMarginHighLevel = value; }
        }

        /// <summary>
        /// Target of the 0.3-per-second ramp that StateActive starts for MarginLow and
        /// MarginLowIgnoreFaults.
        /// </summary>
        public override float VOUT_MARGIN_LOW
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mMarginLowLevel; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mMarginLowLevel = value; }
        }

        /// <summary>
        /// Frequency, output current and input voltage telemetry all read 0, and ReadCommandValue
        /// encodes those zeros.
        /// </summary>
        public override float TelemetryFrequency
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        public override float TelemetryIOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        public override float TelemetryVIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        #endregion

        /// <summary>
        /// Polled by StateFaultedOff; it leaves the latched-off state once this reads true.
        /// </summary>
        public bool FaultsCleared
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.mFaultsCleared; }
        }

        public override float MfrRetryInterval
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mMfrRetryInterval;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                mMfrRetryInterval = value;
            }
        }

        #region Private Methods

        /// <summary>
        /// Reads the simulator's modelled output voltage, which the active voltage process rewrites
        /// on each step.
        /// </summary>
        private double mCurrentTargetVoltage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.mSimulator.ExpectedVoltage; }
        }

        #endregion Private Methods

        /// <summary>
        /// Called by StateFaultedOff on entry as well as by SimulatePowerUp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearFaultsCleared()
        {
            mFaultsCleared = false;
        }

        /// <summary>
        /// Only resets the faults-cleared flag; the simulator's state, voltage and time are left as
        /// they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SimulatePowerUp()
        {
            ClearFaultsCleared();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReadStateFromDevice()
        {
            // The status word is rebuilt from zero on each call, so the only bit it can carry is
            // Off, copied from the simulator's output-disabled flag.
            mStatusWord = StatusWord.Create(0);
            mStatusWord.Off = mSimulator.OuputDisabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsOutputEnabled()
        {
            // Mirrors the flag that the off and waiting states set on entry and StateActive clears
            // on entry.
            return !mSimulator.OuputDisabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SimulateTime(double time)
        {
            // The value is treated as an absolute time: voltage processes use it minus their start
            // time, and delays compare it with stored end times.
            this.mSimulator.Process(time);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ClearFaults()
        {
            // Sets the flag StateFaultedOff waits for and empties the whole latch; bits whose
            // limit is still crossed come back on the next ChannelFaults read.
            mFaultsCleared = true;
            mSimulator.ClearFaults();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PmBusDataValue ReadCommandValue(CltPmbusCommand cmd)
        {            
            // Sleep length grows with the data byte count: 2 bytes gives 9 × 5 × 2.5e-06 × 30 ×
            // 1000 = 3.375, truncated to 3 ms, and 0 bytes gives 2 ms.
            Thread.Sleep((int)(9 * (cmd.NumDataBytes + 3) * 2.5e-06 * 30d * 1000)); // 30 is a fudge factor for performance
            
            // Commands are matched with Equals one after another; VOUT_COMMAND and READ_VOUT use
            // the 16-bit linear format with WorkingModes, the rest the 5/11 linear format.
            if (cmd.Equals(CltPmbusCommand.VOUT_COMMAND))
            {
                return PmBusDataValue.CreateLinearFloat16(VOUT_COMMAND, WorkingModes);
            }
           
            if (cmd.Equals(CltPmbusCommand.READ_VOUT))
            {
                return PmBusDataValue.CreateLinearFloat16(TelemetryVOut,WorkingModes);
            }

            if (cmd.Equals(CltPmbusCommand.ReadDutyCycleCommand))
            {
                return PmBusDataValue.CreateLinearFloat5_11(TelemetryDutyCycle);
            }

            if (cmd.Equals(CltPmbusCommand.ReadFrequencyCommand))
            {
                return PmBusDataValue.CreateLinearFloat5_11(TelemetryFrequency);
            }

            if (cmd.Equals(CltPmbusCommand.ReadIOutCommand))
            {
                return PmBusDataValue.CreateLinearFloat5_11(TelemetryIOut);
            }

            if (cmd.Equals(CltPmbusCommand.READ_VIN))
            {
                return PmBusDataValue.CreateLinearFloat5_11(TelemetryVIn);
            }

            // READ_VIN and READ_VIN_PAGED return the same value.
            if (cmd.Equals(CltPmbusCommand.READ_VIN_PAGED))
            {
                return PmBusDataValue.CreateLinearFloat5_11(TelemetryVIn);
            }
            
            // Any command not matched above ends here with an exception.
            throw new Exception("Message 153770");
        }

        /// <summary>
        /// Setters in this class write straight into fields, so there is nothing buffered here to
        /// send.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FlushWrites()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteCommandValue(CltPmbusCommand cmd, PmBusDataValue value)
        {
            // Every command throws; settings reach the simulated page through the typed property
            // setters instead.
            throw new Exception("Message 153770");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int mReadLinearExponent()
        {
            // Returns the stored exponent held by the base class, with no bus transfer.
            return mLinearExponent;
        }

        /// <summary>
        /// A voltage-shaping process: while in the simulator's active list it writes
        /// Simulator.ExpectedVoltage from the elapsed time, and it returns true from mProcess once
        /// finished so the simulator drops it.
        /// </summary>
        internal abstract class SimProcessBase
        {
            protected Simulator mSimulator;

            protected double mStartTime;

            /// <summary>
            /// Returns true when the process has reached its end value and should be removed from
            /// the active list.
            /// </summary>
            protected abstract bool mProcess(double time);

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected SimProcessBase(Simulator simulator, double startTime)
            {
                this.mStartTime = startTime;
                this.mSimulator = simulator;
            }

            public double StartTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.mStartTime; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Process(double time)
            {
                // Called before its start time it writes nothing and reports true;
                // Simulator.Process skips such processes rather than calling them.
                if (time < mStartTime)
                    return true;

                return mProcess(time);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static SimProcessBase CreateLinearVRamp(Simulator simulator, double startTime, double endTime
                , double vStart, double vEnd)
            {
                return new LinearVRampProcess(simulator, startTime, endTime, vStart, vEnd);
            }

            /// <summary>
            /// Decay rate in number of volts per second.  Should be negative
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static SimProcessBase CreateExponentialVRamp(Simulator simulator, double startTime
                , double decayRate, double vStart, double vEnd, double targetReachedDelta)
            {
                // vEnd only decides when the ramp stops: the voltage follows vStart ×
                // exp(decayRate × elapsed) and is snapped to vEnd once within targetReachedDelta
                // of it.
                return new ExponentialVRampProcess(simulator, startTime, decayRate, vStart, vEnd, targetReachedDelta);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static SimProcessBase CreateTurnOffVRamp(Simulator simulator, double startTime, double vStart)
            {
                // Decays at rate 0.3 toward 0 and stops within 1e-6: from 1.0 V that takes
                // ln(1e6)/0.3 ≈ 46 s of simulated time, while from 0 V it finishes on its first
                // run.
                return new ExponentialVRampProcess(simulator, startTime, -(0.300 /* V/second */), vStart, 0d, 1e-6);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static SimProcessBase CreateTurnOnVRamp(Simulator simulator, double startTime, double vStart, double vEnd)
            {
                double rise = 1e9; // 1 V per nS
                // With a rate of 1e9 the end time is almost the start: a 1.2 V step ends 1.2e-9
                // later, so the first run past that lands on vEnd through the end-time check.
                double endTime = ((System.Math.Abs((vEnd - vStart)) / rise) + startTime);
                return new LinearVRampProcess(simulator, startTime, endTime, vStart, vEnd);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static SimProcessBase CreateMarginVRamp(Simulator simulator, double startTime, double vStart, double vEnd)
            {
                double rise = 0.3; // 0.3V per second
                // At 0.3 per second, 1.0 V to 1.2 V puts the end 0.667 after the start; equal
                // voltages give an end time equal to the start.
                double endTime = ((System.Math.Abs((vEnd - vStart)) / rise) + startTime);
                return new LinearVRampProcess(simulator, startTime, endTime, vStart, vEnd);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsMarginProcess(SimProcessBase b)
            {
                // Any linear ramp counts, whichever factory made it; AnyActiveServoProcesses uses
                // this to tell whether a set-point or margin ramp is still moving.
                return b is LinearVRampProcess;
            }

            protected class ExponentialVRampProcess : SimProcessBase
            {
                private double mDecayRate;

                private double mTargetReachedDelta;

                private double mVEnd;

                private double mVStart;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public ExponentialVRampProcess(Simulator simulator, double startTime, double decayRate
                    , double vStart, double vEnd, double targetReachedDelta)
                    : base(simulator, startTime)
                {
                    this.mVStart = vStart;
                    this.mVEnd = vEnd;
                    this.mDecayRate = decayRate;
                    this.mTargetReachedDelta = targetReachedDelta;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected override bool mProcess(double time)
                {
                    bool returnValue = false;
                    double dTime = (time - mStartTime);
                    // Uses only vStart and the elapsed time, not the voltage left by earlier
                    // steps, so every call reads the same curve.
                    double vOut = (this.mVStart * System.Math.Exp(this.mDecayRate * dTime));
                    // This snap test is the only way the process ends; once the curve is within
                    // the delta of vEnd it writes vEnd exactly and returns true.
                    if (System.Math.Abs((vOut - this.mVEnd)) < this.mTargetReachedDelta)
                    {
                        vOut = mVEnd;
                        returnValue = true;
                    }
                    mSimulator.ExpectedVoltage = vOut;
                    return returnValue;
                }
            }

            protected class LinearVRampProcess : SimProcessBase
            {
                private double mEndTime;

                private double mVEnd;

                private double mVStart;

                /// <summary>
                /// Creates a linear ramp
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public LinearVRampProcess(Simulator simulator, double startTime, double endTime
                    , double vStart, double vEnd)
                    : base(simulator, startTime)
                {
                    mVStart = vStart;
                    mEndTime = endTime;
                    mVEnd = vEnd;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected override bool mProcess(double time)
                {
                    bool returnValue = false;
                    double diffV = (mVEnd - mVStart);
                    double diffT = (mEndTime - mStartTime);
                    // Interpolates by elapsed time: from 1.0 V to 1.2 V over 0.667, a call at
                    // 0.333 elapsed writes 1.1 V.
                    double vOut = ((((time - mStartTime) * diffV) / diffT) + mVStart);
                    bool isEnd = (time >= mEndTime);
                    // Also ends if the interpolated value has reached or passed vEnd in the ramp's
                    // direction, which works for falling as well as rising ramps.
                    bool overShoot = ((mVStart >= mVEnd) && (vOut <= mVEnd)) || ((mVStart <= mVEnd) && (vOut >= mVEnd));
                    // With equal start and end voltages the interpolation is zero over zero, but
                    // the end time then equals the start time, so isEnd is true on the first call
                    // and vEnd is written instead.
                    if (isEnd || overShoot)
                    {
                        vOut = mVEnd;
                        returnValue = true;
                    }
                    mSimulator.ExpectedVoltage = vOut;
                    return returnValue;
                }
            }

            /// <summary>
            /// Holds the expected voltage at one level and never reports completion, so it would
            /// stay active until ReplaceProcess or InitState removes it; its constructor is private
            /// to this class.
            /// </summary>
            protected class MarginProcess : SimProcessBase
            {
                private double mMarginVoltage;

                [MethodImpl(MethodImplOptions.NoInlining)]
                private MarginProcess(Simulator simulator, double startTime, double marginLevel)
                    : base(simulator, startTime)
                {
                    mMarginVoltage = marginLevel;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected override bool mProcess(double time)
                {
                    mSimulator.ExpectedVoltage = mMarginVoltage;
                    return false;
                }
            }
        }

        /// <summary>
        /// Base for the simulator states. Each state is a single shared instance that keeps its
        /// fields between visits, so a state's Init has to reset whatever that state relies on.
        /// </summary>
        public abstract class SimStateBase
        {
            protected CltPmbusSimulatedDevice mDevice;

            protected Simulator mSimulator;

            private double mStartTime;

            /// <summary>
            /// Returns the state to continue in; returning a different instance than the current
            /// one makes Simulator.Process run another pass.
            /// </summary>
            protected abstract SimStateBase mProcess(double time);

            /// <summary>
            /// Called from Init on entry; six of the seven states either start a turn-off ramp or
            /// set an end time here.
            /// </summary>
            protected abstract void mInit(double startTime);

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected SimStateBase(Simulator simulator, CltPmbusSimulatedDevice device)
            {
                this.mDevice = device;
                this.mSimulator = simulator;
            }

            public double StartTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStartTime; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SimStateBase Process(double time)
            {
                // The global checks come first and win: if they pick another state, that state has
                // already been initialised and processed once, and this state's own mProcess is
                // skipped for the step.
                SimStateBase returnState = mCheckGlobalTransitions(time);
                if (object.ReferenceEquals(returnState, this))
                    return mProcess(time);

                return returnState;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual void Init(double startTime)
            {
                // Records the entry time before the state's own setup; InitState calls this on
                // each entry.
                mStartTime = startTime;
                mInit(startTime);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private SimStateBase mCheckGlobalTransitions(double time)
            {
                SimStateBase newState = this;
                // ImmediateOff sends any state to StateOff; when already in StateOff it resolves
                // to the same instance, so no re-initialisation follows.
                if (mDevice.OPERATION == eOperation.ImmediateOff)
                {
                    newState = mSimulator.States.StateOff;
                }

                if (!(object.ReferenceEquals(newState, mSimulator.States.StateOff)))
                {
                    // This applies only when the page is set to shut down on FaultBN0 and the
                    // system reports it asserted. Then SoftOff goes off, a page that is itself
                    // driving the line waits to retry, and any other page waits for the line to
                    // clear.
                    if (mSimulator.SystemSim.FaultBN0Asserted(mDevice) && mDevice.ShutdownOnFaultBN0)
                    {
                        if (mDevice.OPERATION == eOperation.SoftOff)
                        {
                            newState = mSimulator.States.StateOff;
                        }
                        else if (mSimulator.AssertingFaultB)
                        {
                            newState = mSimulator.States.StateWaitForRetry;
                        }
                        else
                        {
                            newState = mSimulator.States.StateWaitForFaultBDeAssert;
                        }
                    }
                }
                // Resolving to the current state does not re-run Init, so a page already in
                // StateWaitForRetry keeps its end time while FaultBN0 stays asserted.
                if (object.ReferenceEquals(newState, this) == false)
                {
                    mSimulator.InitState(newState, time);
                }

                return newState;
            }
        }

        /// <summary>
        /// Per-page simulation context: the current state, the active voltage processes, the
        /// modelled voltage, the output-disabled flag, the fault latch and the names of faults this
        /// page drives onto FaultBN0.
        /// </summary>
        public class Simulator
        {
            /// <summary>
            /// Holds at most one process of each runtime type, since ReplaceProcess removes
            /// same-typed entries before adding and InitState empties the list.
            /// </summary>
            private List<SimProcessBase> mActiveProcesses;
            private SimStateBase mCurrentState;
            /// <summary>
            /// Time of the latest Process call; InitState processes a newly entered state at this
            /// time even when that state's start time is earlier.
            /// </summary>
            private double mCurrentTime;
            private IDevicePage mDevicePage;
            private double mExpectedVoltage;
            /// <summary>
            /// Fault names as strings, each present at most once; a non-empty list means this page
            /// is driving FaultBN0.
            /// </summary>
            private List<string> mFaultBN0Sources;
            /// <summary>
            /// Makes the first Process call enter StateOff at that call's time.
            /// </summary>
            private bool mFirstTime;
            /// <summary>
            /// Filled by Create right after construction, because the states need a reference to
            /// this simulator.
            /// </summary>
            private States mStates;
            private CltPmbusSystemFactory.CltPmbusSimulatedSystem mSystemSim;

            /// <summary>
            /// Simulates the regulator with an output disable (OD) pin
            /// </summary>
            private bool mOutputDisabled;

            /// <summary>
            /// Maintains a latch of fault bits - replicating the latch registers in hardware
            /// </summary>
            private ChannelFaultLatch mChannelFaultLatch;
            /// <summary>
            /// Set by the OPERATION setter and cleared after the first state pass of each Process
            /// call, so StateOff sees a write only in the step that follows it.
            /// </summary>
            private bool mNewOperation;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Simulator(IDevicePage devicePage, CltPmbusSystemFactory.CltPmbusSimulatedSystem systemSim)
            {
                mActiveProcesses = new List<SimProcessBase>();
                mFaultBN0Sources = new List<string>();
                mFirstTime = true;
                mChannelFaultLatch = new ChannelFaultLatch();
                mSystemSim = systemSim;
                mDevicePage = devicePage;
            }

            public bool AnyActiveServoProcesses
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // True while any linear ramp is still in the active list.
                    foreach (SimProcessBase b in mActiveProcesses)
                        if (SimProcessBase.IsMarginProcess(b))
                            return true;
                    return false;
                }
            }

            public CltPmbusSystemFactory.CltPmbusSimulatedSystem SystemSim
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.mSystemSim; }
            }

            public States States
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStates; }
            }

            public double ExpectedVoltage
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mExpectedVoltage; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { mExpectedVoltage = value; }
            }

            public SimStateBase CurrentState
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mCurrentState; }
            }

            public bool OuputDisabled
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mOutputDisabled; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { mOutputDisabled = value; }
            }

            public eChannelFaults ChannelFaults
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Reading latches faults as a side effect. With OV warn 1.05 and OV fault 1.1,
                    // an expected 1.08 V latches only VOUT_OV_WARN, and the bit stays after the
                    // voltage falls back; a voltage equal to a limit latches nothing.
                    if (mExpectedVoltage > mDevicePage.VOUT_OV_WARN_LIMIT)
                        mChannelFaultLatch.LatchFaults(eChannelFaults.VOUT_OV_WARN);
                    if (mExpectedVoltage > mDevicePage.VOUT_OV_FAULT_LIMIT)
                        mChannelFaultLatch.LatchFaults(eChannelFaults.VOUT_OV_FAULT);
                    if (mExpectedVoltage < mDevicePage.VOUT_UV_FAULT_LIMIT)
                        mChannelFaultLatch.LatchFaults(eChannelFaults.VOUT_UV_FAULT);
                    if (mExpectedVoltage < mDevicePage.VOUT_UV_WARN_LIMIT)
                        mChannelFaultLatch.LatchFaults(eChannelFaults.VOUT_UV_WARN);

                    // Outside StateActive, StateWaitForRetry, StateOff and StateWaitForTOffDelay,
                    // VOUT_OV_WARN and VOUT_UV_FAULT are dropped on each read; this also happens
                    // before the first Process, when there is no state yet. Other bits stay until
                    // ClearFaults.
                    if (!(object.ReferenceEquals(this.CurrentState, this.States.StateActive)
                        || object.ReferenceEquals(this.CurrentState, this.States.StateWaitForRetry)
                        || object.ReferenceEquals(this.CurrentState, this.States.StateOff)
                        || object.ReferenceEquals(this.CurrentState, this.States.StateWaitForTOffDelay)))
                        mChannelFaultLatch.ClearFaults(eChannelFaults.VOUT_OV_WARN | eChannelFaults.VOUT_UV_FAULT);
                    return mChannelFaultLatch.LatchedFaults;
                }
            }

            public bool NewOperation
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.mNewOperation; }
            }

            internal bool AssertingFaultB
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mFaultBN0Sources.Count > 0; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetNewOperation()
            {
                mNewOperation = true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void InitState(SimStateBase newState, double startTime)
            {
                mCurrentState = newState;
                // The list is cleared before Init so the ramp Init adds survives, and the state is
                // processed once at the current time so a delay that has already run out is passed
                // through at once.
                mActiveProcesses.Clear();
                mCurrentState.Init(startTime);
                // The state returned here is discarded; a state that moves on does so through its
                // own InitState call, which sets mCurrentState again.
                mCurrentState.Process(mCurrentTime);
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Process(double time)
            {
                // Stored first so any InitState during this step processes the states it enters at
                // this time.
                mCurrentTime = time;
                if (mFirstTime)
                {
                    mCurrentState = mStates.StateOff;
                    mCurrentState.Init(time);
                    mFirstTime = false;
                }

                bool continueProcessing = false;
                List<SimProcessBase> endProcessList = new List<SimProcessBase>();
                do
                {
                    continueProcessing = false;
                    // Processes run before the state, so a ramp added during this step's state
                    // pass first writes a voltage on the next step, or on the next pass if the
                    // state changes.
                    foreach (SimProcessBase process in mActiveProcesses)
                    {
                        if (process.StartTime <= time)
                        {
                            bool end = process.Process(time);
                            if (end)
                            {
                                endProcessList.Add(process);
                            }
                        }
                    }

                    // Entries from an earlier pass stay in endProcessList; List.Remove on an entry
                    // already gone returns false and changes nothing.
                    foreach (SimProcessBase endProcess in endProcessList)
                    {
                        mActiveProcesses.Remove(endProcess);
                    }

                    // The loop repeats whenever the returned state differs from mCurrentState,
                    // which InitState calls made during this pass may already have changed.
                    SimStateBase newState = mCurrentState.Process(time);
                    // Cleared after the first state pass, so later passes of the same call see no
                    // new operation.
                    mNewOperation = false;
                    if (!(object.ReferenceEquals(newState, mCurrentState)))
                    {
                        continueProcessing = true;
                        mCurrentState = newState;
                    }
                }
                while (continueProcessing);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CltPmbusSimulatedDevice.Simulator Create(CltPmbusSimulatedDevice device, CltPmbusSystemFactory.CltPmbusSimulatedSystem systemSim)
            {
                // Built in two steps because States.Create needs the simulator instance to hand to
                // every state.
                Simulator returnValue = new Simulator(device, systemSim);
                returnValue.mStates = States.Create(returnValue, device);
                return returnValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ReInitialize()
            {
                // Re-enters StateOff at time 0, then empties the process list, dropping the
                // turn-off ramp StateOff just added, so ExpectedVoltage keeps its value.
                // mCurrentTime is zeroed last, so StateOff is processed with the earlier time, and
                // mFirstTime is left false.
                if (CurrentState != null)
                    CurrentState.Init(0d);
                InitState(mStates.StateOff, 0d);
                mActiveProcesses.Clear();
                mCurrentTime = 0.0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ClearFaults()
            {
                // Empties the whole latch, including bits the partial clear in ChannelFaults
                // leaves alone.
                mChannelFaultLatch.ClearAllFaults();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void mAssertFaultBN0(eChannelFaults id)
            {
                // Create FaultBN0 Id to make it easier to locate where it came from
                string idStr = id.ToString();
                // The list acts as a set of names. The system is told when the first name goes in,
                // and again if the single listed name is asserted a second time, since the count
                // is still 1.
                if (!(mFaultBN0Sources.Contains(idStr)))
                    mFaultBN0Sources.Add(idStr);

                if ((mFaultBN0Sources.Count == 1))
                    mSystemSim.AssertFaultBN0(mDevicePage);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void mDeAssertFaultBN0(eChannelFaults id)
            {
                string idStr = id.ToString();
                if (mFaultBN0Sources.Contains(idStr))
                    mFaultBN0Sources.Remove(idStr);

                // The system is told whenever the list ends up empty, including when it was
                // already empty before the call.
                if (mFaultBN0Sources.Count == 0)
                    mSystemSim.DeAssertFaultBN0(mDevicePage);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ReplaceProcess(SimProcessBase simProcess)
            {
                // A new process replaces any running process of the same type, whatever that one's
                // target, and starts from the voltage the caller passed.
                List<SimProcessBase> removeList = new List<SimProcessBase>();
                foreach (SimProcessBase process in mActiveProcesses)
                {
                    if (process.GetType() == simProcess.GetType())
                        removeList.Add(process);
                }

                foreach (SimProcessBase removeProcess in removeList)
                {
                    mActiveProcesses.Remove(removeProcess);
                }

                mActiveProcesses.Add(simProcess);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetPersistentFault()
            {
                throw new Exception("Message 46670");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void mDeAssertFaultBN0()
            {
                // Drops every fault name at once and tells the system only if there was at least
                // one.
                if (mFaultBN0Sources.Count > 0)
                {
                    mFaultBN0Sources.Clear();
                    mSystemSim.DeAssertFaultBN0(mDevicePage);
                }
            }

            /// <summary>
            /// Bits are ORed in by LatchFaults and stay until cleared by mask or all at once, so a
            /// limit crossed at one read is still reported afterwards.
            /// </summary>
            private class ChannelFaultLatch
            {
                private eChannelFaults mLatchedFaults;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public ChannelFaultLatch()
                {
                }

                public eChannelFaults LatchedFaults
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return mLatchedFaults; }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void LatchFaults(eChannelFaults faults)
                {
                    mLatchedFaults |= faults;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void ClearFaults(eChannelFaults faults)
                {
                    // Clears only the masked bits: a latch holding OV_WARN, UV_FAULT and OV_FAULT,
                    // cleared with OV_WARN and UV_FAULT, keeps OV_FAULT.
                    mLatchedFaults &= ~faults;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void ClearAllFaults()
                {
                    mLatchedFaults = eChannelFaults.None;
                }
            }
        }

        /// <summary>
        /// Regulating state: keeps the output enabled, ramps ExpectedVoltage toward the level the
        /// operation selects, then checks OV and UV faults against the page's fault responses.
        /// </summary>
        public class StateActive : SimStateBase
        {
            /// <summary>
            /// Set on entry and whenever VOUT_COMMAND changes, and reset only when an off operation
            /// sends the page out; while set, the ramp is rebuilt on every step.
            /// </summary>
            private bool mJustInited;
            private eOperation mLastOperation;
            private float mLastVOut;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public StateActive(Simulator simulator, CltPmbusSimulatedDevice device)
                : base(simulator, device)
            {
                // -1 makes the first comparison count as a change for any other VOUT_COMMAND.
                mLastVOut = -1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimStateBase mProcess(double time)
            {
                SimStateBase newState = this;
                bool doINIT = false;
                bool continueProcessing = false;

                if (mLastVOut != mDevice.VOUT_COMMAND)
                {
                    mJustInited = true;
                }

                mLastVOut = mDevice.VOUT_COMMAND;
                // While mJustInited is set this runs on each step and replaces the ramp with one
                // starting at the present voltage. Its slope stays 0.3 per second, so stepping by
                // 0.1 from 1.0 V toward 1.2 V writes 1.03, then 1.06, and so on.
                if (mLastOperation != mDevice.OPERATION || mJustInited)
                {
                    if (mDevice.OPERATION == eOperation.MarginHigh
                        || mDevice.OPERATION == eOperation.MarginHighIgnoreFaults)
                    {
                        mSimulator.ReplaceProcess(SimProcessBase.CreateMarginVRamp(mSimulator, time, mSimulator.ExpectedVoltage
                                                                                                   , mDevice.VOUT_MARGIN_HIGH));
                    }
                    else if (mDevice.OPERATION == eOperation.MarginLow || mDevice.OPERATION == eOperation.MarginLowIgnoreFaults)
                    {
                        mSimulator.ReplaceProcess(SimProcessBase.CreateMarginVRamp(mSimulator, time, mSimulator.ExpectedVoltage
                                                                                                   , mDevice.VOUT_MARGIN_LOW));
                    }
                    else if (mDevice.OPERATION == eOperation.On)
                    {
                        // For On the target is VOUT_COMMAND; mInit already set the voltage to it,
                        // so a ramp made right after entry has equal ends and finishes on its
                        // first run.
                        mSimulator.ReplaceProcess(SimProcessBase.CreateMarginVRamp(mSimulator, time, mSimulator.ExpectedVoltage
                                                                                                   , mDevice.VOUT_COMMAND));
                    }
                    else if (mDevice.OPERATION == eOperation.SoftOff)
                    {
                        // SoftOff waits out TOFF_DELAY in StateWaitForTOffDelay before turning
                        // off.
                        newState = mSimulator.States.StateWaitForTOffDelay;
                        doINIT = true;
                    }
                    else if (mDevice.OPERATION == eOperation.ImmediateOff)
                    {
                        newState = mSimulator.States.StateOff;
                        doINIT = true;
                    }

                    continueProcessing = true;
                }

                // Fault checks run after the operation branch and may replace its choice with a
                // retry or latched-off state.
                newState = mCheckFaults(newState, time);
                if ((continueProcessing))
                {
                    mLastOperation = mDevice.OPERATION;
                }

                if ((doINIT))
                {
                    // When the operation chose an off state, whichever state remains after the
                    // fault check is initialised here at this step's time.
                    mSimulator.InitState(newState, time);
                    mJustInited = false;
                }

                return newState;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void mInit(double startTime)
            {
                mJustInited = true;
                // Entering sets ExpectedVoltage straight to VOUT_COMMAND and enables the output;
                // margin operations ramp onward from there.
                mSimulator.ExpectedVoltage = mDevice.VOUT_COMMAND;
                mSimulator.OuputDisabled = false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private SimStateBase mCheckFaults(SimStateBase nextState, double time)
            {
                bool softOff = mDevice.OPERATION == eOperation.SoftOff || mDevice.OPERATION == eOperation.ImmediateOff;
                bool ignoreFaults = mDevice.OPERATION == eOperation.MarginHighIgnoreFaults || mDevice.OPERATION == eOperation.MarginLowIgnoreFaults;
                // After leaving an ignore-faults margin mode, faults stay ignored while any linear
                // ramp is still moving the voltage, unless the new operation is SoftOff or
                // ImmediateOff.
                if ((ignoreFaults == false) && mDevice.WasIgnoring && (softOff == false) && mSimulator.AnyActiveServoProcesses)
                {
                    ignoreFaults = true;
                }

                if (!(ignoreFaults))
                {
                    if (mDevice.IsChannelFaulted(eChannelFaults.VOUT_OV_FAULT))
                    {
                        // The fault's name is asserted on FaultBN0 before the shutdown state is
                        // chosen; that is what later lets the global check send this page to
                        // StateWaitForRetry rather than StateWaitForFaultBDeAssert.
                        if (mDevice.PropagateFaultsToFaultBN0)
                        {
                            mSimulator.mAssertFaultBN0(eChannelFaults.VOUT_OV_FAULT);
                        }

                        nextState = mGetFaultShutdownState(nextState, mDevice.VOutOVFaultResponse, time);
                    }

                    // When both faults are present, the UV response is applied to whatever state
                    // the OV response already chose.
                    if (mDevice.IsChannelFaulted(eChannelFaults.VOUT_UV_FAULT))
                    {
                        if (mDevice.PropagateFaultsToFaultBN0)
                        {
                            mSimulator.mAssertFaultBN0(eChannelFaults.VOUT_UV_FAULT);
                        }

                        nextState = mGetFaultShutdownState(nextState, mDevice.VOutUVFaultResponse, time);
                    }
                }

                return nextState;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private SimStateBase mGetFaultShutdownState(SimStateBase nextState, IPmbusFaultResponse response, double time)
            {
                SimStateBase returnState = nextState;
                // Only Immediate_Off and Deglitched_Off shut down: Infinite_Retry waits
                // MfrRetryInterval and retries, No_Retry latches off until ClearFaults, and any
                // other retry setting throws. Ignore and any other action keep nextState.
                if (response.action != eFaultShutdownAction.Ignore)
                {
                    if (response.action == eFaultShutdownAction.Immediate_Off
                        || response.action == eFaultShutdownAction.Deglitched_Off)
                    {
                        if (response.retry == eFaultRetryAction.Infinite_Retry)
                        {
                            returnState = mSimulator.States.StateWaitForRetry;
                        }
                        else if (response.retry == eFaultRetryAction.No_Retry)
                        {
                            returnState = mSimulator.States.FaultedOff;
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                }

                if (!(object.ReferenceEquals(nextState, returnState)))
                {
                    // The fault state is entered at once, so its turn-off ramp starts at this
                    // step's time.
                    mSimulator.InitState(returnState, time);
                }

                return returnState;
            }
        }

        public class StateFaultedOff : SimStateBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StateFaultedOff(Simulator simulator, CltPmbusSimulatedDevice device)
                : base(simulator, device)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void mInit(double startTime)
            {
                // Resetting the flag on entry means only a ClearFaults issued after the fault
                // releases this state.
                mDevice.ClearFaultsCleared();
                // The turn-off ramp starts from the present voltage, and the output reads as
                // disabled from entry.
                mSimulator.ReplaceProcess(SimProcessBase.CreateTurnOffVRamp(mSimulator, startTime, mSimulator.ExpectedVoltage));
                mSimulator.OuputDisabled = true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimStateBase mProcess(double time)
            {
                SimStateBase newState = this;
                // Moves on to the turn-on delay once ClearFaults has set the flag.
                if ((mDevice.FaultsCleared))
                    newState = mSimulator.States.WaitForTOnDelay;

                return newState;
            }
        }

        public class StateOff : SimStateBase
        {
            private eOperation mLastOperation;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public StateOff(Simulator simulator, CltPmbusSimulatedDevice device)
                : base(simulator, device)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimStateBase mProcess(double time)
            {
                SimStateBase newState = this;
                // Acts only in a step that follows an OPERATION change; otherwise it stays off
                // whatever the operation is.
                if (mSimulator.NewOperation)
                {
                    // Any on or margin operation starts the turn-on delay; other new operations
                    // leave the page off.
                    if (mDevice.OPERATION == (eOperation.MarginHigh) || mDevice.OPERATION == eOperation.MarginHighIgnoreFaults
                        || mDevice.OPERATION == eOperation.MarginLow || mDevice.OPERATION == eOperation.MarginLowIgnoreFaults || mDevice.OPERATION == eOperation.On)
                    {
                        newState = mSimulator.States.WaitForTOnDelay;
                    }

                    mLastOperation = mDevice.OPERATION;
                    if (!(object.ReferenceEquals(newState, this)))
                    {
                        mSimulator.InitState(newState, time);
                    }
                }
                return newState;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void mInit(double startTime)
            {
                mLastOperation = eOperation.ImmediateOff;
                // Starts decaying the voltage toward 0 from wherever it was and marks the output
                // disabled.
                mSimulator.ReplaceProcess(SimProcessBase.CreateTurnOffVRamp(mSimulator, startTime, mSimulator.ExpectedVoltage));
                mSimulator.OuputDisabled = true;
            }
        }

        /// <summary>
        /// Holds the one instance of each state for a simulator; states are compared by reference
        /// throughout, so these are the instances every transition must use.
        /// </summary>
        public class States
        {
            private StateActive mStateActive;
            private StateFaultedOff mStateFaultedOff;
            private StateOff mStateOff;
            private StateWaitForFaultBDeAssert mStateWaitForFaultBDeAssert;
            private StateWaitForRetry mStateWaitForRetry;
            private StateWaitForTOffDelay mStateWaitForTOffDelay;
            private StateWaitForTonDelay mStateWaitForTOnDelay;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private States()
            {
            }

            public StateWaitForTOffDelay StateWaitForTOffDelay
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.mStateWaitForTOffDelay; }
            }

            public SimStateBase FaultedOff
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.mStateFaultedOff; }
            }

            internal StateWaitForFaultBDeAssert StateWaitForFaultBDeAssert
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.mStateWaitForFaultBDeAssert; }
            }

            internal StateOff StateOff
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.mStateOff; }
            }

            internal StateActive StateActive
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.mStateActive; }
            }

            internal StateWaitForRetry StateWaitForRetry
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.mStateWaitForRetry; }
            }

            internal StateWaitForTonDelay WaitForTOnDelay
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.mStateWaitForTOnDelay; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
             public static States Create(Simulator simulator, CltPmbusSimulatedDevice device)
            {
                // All seven states share the same simulator and device and are built together, so
                // each can reach the others through this object.
                return new States { mStateWaitForRetry = new StateWaitForRetry(simulator, device)
                                 , mStateWaitForTOnDelay = new StateWaitForTonDelay(simulator, device)
                                 , mStateActive = new StateActive(simulator, device)
                                 , mStateOff = new StateOff(simulator, device)
                                 , mStateWaitForTOffDelay = new StateWaitForTOffDelay(simulator, device)
                                 , mStateWaitForFaultBDeAssert = new StateWaitForFaultBDeAssert(simulator, device)
                                 , mStateFaultedOff = new StateFaultedOff(simulator, device) }; }
        }

        public class StateWaitForFaultBDeAssert : SimStateBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StateWaitForFaultBDeAssert(Simulator simulator, CltPmbusSimulatedDevice device)
                : base(simulator, device)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimStateBase mProcess(double time)
            {
                SimStateBase newState = this;
                bool goForward = true;
                // Waits while FaultBN0 is asserted for this page and the page is set to shut down
                // on it; with ShutdownOnFaultBN0 false it moves on at once.
                if (mDevice.ShutdownOnFaultBN0 && mSimulator.SystemSim.FaultBN0Asserted(mDevice))
                {
                    goForward = false;
                }

                if (goForward)
                {
                    newState = mSimulator.States.WaitForTOnDelay;
                    mSimulator.InitState(newState, time);
                }

                return newState;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void mInit(double startTime)
            {
                // Turns the output off and starts the voltage decay for the time spent waiting.
                mSimulator.ReplaceProcess(SimProcessBase.CreateTurnOffVRamp(mSimulator, startTime, mSimulator.ExpectedVoltage));
                mSimulator.OuputDisabled = true;
            }
        }

        public class StateWaitForRetry : SimStateBase
        {
            private double mEndTime;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public StateWaitForRetry(Simulator simulator, CltPmbusSimulatedDevice device)
                : base(simulator, device)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimStateBase mProcess(double time)
            {
                SimStateBase newState = this;
                // SoftOff abandons the retry and goes straight to StateOff.
                if (mDevice.OPERATION == eOperation.SoftOff)
                {
                    newState = mSimulator.States.StateOff;
                    mSimulator.InitState(newState, time);
                }
                else
                {
                    // At exactly the end time it still waits, and moves on only on a later step.
                    if (time <= mEndTime)
                        return newState;

                    if (time >= mEndTime)
                    {
                        if (mSimulator.AssertingFaultB)
                        {
                            // Releases this page's own FaultBN0 sources first, so the check that
                            // follows reflects what stays asserted once this page lets go.
                            mSimulator.mDeAssertFaultBN0();
                        }

                        if (mSimulator.SystemSim.FaultBN0Asserted(mDevice))
                        {
                            newState = mSimulator.States.StateWaitForFaultBDeAssert;
                        }
                        else
                        {
                            newState = mSimulator.States.WaitForTOnDelay;
                        }
                    }
                    // The next state starts at the scheduled end, not the step time. Say the retry
                    // began at 2.0 with a 0.1 interval, TON_DELAY is 5 and the step is at 2.2. The
                    // turn-on delay then ends at 2.105, which has already passed, so StateActive
                    // is entered within the same step.
                    mSimulator.InitState(newState, mEndTime);
                }

                return newState;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void mInit(double startTime)
            {
                // MfrRetryInterval is divided by 1000 before being added, and the output ramps
                // down during the wait.
                mEndTime = (startTime + (mDevice.MfrRetryInterval / 1000d));
                mSimulator.ReplaceProcess(SimProcessBase.CreateTurnOffVRamp(mSimulator, startTime, mSimulator.ExpectedVoltage));
                mSimulator.OuputDisabled = true;
            }
        }

        public class StateWaitForTOffDelay : SimStateBase
        {
            private double mEndTime;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public StateWaitForTOffDelay(Simulator simulator, CltPmbusSimulatedDevice device)
                : base(simulator, device)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimStateBase mProcess(double time)
            {
                SimStateBase newState = this;
                // Any operation other than SoftOff or ImmediateOff cancels the off delay and goes
                // back through the turn-on delay.
                if (mDevice.OPERATION != eOperation.ImmediateOff
                    && mDevice.OPERATION != eOperation.SoftOff)
                {
                    newState = mSimulator.States.WaitForTOnDelay;
                    mSimulator.InitState(newState, time);
                }
                else
                {
                    // InitState emptied the process list on entry, so the voltage holds its value
                    // during this wait; the decay starts when StateOff is entered at the end time.
                    if (time <= mEndTime)
                        return newState;

                    if (time >= mEndTime)
                    {
                        newState = mSimulator.States.StateOff;
                    }

                    mSimulator.InitState(newState, mEndTime);
                }

                return newState;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void mInit(double startTime)
            {
                mEndTime = (startTime + (((mDevice.TOFF_DELAY / 1000d))));
            }
        }

        public class StateWaitForTonDelay : SimStateBase
        {
            private double mEndTime;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public StateWaitForTonDelay(Simulator simulator, CltPmbusSimulatedDevice device)
                : base(simulator, device)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimStateBase mProcess(double time)
            {
                SimStateBase newState = this;
                // SoftOff during the turn-on delay returns to StateOff; ImmediateOff is handled by
                // the global check.
                if (mDevice.OPERATION == eOperation.SoftOff)
                {
                    newState = mSimulator.States.StateOff;
                    mSimulator.InitState(newState, time);
                }
                else
                {
                    // Unlike the retry and off-delay states, this one moves on at exactly the end
                    // time.
                    if (time < mEndTime)
                        return newState;

                    if (time >= mEndTime)
                    {
                        newState = mSimulator.States.StateActive;
                    }

                    // Enters StateActive at the scheduled end, which sets ExpectedVoltage to
                    // VOUT_COMMAND at once.
                    mSimulator.InitState(newState, mEndTime);
                }

                return newState;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void mInit(double startTime)
            {
                mEndTime = (startTime + (((mDevice.TON_DELAY / 1000d))));
                // Any FaultBN0 this page was still driving is released before the output comes
                // back.
                if (mSimulator.AssertingFaultB)
                {
                    mSimulator.mDeAssertFaultBN0();
                }
            }
        }
    }
}
