#define PT36STOP
#define PT36BROWNOUT
#define PT36RTDELAY
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.ComponentModel;
using Linear.Common.Attributes;
using System.Runtime.CompilerServices;
using static OBDEREN.PRINOMEX.Domain.MathTools;

namespace Simulators.Pt36Rail
{
    /// <summary>
    /// This skeleton simulator can be used to create a more sophisticated simulation of
    /// a PmBus device down-line or in another DLL.  Or it can be directly compiled-in to the main
    /// application (typically for a release version of a device simulator).
    /// </summary>
    [SimulatedDeviceAtribute(typeof(Pt36RailDevice))]
    partial class Pt36RailDevice : CltPmbusDeviceBase
    {
        /// <summary>
        /// This is used to provide slight randomness to the 'Telemetry' commands.  Change the value to effect the
        /// amount.
        /// </summary>
        const float mRandomError = 0.001f;
        const double rtDelay = 2.5e-06;//2.5 μs

        bool mFaultsCleared;
        float mMarginHighLevel;
        float mMarginLowLevel;
        float mMfrRetryInterval;
        eOperation mOperation;

        float mOTFaultLimit;
        float mOTWarnLimit;

        bool mShutdownOnFaultBN0;

        RailSimulator mSimulator;

        float mTOffDelay;

        float mTOnDelay;
        float mUTFaultLimit;
        float mUTWarnLimit;
        float mVInOff = 0;
        float mVInOn = 0;
        float mVInOVFaultLimit;
        float mVOutCommand;
        float mVOutOVFaultLimit;
        CltFaultResponseBase mVOutOVFaultResponse = null;
        float mVOutOVWarnLimit;
        float mVOutUVFaultLimit;
        CltFaultResponseBase mVOutUVFaultResponse = null;
        float mVOutUVWarnLimit;
        bool mWasIgnoring;

        public override IPmbusFaultResponse VOutOVFaultResponse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
        public override IPmbusFaultResponse VOutUVFaultResponse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public override eChannelFaults ChannelFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(eChannelFaults); }
        }

        /// <summary>
        /// [Configuration] Indicates whether the device should shutdown all channels when ANY 
        /// channel sees a fault.  On a power-system implementation, this turns on the software
        /// equivalent of connecting all FaultB pins to the ShutdownB pins
        /// Marked as a read/write value
        /// </summary>
        public override bool ShutdownOnFaultBN0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {}
        }

        double mCurrentTargetVoltage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                eOperation lOperation = OPERATION;
                double lVOut = 0.0;

                switch (lOperation)
                {
                    case eOperation.On_Normal: // 0x80 - on - Nominal
                        lVOut = VOUT_COMMAND;
                        break;
                    case eOperation.On_MarginHigh: //0x90 - margin high - ignore
                        lVOut = VOUT_COMMAND * (1 + VOUT_MARGIN_HIGH);
                        break;
                    case eOperation.On_MarginLow:
                        lVOut = VOUT_COMMAND * (1 - VOUT_MARGIN_LOW);
                        break;

                    case eOperation.On_MarginHighIgnoreFault: //0x94
                        lVOut = VOUT_COMMAND * (1 + VOUT_MARGIN_HIGH);
                        break;

                    case eOperation.On_MarginLowIgnoreFault: //0x98
                        lVOut = VOUT_COMMAND * (1 - VOUT_MARGIN_LOW);
                        break;

                    case eOperation.Off_ConfiguredToDefaultState:
                    case eOperation.Off_ImmediateOff_ClearsFault:
                        lVOut = 0.0f;
                        break;
                }

                return lVOut;
            }
        }

        public bool WasIgnoring
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mWasIgnoring; }
        }

        public override eOperation OPERATION
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mOperation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                mOperation = value;
#if PT36STOP
                if (mOperation == eOperation.Off_ImmediateOff_ClearsFault || mOperation == eOperation.Off_ConfiguredToDefaultState)
                {
                    mSimulator.ChangeState(mSimulator.States.StateOff, mSimulator.SystemSim.Clock.Time);
                }
