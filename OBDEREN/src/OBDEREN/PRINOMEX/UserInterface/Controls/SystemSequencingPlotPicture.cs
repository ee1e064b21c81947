/*
 * Draws a sequencing plot for a set of voltage rails: SetSequencingData turns per-rail timing and
 * voltage parameters into waveform elements on a dark rounded panel, adds an enable trace along
 * the bottom, and shows a label naming the selected rail. It derives a data range (time in ms
 * against volts) and a drawing rectangle, and the private helpers map values from one to the
 * other. The whole element tree is rebuilt on each call. SetBoundsCore calls it again with the
 * stored list whenever the bounds change, so the plot follows the picture's size.
 */
using System;
using System.Collections.Generic;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using static OBDEREN.PRINOMEX.UserInterface.Controls.SequencingOverview;
using Color = System.Drawing.Color;

namespace OBDEREN.PRINOMEX.UserInterface.Controls;

public class SystemSequencingPlotPicture : Picture
{
	private Rectangle plotOutline;

	private Polyline polyline1;

	private OutlinedLabel outlinedLabel1;

	private OutlinedLabel outlinedLabelHover;

	private Group group1;

	/// <summary>
	/// Data-space extent, with time on X and volts on Y, that the helpers map onto _plotRectangle.
	/// </summary>
	private FRectangle _plotRange;

	/// <summary>
	/// Drawing-space area for the curves: the outline inset by 4 on every side, with the label's
	/// height taken off the top.
	/// </summary>
	private FRectangle _plotRectangle;

	private List<SequencingParameters> _parameters;

	private SolidFill _fillStaticSelected;

	private float _tOn;

	private float _tOff;

	public SystemSequencingPlotPicture()
	{
		InitializeComponent();
		outlinedLabelHover.Visible = false;
	}

