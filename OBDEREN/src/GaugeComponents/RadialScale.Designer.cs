using System.Collections.Generic;
using System.ComponentModel;
using Prodige.Drawing;

namespace GaugeComponents
{
    partial class RadialScale
    {
        private Path _ticksPath;
        private Group _labels;

        private void InitializeComponent()
        {
            // ticksPath
            _ticksPath = new Path();
            _ticksPath.DrawAction = ShapeDrawAction.Edge;
            _ticksPath.PathPoints.AddRange(new PathPoint[] {
				new PathPoint(100, 100, PointType.MoveTo),
				new PathPoint(100, 80)
			});

            // labels
            _labels = new Group();

            // RadialScale
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
            this.Elements.AddRange(new Element[] {
				_ticksPath,
				_labels
			});
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit();
        }
    }
}
