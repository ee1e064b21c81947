/*
 * A rectangle shape used as a two-state fault lamp: setting IsActive recolours its solid fill to
 * the active colour (red by default) or the inactive one (white). The colour update relies on Fill
 * staying the SolidFill the constructor creates.
 */
using System.Drawing;

using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class FaultIndicatorRectangle : Prodige.Drawing.Rectangle
    {
        private Color _activeBackColor;
        private Color _nonActiveBackColor;

        private bool _isActive; 

        public FaultIndicatorRectangle()
            : base()
        {
            _activeBackColor = Color.Red;
            _nonActiveBackColor = Color.White;

            base.Fill = new SolidFill(_nonActiveBackColor);
        }

        public Color ActiveBackColor
        {
            get { return _activeBackColor; }
            // A new colour shows only after IsActive is next assigned.
            set { _activeBackColor = value; }
        }

        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
                // Repaints on every assignment, even when the value is unchanged.
                updateIndicator();
            }
        }



        private void updateIndicator()
        {
            if (_isActive)
                (base.Fill as SolidFill).Color = _activeBackColor;
            else
                (base.Fill as SolidFill).Color = _nonActiveBackColor;

        }

    }
}