	public void SetSequencingData(List<SequencingParameters> parameters)
	{
		// Recomputed on every call so a resize from SetBoundsCore picks up the new outline bounds.
		_plotRectangle = plotOutline.Bounds;
		_plotRectangle.Inflate(-4f, -4f);
		_plotRectangle.Height -= outlinedLabel1.Height;
		_plotRectangle.Translate(new Vector(0f, outlinedLabel1.Height));
		_parameters = parameters;
		float minVout = 0f;
		float maxVout = 0f;
		float latestTurnOnEnd = float.MinValue;
		float latestTurnOffEnd = float.MinValue;
		// Colours are handed out in list order from a reset index, so each rebuild gives a rail
		// the same colour as long as the list order holds.
		ColorManager.Instance.ResetColorIndex();
		if (parameters != null)
		{
			foreach (SequencingParameters parameter in parameters)
			{
				// A value of -1 means unset and is replaced in the caller's own objects. TonRise
				// must be filled first because ToffFall may copy it.
				if (parameter.TonRise == -1f)
				{
					parameter.TonRise = 0f;
				}
				if (parameter.ToffFall == -1f)
				{
					parameter.ToffFall = parameter.TonRise;
				}
				if (parameter.ToffMaxWarnLimit == -1f)
				{
					parameter.ToffMaxWarnLimit = parameter.TonMaxFaultLimit;
				}
				// latestTurnOnEnd and latestTurnOffEnd track the turn-on and turn-off end times; minVout and maxVout
				// track the voltage span, which always includes 0.
				if (parameter.TonDelay + parameter.TonRise > latestTurnOnEnd)
				{
					latestTurnOnEnd = parameter.TonDelay + parameter.TonRise;
				}
				if (parameter.ToffDelay + parameter.ToffFall > latestTurnOffEnd)
				{
					latestTurnOffEnd = parameter.ToffDelay + parameter.ToffFall;
				}
				if (parameter.VoutNom > maxVout)
				{
					maxVout = parameter.VoutNom;
				}
				if (parameter.VoutNom < minVout)
				{
					minVout = parameter.VoutNom;
				}
			}
		}
		List<Element> keptElements = new List<Element>(new Element[4] { plotOutline, polyline1, outlinedLabel1, outlinedLabelHover });
		// With no parameters both ends stay at float.MinValue. Clamping them to at least 1 keeps
		// the time axis width positive.
		latestTurnOnEnd = Math.Max(1f, latestTurnOnEnd);
		latestTurnOffEnd = Math.Max(1f, latestTurnOffEnd);
		// Waveforms, halos and text from the previous build are disposed. The four designer
		// elements are kept and re-added below.
		foreach (Element element in group1.Elements)
		{
			if (element != null && !keptElements.Contains(element))
			{
				element.Dispose();
			}
		}
		base.Elements.Clear();
		group1.Elements.Clear();
		// An empty or null list leaves the picture with no elements at all.
		if (parameters != null && parameters.Count > 0)
		{
			group1.Elements.Add(plotOutline);
			base.Elements.Add(group1);
			PointText pointText = new PointText();
			pointText.Text = "Time (ms)";
			pointText.TextAppearance = new TextAppearance(Color.Black, 30f);
			pointText.TransformationReference = TransformationReference.LeftBottom;
			group1.Elements.Add(pointText);
			group1.Elements.Add(outlinedLabel1);
			group1.Elements.Add(outlinedLabelHover);
			float totalTime = 1f * (latestTurnOffEnd + latestTurnOnEnd);
			float voutSpan = maxVout - minVout;
			// Time axis starts 20% of the total time before zero and is 1.4 times that total wide.
			// Example: latestTurnOnEnd=10, latestTurnOffEnd=5 gives Left=-3, Width=21.
			_plotRange = new FRectangle((0.0 - (double)totalTime) * 0.2, (double)maxVout + (double)voutSpan * 0.2, (double)totalTime * 1.4, (double)voutSpan * 1.5);
			SequencingWaveform selectedWaveform = null;
			foreach (SequencingParameters railParameters in parameters)
			{
				SequencingWaveform waveform = new SequencingWaveform();
				_tOn = 0f;
				// Enable goes high at 0 and low 10% after the latest turn-on end. For example,
				// latestTurnOnEnd=10 gives _tOff=11.
				_tOff = (float)(latestTurnOnEnd * 1.1);
				waveform.SetScales(_plotRectangle, _plotRange, _tOn, _tOff);
				float weight = (railParameters.SelectedInGui ? 8 : 4);
				waveform.SetSequencingParameters(railParameters, _tOff, _tOn, ColorManager.Instance.NextColor(), weight, 1f);
				if (railParameters.SelectedInGui)
				{
					selectedWaveform = waveform;
				}
				else
				{
					group1.Elements.Add(waveform);
				}
			}
			// The selected rail is added last, after a white and then a black wide translucent
			// copy of itself, so it sits above the other rails.
			if (selectedWaveform != null)
			{
				SequencingWaveform blackHalo = new SequencingWaveform();
				blackHalo.SetSequencingParameters(selectedWaveform, Color.Black, 25f, 0.6f);
				SequencingWaveform whiteHalo = new SequencingWaveform();
				whiteHalo.SetSequencingParameters(selectedWaveform, Color.White, 15f, 0.5f);
				group1.Elements.Add(whiteHalo);
				group1.Elements.Add(blackHalo);
				group1.Elements.Add(selectedWaveform);
				outlinedLabel1.Label = string.Format(selectedWaveform.SequencingParameters.RailName);
				outlinedLabel1.Location = new Vector(plotOutline.Location.X + 5f, plotOutline.Location.Y + 5f);
				if (_fillStaticSelected == null)
				{
					_fillStaticSelected = new SolidFill(selectedWaveform.PlotColor);
				}
				_fillStaticSelected.Color = selectedWaveform.PlotColor;
				outlinedLabel1.BackgroundFill = _fillStaticSelected;
				// Keeps the label's proportions while stretching it to the outline width. For
				// example, 316×51.24 widened to 964 gives a height of about 156.3.
				float aspectRatio = outlinedLabel1.Width / outlinedLabel1.Height;
				outlinedLabel1.Width = plotOutline.Width - 10f;
				outlinedLabel1.Height = outlinedLabel1.Width / aspectRatio;
				outlinedLabel1.Visible = true;
			}
			else
			{
				outlinedLabel1.Visible = false;
			}
			float enableHighLevel = 0.1f;
			float enableLowLevel = 0.02f;
			// Writes into the six points created in InitializeComponent, so the polyline must keep
			// exactly that many.
			polyline1.Points[0] = new Vector(timeToXCoord(_plotRange.Left), VToYCoordAlignBottom(enableLowLevel));
			polyline1.Points[1] = new Vector(timeToXCoord(_tOn), VToYCoordAlignBottom(enableLowLevel));
			polyline1.Points[2] = new Vector(timeToXCoord(_tOn), VToYCoordAlignBottom(enableHighLevel));
			polyline1.Points[3] = new Vector(timeToXCoord(_tOff), VToYCoordAlignBottom(enableHighLevel));
			polyline1.Points[4] = new Vector(timeToXCoord(_tOff), VToYCoordAlignBottom(enableLowLevel));
			polyline1.Points[5] = new Vector(timeToXCoord(_plotRange.Right), VToYCoordAlignBottom(enableLowLevel));
			// Places the axis caption just under halfway between the low and high enable levels.
			float y = (VToYCoordAlignBottom(enableLowLevel) + VToYCoordAlignBottom(enableHighLevel)) / 2.01f;
			pointText.Location = new Vector(timeToXCoord(_plotRange.Left) + pointText.TextAppearance.Size, y);
			polyline1.Stroke = new Stroke(Color.White);
			polyline1.Stroke.Color = Color.White;
			pointText.TextAppearance.Color = Color.White;
			group1.Elements.Add(polyline1);
		}
	}

	public override void OnMouseMove(ElementMouseEventArgs args)
	{
		base.OnMouseMove(args);
	}

