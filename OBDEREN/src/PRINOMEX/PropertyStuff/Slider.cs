/*
 * A vertical slider, drawn as a Prodige.Drawing picture, that shows two markers on one bar: a
 * desired value and an actual value snapped to the nearest entry of a list of allowed values. Each
 * value becomes a fraction between the first and last list entries, or between MinValue and
 * MaxValue. updateGui turns each fraction into a Y position inside the middle 90% of the bar,
 * leaving a 5% margin at each end. Mouse handling runs in order: a move without a drag picks the
 * marker group under the pointer, a press starts dragging it, further moves recompute values and
 * raise DesiredValChanged, and the release ends the drag.
 */
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;

namespace PRINOMEX.PropertyStuff {
    public class Slider : Picture {
        /// <summary>
        /// Which marker group a press will drag; a mouse move made without a drag sets it by hit
        /// testing.
        /// </summary>
        public enum eDragItem {
            DragDesired,
            DragActual,
            DragNothing
        }
        /// <summary>
        /// Fractions of the span, where 0 is the bottom of the bar's inset area and 1 is its top;
        /// updateGui reads them to place the two groups.
        /// </summary>
        private float _desiredPercent;
        private float _actualPercent;

        /// <summary>
        /// The tick-mark group is added after the elements built in InitializeComponent, and
        /// updateGui later moves it next to the bar whenever it rebuilds the marks.
        /// </summary>
        public Slider() {
            _showDesiredActualHeader = true;
            _unit = "";
            _tickMarks = new List<Polyline>();
            _tickMarksGroup = new Group();
            _acualPercentages = new float[] { 0f, 100f };
            _trackFloatVals = new List<float>();
            InitializeComponent();
            Elements.Add(_tickMarksGroup);
        }

        public float ActualVal {
            get { return _actualVal; }
            set {
                _actualVal = value;
                // A zero span gives a fraction of 0 instead of dividing by zero. For example, min
                // 0, max 10 and value 2.5 give 0.25.
                if (_maxValue - _minValue == 0) {
                    _actualPercent = 0;
                } else {
                    _actualPercent = (_actualVal - _minValue) / (_maxValue - _minValue);
                }
                updateGui();
            }
        }
        public float DesiredVal {
            get { return _desiredVal; }
            set {
                _desiredVal = value;
                // Besides storing the value, this moves the desired marker and snaps the actual
                // value to the nearest allowed entry.
                UpdateDesiredIndicator();
                updateGui();
            }
        }
        /// <summary>
        /// Sets only the fraction and redraws; the stored desired value and its label stay as they
        /// were.
        /// </summary>
        public float DesiredPercent {
            get { return _desiredPercent; }
            set {
                _desiredPercent = value;
                updateGui();
            }
        }

        public bool ShowDesiredActualHeader {
            get { return _showDesiredActualHeader; }
            set {
                _showDesiredActualHeader = value;
                // Hiding removes the header and desired elements from the picture. Setting the
                // property back to true does not add them again; updateGui only toggles Visible on
                // the elements.
                if (!value) {
                    Elements.Remove(rectActual);
                    Elements.Remove(rectDesired);
                    Elements.Remove(rectangle1);
                    Elements.Remove(rectangle7);
                    Elements.Remove(groupDesired);
                }
            }
        }