#endif
            }
        }

        public override float OT_FAULT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mOTFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float OT_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mOTWarnLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float UT_FAULT_LIMIT_PAGED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mUTFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float UT_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mUTWarnLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float VIN_OV_FAULT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVInOVFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float VIN_ON_LEVEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVInOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float VIN_OFF_LEVEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVInOff; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float VOUT_OV_FAULT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVOutOVFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float VOUT_OV_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVOutOVWarnLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float VOUT_UV_FAULT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVOutUVFaultLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float VOUT_UV_WARN_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVOutUVWarnLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override bool Simulated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        /// <summary>
        /// Reads the current value of Vout telemetry from the simulator.  The simulator determines
        /// it's current telemetry based on ramp-up and ramp-down constants, output state, 
        /// and commanded output voltage
        /// </summary>
        [Description("Reads the current [simulated] output voltage.  The simulation returns a random number that is +/-10% of Vout")]
        public override float TelemetryVOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double lBase = mSimulator.ExpectedVoltage;
                const double cErrorPercent = 0.001;
                double lTvOut = rng.NextDouble() * lBase * cErrorPercent + lBase;
                return (float)lTvOut;
            }
        }

        public override float TelemetryDutyCycle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        public override float TON_DELAY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mTOnDelay; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float TOFF_DELAY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mTOffDelay; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override float VOUT_COMMAND
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mVOutCommand; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (mVOutCommand == value)
                    return;

                mVOutCommand = value;
            }
        }

        public override float VOUT_MARGIN_HIGH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mMarginHighLevel; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mMarginHighLevel = value; }
        }

        public override float VOUT_MARGIN_LOW
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mMarginLowLevel; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mMarginLowLevel = value; }
        }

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

        bool mIgnoring_Trigger()
        {
            if (OPERATION == eOperation.On_MarginHighIgnoreFault || 
                OPERATION == eOperation.On_MarginLowIgnoreFault)
                return true;
            return false;
        }

        public bool FaultsCleared
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mFaultsCleared; }
        }

        public override float MfrRetryInterval
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mMfrRetryInterval; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mMfrRetryInterval = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReInitialize()
        {
            mSimulator = RailSimulator.Create(this, mSystemSim);
            ReadStateFromDevice();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetOperation()
        {
            if (mOperation==eOperation.Off_ConfiguredToDefaultState)
                mOperation = eOperation.Off_ImmediateOff_ClearsFault;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MarkPoweredUp()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReadStateFromDevice()
        {
            mSimulator = RailSimulator.Create(this, mSystemSim);
            mOperation = eOperation.Off_ConfiguredToDefaultState;

            ShutdownOnFaultBN0 = true;
            TON_DELAY = 0;
            TOFF_DELAY = 0;
            VOUT_MARGIN_HIGH = 0.05f;
            VOUT_MARGIN_LOW = 0.05f;
            VOUT_COMMAND = 0.8f;

            VOUT_OV_FAULT_LIMIT = 1.088f; //110% of VoutMax Max
            VOUT_OV_WARN_LIMIT = 1.06f;   //105& of VoutMax Max

            VOUT_UV_FAULT_LIMIT = .512f;//60% of VoutMax Min
            VOUT_UV_WARN_LIMIT = .76f;           //90% of VoutMax Min

            VIN_OV_FAULT_LIMIT = 3.2f;

            OT_FAULT_LIMIT = 0;
            OT_WARN_LIMIT = 0;

            UT_FAULT_LIMIT_PAGED = 0;
            UT_WARN_LIMIT = 0;

            MfrRetryInterval = (float)rtDelay;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsOutputEnabled()
        {
#if PT36STOP
            if (mSimulator.CurrentState == mSimulator.States.StateOff)
                return false;
#endif
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SimulateTime(double aTime)
        {
            mSimulator.Process(aTime);
            if (OPERATION == eOperation.Off_ImmediateOff_ClearsFault)
                OPERATION = eOperation.Off_ConfiguredToDefaultState;

            if (!mSimulator.AnyActiveServoProcesses)
                mSimulator.ExpectedVoltage = mCurrentTargetVoltage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ClearFaults()
        {
            mSimulator.RelatchFaults();
            mFaultsCleared = true;
            mSimulator.ChangeState(mSimulator.States.WaitForTOnDelay, mSimulator.SystemSim.Clock.Time);
            MarkPoweredUp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int mReadLinearExponent()
        {
            unchecked
            {
                return (int)(sbyte)0x81;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PmBusDataValue ReadCommandValue(CltPmbusCommand aCmd)
        {
            if (aCmd.Command == kStatusCML)
                mSimulator.RefreshStatus();
            if (aCmd.Command == kSTATUS_MFR_SPECIFIC)
                mSimulator.ResetFaults();
            return base.ReadCommandValue(aCmd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FlushWrites()
        {
            mWasIgnoring = false;

            if (mNeedToRecalculatePMBusCoefficients)
                PMBusCoefficients.linearize(mCoefficients, unchecked((sbyte)0x81));

            mSimulator.ExpectedVoltage = mCurrentTargetVoltage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteCommandValue(CltPmbusCommand aCmd, PmBusDataValue aValue)
        {
            float lFloat;
            switch (aCmd.Command)
            {
                case kOFF_DELAY:
                    mTOffDelay = aValue.getAs_float(mReadLinearExponent());
                    break;

                case kON_DELAY:
                    mTOnDelay = aValue.getAs_float(mReadLinearExponent());
                    break;

                case kVOUT_MARGIN_HIGH:
                    lFloat = aValue.getAs_float(mReadLinearExponent());
                    mMarginHighLevel = (float)Math.Round(lFloat, 6);
                    break;

                case kVOUT_MARGIN_LOW:
                    lFloat = aValue.getAs_float(mReadLinearExponent());
                    mMarginLowLevel = (float)Math.Round(lFloat,6);
                    break;
                case kVOUT_OV_FAULT_LIMIT:
                    mVOutOVFaultLimit = aValue.getAs_float(mReadLinearExponent());
                    break;

                case kVOUT_OV_WARN_LIMIT:
                    mVOutOVWarnLimit = aValue.getAs_float(mReadLinearExponent());
                    break;

                case kVOUT_UV_FAULT_LIMIT:
                    mVOutUVFaultLimit = aValue.getAs_float(mReadLinearExponent());
                    break;

                case kVOUT_COMMAND:
                    VOUT_COMMAND = aValue.getAs_float(mReadLinearExponent());
                    break;

                case kOPERATION:
                    OPERATION = (eOperation)aValue.getAs_byte();
                    break;

                case kIOUT_OC_FAULT_LIMIT:
                    IOUT_OC_FAULT_LIMIT = aValue.getAs_float(mReadLinearExponent());
                    break;

                case kMFR_RETRY_INTERVAL:
                    mMfrRetryInterval = aValue.getAs_float(mReadLinearExponent());
                    break;

                default:
                    throw new Exception("Illegal command");
            }
        }
        //# End of data-read functions

        internal abstract partial class ServoProcess
        {
            protected RailSimulator mSimulator;
            protected double mStartTime;
            protected abstract bool Execute(double aElapsed);

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected ServoProcess(RailSimulator aSimulator, double aStartTime)
            {
                mSimulator = aSimulator;
                mStartTime = aStartTime;
            }
            public double StartTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStartTime; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Process(double aTime)
            {
                double lElapsed = aTime - this.mStartTime;
                if (lElapsed >= 0.0)
                {
                    this.Execute(lElapsed);
                    return true;
                }
                return false;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ServoProcess CreateExponentialRamp(RailSimulator aSimulator, double aStartTime, double aVStart, double aVEnd, double aDecayRate)
            {
                return new ExponentialRamp(aSimulator, aStartTime, aVStart, aVEnd, aDecayRate);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ServoProcess CreateMarginRamp(RailSimulator aSimulator, double aStartTime, double aVStart, double aVEnd, double aDelay, double aRiseTime)
            {
                return new MarginRamp(aSimulator, aStartTime, aVStart, aVEnd, aDelay, aRiseTime);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ServoProcess CreateLinearRamp(RailSimulator aSimulator, double aStartTime, double aVEnd)
            {
                return new LinearRamp(aSimulator, aStartTime, aVEnd);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ServoProcess CreateStepProcess(RailSimulator aSimulator, double aStartTime, double aVStart, double aVEnd)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ServoProcess CreateHoldProcess(RailSimulator aSimulator, double aStartTime, double aVStart, double aVEnd)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsFinished(ServoProcess aProcess)
            {
                return aProcess.mStartTime == -1.0;
            }

            protected partial class ExponentialRamp : ServoProcess
            {
                double mDecayRate;
                double mTargetReachedDelta;
                double mVEnd;
                double mVStart;

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected override bool Execute(double aElapsed)
                {
                    mSimulator.ExpectedVoltage = (mVEnd - mVStart) * (1 - Math.Exp(-mDecayRate * aElapsed)) + mVStart;
                    return true;
                }
            }

            protected partial class LinearRamp : ServoProcess
            {
                double mEndTime;
                double mVEnd;
                double mVStart;
                [MethodImpl(MethodImplOptions.NoInlining)]
                protected override bool Execute(double aElapsed)
                {
                    if (aElapsed <= mEndTime)
                        mSimulator.ExpectedVoltage = mVStart + aElapsed / mEndTime * (mVEnd - mVStart);
                    else
                    {
                        mSimulator.ExpectedVoltage = mVEnd;
                        mStartTime = -1.0;
                    }
                    return true;
                }
            }

            protected partial class MarginRamp : ServoProcess
            {
                double mMarginVoltage;
                [MethodImpl(MethodImplOptions.NoInlining)]
                protected override bool Execute(double aElapsed)
                {
                    return true;
                }
            }
        }

        public abstract class SimState
        {
            protected Pt36RailDevice mDevice;
            protected RailSimulator mSimulator;
            double mStartTime;

            protected abstract SimState Evaluate(double aTime);
            protected abstract void OnEnter(double aTime);

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected SimState(RailSimulator aSimulator, Pt36RailDevice aDevice)
            {
                mStartTime = -1.0;
                mDevice = aDevice;
                mSimulator = aSimulator;
            }

            public double StartTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStartTime; }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SimState Process(double aTime)
            {
                double lElapsed = aTime - this.mStartTime;
                if (lElapsed >= 0.0)
                    return Advance(aTime);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private SimState Advance(double aTime)
            {
                SimState lNext = this.Evaluate(aTime);
                if (lNext != null)
                {
                    lNext.Init(aTime);
                    return lNext;
                }
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual void Init(double aTime)
            {
                mStartTime = aTime;
                OnEnter(mStartTime);
            }
        }

        public class RailSimulator
        {
            List<ServoProcess> mActiveProcesses;
            SimState mCurrentState;
            double mCurrentTime;
            IDevicePage mDevicePage;
            double mExpectedVoltage;
            List<string> mFaultBN0Sources;
            bool mFirstTime;
            StateSet mStates;
            CltPmbusSystemFactory.CltPmbusSimulatedSystem mSystemSim;
            bool mOutputDisabled;
            FaultLatch mChannelFaultLatch;
            bool mNewOperation;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private RailSimulator(IDevicePage aDevicePage, CltPmbusSystemFactory.CltPmbusSimulatedSystem aSystemSim)
            {
                mExpectedVoltage = 0.0;
                mChannelFaultLatch = new FaultLatch();
                mSystemSim = aSystemSim;
                mDevicePage = aDevicePage;
                mFirstTime = true;
                mOutputDisabled = true;
                mNewOperation = true;
                mStates = StateSet.Create(this, mDevicePage.UnderlyingDevice as Pt36RailDevice);
                mCurrentState = mStates.StateOff;
                mActiveProcesses = new List<ServoProcess>();
                mFaultBN0Sources = new List<string>(8);
            }
            public bool AnyActiveServoProcesses
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mActiveProcesses.Count > 0; }
            }

            public CltPmbusSystemFactory.CltPmbusSimulatedSystem SystemSim
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mSystemSim; }
            }
            public StateSet States
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStates; }
            }

            internal bool AssertingFaultB
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mFaultBN0Sources.Count > 0; }
            }
            public double ExpectedVoltage
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mExpectedVoltage; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    if (MathTools.compareDoubleValues(value, mExpectedVoltage))
                        return;
                    mExpectedVoltage = value;
                    mDevicePage.setDerivedVoutChanged();
                }
            }
            public SimState CurrentState
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mCurrentState; }
            }

            public bool OuputDisabled {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mOutputDisabled; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { mOutputDisabled = value; }
            }

            public eChannelFaults ChannelFaults
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return default(eChannelFaults); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ClearFaultSources()
            {
                mFaultBN0Sources.Remove("Fault.OverCurrent");
                mFaultBN0Sources.Remove("Fault.OverTemperature");
                mFaultBN0Sources.Remove("Fault.UndervoltageVout");
                mFaultBN0Sources.Remove("Fault.OvervoltageVout");
                mFaultBN0Sources.Remove("Fault.OvervoltageVin");
            }

            public bool NewOperation
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mNewOperation; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ChangeState(SimState aState, double aTime)
            {
                if (mCurrentState == aState)
                    return;
                mCurrentState = aState;
                aState.Init(aTime);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetOverCurrentFault(eChannelFaults aFaults)
            {
                if (aFaults == default(eChannelFaults))
                    mFaultBN0Sources.Remove("Fault.OverCurrent");
                else
                    if (!mFaultBN0Sources.Contains("Fault.OverCurrent"))
                        mFaultBN0Sources.Add("Fault.OverCurrent");

                mChannelFaultLatch.Set(aFaults);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetOverTemperatureFault(eChannelFaults aFaults)
            {
                if (aFaults == default(eChannelFaults))
                    mFaultBN0Sources.Remove("Fault.OverTemperature");
                else
                    if (!mFaultBN0Sources.Contains("Fault.OverTemperature"))
                        mFaultBN0Sources.Add("Fault.OverTemperature");
                mChannelFaultLatch.Add(aFaults);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Process(double aTime)
            {
                mCurrentState = mCurrentState.Process(aTime);
                StatusWord lSW = mDevicePage.UnderlyingDevice.getStatusWord(mDevicePage.PageNumber);
                lSW.setBit(StatusWord.eSTATUS_WORD.OFF, mOutputDisabled ? 1 : 0);
                mDevicePage.UnderlyingDevice.setStatusWord(mDevicePage.PageNumber, lSW);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static RailSimulator Create(Pt36RailDevice aDevice, CltPmbusSystemFactory.CltPmbusSimulatedSystem aSystemSim)
            {
                return new RailSimulator(aDevice.mDevicePage, aSystemSim);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void EnqueueMarginRamp(ServoProcess aProcess)
            {
                mSystemSim.Clock.processEnqueue(ServoProcess.CreateMarginRamp(this, mSystemSim.Clock.Time, this.mExpectedVoltage, aProcess.StartTime, 15e-6, 20e-6));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Initialize()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ResetFaults()
            {
                mChannelFaultLatch.Clear();
                mFaultBN0Sources.Clear();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void RelatchFaults()
            {
                mChannelFaultLatch.Set(mChannelFaultLatch.LatchedFaults);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void RefreshStatus()
            {
            }

            class FaultLatch
            {
                eChannelFaults mLatchedFaults;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Set(eChannelFaults aFaults)
                {
                    mLatchedFaults = aFaults;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Add(eChannelFaults aFaults)
                {
                    mLatchedFaults |= aFaults;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Clear()
                {
                    mLatchedFaults = default(eChannelFaults);
                }

                public eChannelFaults LatchedFaults
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return mLatchedFaults; }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public FaultLatch()
                {
                }
            }
        }

        public partial class ActiveState : SimState
        {
            bool mJustInited;
            eOperation mLastOperation;
            float mLastVOut;

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimState Evaluate(double aTime)
            {
                return CheckOperationChange(ApplyFaultResponse(null, mDevice.VOutOVFaultResponse, aTime), aTime);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private SimState CheckOperationChange(SimState aNext, double aTime)
            {
                if (mDevice.mIgnoring_Trigger())
                    return null;
                if (mDevice.OPERATION != mLastOperation)
                {
                    mJustInited = false;
                    CltPmbusSystemFactory.CltPmbusSimulatedSystem simLocal = mSimulator.SystemSim;
#if PT36RTDELAY
                    simLocal.Clock.processEnqueue(ServoProcess.CreateMarginRamp(mSimulator,
                        simLocal.Clock.Time, mSimulator.ExpectedVoltage, mLastVOut, 15e-6, 20e-6));
#endif
                }
#if PT36RTDELAY
                mJustInited = true;
#endif
                return aNext;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private SimState ApplyFaultResponse(SimState aNoFault, IPmbusFaultResponse aResponse, double aTime)
            {
                if (aResponse == null)
                    return aNoFault;
                switch (aResponse.Response)
                {
                    case PmBusCommandSummary.VoutOrVinFaultResponse.ContinueWithoutInterruption:
                        return aNoFault;
                    case PmBusCommandSummary.VoutOrVinFaultResponse.ShutDownWithRetries:
                        return mSimulator.States.StateWaitForTOffDelay;
                    case PmBusCommandSummary.VoutOrVinFaultResponse.ShutDownWithRetriesAndHoldForCommand:
                        return mSimulator.States.StateWaitForRetry;
                    case PmBusCommandSummary.VoutOrVinFaultResponse.ShutDownTowardsFaultedOff:
                        mSimulator.States.FaultedOff.Process(aTime + aResponse.Delay);
                        return mSimulator.States.FaultedOff;
                    default:
                        throw new Exception("Illegal VOUT_OV_FAULT_RESPONSE");
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnEnter(double aTime)
            {
                mLastOperation = mDevice.OPERATION;
                mLastVOut = mDevice.VOUT_COMMAND;
            }
        }

        public partial class FaultedOffState : SimState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnEnter(double aTime)
            {
                mDevice.OPERATION = eOperation.Off_ConfiguredToDefaultState;
                mSimulator.OuputDisabled = true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimState Evaluate(double aTime)
            {
                return null;
            }
        }

        public partial class OffState : SimState
        {
            eOperation mLastOperation;
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimState Evaluate(double aTime)
            {
                if ((mDevice.OPERATION == eOperation.Off_ImmediateOff_ClearsFault || mDevice.OPERATION == eOperation.Off_ConfiguredToDefaultState) && mLastOperation == eOperation.Off_ConfiguredToDefaultState)
                    return null;

                /*
                 * No state transition if the output was turned off then in the OFF state.
                 */
                return mSimulator.States.WaitForTOnDelay;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnEnter(double aTime)
            {
                mSimulator.OuputDisabled = true;
                mDevice.OPERATION = eOperation.Off_ConfiguredToDefaultState;
                mLastOperation = eOperation.Off_ImmediateOff_ClearsFault;
            }
        }
        public class StateSet
        {
            ActiveState mStateActive;
            FaultedOffState mStateFaultedOff;
            OffState mStateOff;
            WaitForFaultBDeAssertState mStateWaitForFaultBDeAssert;
            WaitForRetryState mStateWaitForRetry;
            WaitForTOffDelayState mStateWaitForTOffDelay;
            WaitForTOnDelayState mStateWaitForTOnDelay;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private StateSet()
            { }
            internal WaitForFaultBDeAssertState StateWaitForFaultBDeAssert
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStateWaitForFaultBDeAssert; }
            }
            internal OffState StateOff
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStateOff; }
            }
            internal ActiveState StateActive
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStateActive; }
            }
            internal WaitForRetryState StateWaitForRetry
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStateWaitForRetry; }
            }
            public WaitForTOffDelayState StateWaitForTOffDelay
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStateWaitForTOffDelay; }
            }
            internal WaitForTOnDelayState WaitForTOnDelay
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStateWaitForTOnDelay; }
            }
            public SimState FaultedOff
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStateFaultedOff; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static StateSet Create(RailSimulator aSimulator, Pt36RailDevice aDevice)
            {
                StateSet lThis = new StateSet();
                lThis.mStateActive = new Pt36RailDevice.ActiveState(aSimulator, aDevice);
                lThis.mStateWaitForFaultBDeAssert = new Pt36RailDevice.WaitForFaultBDeAssertState(aSimulator, aDevice);
                lThis.mStateOff = new Pt36RailDevice.OffState(aSimulator, aDevice);
                lThis.mStateWaitForRetry = new Pt36RailDevice.WaitForRetryState(aSimulator, aDevice);
                lThis.mStateWaitForTOnDelay = new Pt36RailDevice.WaitForTOnDelayState(aSimulator, aDevice);
                lThis.mStateWaitForTOffDelay = new Pt36RailDevice.WaitForTOffDelayState(aSimulator, aDevice);
                lThis.mStateFaultedOff = new Pt36RailDevice.FaultedOffState(aSimulator, aDevice);
                return lThis;
            }
        }

        public partial class WaitForFaultBDeAssertState : SimState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimState Evaluate(double aTime)
            {
                return mSimulator.States.StateWaitForTOffDelay;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnEnter(double aTime)
            {
                mSimulator.ClearFaultSources();
#if PT36BROWNOUT
                mSimulator.SetOverTemperatureFault(default(eChannelFaults));
                mSimulator.SetOverCurrentFault(default(eChannelFaults));
#endif
            }
        }

        public partial class WaitForRetryState : SimState
        {
            double mEndTime;
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimState Evaluate(double aTime)
            {
                if (aTime >= mEndTime)
                {
                    mEndTime = -1.0;
                    return mSimulator.States.WaitForTOnDelay;
                }
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnEnter(double aTime)
            {
                mSimulator.ClearFaultSources();
                mSimulator.SetOverTemperatureFault(default(eChannelFaults));
                mSimulator.SetOverCurrentFault(default(eChannelFaults));
                mEndTime = Math.Round(aTime + mDevice.MfrRetryInterval, 9);
            }
        }
        public partial class WaitForTOffDelayState : SimState
        {
            double mEndTime;
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimState Evaluate(double aTime)
            {
                if (aTime >= mEndTime)
                {
                    mEndTime = -1.0;
                    mSimulator.States.StateOff.Process(aTime);
                    return mSimulator.States.StateOff;
                }
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnEnter(double aTime)
            {
                mDevice.OPERATION = eOperation.Off_ConfiguredToDefaultState;
                mSimulator.OuputDisabled = true;
                mEndTime = aTime + mDevice.mTOffDelay;
            }
        }
        public partial class WaitForTOnDelayState : SimState
        {
            double mEndTime;

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override SimState Evaluate(double aTime)
            {
                if (aTime >= mEndTime)
                {
                    //PT36-BROWNOUT Stage 3: Reset IC if cumulative faults are present
                    mEndTime = -1.0;
                    Pt36RailDevice lDevice = mDevice;
#if PT36BROWNOUT
                    if (lDevice.mReadCumulativeFaults())
                    {
                        mSimulator.ClearFaultSources();
                        lDevice.mWriteCumulativeFaults();
                        lDevice.mFaultsCleared = true;
                        lDevice.ClearFaults();
                        lDevice.mFaultsCleared = false;

                        //Cause VOut to drop to zero before ramp up
                        lDevice.OPERATION = eOperation.Off_ImmediateOff_ClearsFault;
                        mSimulator.States.StateOff.Init(aTime);
                        return mSimulator.States.StateOff;
                    }
#endif
                    //End

                    //reasons to be here: return from initial RESET or from StateWaitForRetry, so OPERATION must be on normal.
                    if (lDevice.OPERATION == eOperation.Off_ConfiguredToDefaultState ||
                        lDevice.OPERATION == eOperation.Off_ImmediateOff_ClearsFault)
                        //if it ISNT, then send error state machine to idle.
                        return mSimulator.States.StateOff;

                    mSimulator.OuputDisabled = false;
                    lDevice.OPERATION = eOperation.On_Normal;
                    mSimulator.ClearFaultSources();
                    mSimulator.SetOverTemperatureFault((!mSimulator.AssertingFaultB) ? default(eChannelFaults) : mSimulator.ChannelFaults);
                    mSimulator.SetOverCurrentFault((!mSimulator.AssertingFaultB) ? default(eChannelFaults) : mSimulator.ChannelFaults);
                    return mSimulator.States.StateActive.Process(aTime);
                }
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnEnter(double aTime)
            {
                mEndTime = aTime + mDevice.TON_DELAY;
            }
        }
    }
}
