using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Controls.Gauge;
using Linear.Common;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using Linear.Common.Interfaces;
using static OBDEREN.PRINOMEX.UserInterface.Controls.MultitouchForm;
using PRINOMEX.PropertyStuff;
using System.ComponentModel;
#pragma warning disable IDE1006 // Naming Styles, 

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class TestBoardMap : Picture
#pragma warning restore IDE1006 // Naming Styles
    {
        private readonly Stopwatch swDraw;
        private IApplicationController _controller;
        private System.Windows.Forms.Timer _reselectorTimer;

        #region IViewSelector

        public IViewSelector ViewSelector { get => _viewSelector; set => _viewSelector = value; }

        public float MaxZoomFactor { get => _maxZoomFactor; set => _maxZoomFactor = value; }

        public float MinZoomFactor { get => _minZoomFactor; set => _minZoomFactor = value; }

        public BoardToolbar.eActiveTool SelectedTool { get => _activeTool; set => _activeTool = value; }

        public IChannelTelemetryProvider FocusedTelemetryProvider
        {
            get
            {
                if (_providers == null || _focusedBoardItem == null) return null;
                if (_focusedBoardItem is ChipIndicator) return null;
                foreach (var p in _providers)
                {
                    if (p.PageRef == _focusedBoardItem.PageRef)
                        return p;
                }

                return null;
            }
        }

        #endregion
        public bool DemoMode { get => _demoMode; set => _demoMode = value; }
        #region IViewSelectorWatcher
        public interface IViewSelector
        {
            GUIFocusInfo FocusInfo { get; set; }
            IViewSelectorWatcher ViewSelectorWatcher { get; set; }
        }

        public interface IViewSelectorWatcher
        {
            IViewSelector ViewSelector { get; set; }
            void OnFocusChanged(GUIFocusInfo info);
        }

        public class GUIFocusInfo
        {
            public enum eAltitude
            {
                Channel = 0,
                Chip = 1,
                Group = 2,
                System = 3,
            }

            private eAltitude _altitude;
            private IPageRef _focusedPage;

            public GUIFocusInfo(eAltitude altitude, IPageRef focusedPage)
            {
                _altitude = altitude;
                _focusedPage = focusedPage;
            }

            public eAltitude Altitude => _altitude;

            public IPageRef FocusedPage => _focusedPage;

            // Focus infos are equal by altitude and page, so the view selector skips a repeated focus.
            public override bool Equals(object obj)
            {
                GUIFocusInfo other = obj as GUIFocusInfo;
                return other != null && other._altitude == _altitude && object.Equals(other._focusedPage, _focusedPage);
            }

            public override int GetHashCode()
            {
                return (int)_altitude ^ (_focusedPage == null ? 0 : _focusedPage.GetHashCode());
            }
        }

        #endregion

        #region ControlActionWatcher

        public interface IControlActionWatcher
        {
            bool SystemAllSharedFaultsEnabled { get; }
            float VoutValue { get; }
            bool SystemAllFaultsRetry { get; }
            bool SystemAnyFaultsRetry { get; }

            void SetOutputOn(bool on);
            void SetTelemetryFocus(eTelemtryFocus focus);
            void AppendTelemetryFocus(eTelemtryFocus focus);
            void SetOperation(eOperation operation);
            void SetOperationNow(eOperation operation);
            void SetSystemOperation(eOperation operation);
            void SetTOnDelay(float tonDelay);
            void SetTOffDelay(float tonDelay);
            void WriteToHardware();
            void MarkAllClean();
            void ClearSystemFaults(bool disableUserInteraction);
            void SetSystemVoutUVFaultResponse(FaultResponseChoicePicture.eFaultResponse faultResponse);
            void SystemEnableSharedFaults(bool @checked);
            void SetOutputVoltage(float referenceValue);
            void SetOutputVoltageAsync(float referenceValue);
            void ShowReadFaultLog();
            void SystemEnableFaultRetry(bool @checked);
            void ShowSequencingWaveforms();
            void ShowWhyAmIOff();
            void ShowOnOffConfig();
            void ClearFaults();
        }

        #endregion

        #region IChannelCapability

        public interface IChannelCapability
        {
            bool HasVOut { get; }
            bool HasRampControl { get; }
            bool HasIOut { get; }
            bool HasVIn { get; }
            bool HasIIn { get; }
            bool HasExternalTemp { get; }
            bool HasChipTemp { get; }
            bool HasAnyTelemetry { get; }
        }

        public class HardCodedChannelCapability : IChannelCapability
        {
            private bool _hasVOut;
            private bool _hasIOut;
            private bool _hasRampControl;
            private bool _hasVIn;
            private bool _hasIIn;
            private bool _hasExternalTemp;
            private bool _hasChipTemp;

            public HardCodedChannelCapability(bool hasVOut, bool hasIOut, bool hasVIn, bool hasIIn,
                bool hasExternalTemp, bool hasChipTemp, bool hasRampControl)
            {
                _hasVOut = hasVOut;
                _hasIOut = hasIOut;
                _hasVIn = hasVIn;
                _hasIIn = hasIIn;
                _hasExternalTemp = hasExternalTemp;
                _hasChipTemp = hasChipTemp;
                _hasRampControl = hasRampControl;
            }
            public bool HasRampControl => _hasRampControl;

            public bool HasVOut => _hasVOut;

            public bool HasIOut => _hasIOut;

            public bool HasVIn => _hasVIn;

            public bool HasIIn => _hasIIn;

            public bool HasExternalTemp => _hasExternalTemp;

            public bool HasChipTemp => _hasChipTemp;

            public bool HasAnyTelemetry => HasChipTemp || HasExternalTemp || HasIIn || HasIOut || HasVIn || HasVOut;
        }

        #endregion

        [Flags]
        public enum eTelemtryFocus
        {
            Vout = 0,
            Iout = 1,
            TempInternal = 2,
            TempExternal = 3,
            Vin = 4,
            All = Vout | Iout | TempInternal | TempExternal | Vin,
        }

        #region IChannelTelemetryProvider

        public interface IChannelTelemetryProvider
        {
            float VOut { get; }
            float IOut { get; }
            float VIn { get; }
            float IIn { get; }
            float ExternalTemp { get; }
            float ChipTemp { get; }

            List<string> FaultList { get; }
            List<string> WarnList { get; }
            IChannelCapability Capability { get; }
            IPageRef PageRef { get; }
            bool HasFaultsOrWarnings { get; }
            bool HasWarnings { get; }
            bool HasFaults { get; }
            bool HasFaultLog { get; }
            bool IsOutputOn { get; }
            AllLimits AllLimits { get; }
            bool Control0Enabled { get; }
            bool Control1Enabled { get; }
            bool IsDrivingAlert { get; }
            bool Found { get; }
            eOperation OperationValue { get; }
            IChip GetChip { get; }
            bool Offline { get; }
            Picture CreateDashboardPicture();
        }

        public class DummyTelemProvider : IChannelTelemetryProvider
        {
            private IChannelCapability _capability;
            private float _vOut;
            private float _iOut;
            private float _vIn;
            private float _iIn;
            private float _externalTemp;
            private float _chipTemp;
            private Random _random;
            private IPageRef _pageRef;

            public DummyTelemProvider(IChannelCapability capability, float vOut, float iOut, float vIn, float iIn,
                float externalTemp, float chipTemp, IPageRef pageRef)
            {
                _random = new Random();
                _capability = capability;
                _vOut = vOut;
                _iOut = iOut;
                _vIn = vIn;
                _iIn = iIn;
                _externalTemp = externalTemp;
                _chipTemp = chipTemp;
                _pageRef = pageRef;

            }

            public float VOut => randomize(_vOut);

            public float IOut => randomize(_iOut);

            public float VIn => randomize(_vIn);

            public float IIn => randomize(_iIn);

            public float ExternalTemp => randomize(_externalTemp);

            public float ChipTemp => randomize(_chipTemp);

            public List<string> FaultList => new List<string>();

            public List<string> WarnList => new List<string>();

            public bool HasFaultsOrWarnings => HasFaults || HasWarnings;

            public bool HasWarnings => WarnList.Count > 0;

            public bool HasFaults => FaultList.Count > 0;

            public bool HasFaultLog => throw new NotImplementedException();

            public bool IsOutputOn => throw new NotImplementedException();

            public AllLimits AllLimits => throw new NotImplementedException();

            public bool Control0Enabled => throw new NotImplementedException();

            public bool Control1Enabled => throw new NotImplementedException();

            public bool IsDrivingAlert => throw new NotImplementedException();

            public bool Found => throw new NotImplementedException();

            public eOperation OperationValue => throw new NotImplementedException();

            public IChip GetChip => throw new NotImplementedException();

            public bool Offline => throw new NotImplementedException();

            public IChannelCapability Capability => _capability;

            public IPageRef PageRef => _pageRef;

            public Picture CreateDashboardPicture()
            {
                throw new NotImplementedException();
            }
            private float randomize(float value, float rangePercent)
            {
                var halfScale = 2 * rangePercent * value;
                return (float)(value + ((_random.NextDouble() * halfScale) - halfScale / 2.0));
            }

            private float randomize(float value)
            {
                return randomize(value, 0.01f);
            }
        }

        #endregion

        private IViewSelector _viewSelector;
        private OBDEREN.PRINOMEX.Domain.IProjectHierarchy _projectHierarchy;

        private bool _needRebuildFromHierarchy;
        private bool _rebuilding;

        private List<ChannelSelectorIndicator> _channelSelectorIndicators;

        private List<IChannelTelemetryProvider> _providers;

        private bool _ready;

        private Stopwatch _updateRateTimer;
        private int _updateCount;
        private Stopwatch swUpdateTime;
        private bool _displayUpdating;
        private int _bailCount;

        public class KeyframeAnimator
        {
            public enum eInterpMethod
            {
                Linear,
                Spline,
            }

            private FMatrix _fStart;
            private FMatrix _fEnd;
            private float _duration;
            private bool _running;
            private Stopwatch _stopwatch;

            private SplineInterpolator _transXInterpolator;
            private SplineInterpolator _transYInterpolator;
            private SplineInterpolator _rotationInterpolator;
            private SplineInterpolator _scaleInterpolator;
            private eInterpMethod _interpMethod;

            public bool Done => !Running;

            public FMatrix FStart { get => _fStart; set => _fStart = value; }

            public FMatrix FEnd { get => _fEnd; set => _fEnd = value; }

            public float PercentDone
            {
                get
                {
                    var percentDone = 1.0f * _stopwatch.ElapsedMilliseconds / Duration;
                    percentDone = Math.Max(0.0f, percentDone);
                    percentDone = Math.Min(1.0f, percentDone);
                    return percentDone;
                }
            }

            public float Duration { get => _duration; set => _duration = value; }

            public bool Running => _running;

            public eInterpMethod InterpMethod { get => _interpMethod; set => _interpMethod = value; }

            public void Start(FMatrix start, FMatrix end)
            {
                _fStart = start;
                _fEnd = end;
                _stopwatch.Reset();
                _stopwatch.Start();

                if (_interpMethod == eInterpMethod.Spline)
                    computeSplines();
                _running = true;
            }

            public Transformation GetCurrentTransformation(Vector referencePoint)
            {
                var percentDone = PercentDone;

                if (percentDone >= 1.0f)
                    _running = false;
                var transformation = getTransformation(percentDone, referencePoint);
                return transformation;
            }

            protected Transformation getTransformation(float percentDone, Vector referencePoint)
            {
                var transformation = new Transformation(FMatrix.Identity, referencePoint);

                FMatrix matrix = FMatrix.Identity;

                float percentThere = percentDone;

                if (_interpMethod == eInterpMethod.Linear)
                {
                    transformation.Translation = interp(_fStart.Translation, _fEnd.Translation, percentThere);
                    transformation.Rotation = (float)interp(_fStart.RotationAngle, _fEnd.RotationAngle, percentThere);
                    var scale = (float)interp(_fStart.M11, _fEnd.M11, percentThere);
                    transformation.Scaling = new Scaling(scale);
                }
                else if (_interpMethod == eInterpMethod.Spline)
                {
                    transformation.Translation = new Vector((float)_transXInterpolator.GetValue(percentThere), (float)_transYInterpolator.GetValue(percentThere));
                    transformation.Rotation = (float)_rotationInterpolator.GetValue(percentThere);
                    var scale = (float)_scaleInterpolator.GetValue(percentThere);
                    transformation.Scaling = new Scaling(scale);
                }
                else { throw new NotImplementedException(); }

                return transformation;
            }

            private void computeSplines()
            {
                _transXInterpolator = createInterpolator(_fStart.Translation.X, _fEnd.Translation.X);
                _transYInterpolator = createInterpolator(_fStart.Translation.Y, _fEnd.Translation.Y);
                _rotationInterpolator = createInterpolator((float)_fStart.RotationAngle, (float)_fEnd.RotationAngle);
                _scaleInterpolator = createInterpolator(_fStart.M11, _fEnd.M11);
            }

            private SplineInterpolator createInterpolator(float start, float end)
            {
                var spline = new Dictionary<double, double> { { 0, start }, { 1, end } };
                return new SplineInterpolator(spline);
            }

            private Vector interp(Vector vStart, Vector vEnd, float percentThere)
            {
                if (_interpMethod == eInterpMethod.Linear)
                {
                    return vStart * (1.0f - percentThere) + vEnd * percentThere;

                }
                else if (_interpMethod == eInterpMethod.Spline)
                {
                    var value = new Vector
                    {
                        X = (float)interp((double)vStart.X, (double)vEnd.X, percentThere),
                        Y = (float)interp((double)vStart.Y, (double)vEnd.Y, percentThere)
                    };
                    return value;
                }

                throw new NotImplementedException();
            }

            private double interp(double vStart, double vEnd, float percentThere)
            {
                if (_interpMethod == eInterpMethod.Linear)
                {
                    return vStart * (1.0f - percentThere) + vEnd * percentThere;

                }
                else if (_interpMethod == eInterpMethod.Spline)
                {
                    var spline = new Dictionary<double, double>() { { 0, vStart }, { 1, vEnd } };
                    var interpolator = new SplineInterpolator(spline);
                    return interpolator.GetValue(percentThere);
                }

                throw new NotImplementedException();
            }

            public KeyframeAnimator()
            {
                _stopwatch = new Stopwatch();
                _interpMethod = eInterpMethod.Spline;
            }
        }

        private KeyframeAnimator _keyframeAnimator;

        private SelectablePicture _focusedBoardItem;
        private SelectablePicture _zoomedBoardItem;

        private bool _enableTelemUpdates;
        private bool _useFastRendering;

        private bool _panning;
        private Vector _firstMousePoint;
        private Vector _firstTranslation;
        private Vector _panStart;
        private List<Element> _downAffectedElements;
        private Stopwatch sw;
        private float _maxZoomFactor;
        private BoardToolbar.eActiveTool _activeTool;
        private float _minZoomFactor;
        private bool _panned;
        private bool _decodingGestures;
        private double PAN_THRESHOLD;
        private bool _deferredUpdateViewSelector;
        private System.Windows.Forms.Timer telemetryReenableTimer;
        private bool isPausedNow;
        private bool _demoMode;
        private bool _selectorOriginatedChange;
        private bool _iOriginatedViewChange;
        private bool _anyWatcherSet;
        private List<IControlActionWatcher> _watchers;
        private bool _needUpdateControlActionWatchers;
        private Dictionary<int, TouchInfo> _touchRecordings;
        private List<Path> _touchPaths;
        private List<ChipIndicatorBase> _chipIndicators;

        private Prodige.Drawing.Rectangle rectangle1;
        private ChannelSelectorIndicator channelSelectorIndicator1;
        private ChannelSelectorIndicator channelSelectorIndicator2;
        private ChannelSelectorIndicator channelSelectorIndicator3;
        private ChannelSelectorIndicator channelSelectorIndicator4;
        private ChannelSelectorIndicator channelSelectorIndicator5;
        private ChannelSelectorIndicator channelSelectorIndicator6;
        private ChannelSelectorIndicator channelSelectorIndicator7;
        private ChannelSelectorIndicator channelSelectorIndicator8;
        private ChannelSelectorIndicator channelSelectorIndicator9;
        private ChannelSelectorIndicator channelSelectorIndicator10;
        private ChannelSelectorIndicator channelSelectorIndicator11;
        private ChannelSelectorIndicator channelSelectorIndicator12;
        private ChannelSelectorIndicator channelSelectorIndicator13;
        private ChannelSelectorIndicator channelSelectorIndicator14;
        private ChipIndicator chipIndicatorU1;
        private ChipIndicator chipIndicatorU2;
        private ChipIndicator chipIndicatorU0;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.Rectangle rectangle3;

        public TestBoardMap()
        {
            swDraw = new Stopwatch();
            _reselectorTimer = new System.Windows.Forms.Timer();
            _channelSelectorIndicators = new List<ChannelSelectorIndicator>();
            swUpdateTime = new Stopwatch();
            _keyframeAnimator = new KeyframeAnimator();
            _enableTelemUpdates = true;
            _downAffectedElements = new List<Element>();
            sw = new Stopwatch();
            _maxZoomFactor = 20.0f;
            _minZoomFactor = 0.1f;
            _decodingGestures = true;
            PAN_THRESHOLD = 15.0;
            _touchRecordings = new Dictionary<int, TouchInfo>();
            _touchPaths = new List<Path>();
            _chipIndicators = new List<ChipIndicatorBase>();
            // This call is required by the designer.
            InitializeComponent();

            TransformationReference = TransformationReference.Center;
            // Add any initialization after the InitializeComponent() call.
            _reselectorTimer.Interval = 800;
            _reselectorTimer.Enabled = false;
            _reselectorTimer.Tick += _reselectorTimer_Tick;
            Display.Updating += Display_Updating;

            Display.AnimationInterval = 30;
            sw.Reset();
            sw.Start();

            _needRebuildFromHierarchy = true;
        }
        private void _reselectorTimer_Tick(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            if (!Visible || (AppPreferences.Instance.StartupComplete && ObjectFactory.GetInstance<IApplicationController>().Animating))
                return;
            if (GetCanvas() != null)
            {
                _reselectorTimer.Enabled = false;
                GetCanvas().Focus();
            }
        }

        public void UpdateFromViewSelector()
        {
            if (_iOriginatedViewChange)
            {
                _iOriginatedViewChange = false;
                return;
            }

            if (GetCanvas() == null)
                return;
            _selectorOriginatedChange = true;
            try
            {
                if (_viewSelector != null)
                {
                    if (_viewSelector.FocusInfo.Altitude == GUIFocusInfo.eAltitude.System)
                    {
                        fitViewToSystem();
                    }
                    else if (_viewSelector.FocusInfo.Altitude == GUIFocusInfo.eAltitude.Chip)
                    {
                        if (_viewSelector.FocusInfo.FocusedPage != null)
                            zoomToChip(_viewSelector.FocusInfo.FocusedPage.ChipId);
                    }
                    else
                    {
                        if (_viewSelector.FocusInfo.FocusedPage != null)
                            zoomToPage(_viewSelector.FocusInfo.FocusedPage);
                    }
                }
                updatGUI();
            }
            finally
            {
                _selectorOriginatedChange = false;
            }


        }
        private void updateViewSelector()
        {
            if (DesignMode)
                return;

            if (_viewSelector != null)
            {
                _iOriginatedViewChange = true;

                var altitude = GUIFocusInfo.eAltitude.System;

                if (_zoomedBoardItem != null)
                {
                    altitude = (_zoomedBoardItem is ChannelSelectorIndicator) ?
                                    GUIFocusInfo.eAltitude.Channel : GUIFocusInfo.eAltitude.Chip;
                }

                if (_focusedBoardItem != null)
                {
                    _viewSelector.FocusInfo = new GUIFocusInfo(altitude, _focusedBoardItem.PageRef);
                }
                else
                {
                    _viewSelector.FocusInfo = new GUIFocusInfo(GUIFocusInfo.eAltitude.System, null);
                }

                _reselectorTimer.Stop();
                _reselectorTimer.Start();
                _reselectorTimer.Enabled = true;
            }
        }

        public void RebuildFromHierarchy(IProjectHierarchy projectHierarchy)
        {
            _projectHierarchy = projectHierarchy;
            _needRebuildFromHierarchy = true;
        }

        private void Display_Updating(object sender, EventArgs eventArgs)
        {
            if (DesignMode)
                return;
            if (_rebuilding)
                return;
            if (_displayUpdating)
            {
                _bailCount++;
                return;
            }

            if (_bailCount > 0)
            {
                var interval = Display.AnimationInterval;
                if (Display.AnimationInterval < 1000)
                    interval = (int)(interval * (_bailCount + 1) * 1.5f);
                Display.AnimationInterval = Math.Min(2000, interval);
            }
            else
            {
                double interval = _useFastRendering ? 20.0 : 1000.0 / AppPreferences.Instance.AvgPollRate;
                interval = Math.Max(interval, 50.0);
                interval = Math.Min(interval, 1000.0);
                Display.AnimationInterval = (int)interval;
            }
            _bailCount = 0;

            var controller = ObjectFactory.GetInstance<IApplicationController>();
            if (controller == null || GetCanvas() == null)
            {
                _displayUpdating = false;
                return;
            }

            swUpdateTime.Reset();
            swUpdateTime.Start();

            if (!controller.SystemOnline)
            {
                var offlineText = "System is Offline";
                if (rectangle3.Text != offlineText)
                    rectangle3.Text = offlineText;
                rectangle3.Visible = true;
            }

            _displayUpdating = true;
            if (Display.AnimationInterval > 30)
                Display.AnimationInterval -= 10;

            if (_needRebuildFromHierarchy && controller.DemoMode && controller.GUIIdle && _projectHierarchy != null && AppPreferences.Instance.StartupComplete)
            {
                Application.UseWaitCursor = true;
                try
                {
                    rebuildFromHierarchy();
                    _needUpdateControlActionWatchers = true;
                }
                finally
                {
                    Application.UseWaitCursor = false;
                }
            }

            if (_needUpdateControlActionWatchers && ObjectFactory.GetInstance<IApplicationController>().DemoMode)
                updateControlActionWatchers();

            if (!_keyframeAnimator.Running || _keyframeAnimator.Done)
            {
                if (!_panning && slowRenderingIsOkNow)
                    useFastRendering(false);
                _displayUpdating = false;
                return;
            }

            var transformation = _keyframeAnimator.GetCurrentTransformation(TransformationReferencePoint);
            if (!Transformation.Equals(transformation))
                Transformation = transformation;

            _displayUpdating = false;
        }

        private void rebuildFromHierarchy()
        {
            var sw = new Stopwatch();

            try
            {
                if (_rebuilding)
                    return;
                _rebuilding = true;
                sw.Start();

                _enableTelemUpdates = false;
                ObjectFactory.GetInstance<IApplicationController>().Animating = true;

                _controller = ObjectFactory.GetInstance<IApplicationController>();

                using (_controller.DisableAnimationForBlock)
                {
                    pauseTelemetryUpdates();

                    Elements.Clear();

                    _needRebuildFromHierarchy = false;

                    Elements.Clear();


                    rectangle3.Text = ObjectFactory.GetInstance<IApplicationController>().SystemOnline ? "Reading...please wait" : "System is Offline";
                    rectangle3.Fill = new SolidFill(Color.FromArgb(19, 19, 19));
                    Elements.Add(rectangle3);
                    rectangle3.Visible = true;
                    AnimationUpdate();

                    foreach (var csi in _channelSelectorIndicators)
                    {
                        csi.Dispose();
                    }
                    _channelSelectorIndicators.Clear();
                    foreach (var ci in _chipIndicators)
                    {
                        ci.Dispose();
                    }
                    _chipIndicators.Clear();

                    var isDC1951A = false;
                    if (_controller.DetectedDemoBoard != null &&
                        _controller.DetectedDemoBoard.DCNumber.StartsWith("DC1951", StringComparison.CurrentCulture))
                        isDC1951A = true;

                    if (isDC1951A)
                    {
                        isDC1951A = _projectHierarchy.NumUserVisibleChips == 3 ? true : false;
                    }

                    //
                    // Throw out the specialize 'neuron' ui
                    //
                    isDC1951A = false;

                    if (isDC1951A)
                    {
                        var fill = new ImageFill();
                        fill.BoundsType = ImageBoundsType.Fit;
                        fill.ImageData = "ImageData2";
                        fill.Opacity = 0.483f;
                        _channelSelectorIndicators.Add(channelSelectorIndicator1);
                        _channelSelectorIndicators.Add(channelSelectorIndicator2);
                        _channelSelectorIndicators.Add(channelSelectorIndicator3);
                        _channelSelectorIndicators.Add(channelSelectorIndicator4);
                        _channelSelectorIndicators.Add(channelSelectorIndicator5);
                        _channelSelectorIndicators.Add(channelSelectorIndicator6);
                        _channelSelectorIndicators.Add(channelSelectorIndicator7);
                        _channelSelectorIndicators.Add(channelSelectorIndicator8);
                        _channelSelectorIndicators.Add(channelSelectorIndicator9);
                        _channelSelectorIndicators.Add(channelSelectorIndicator10);
                        _channelSelectorIndicators.Add(channelSelectorIndicator11);
                        _channelSelectorIndicators.Add(channelSelectorIndicator12);
                        _channelSelectorIndicators.Add(channelSelectorIndicator13);
                        _channelSelectorIndicators.Add(channelSelectorIndicator14);


                        rectangle1.Fill = fill;

                        var i = 0;
                        foreach (var chip in _projectHierarchy.AllUserVisibleChips)
                        {
                            foreach (var channel in chip.DevicePages)
                            {
                                _channelSelectorIndicators[i].ChannelName = channel.Name;
                                i++;
                            }
                        }

                        //
                        // Hardcode X = 3 chip range indicators for dc1951a
                        //
                        _chipIndicators.Add(chipIndicatorU0);
                        _chipIndicators.Add(chipIndicatorU1);
                        _chipIndicators.Add(chipIndicatorU2);

                    }

                    //
                    // Create the Channel/Chip indicators in a linear rgith arranbgcemnt
                    //
                    else
                    {
                        float channelWidth = channelSelectorIndicator1.Bounds.Width;
                        float channelHeight = channelSelectorIndicator1.Bounds.Height;
                        float ycush = channelHeight * 0.20f;
                        float xcush = channelWidth * 0.20f;
                        int channelCount = 0; // Must be int.  Use for relative positioning of the next channelselectorindicator on the x axis.<<
                        int chipCount = 0;
                        int channelsInCurrentRow = 0;
                        int currentIcRowIndex = 0;
                        Vector maxBounds = new Vector(0, 0);
                        List<IChip> simpleChips = new List<IChip>(_projectHierarchy.AllUserVisibleSimpleModeChips);

                        //
                        //  Create the neede Indicator UI componesnt based (hierarchy) object
                        //
                        foreach (var chip in _projectHierarchy.AllUserVisibleChips)
                        {
                            ChipIndicatorBase chipIndicator = new ChipIndicator();
                            //
                            // Create a non-conventional IC based UI pattern
                            //
                            if (!chip.GetChipInfo.IsStandardPmbusDevice)
                                chipIndicator = new ChipIndicatorNonPsm();

                            //
                            // Check if there is enough space in current row
                            //
                            chipCount++;
                            channelsInCurrentRow += chip.DevicePages.Length;
                            if ((chipCount > AppPreferences.Instance.SimpleModeMaxICsPerRow) || (channelsInCurrentRow > AppPreferences.Instance.SimpleModeMaxChannelsPerRow))
                            {
                                // Move
                                currentIcRowIndex++;
                                chipCount = 1;
                                channelsInCurrentRow = chip.DevicePages.Length;
                                channelCount = 0; // Start back in left corner of the previous ichip indicator.<
                            }
                            float chipY = ycush + (ycush + channelHeight) * currentIcRowIndex;

                            chipIndicator.Location = new Vector(xcush + channelCount * (channelWidth + xcush), chipY);
                            chipIndicator.Size = new FSize(channelHeight, channelWidth);

                            _chipIndicators.Add(chipIndicator);
                            channelCount++;
                            foreach (var channel in chip.DevicePages)
                            {
                                var csi = new ChannelSelectorIndicator();
                                csi.UseFastRendering = true;
                                csi.Location = new Vector(xcush + channelCount * (channelWidth + xcush), chipY);

                                var channelBounds = csi.Location + new Vector(channelWidth, channelHeight);
                                maxBounds = new Vector(Math.Max(channelBounds.X, maxBounds.X), Math.Max(channelBounds.Y, maxBounds.Y));

                                csi.ChannelName = channel.Name; // This will drawing the text for channel name

                                _channelSelectorIndicators.Add(csi);
                                channelCount++;
                            }

                        }


                        rectangle1.Width = maxBounds.X + xcush;
                        rectangle1.Height = maxBounds.Y + ycush;
                        rectangle1.Fill = new SolidFill(Color.FromArgb(30, 30, 30));
                    }

                    // ...always...Update chip logern with Chip U# and specific chip part number
                    var j = 0;
                    foreach (var chip in _projectHierarchy.AllUserVisibleChips)
                    {
                        _chipIndicators[j].ChipUNumName = chip.NameWithoutAddress;
                        _chipIndicators[j].PartNumber = (chip.MfrAndRev.MfrType.ToString()).ToUpper();
                        _chipIndicators[j].HasRunPins = chip.GetChipInfo.Is388x;
                        j++;
                    }

                    //
                    // Add the background, main chip indicator, and main channel indicator selector to the Elements container
                    //
                    Elements.Add(rectangle1);
                    foreach (var csi in _channelSelectorIndicators)
                    {
                        Elements.Add(csi);
                    }
                    foreach (var ci in _chipIndicators)
                    {
                        Elements.Add(ci);
                    }

                    _ready = false;
                }
                pauseTelemetryUpdates();
            }
            finally
            {
                ObjectFactory.GetInstance<IApplicationController>().Animating = false;
                _rebuilding = false;
            }

            fitViewToSystem();
            Trace.WriteLine($"rebuildFromHierarchy wall time {sw.ElapsedMilliseconds} ms");
        }

        public void UpdateTelemetry(List<IChannelTelemetryProvider> providers)
        {
            if (_updateRateTimer == null)
            {
                _updateRateTimer = new Stopwatch();
            }
            _updateRateTimer.Reset();
            _updateRateTimer.Start();

            _providers = providers;

            if (!_enableTelemUpdates || isPausedNow)
                return;

            var csiArray = channelSelectorIndicators;
            var chipArray = allChipIndicators;

            if (ObjectFactory.GetInstance<IApplicationController>().SystemOnline)
            {
                rectangle3.Visible = true;
                rectangle3.Text = "System is Offline";
            }

            var j = 0;
            var chipUpdateIndex = 0;
            var lastChipId = Guid.Empty;
            foreach (var p in providers)
            {

                if (csiArray.Length > j)
                {
                    var csi = csiArray[j];
                    csi.TransformationReference = TransformationReference.LeftTop;
                    csi.SetCapability(p.Capability);
                    csi.UpdateData(p);

                    if (lastChipId != p.PageRef.ChipId)
                    {
                        if (chipArray.Length > chipUpdateIndex)
                        {
                            var chip = chipArray[chipUpdateIndex];
                            chip.UpdateData(p);
                        }
                        chipUpdateIndex++;
                        lastChipId = p.PageRef.ChipId;
                    }


                }
                j++;
            }

            if (!_anyWatcherSet && _watchers != null)
            {
                //
                // update watchers too
                //
                j = 0;
                var chipArraywatch = allChipIndicators;
                lastChipId = Guid.Empty;
                chipUpdateIndex = 0;

                foreach (var watcher in _watchers)
                {
                    if (csiArray.Length > j)
                    {
                        var csi = csiArray[j];
                        csi.SetControlActionWatcher(watcher);
                        if (csi.PageRef != null)
                        {
                            if (csi.PageRef.ChipId != lastChipId)
                            {
                                if (chipArraywatch.Length > chipUpdateIndex)
                                {
                                    var chip = chipArraywatch[chipUpdateIndex];
                                    chip.SetControlActionWatcher(watcher);
                                }
                                chipUpdateIndex++;
                                lastChipId = csi.PageRef.ChipId;
                                _anyWatcherSet = true;
                            }
                        }
                    }
                    j++;
                }
            }
            _ready = true;
            rectangle3.Visible = !_ready;

            System.Diagnostics.Trace.Write($"UpdateTelemetry took {_updateRateTimer.ElapsedMilliseconds} ms");
        }

        protected bool allSelected
        {
            get
            {
                var allSelected = true;
                foreach (var s in channelSelectorIndicators)
                {
                    if (!s.Selected)
                    {
                        allSelected = false;
                        break;
                    }
                }

                return allSelected;
            }
        }
        protected IEnumerable<IControlActionWatcher> selectedWatchers
        {
            get
            {
                var i = 0;
                foreach (var selector in channelSelectorIndicators)
                {
                    if (selector.Selected)
                        yield return _watchers[i];
                    i++;
                }
            }
        }

        protected bool slowRenderingIsOkNow => true;
        private ChipIndicatorBase[] allChipIndicators => (_chipIndicators.ToArray());
        private ChannelSelectorIndicator[] channelSelectorIndicators => _channelSelectorIndicators.ToArray();

        public override void OnDoubleClick(InputEventArgs args)
        {
            base.OnDoubleClick(args);
        }
        public override void OnClick(InputEventArgs args)
        {
            base.OnClick(args);
            _panning = false;
            ReleaseMouseCapture();

            if (!_panned)
            {
                args.Handled = handleClick(args.AffectedElements);
            }
            updatGUI();
        }

        #region Fast Rendering
        private void useFastRendering(bool useFastRendering)
        {
            if (useFastRendering != _useFastRendering)
            {
                if (useFastRendering)
                {
                    ObjectFactory.GetInstance<IApplicationController>().Animating = true;
                    RenderAppearance = new RenderAppearance(CompositingQuality.HighSpeed);
                    pauseTelemetryUpdates();
                    Display.AnimationInterval = 20;
                    _enableTelemUpdates = false;
                }
                else
                {
                    RenderAppearance = null;
                    _enableTelemUpdates = true;
                    Display.AnimationInterval = 50;
                }

                foreach (var element in Elements)
                {
                    if (element is IFastRender)
                    {
                        (element as IFastRender).UseFastRendering = useFastRendering;
                    }
                }
            }

            _useFastRendering = useFastRendering;
        }
        #endregion
        #region Zoom

        private void zoomAbout(float zoomFactor, Vector pageZoomPoint)
        {
            zoomAbout(zoomFactor, pageZoomPoint, true);
        }

        private void zoomAbout(float zoomFactor, Vector pageZoomPoint, bool animate)
        {
            pauseTelemetryUpdates();

            var currentScale = zoomFactor * this.Scaling.X;

            if (currentScale > _maxZoomFactor)
                zoomFactor = (_maxZoomFactor / this.Scaling.X);

            if (currentScale < _minZoomFactor)
                zoomFactor = (_minZoomFactor / this.Scaling.X);

            debugPrint(string.Format("zoomAbout point {0} factor {1}", pageZoomPoint, zoomFactor));

            var matrix = this.Transformation.GetMatrix(this.TransformationReferencePoint);
            var newMatrix = matrix;
            var tr = pageZoomPoint;
            newMatrix = newMatrix.Translate(-tr);
            newMatrix = newMatrix.Scale(new Scaling(zoomFactor));
            newMatrix = newMatrix.Translate(tr);

            if (animate)
                animateToNewTransformation(matrix, newMatrix);
            else
                this.Transformation = new Transformation(newMatrix, this.TransformationReferencePoint);
        }

        private void debugPrint(string format)
        {
#if DEBUG
            Console.WriteLine(format);
#endif
        }

        private void zoomAbout(float paddingFracOfElement, Element element)
        {
            var eqA = element.DeviceBounds;

            var equivRec = this.RectangleDeviceToElement(eqA);

            zoomCanvasTo(equivRec, paddingFracOfElement);
        }

        private void animateToNewTransformation(FMatrix oldMatrix, FMatrix newMatrix)
        {
            useFastRendering(true);
            _keyframeAnimator.Duration = 500f;
            _keyframeAnimator.InterpMethod = KeyframeAnimator.eInterpMethod.Spline;
            _keyframeAnimator.Start(oldMatrix, newMatrix);
        }
        #endregion
        public override void OnMouseWheel(ElementMouseEventArgs args)
        {
            base.OnMouseWheel(args);
            if ((ModifierKeys & Keys.Shift) != 0)
            {
                var newTranslation = Translation + new Vector((float)(args.Delta / 10.0), 0.0f);
                setNewTranslation(newTranslation);
            }
            else if ((ModifierKeys & Keys.Control) != 0)
            {
                var newTranslation = Translation + new Vector(0.0f, (float)(args.Delta / 10.0));
                setNewTranslation(newTranslation);
            }
            else
            {
                var scaleFactor = 1.0f + args.Delta / 120.0f * 0.2f;

                var ptCenter = this.PointDeviceToPage(args.DevicePoint);
                zoomAbout(scaleFactor, ptCenter, false);
            }
        }

        public override void OnMouseDown(ElementMouseEventArgs args)
        {
            base.OnMouseDown(args);
            _downAffectedElements.Clear();
            foreach (var element in args.AffectedElements)
                _downAffectedElements.Add(element);

            _panning = true;
            _panStart = args.DevicePoint;
            _firstMousePoint = args.DevicePoint;
            _firstTranslation = Translation;
        }

        public override void OnMouseMove(ElementMouseEventArgs args)
        {
            if (DesignMode)
                return;
            var panLoc = this.PointDeviceToElement(args.DevicePoint);
            var elapsed = sw.ElapsedMilliseconds;
            sw.Reset();
            sw.Start();
            base.OnMouseMove(args);
            if (_panning)
            {
                if (distance(args.DevicePoint, _firstMousePoint) > PAN_THRESHOLD && _decodingGestures)
                {
                    CaptureMouse();
                    _panned = true;
                }
                if (_panned)
                {
                    var newTranslation = _firstTranslation + (args.DevicePoint - _firstMousePoint);
                    debugPrint(string.Format("OnMouseMove newTranslation {0}", Translation, newTranslation));
                    setNewTranslation(newTranslation);
                    pauseTelemetryUpdates();
                    useFastRendering(true);
                }
            }
            else
            {
                _panned = false;
            }

        }

        public override void OnMouseUp(ElementMouseEventArgs args)
        {
            base.OnMouseUp(args);
            if (DesignMode)
                return;
            _panning = false;
            ReleaseMouseCapture();
            if (_panned)
            {
                //
                // Was a pan, reset slow rendering
                //
                _panned = false;
                if (distance(args.DevicePoint, _panStart) < PAN_THRESHOLD)
                {
                    args.Handled = handleClick((IEnumerable<Element>)_downAffectedElements);

                }
            }
            else if (rectangle3.Visible && (_downAffectedElements.Contains(rectangle3)))
            {
                //
                // Not a pan, so handle mouseup on background rect
                //
                fitViewToSystem();
            }
            updatGUI();
        }
        #region ScaleAround
        public void ScaleAround(Point ptCenter, float scaleFactor)
        {
            var lpActual = this.PointDeviceToPage(ptCenter);
            zoomAbout(scaleFactor, lpActual, false);
        }
        #endregion
        #region Pan
        public void Pan(Point ptStart, Point ptEnd)
        {
            pauseTelemetryUpdates();
            useFastRendering(true);
            var startElement = this.PointDeviceToPage(ptStart);
            var endElement = this.PointDeviceToPage(ptEnd);
            var diff = endElement - startElement;

            var translation = this.Translation;
            var newTranslation = translation + diff;

            debugPrint(string.Format("startElement {0} endElement {1}", startElement, endElement));

            debugPrint(string.Format("original translation {0}", translation));

            debugPrint(string.Format("diff {0} new translation {1}", diff, newTranslation));

            setNewTranslation(newTranslation);
        }
        #endregion
        #region FitViewToSystem
        public void FitViewToSystem()
        {
            fitViewToSystem();
        }
        #endregion
        #region Fit To View
        private void fitViewToSystem()
        {
            var rectSystem = this.RectangleDeviceToElement(rectangle1.DeviceBounds);
            if (!float.IsNaN(rectSystem.Width))
            {
                zoomCanvasTo(rectSystem, 0.02f);
                _focusedBoardItem = null;
                updatGUI();
            }
        }

        private void zoomCanvasTo(FRectangle rectSystem, float f1)
        {
            zoomCanvasTo(rectSystem, f1, true);
        }
        private void zoomCanvasTo(FRectangle rectSystem, float f1, bool animate)
        {
            pauseTelemetryUpdates();
            if (!animate)
            {
                this.GetCanvas().ZoomTo(rectSystem, f1);
                return;
            }

            var fStart = (FMatrix)this.Transformation.GetMatrix(this.TransformationReferencePoint).GetMatrix();
            this.GetCanvas().ZoomTo(rectSystem, f1);
            var fEnd = (FMatrix)this.Transformation.GetMatrix(this.TransformationReferencePoint).GetMatrix();
            this.Transformation = new Transformation(fStart, this.TransformationReferencePoint);
            animateToNewTransformation(fStart, fEnd);
        }
        #endregion
        #region
        private void setNewTranslation(Vector newTranslation)
        {
            pauseTelemetryUpdates();
            useFastRendering(true);

            var transBounds = this.TransformedBounds;

            var intersect = this.RectangleElementToDevice(this.GetCanvas().Bounds);

            var bottomRight = new Vector(this.GetCanvas().Bounds.Right, this.GetCanvas().Bounds.Bottom);
            var br = this.PointDeviceToPage(bottomRight);

            var liggit = br.X - this.PageBounds.Width * 0.1f;
            var riggit = -this.TransformedBounds.Width * 0.9f;

            var bounded = false;

            if (newTranslation.X > liggit)
            {
                newTranslation.X = liggit;
                bounded = true;
            }
            if (newTranslation.X < riggit)
            {
                newTranslation.X = riggit;
                bounded = true;
            }

            var bottom = br.Y - this.PageBounds.Height * 0.1f;
            var top = -this.TransformedBounds.Height * 0.9f;

            if (newTranslation.Y > bottom)
            {
                newTranslation.Y = bottom;
                bounded = true;
            }
            if (newTranslation.Y < top)
            {
                newTranslation.Y = top;
                bounded = true;
            }

            if (bounded)
                debugPrint(string.Format("XXXYYY {0}", newTranslation));

            this.Translation = newTranslation;
        }
        #endregion

        #region Click Handling

        private bool handleClick(ElementCollection affectedElements)
        {
            var list = new List<Element>();
            foreach (var e in affectedElements)
            {
                list.Add(e);
            }
            return handleClick(list);
        }

        private bool handleClick(IEnumerable<Element> affectedElements)
        {
            bool appliedToAny = false;

            var found = false;
            foreach (var element in affectedElements)
            {
                if (element is SelectablePicture)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                appliedToAny = true;
                fitViewToSystem();
                _zoomedBoardItem = null;
                deferredUpdateViewSelector();
                updatGUI();
                return true;
            }
            else
            {


                if (found && _activeTool == BoardToolbar.eActiveTool.ActOne)
                {
                    var j = ObjectFactory.GetInstance<IApplicationController>().DemoAction;
                    if (j == BoardToolbar.eDemoAction.OnOff)
                    {
                        foreach (var element in affectedElements)
                        {
                            if (element is IHaveControlActionWatcher)
                            {
                                appliedToAny = true;
                                var ihac = element as IHaveControlActionWatcher;
                                ihac.Watcher.SetOperationNow(ObjectFactory.GetInstance<IApplicationController>().DemoOperation);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    foreach (var element in affectedElements)
                    {
                        if (element is SelectablePicture)
                        {
                            appliedToAny = true;
                            var sp = element as SelectablePicture;
                            if (_focusedBoardItem != sp)
                            {
                                if (_zoomedBoardItem == sp)
                                {
                                    fitViewToSystem();
                                    _focusedBoardItem = null;
                                    _zoomedBoardItem = null;
                                }
                                else
                                {
                                    zoomAbout(0.1f, element);
                                    _zoomedBoardItem = sp;
                                }

                                _focusedBoardItem = sp;
                            }
                            else if (_focusedBoardItem == sp)
                            {
                                if (_zoomedBoardItem == sp)
                                {
                                    fitViewToSystem();
                                    _zoomedBoardItem = null;
                                }
                                else
                                {
                                    zoomAbout(0.1f, element);
                                    _zoomedBoardItem = sp;
                                }
                            }
                            else
                            {
                                var j = _focusedBoardItem;
                            }
                        }
                    }
                    deferredUpdateViewSelector();
                }
            }
            updatGUI();

            return appliedToAny;
        }

        private void deferredUpdateViewSelector()
        {
            _deferredUpdateViewSelector = true;
        }

        #endregion

        #region hacky
        private float distance(Vector devicePoint, Vector panStart)
        {
            var xSmall = devicePoint.X - panStart.X;
            var ySmall = devicePoint.Y - panStart.Y;
            return (float)(Math.Sqrt(xSmall * xSmall + ySmall * ySmall));
        }

        private void updatGUI()
        {
            if (DesignMode)
                return;
            refreshDemoTaskPanel();

            foreach (var element in Elements)
            {
                if (element is SelectablePicture)
                {
                    var sp = element as SelectablePicture;
                    sp.Selected = (_focusedBoardItem == sp) || (_focusedBoardItem == null) ? true : false;
                }
            }
            return;
        }

        private void refreshDemoTaskPanel()
        {
            var demoState = ObjectFactory.GetInstance<IApplicationController>().DemoTask;
        }

        private void pauseTelemetryUpdates()
        {
            if (telemetryReenableTimer == null)
            {
                telemetryReenableTimer = new System.Windows.Forms.Timer();
                telemetryReenableTimer.Tick += telemetryReenableTimer_Tick;
            }
            telemetryReenableTimer.Stop();
            telemetryReenableTimer.Enabled = false;
            telemetryReenableTimer.Interval = 200;
            telemetryReenableTimer.Start();
            telemetryReenableTimer.Enabled = true;

            if (!isPausedNow)
            {
                isPausedNow = true;
                ObjectFactory.GetInstance<IEventPublisher>().SuspendTelemetryPublishing = true;
            }
        }

        private void telemetryReenableTimer_Tick(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            if (_keyframeAnimator.Running)
                return;
            if (_panning)
                return;
            telemetryReenableTimer.Enabled = false;
            isPausedNow = false;
            if (slowRenderingIsOkNow)
                useFastRendering(false);
            ObjectFactory.GetInstance<IEventPublisher>().SuspendTelemetryPublishing = false;
            ObjectFactory.GetInstance<IApplicationController>().Animating = false;
            if (_deferredUpdateViewSelector)
            {
                _deferredUpdateViewSelector = false;
                updateViewSelector();
            }

        }
        #region Testing
        private void zoomToPage(IPageRef focusedPage)
        {
            foreach (var element in Elements)
            {
                if (element is ChannelSelectorIndicator)
                {
                    var csi = element as ChannelSelectorIndicator;
                    if ((csi != null) && (csi.PageRef != null) && (csi.PageRef.Equals(focusedPage)))
                    {
                        _focusedBoardItem = csi;
                        if ((_zoomedBoardItem == null) || (_zoomedBoardItem == csi))
                            break;
                        zoomAbout(0.1f, element);
                        _zoomedBoardItem = csi;
                        return;
                    }
                }
            }
        }

        private void zoomToChip(Guid chipId)
        {
            foreach (var element in Elements)
            {
                if (element is ChipIndicatorBase)
                {
                    var ci = element as ChipIndicatorBase;
                    if ((ci == null) || (ci.PageRef == null)) continue;

                    if (ci.PageRef.ChipId.Equals(chipId))
                    {
                        _focusedBoardItem = ci;
                        if ((_zoomedBoardItem == null) || (_zoomedBoardItem == ci))
                            break;

                        zoomAbout(0.1f, element);
                        _zoomedBoardItem = ci;
                        return;
                    }
                }
            }
        }

        #endregion

        #endregion

        #region ControlActionWatchers
        public void SetControlActionWatchers(List<IControlActionWatcher> watchers)
        {
            _watchers = watchers;
            _needUpdateControlActionWatchers = true;
        }

        private void updateControlActionWatchers()
        {
            var j = 0;
            var chipArray = allChipIndicators;
            var channelArray = channelSelectorIndicators;
            var lastChipId = Guid.Empty;
            int chipCount = 0;
            if (_watchers == null)
                return;
            foreach (var cw in _watchers)
            {
                if (channelArray.Length > j)
                {
                    var csi = channelArray[j];
                    csi.SetControlActionWatcher(cw);
                    if (csi.PageRef != null && (csi.PageRef.ChipId != lastChipId))
                    {
                        if (chipArray.Length > chipCount)
                        {
                            var chip = chipArray[chipCount];
                            chip.SetControlActionWatcher(cw);
                            lastChipId = csi.PageRef.ChipId;
                            _anyWatcherSet = true;
                        }
                        chipCount++;
                    }
                }
                j++;
            }

            _needUpdateControlActionWatchers = false;
        }

        #endregion

        #region Touchtable recording

        public void OnTouchMove(object sender, MultitouchForm.WMTouchEventArgs args)
        {
            _touchRecordings[args.Id].AddPathPoint(args);
            updateTouchRecordings();
        }

        protected void OnTouchDown(object sender, MultitouchForm.WMTouchEventArgs args)
        {
            if (!_touchRecordings.ContainsKey(args.Id))
            {
                _touchRecordings.Add(args.Id, new TouchInfo(this, args));
            }
            _touchRecordings[args.Id].AddPathPoint(args);
            _touchRecordings[args.Id].LastEventArgs = args;
        }


        public void OnTouchUp(object sender, MultitouchForm.WMTouchEventArgs args)
        {
            _touchRecordings[args.Id].AddPathPoint(args);
            updateTouchRecordings();
        }

        private void updateTouchRecordings()
        {
            var r = new Random();
            foreach (var p in _touchPaths)
            {
                Elements.Remove(p);
            }

            foreach (var info in _touchRecordings.Values)
            {
                var color = Color.FromArgb(r.Next(255), r.Next(255), r.Next(255));
                var p = info.FingerPath;
                p.Stroke = new Prodige.Drawing.Styles.Stroke(color);
                Elements.Add(p);
            }
        }

        #endregion

        public bool HitTestToggleFullScreen(Point location)
        {
            Element element;
            HitTest(location, out element);

            if ((element == null) || (element == rectangle1))
                return true;

            return false;
        }

        protected override void OnDrawBackground(DrawEventArgs drawArgs)
        {
            sw.Reset();
            sw.Start();
            base.OnDrawBackground(drawArgs);
        }
        protected override void OnDrawOverlay(DrawEventArgs drawArgs)
        {
            sw.Reset();
            sw.Start();
            base.OnDrawOverlay(drawArgs);
        }

        protected class TouchInfo
        {
            private MultitouchForm.WMTouchEventArgs _lastEventArgs;
            private Path fingerPath;
            private TestBoardMap _boardMap;
            private MultitouchForm.WMTouchEventArgs _firstEventArgs;

            public TouchInfo(TestBoardMap map, MultitouchForm.WMTouchEventArgs firstEventArgs)
            {
                fingerPath = new Path();
                _boardMap = map;
                _firstEventArgs = firstEventArgs;
                _lastEventArgs = firstEventArgs;
            }

            public Path FingerPath
            {
                get { return fingerPath; }
            }
            public MultitouchForm.WMTouchEventArgs FirstEventArgs
            {
                get { return _firstEventArgs; }
            }

            public MultitouchForm.WMTouchEventArgs LastEventArgs
            {
                get { return _lastEventArgs; }
                set { _lastEventArgs = value; }
            }

            public void AddPathPoint(MultitouchForm.WMTouchEventArgs args)
            {
                var pathPoint = new PathPoint(getElementPoint(args));

                fingerPath.PathPoints.Add(pathPoint);
            }

            private Vector getElementPoint(MultitouchForm.WMTouchEventArgs args)
            {
                var loc = new Vector(args.LocationX, args.LocationY);
                return _boardMap.PointDeviceToPage(loc);
            }
        }

        private void targetChanged(object sender, InputEventArgs e)
        {
        }

        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(177, 128, 128, 128));
            ImageFill imageFill1 = new ImageFill();
            PathGradientFill pathGradientFill1 = new PathGradientFill();
            Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(84, 255, 255, 255));
            TextAppearance textAppearance1 = new TextAppearance(Color.FromArgb(255, 255, 128));
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TestBoardMap));
            rectangle1 = new Prodige.Drawing.Rectangle();
            rectangle2 = new Prodige.Drawing.Rectangle();
            rectangle3 = new Prodige.Drawing.Rectangle();
            channelSelectorIndicator1 = new ChannelSelectorIndicator();
            channelSelectorIndicator2 = new ChannelSelectorIndicator();
            channelSelectorIndicator3 = new ChannelSelectorIndicator();
            channelSelectorIndicator4 = new ChannelSelectorIndicator();
            channelSelectorIndicator5 = new ChannelSelectorIndicator();
            channelSelectorIndicator6 = new ChannelSelectorIndicator();
            channelSelectorIndicator7 = new ChannelSelectorIndicator();
            channelSelectorIndicator8 = new ChannelSelectorIndicator();
            channelSelectorIndicator9 = new ChannelSelectorIndicator();
            channelSelectorIndicator10 = new ChannelSelectorIndicator();
            channelSelectorIndicator11 = new ChannelSelectorIndicator();
            channelSelectorIndicator12 = new ChannelSelectorIndicator();
            channelSelectorIndicator13 = new ChannelSelectorIndicator();
            channelSelectorIndicator14 = new ChannelSelectorIndicator();
            chipIndicatorU1 = new ChipIndicator();
            chipIndicatorU2 = new ChipIndicator();
            chipIndicatorU0 = new ChipIndicator();
            ((ISupportInitialize)channelSelectorIndicator1).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator2).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator3).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator4).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator5).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator6).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator7).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator8).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator9).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator10).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator11).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator12).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator13).BeginInit();
            ((ISupportInitialize)channelSelectorIndicator14).BeginInit();
            ((ISupportInitialize)chipIndicatorU1).BeginInit();
            ((ISupportInitialize)chipIndicatorU2).BeginInit();
            ((ISupportInitialize)chipIndicatorU0).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            //
            // rectangle1
            //
            rectangle1.Fill = new SolidFill(Color.FromArgb(0, 0, 0));
            rectangle1.Location = new Vector(0f, 0f);
            rectangle1.Size = new FSize(1018f, 358f);
            stroke1.Width = 3f;
            rectangle1.Stroke = stroke1;
            //
            // rectangle2
            //
            imageFill1.BoundsType = ImageBoundsType.Fit;
            imageFill1.ImageData = "ImageData1";
            rectangle2.Fill = imageFill1;
            rectangle2.Location = new Vector(0f, 0f);
            rectangle2.Size = new FSize(1018f, 358f);
            rectangle2.Visible = false;
            //
            // rectangle3
            //
            rectangle3.CornerRadii = new Radii(10f);
            pathGradientFill1.EndColor = Color.Black;
            pathGradientFill1.FocusScaling = new Scaling(0.31f, 0.31f);
            pathGradientFill1.PathType = PathType.Ellipse;
            pathGradientFill1.StartColor = Color.FromArgb(220, 64, 64, 64);
            pathGradientFill1.StartOpacity = 0.8627451f;
            rectangle3.Fill = pathGradientFill1;
            rectangle3.Location = new Vector(-40f, -40f);
            rectangle3.Size = new FSize(1250f, 500f);
            stroke2.Width = 10f;
            rectangle3.Stroke = stroke2;
            rectangle3.Text = "Reading...please wait";
            textAppearance1.FontStyle = FontStyle.Bold;
            textAppearance1.Size = 28f;
            rectangle3.TextAppearance = textAppearance1;
            rectangle3.Visible = false;
            //
            // channelSelectorIndicator1
            //
            channelSelectorIndicator1.ChannelName = null;
            channelSelectorIndicator1.LabelColor = Color.White;
            channelSelectorIndicator1.Location = new Vector(118f, 20f);
            channelSelectorIndicator1.OverlayColor = Color.Green;
            channelSelectorIndicator1.Selected = false;
            channelSelectorIndicator1.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator1.UseFastRendering = false;
            //
            // channelSelectorIndicator2
            //
            channelSelectorIndicator2.ChannelName = null;
            channelSelectorIndicator2.LabelColor = Color.White;
            channelSelectorIndicator2.Location = new Vector(227f, 20f);
            channelSelectorIndicator2.OverlayColor = Color.Green;
            channelSelectorIndicator2.Selected = false;
            channelSelectorIndicator2.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator2.UseFastRendering = false;
            //
            // channelSelectorIndicator3
            //
            channelSelectorIndicator3.ChannelName = null;
            channelSelectorIndicator3.LabelColor = Color.White;
            channelSelectorIndicator3.Location = new Vector(336f, 20f);
            channelSelectorIndicator3.OverlayColor = Color.Green;
            channelSelectorIndicator3.Selected = false;
            channelSelectorIndicator3.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator3.UseFastRendering = false;
            //
            // channelSelectorIndicator4
            //
            channelSelectorIndicator4.ChannelName = null;
            channelSelectorIndicator4.LabelColor = Color.White;
            channelSelectorIndicator4.Location = new Vector(444f, 20f);
            channelSelectorIndicator4.OverlayColor = Color.Green;
            channelSelectorIndicator4.Selected = false;
            channelSelectorIndicator4.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator4.UseFastRendering = false;
            //
            // channelSelectorIndicator5
            //
            channelSelectorIndicator5.ChannelName = null;
            channelSelectorIndicator5.LabelColor = Color.White;
            channelSelectorIndicator5.Location = new Vector(553f, 20f);
            channelSelectorIndicator5.OverlayColor = Color.Green;
            channelSelectorIndicator5.Selected = false;
            channelSelectorIndicator5.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator5.UseFastRendering = false;
            //
            // channelSelectorIndicator6
            //
            channelSelectorIndicator6.ChannelName = null;
            channelSelectorIndicator6.LabelColor = Color.White;
            channelSelectorIndicator6.Location = new Vector(660f, 20f);
            channelSelectorIndicator6.OverlayColor = Color.Green;
            channelSelectorIndicator6.Selected = false;
            channelSelectorIndicator6.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator6.UseFastRendering = false;
            //
            // channelSelectorIndicator7
            //
            channelSelectorIndicator7.ChannelName = null;
            channelSelectorIndicator7.LabelColor = Color.White;
            channelSelectorIndicator7.Location = new Vector(116f, 228f);
            channelSelectorIndicator7.OverlayColor = Color.Green;
            channelSelectorIndicator7.Selected = false;
            channelSelectorIndicator7.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator7.Size = new FSize(78f, 78f);
            channelSelectorIndicator7.UseFastRendering = false;
            //
            // channelSelectorIndicator8
            //
            channelSelectorIndicator8.ChannelName = null;
            channelSelectorIndicator8.LabelColor = Color.White;
            channelSelectorIndicator8.Location = new Vector(198f, 228f);
            channelSelectorIndicator8.OverlayColor = Color.Green;
            channelSelectorIndicator8.Selected = false;
            channelSelectorIndicator8.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator8.Size = new FSize(78f, 78f);
            channelSelectorIndicator8.UseFastRendering = false;
            //
            // channelSelectorIndicator9
            //
            channelSelectorIndicator9.ChannelName = null;
            channelSelectorIndicator9.LabelColor = Color.White;
            channelSelectorIndicator9.Location = new Vector(279f, 228f);
            channelSelectorIndicator9.OverlayColor = Color.Green;
            channelSelectorIndicator9.Selected = false;
            channelSelectorIndicator9.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator9.Size = new FSize(78f, 78f);
            channelSelectorIndicator9.UseFastRendering = false;
            //
            // channelSelectorIndicator10
            //
            channelSelectorIndicator10.ChannelName = null;
            channelSelectorIndicator10.LabelColor = Color.White;
            channelSelectorIndicator10.Location = new Vector(359f, 228f);
            channelSelectorIndicator10.OverlayColor = Color.Green;
            channelSelectorIndicator10.Selected = false;
            channelSelectorIndicator10.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator10.Size = new FSize(78f, 78f);
            channelSelectorIndicator10.UseFastRendering = false;
            //
            // channelSelectorIndicator11
            //
            channelSelectorIndicator11.ChannelName = null;
            channelSelectorIndicator11.LabelColor = Color.White;
            channelSelectorIndicator11.Location = new Vector(442f, 228f);
            channelSelectorIndicator11.OverlayColor = Color.Green;
            channelSelectorIndicator11.Selected = false;
            channelSelectorIndicator11.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator11.Size = new FSize(78f, 78f);
            channelSelectorIndicator11.UseFastRendering = false;
            //
            // channelSelectorIndicator12
            //
            channelSelectorIndicator12.ChannelName = null;
            channelSelectorIndicator12.LabelColor = Color.White;
            channelSelectorIndicator12.Location = new Vector(523f, 228f);
            channelSelectorIndicator12.OverlayColor = Color.Green;
            channelSelectorIndicator12.Selected = false;
            channelSelectorIndicator12.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator12.Size = new FSize(78f, 78f);
            channelSelectorIndicator12.UseFastRendering = false;
            //
            // channelSelectorIndicator13
            //
            channelSelectorIndicator13.ChannelName = null;
            channelSelectorIndicator13.LabelColor = Color.White;
            channelSelectorIndicator13.Location = new Vector(603f, 228f);
            channelSelectorIndicator13.OverlayColor = Color.Green;
            channelSelectorIndicator13.Selected = false;
            channelSelectorIndicator13.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator13.Size = new FSize(78f, 78f);
            channelSelectorIndicator13.UseFastRendering = false;
            //
            // channelSelectorIndicator14
            //
            channelSelectorIndicator14.ChannelName = null;
            channelSelectorIndicator14.LabelColor = Color.White;
            channelSelectorIndicator14.Location = new Vector(684f, 228f);
            channelSelectorIndicator14.OverlayColor = Color.Green;
            channelSelectorIndicator14.Selected = false;
            channelSelectorIndicator14.SelectorFill = new SolidFill(Color.FromArgb(98, 128, 255, 128));
            channelSelectorIndicator14.Size = new FSize(78f, 78f);
            channelSelectorIndicator14.UseFastRendering = false;
            //
            // chipIndicatorU1
            //
            chipIndicatorU1.ChipUNumName = null;
            chipIndicatorU1.HasRunPins = false;
            chipIndicatorU1.Location = new Vector(665f, 127f);
            chipIndicatorU1.Opacity = 0.6f;
            chipIndicatorU1.PartNumber = null;
            chipIndicatorU1.Selected = false;
            chipIndicatorU1.Size = new FSize(88.26365f, 90f);
            //
            // chipIndicatorU2
            //
            chipIndicatorU2.ChipUNumName = null;
            chipIndicatorU2.HasRunPins = false;
            chipIndicatorU2.Location = new Vector(503f, 127f);
            chipIndicatorU2.Opacity = 0.6f;
            chipIndicatorU2.PartNumber = null;
            chipIndicatorU2.Selected = false;
            chipIndicatorU2.Size = new FSize(88.26365f, 90f);
            //
            // chipIndicatorU0
            //
            chipIndicatorU0.ChipUNumName = null;
            chipIndicatorU0.HasRunPins = false;
            chipIndicatorU0.Location = new Vector(155f, 127f);
            chipIndicatorU0.Opacity = 0.6f;
            chipIndicatorU0.PartNumber = null;
            chipIndicatorU0.Selected = false;
            chipIndicatorU0.Size = new FSize(88.26365f, 90f);
            //
            // TestBoardMap
            //
            Elements.AddRange(new Element[] {
                rectangle1,
                channelSelectorIndicator1,
                channelSelectorIndicator2,
                channelSelectorIndicator3,
                channelSelectorIndicator4,
                channelSelectorIndicator5,
                channelSelectorIndicator6,
                channelSelectorIndicator7,
                channelSelectorIndicator8,
                channelSelectorIndicator9,
                channelSelectorIndicator10,
                channelSelectorIndicator11,
                channelSelectorIndicator12,
                channelSelectorIndicator13,
                channelSelectorIndicator14,
                chipIndicatorU1,
                chipIndicatorU2,
                chipIndicatorU0,
                rectangle2,
                rectangle3});
            ImageDataObjects.Add(new ImageData("ImageData1", (Image)resources.GetObject("ImageData1.Image")));
            ImageDataObjects.Add(new ImageData("ImageData2", (Image)resources.GetObject("ImageData2.Image")));
            ((ISupportInitialize)channelSelectorIndicator1).EndInit();
            ((ISupportInitialize)channelSelectorIndicator2).EndInit();
            ((ISupportInitialize)channelSelectorIndicator3).EndInit();
            ((ISupportInitialize)channelSelectorIndicator4).EndInit();
            ((ISupportInitialize)channelSelectorIndicator5).EndInit();
            ((ISupportInitialize)channelSelectorIndicator6).EndInit();
            ((ISupportInitialize)channelSelectorIndicator7).EndInit();
            ((ISupportInitialize)channelSelectorIndicator8).EndInit();
            ((ISupportInitialize)channelSelectorIndicator9).EndInit();
            ((ISupportInitialize)channelSelectorIndicator10).EndInit();
            ((ISupportInitialize)channelSelectorIndicator11).EndInit();
            ((ISupportInitialize)channelSelectorIndicator12).EndInit();
            ((ISupportInitialize)channelSelectorIndicator13).EndInit();
            ((ISupportInitialize)channelSelectorIndicator14).EndInit();
            ((ISupportInitialize)chipIndicatorU1).EndInit();
            ((ISupportInitialize)chipIndicatorU2).EndInit();
            ((ISupportInitialize)chipIndicatorU0).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