        public string Unit {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Tick positions as fractions from 0 to 1. updateGui rebuilds the marks only when the
        /// array length differs from the current mark count, so a new array of the same length
        /// keeps the old marks.
        /// </summary>
        public float[] ActualPercentages {
            get { return _acualPercentages; }
            set {
                _acualPercentages = value;
                updateGui();
            }
        }

        public float ActualPercent {
            get { return _actualPercent; }
            set {
                _actualPercent = value;
                updateGui();
            }
        }

        public float MinValue {
            get { return _minValue; }
            set {
                _minValue = value;
                updateGui();
            }
        }

        public float MaxValue {
            get { return _maxValue; }
            set {
                _maxValue = value;
                updateGui();
            }
        }

        public List<float> ActualValues {
            get { return _trackFloatVals; }
            set {
                _trackFloatVals = value;
                // The list is read as ascending: its first entry becomes MinValue and its last
                // becomes MaxValue. An empty list leaves both unchanged and yields no tick
                // fractions.
                if (_trackFloatVals != null && _trackFloatVals.Count > 0) {
                    _maxValue = _trackFloatVals[_trackFloatVals.Count - 1];
                    _minValue = _trackFloatVals[0];

                }
                ActualPercentages = trackFloatActualPercentages;
            }
        }

        /// <summary>
        /// Unlike DesiredVal, this setter stores the field only, with no snapping and no redraw.
        /// </summary>
        public float DesiredValue {
            get { return _desiredVal; }
            set { _desiredVal = value; }
        }

        /// <summary>
        /// The step between the first two allowed values, so {0, 5, 10} gives 5; fewer than two
        /// values give 0.
        /// </summary>
        public float Resolution {
            get {
                if (_trackFloatVals.Count < 2) {
                    return 0;
                }
                return _trackFloatVals[1] - _trackFloatVals[0];
            }
        }

        /// <summary>
        /// Normalizes each allowed value by the first and last entries, so {10, 20, 40} yields {0,
        /// 0.333, 1}.
        /// </summary>
        protected float[] trackFloatActualPercentages {
            get {
                List<float> retval = new List<float>();
                if (_trackFloatVals.Count == 0) {
                    return retval.ToArray();
                }

                float max = _trackFloatVals[_trackFloatVals.Count - 1];
                float min = _trackFloatVals[0];
                foreach (float f in _trackFloatVals) {
                    retval.Add((f - min) / (max - min));
                }
                return retval.ToArray();
            }
        }
        public override void OnMouseUp(ElementMouseEventArgs args) {
            base.OnMouseUp(args);
            // Only the drag flag is cleared; _dragItem keeps its value until the next hover.
            _dragging = false;
            ReleaseMouseCapture();
        }
        public event EventHandler DesiredValChanged;
        public override void OnMouseMove(ElementMouseEventArgs args) {
            base.OnMouseMove(args);

            ElementCollection res = new ElementCollection();




            if (_dragging) {

                if (_dragItem == eDragItem.DragActual) {
                    double top = this.rectBar.LeftTop.Y;

                    // Inverts the updateGui mapping. With the bar at its initial Y 12 to 249
                    // (height 237, inset 11.85), Y 237.15 gives 0 and Y 23.85 gives (249 - 11.85 -
                    // 23.85) / 237 / 0.9 = 1.
                    float per = (float)((this.rectBar.Bottom - (this.rectBar.Height * .1f / 2d) - args.ElementPoint.Y) / this.rectBar.Height / .9f);

                    //value
                    float val = (per * (_maxValue - _minValue)) + _minValue;

                    Trace.WriteLine($"Dragging actual. percentage: {per}, sliderY: {args.ElementPoint.Y}");

                    // Snapping also sets the desired value to the found entry, so both markers
                    // move together while the actual group is dragged.
                    calcActual(per, val);

                    // Raised for both kinds of drag, not only the desired one.
                    if (DesiredValChanged != null) {
                        DesiredValChanged(this, new EventArgs());
                    }
                } else if (_dragItem == eDragItem.DragDesired) {
                    double top = this.rectBar.LeftTop.Y;

                    double y = args.ElementPoint.Y - top;
                    y = y - (this.rectBar.Height * .1f / 2d);
                    // This is the same inverse as the actual-drag branch, but measured down from
                    // the bar's top. The 5% inset is removed before scaling, so 1 lands at the top
                    // inset.
                    _desiredPercent = (float)(1d - y / (this.rectBar.Height * .9F));

                    // Unlike the actual branch, the value is not snapped here;
                    // UpdateDesiredIndicator then snaps the actual value to it.
                    _desiredVal = (_desiredPercent * (_maxValue - _minValue)) + _minValue;

                    UpdateDesiredIndicator();
                    if (DesiredValChanged != null) {
                        DesiredValChanged(this, new EventArgs());
                    }
                }
            } else {
                // Hit testing uses the device point. If neither group is under the pointer, the
                // earlier choice stays in place.
                if (HitTest(args.DevicePoint, res) == true) {

                    if (res.Contains(groupDesired)) {
                        _dragItem = eDragItem.DragDesired;

                    } else if (res.Contains(groupActual)) {
                        _dragItem = eDragItem.DragActual;

                    }
                }
            }
        }
        /// <summary>
        /// A press starts a drag only when a hover has already chosen a group. CaptureMouse pairs
        /// with ReleaseMouseCapture in OnMouseUp.
        /// </summary>
        public override void OnMouseDown(ElementMouseEventArgs args) {
            base.OnMouseDown(args);

            if (_dragItem == eDragItem.DragDesired) {
                _dragging = true;
                CaptureMouse();
            } else if (_dragItem == eDragItem.DragActual) {
                _dragging = true;
                CaptureMouse();
            } else {
                _dragging = false;
            }
        }
        /// <summary>
        /// Does nothing with fewer than two allowed values. Otherwise it resets the range to the
        /// first and last entries, picks the entry nearest desiredVal, and sets the actual and
        /// desired values and fractions to it.
        /// </summary>
        public void calcActual(float desiredPercent, float desiredVal) {
            if (_acualPercentages == null || _trackFloatVals.Count < 2) {
                return;
            }

            _maxValue = _trackFloatVals[_trackFloatVals.Count - 1];
            _minValue = _trackFloatVals[0];

            int idx = 0;
            float val = float.MaxValue;

            // The comparison is strict, so on a tie the earlier entry wins.
            for (int n = 0; n < _trackFloatVals.Count; n++) {
                float tmp = Math.Abs(_trackFloatVals[n] - desiredVal);
                if (tmp >= 0 && tmp < val) {
                    val = tmp;
                    idx = n;
                }
            }
            _actualVal = _trackFloatVals[idx];

            Trace.WriteLine($"desiredVal: {desiredVal}, actual found: {_actualVal}");

            _desiredVal = _actualVal;
            // For {0, 5, 10} and 6.8, index 1 wins (1.8 against 3.2), so both values become 5 and
            // both fractions become 0.5.
            _desiredPercent = _actualPercent = (_trackFloatVals[idx] - _minValue) / (_maxValue - _minValue);
            updateGui();
        }

        /// <summary>
        /// Places the desired marker from _desiredVal, then snaps the actual value to the nearest
        /// allowed entry. It needs at least two entries and resets MinValue and MaxValue from them.
        /// </summary>
        public void UpdateDesiredIndicator() {
            if (_trackFloatVals == null || _trackFloatVals.Count < 2) {
                return;
            }
            _maxValue = _trackFloatVals[_trackFloatVals.Count - 1];
            _minValue = _trackFloatVals[0];

            float actualPerentage = (_desiredVal - _minValue) / (_maxValue - _minValue);
            DesiredPercent = actualPerentage;

            // While the actual group is dragged, calcActual has already set the actual value, so
            // snapping is skipped here.
            if (_dragging) {
                if (_dragItem == eDragItem.DragActual) {
                    return;
                }
            }

            int map_idx = 0;
            float val = float.MaxValue;

            for (int n = 0; n < _trackFloatVals.Count; n++) {
                float tmp = Math.Abs(_trackFloatVals[n] - _desiredVal);
                if (tmp >= 0 && tmp < val) {
                    val = tmp;
                    map_idx = n;
                }
            }
            // The ActualVal setter already computes this fraction and redraws; the next line sets
            // the fraction again and redraws a second time.
            ActualVal = _trackFloatVals[map_idx];
            ActualPercent = (_trackFloatVals[map_idx] - _minValue) / (_maxValue - _minValue);
        }
        /// <summary>
        /// Moves the actual value one entry up when b1 is true and one entry down when it is false.
        /// It does not raise DesiredValChanged.
        /// </summary>
        public void Bump(bool b1) {
            int idx_min = 0;
            int idx_max = _trackFloatVals.Count - 1;

            float actual = this.ActualVal;

            // idx_min ends at the last entry below the current value and idx_max at the first
            // entry above it. For {0, 5, 10} and 5, these are 0 and 2. At either end the index
            // keeps its start, so the value stays.
            for (int n = 0; n < _trackFloatVals.Count; n++) {
                if (_trackFloatVals[n] < actual) {
                    idx_min = n;
                }
                if (_trackFloatVals[n] > actual) {
                    idx_max = n;
                    break;
                }

            }
            if (b1) {
                ActualVal = _trackFloatVals[idx_max];
            } else {
                ActualVal = _trackFloatVals[idx_min];
            }


        }
        #region Gui
        private void updateGui() {


            // Y = bottom - 5% inset - 90% of height × fraction, so 0 sits at the lower inset and 1
            // at the upper inset.
            groupActual.CenterY = rectBar.Bottom - rectBar.Height * 0.1f / 2f - rectBar.Height * 0.9f * ActualPercent;
            groupDesired.CenterY = rectBar.Bottom - rectBar.Height * 0.1f / 2f - rectBar.Height * 0.9f * DesiredPercent;


            // Only the desired group is clamped to the bar's top and bottom.
            groupDesired.CenterY = Math.Min(rectBar.Bottom, groupDesired.CenterY);
            groupDesired.CenterY = Math.Max(rectBar.Top, groupDesired.CenterY);

            rectDesired.Text = $"{_desiredVal} {_unit}";
            rectActual.Text = $"{_actualVal} {_unit}";

            rectangle1.Visible = rectangle7.Visible = this.ShowDesiredActualHeader;
            groupDesired.Visible = this.ShowDesiredActualHeader;

            if (_tickMarks.Count != _acualPercentages.Length) {
                _tickMarksGroup.Elements.Clear();
                _tickMarks.Clear();
                foreach (float f in _acualPercentages) {
                    // Each tick uses the same fraction-to-Y mapping as the markers.
                    float _y = ((rectBar.Bottom - rectBar.Height * 0.1f / 2f - rectBar.Height * 0.9f * f));

                    Polyline l = new Polyline(
                        new List<Vector> {
                            new Vector(rectBar.CenterX + 30, _y),
                            new Vector(rectBar.Right - 5, _y)
                        }.ToArray(), false);
                    l.Stroke = new Stroke(new SolidFill(Color.FromArgb(80, Color.White), 0.6f));
                    l.Stroke.Width = 1;
                    _tickMarks.Add(l);
                }
                _tickMarksGroup.Fill = Fill.Empty;
                _tickMarksGroup.Elements.AddRange(_tickMarks.ToArray());
                _tickMarksGroup.Size = new FSize(rectBar.Width, rectBar.Height * 0.9f);
                _tickMarksGroup.Location = new Vector(rectBar.Location.X, rectBar.Location.Y + rectBar.Height * 0.1f / 2f);
                // Places the tick group directly after rectBar in the element list.
                int idx = this.Elements.IndexOf(rectBar);
                this.Elements.MoveToIndex(_tickMarksGroup, idx + 1);
            }
        }

        #endregion

        /// <summary>
        /// Builds the bar, the two header labels above it and two groups. Each group holds a small
        /// rectangle, a triangle polyline and a value label. updateGui moves the groups vertically
        /// and fills the labels.
        /// </summary>
        private void InitializeComponent() {
            PathGradientFill pathGradientFill1 = new PathGradientFill((GradientType)(byte)1);
            PathGradientFill pathGradientFill2 = new PathGradientFill((GradientType)(byte)1);
            LinearGradientFill pathGradientFill3 = new LinearGradientFill((GradientType)(byte)1);
            Stroke stroke1 = new Stroke(Color.MidnightBlue);
            PathGradientFill pathGradientFill4 = new PathGradientFill((GradientType)(byte)1);
            TextAppearance textAppearance1 = new TextAppearance();
            PathGradientFill pathGradientFill5 = new PathGradientFill((GradientType)(byte)1);
            TextAppearance textAppearance2 = new TextAppearance();
            PathGradientFill pathGradientFill6 = new PathGradientFill((GradientType)(byte)1);
            RenderAppearance renderAppearance1 = new RenderAppearance();
            TextAppearance textAppearance3 = new TextAppearance();
            PathGradientFill pathGradientFill7 = new PathGradientFill((GradientType)(byte)1);
            TextAppearance textAppearance4 = new TextAppearance();
            indicatorActual = new Polyline();
            indicatorDesired = new Polyline();
            rectBar = new Prodige.Drawing.Rectangle();
            rectDesired = new Prodige.Drawing.Rectangle();
            rectActual = new Prodige.Drawing.Rectangle();
            rectangle5 = new Prodige.Drawing.Rectangle();
            rectangle6 = new Prodige.Drawing.Rectangle();
            groupActual = new Group();
            groupDesired = new Group();
            rectangle1 = new Prodige.Drawing.Rectangle();
            rectangle7 = new Prodige.Drawing.Rectangle();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            indicatorActual.Closed = true;


            pathGradientFill1.BlendFocus = 1F;
            pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = Color.DodgerBlue;
            pathGradientFill1.StartColor = Color.Black;
            indicatorActual.Fill = pathGradientFill1;
            indicatorActual.Points.AddRange(new Vector[3] {
      new Vector(91f, 142f),
      new Vector(118f, 142f),
      new Vector(105f, 159f)
    });
            indicatorActual.Rotation = 270f;
            indicatorDesired.Closed = true;


            pathGradientFill2.EndColor = Color.Red;
            pathGradientFill2.StartColor = Color.Black;
            indicatorDesired.Fill = pathGradientFill2;
            indicatorDesired.Points.AddRange(new Vector[3] {
      new Vector(112f, 132f),
      new Vector(139f, 132f),
      new Vector(126f, 149f)
    });
            indicatorDesired.Rotation = 90f;
            rectBar.CornerRadii = new Radii(10F);


            pathGradientFill3.Angle = 0F;
            pathGradientFill3.BlendFocus = 0.5F;
            pathGradientFill3.BlendFocusScale = 1F;
            pathGradientFill3.EndColor = Color.MidnightBlue;
            pathGradientFill3.StartColor = Color.LightGray;
            rectBar.Fill = pathGradientFill3;
            rectBar.Location = new Vector(103f, 12f);
            rectBar.Size = new FSize(21f, 237f);


            stroke1.Width = 2F;
            rectBar.Stroke = stroke1;
            rectDesired.CornerRadii = new Radii(5F);


            pathGradientFill4.BlendFocus = 1F;
            pathGradientFill4.BlendFocusScale = 1F;
            pathGradientFill4.EndColor = Color.GhostWhite;
            pathGradientFill4.StartColor = Color.LightSteelBlue;
            rectDesired.Fill = pathGradientFill4;
            rectDesired.Location = new Vector(19f, 138f);
            rectDesired.Size = new FSize(64f, 27f);
            rectDesired.Stroke = new Stroke(Color.FromArgb(0, 0, 192));
            rectDesired.Text = "00000";
            textAppearance1.Size = 10F;
            rectDesired.TextAppearance = textAppearance1;
            rectActual.CornerRadii = new Radii(5F);


            pathGradientFill5.BlendFocus = 1F;
            pathGradientFill5.BlendFocusScale = 1F;
            pathGradientFill5.EndColor = Color.GhostWhite;
            pathGradientFill5.StartColor = Color.Firebrick;
            rectActual.Fill = pathGradientFill5;
            rectActual.Location = new Vector(147f, 127f);
            rectActual.Size = new FSize(64f, 27f);
            rectActual.Stroke = new Stroke(Color.FromArgb(0, 0, 192));
            rectActual.Text = "00000";
            textAppearance2.Size = 10F;
            rectActual.TextAppearance = textAppearance2;
            rectangle5.Fill = new SolidFill(Color.FromArgb(192, 0, 0));
            rectangle5.Location = new Vector(130f, 136f);
            rectangle5.Size = new FSize(21f, 8f);
            rectangle6.Fill = new SolidFill(Color.FromArgb(0, 0, 192));
            rectangle6.Location = new Vector(78f, 147f);
            rectangle6.Size = new FSize(21f, 8f);

            groupActual.Elements.AddRange(new Element[3] {
      (Element) rectangle5,
      (Element) indicatorDesired,
      (Element) rectActual
    });
            groupActual.TransformationReference = new TransformationReference((TransformationReferenceType)(byte)4);
            groupDesired.Elements.AddRange(new Element[3] {
      (Element) rectangle6,
      (Element) indicatorActual,
      (Element) rectDesired
    });
            groupDesired.TransformationReference = new TransformationReference((TransformationReferenceType)(byte)5);
            rectangle1.CornerRadii = new Radii(5F);
            pathGradientFill6.BlendFocus = 1F;
            pathGradientFill6.BlendFocusScale = 1F;
            pathGradientFill6.EndColor = Color.GhostWhite;
            pathGradientFill6.StartColor = Color.Firebrick;
            rectangle1.Fill = pathGradientFill6;
            rectangle1.Location = new Vector(118f, -33f);
            renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            rectangle1.RenderAppearance = renderAppearance1;
            rectangle1.Size = new FSize(93f, 27f);
            rectangle1.Stroke = new Stroke(Color.FromArgb(0, 0, 192));
            rectangle1.Text = "Actual";
            textAppearance3.FontStyle = FontStyle.Bold;
            rectangle1.TextAppearance = textAppearance3;
            rectangle7.CornerRadii = new Radii(5F);
            pathGradientFill7.BlendFocus = 1F;
            pathGradientFill7.BlendFocusScale = 1F;
            pathGradientFill7.EndColor = Color.GhostWhite;
            pathGradientFill7.StartColor = Color.LightSteelBlue;
            rectangle7.Fill = pathGradientFill7;
            rectangle7.Location = new Vector(19f, -33f);
            rectangle7.Size = new FSize(94.00001f, 27f);
            rectangle7.Stroke = new Stroke(Color.FromArgb(0, 0, 192));
            rectangle7.Text = "Desired";
            textAppearance4.FontStyle = FontStyle.Bold;
            rectangle7.TextAppearance = textAppearance4;
            Elements.AddRange(new Element[5] {
      (Element) rectangle1,
      (Element) rectangle7,
      (Element) rectBar,
      (Element) groupActual,
      (Element) groupDesired
    });

            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }

        #region vars
        private float _actualVal;
        private float _desiredVal;
        private float _minValue;
        private float _maxValue;
        /// <summary>
        /// Together with _dragging, this forms the drag state shared by the three mouse handlers
        /// and UpdateDesiredIndicator.
        /// </summary>
        private eDragItem _dragItem;
        private bool _dragging;
        private bool _showDesiredActualHeader;
        private string _unit;
        private List<Polyline> _tickMarks;
        private Group _tickMarksGroup;
        private float[] _acualPercentages;
        /// <summary>
        /// Allowed values, read as ascending. The first and last entries set the range, and
        /// snapping searches the whole list.
        /// </summary>
        private List<float> _trackFloatVals;

        private Polyline indicatorActual;
        private Polyline indicatorDesired;
        private Prodige.Drawing.Rectangle rectBar;
        private Prodige.Drawing.Rectangle rectDesired;
        private Prodige.Drawing.Rectangle rectActual;
        private Prodige.Drawing.Rectangle rectangle5;
        private Prodige.Drawing.Rectangle rectangle6;
        private Group groupActual;
        private Group groupDesired;
        private Prodige.Drawing.Rectangle rectangle1;
        private Prodige.Drawing.Rectangle rectangle7;
        #endregion
    }
}