	/// <summary>
	/// Each bounds change triggers a full rebuild with the last parameter list.
	/// </summary>
	protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes)
	{
		bool result = base.SetBoundsCore(newBounds, changes);
		updatePlot();
		return result;
	}

	protected override FRectangle GetBoundsCore()
	{
		return base.GetBoundsCore();
	}

	private void updatePlot()
	{
		SetSequencingData(_parameters);
	}

	/// <summary>
	/// Linear map from volts to Y. _plotRange.Top lands on _plotRectangle.Top and lower voltages
	/// move toward the bottom.
	/// </summary>
	private float VToYCoord(float v)
	{
		float fraction = (_plotRange.Top - v) / _plotRange.Height;
		return _plotRectangle.Top + fraction * _plotRectangle.Height;
	}

	/// <summary>
	/// v is a fraction of the plot height measured up from the bottom, not volts. For example,
	/// v=0.1 with a height of 500 gives Bottom−50.
	/// </summary>
	private float VToYCoordAlignBottom(float v)
	{
		return _plotRectangle.Bottom - v * _plotRectangle.Height;
	}

	/// <summary>
	/// Linear map from time to X. For example, Left=-3 and Width=21 with a drawing Left of 22 and
	/// Width of 966 put time 0 at about 160.
	/// </summary>
	private float timeToXCoord(float time)
	{
		float fraction = (time - _plotRange.Left) / _plotRange.Width;
		return fraction * _plotRectangle.Width + _plotRectangle.Left;
	}

	/// <summary>
	/// Builds the four reusable elements, their styles and their starting geometry inside
	/// BeginInit/EndInit. SetSequencingData later overwrites the polyline points, the label text
	/// and the label position.
	/// </summary>
	private void InitializeComponent()
	{
		PathGradientFill pathGradientFill = new PathGradientFill(GradientType.RadialGradientOffCenter);
		Stroke stroke = new Stroke(Color.FromArgb(117, 56, 11));
		Stroke stroke2 = new Stroke(Color.White);
		Stroke stroke3 = new Stroke(new SolidFill(0.56078434f));
		plotOutline = new Rectangle();
		polyline1 = new Polyline();
		outlinedLabel1 = new OutlinedLabel();
		outlinedLabelHover = new OutlinedLabel();
		group1 = new Group();
		((System.ComponentModel.ISupportInitialize)outlinedLabel1).BeginInit();
		((System.ComponentModel.ISupportInitialize)outlinedLabelHover).BeginInit();
		((System.ComponentModel.ISupportInitialize)this).BeginInit();
		plotOutline.CornerRadii = new Radii(10f);
		pathGradientFill.BlendFocus = 1f;
		pathGradientFill.BlendFocusScale = 0.52f;
		pathGradientFill.EndColor = Color.FromArgb(64, 64, 64);
		pathGradientFill.FocusPoint = new Vector(0.5f, 0.9f);
		pathGradientFill.PathType = PathType.Rectangle;
		pathGradientFill.StartColor = Color.FromArgb(18, 18, 18);
		plotOutline.Fill = pathGradientFill;
		plotOutline.Location = new Vector(18f, -67f);
		plotOutline.Size = new FSize(974f, 565f);
		stroke.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		stroke.Width = 6f;
		plotOutline.Stroke = stroke;
		polyline1.DrawAction = ShapeDrawAction.Edge;
		polyline1.Points.AddRange(new Vector[6]
		{
			new Vector(22f, 481.9253f),
			new Vector(278.2663f, 481.9253f),
			new Vector(283f, 414f),
			new Vector(625f, 417f),
			new Vector(625f, 485f),
			new Vector(992f, 484f)
		});
		stroke2.Width = 6f;
		polyline1.Stroke = stroke2;
		polyline1.Stroke.Color = Color.White;
		outlinedLabel1.BackgroundFill = null;
		outlinedLabel1.Label = "OutlinedLabel\r\nOutlinedLabel\r\nOutlinedLabel";
		outlinedLabel1.Location = new Vector(461f, -46f);
		outlinedLabel1.Size = new FSize(316f, 51.24325f);
		outlinedLabelHover.BackgroundFill = null;
		outlinedLabelHover.Fill = new SolidFill(0.682353f);
		outlinedLabelHover.Label = "OutlinedLabel\r\nOutlinedLabel\r\nOutlinedLabel";
		outlinedLabelHover.Location = new Vector(461f, -46f);
		outlinedLabelHover.Size = new FSize(316f, 51.24325f);
		stroke3.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
		stroke3.Width = 2f;
		outlinedLabelHover.Stroke = stroke3;
		group1.Elements.AddRange(new Element[4] { plotOutline, polyline1, outlinedLabel1, outlinedLabelHover });
		base.Elements.AddRange(new Element[1] { group1 });
		((System.ComponentModel.ISupportInitialize)outlinedLabel1).EndInit();
		((System.ComponentModel.ISupportInitialize)outlinedLabelHover).EndInit();
		((System.ComponentModel.ISupportInitialize)this).EndInit();
	}
}
