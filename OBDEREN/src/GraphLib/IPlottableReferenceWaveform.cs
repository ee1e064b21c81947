/*
 * Declares what a plottable reference waveform supplies: its points, line color and line width.
 */
using System.Collections.Generic;
using System.Drawing;
using NPlot;

namespace GraphLib
{
  public interface IPlottableReferenceWaveform
  {
    List<PointD> Points { get; }
    Color LineColor { get; }
    float LineWidth { get; }
  }
}
