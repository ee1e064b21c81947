/*
 * Builds the dashboard drawing, then keeps the per-page readouts that UpdateChipStatus fills by
 * page index; the efficiency readout stays hidden until that method first runs.
 */
using System.Collections.Generic;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class ChipDashboardPictureLtp8800 : Picture, ChipDashboard.IChipDashboardPicture, IChipObserver
    {
        /// <summary>
        /// Indexed by each page's position in the chip's DevicePages during UpdateChipStatus.
        /// </summary>
        private List<ScaleOnHoverVI> _viDisplays;
        private IChip _chip;

        public ChipDashboardPictureLtp8800()
        {
            InitializeComponent();

            _viDisplays = new List<ScaleOnHoverVI>();
            _viDisplays = new List<ScaleOnHoverVI>(new[]{lblVI0});
            txtResetOccurred.Visible = false;
            efficiencyDisplay.Visible = false;
        }
        
    }
}
