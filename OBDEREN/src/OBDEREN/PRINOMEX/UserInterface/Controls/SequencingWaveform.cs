using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using static OBDEREN.PRINOMEX.UserInterface.Controls.SequencingOverview;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// One rail's output on the sequencing plot: zero until the enable edge at tOn plus TonDelay,
	/// a ramp of TonRise up to VoutNom, flat until tOff plus ToffDelay, then a ramp of ToffFall back
	/// to zero. Times and voltages are mapped into the plot area set by SetScales, as the picture
	/// maps its enable step.
	/// </summary>
	public class SequencingWaveform : Polyline
	{
		private FRectangle _plotRectangle;
		private FRectangle _plotRange;
		private SequencingParameters _sequencingParameters;
		private Color _plotColor;

		public SequencingParameters SequencingParameters
		{
			get { return _sequencingParameters; }
		}

		public Color PlotColor
		{
			get { return _plotColor; }
		}

		public void SetScales(FRectangle plotRectangle, FRectangle plotRange, float tOn, float tOff)
		{
			_plotRectangle = plotRectangle;
			_plotRange = plotRange;
		}

		public void SetSequencingParameters(SequencingParameters parameters, float tOff, float tOn, Color color, float weight, float opacity)
		{
			_sequencingParameters = parameters;

			float tRiseStart = tOn + parameters.TonDelay;
			float tRiseEnd = tRiseStart + parameters.TonRise;
			float tFallStart = tOff + parameters.ToffDelay;
			float tFallEnd = tFallStart + parameters.ToffFall;

			Points.Clear();
			Points.Add(new Vector(timeToXCoord(_plotRange.Left), vToYCoord(0f)));
			Points.Add(new Vector(timeToXCoord(tRiseStart), vToYCoord(0f)));
			Points.Add(new Vector(timeToXCoord(tRiseEnd), vToYCoord(parameters.VoutNom)));
			Points.Add(new Vector(timeToXCoord(tFallStart), vToYCoord(parameters.VoutNom)));
			Points.Add(new Vector(timeToXCoord(tFallEnd), vToYCoord(0f)));
			Points.Add(new Vector(timeToXCoord(_plotRange.Right), vToYCoord(0f)));

			setStroke(color, weight, opacity);
		}

		/// <summary>
		/// Draws the same curve as another waveform in another colour and width, as for the halo
		/// behind the selected rail.
		/// </summary>
		public void SetSequencingParameters(SequencingWaveform other, Color color, float weight, float opacity)
		{
			_sequencingParameters = other._sequencingParameters;
			_plotRectangle = other._plotRectangle;
			_plotRange = other._plotRange;

			Points.Clear();
			Points.AddRange(other.Points);

			setStroke(color, weight, opacity);
		}

		private void setStroke(Color color, float weight, float opacity)
		{
			_plotColor = color;
			Stroke stroke = new Stroke(color, weight);
			stroke.Opacity = opacity;
			Stroke = stroke;
		}

		private float vToYCoord(float v)
		{
			float num = (_plotRange.Top - v) / _plotRange.Height;
			return _plotRectangle.Top + num * _plotRectangle.Height;
		}

		private float timeToXCoord(float time)
		{
			float num = (time - _plotRange.Left) / _plotRange.Width;
			return num * _plotRectangle.Width + _plotRectangle.Left;
		}
	}
}
