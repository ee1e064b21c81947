/*
 * A Prodige.Drawing picture that can be placed on a chip dashboard both as a dashboard picture and
 * as a chip observer. Its many shape fields (rectangles, LEDs with labels, text, polylines,
 * groups, a numeric display and hover-scaling VI readouts) make up the layout. The bounds
 * overrides return fixed results. The status, hover and observer methods have empty bodies, so
 * chip events and status updates leave the drawing as it is.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Engine;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class ChipDashboardPictureAdp1055 : Prodige.Drawing.Picture, ChipDashboard.IChipDashboardPicture, IChipObserver
    {
        private List<ScaleOnHoverVI> _viDisplays;
        private Rectangle rectangle1;
        private LEDAndLabel ledAlertB;
        private LEDAndLabel ledAndLabel1;
        private PointText pointText1;
        private LEDAndLabel ledAndLabel2;
        private PointText pointText3;
        private Polyline polyline5;
        private Rectangle rectangle2;
        private PointText pointText5;
        private PointText pointText10;
        private LEDAndLabel ledAndLabel11;
        private LEDAndLabel ledAndLabel10;
        private PointText pointText9;
        private LEDAndLabel ledAndLabel13;
        private PointText pointText12;
        private PointText pointText7;
        private PointText pointText11;
        private PointText pointText13;
        private DigitalNumericDisplay efficiencyDisplay;
        private Rectangle rectangle3;
        private PointText pointText14;
        private Rectangle rectangle4;
        private Rectangle rectangle7;
        private Rectangle rectangle8;
        private Rectangle rectangle9;
        private Group group3;
        private ScaleOnHoverVI lblVI0;
        private Prodige.Drawing.PointText txtResetOccurred;
        private ScaleOnHoverVI scaleOnHoverVI1;
        private Polyline polyline1;
        private Group groupEfficiencyDisplay;
        private Group mainGroup;
        private PointText pointText2;
        private IChip _chip;

        public ChipDashboardPictureAdp1055()
        {
        }

        void Control_MouseHover(object sender, Prodige.Drawing.InputEventArgs e)
        {
        }
        /// <summary>
        /// Returns null instead of a rectangle, so any caller that measures this picture gets no
        /// bounds and has to cope with null.
        /// </summary>
        protected override FRectangle GetBoundsCore()
        {
            return null;
        }

        /// <summary>
        /// Accepts every resize by returning true without storing newBounds, so the reported bounds
        /// remain null afterwards.
        /// </summary>
        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes)
        {
            return true;
        }

        void Control_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Receives the dashboard's color map and chip, but the body is empty and _chip is not
        /// assigned here.
        /// </summary>
        public void UpdateChipStatus(ChipDashboard.ColorMap c, IChip chip)
        {
        }

        #region IChipDashboardPicture Members

        /// <summary>
        /// The getter always returns true and the setter discards value, so turning gradients off
        /// through the dashboard interface has no effect.
        /// </summary>
        public bool EnableGradientDisplay
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        #endregion


        #region IChipObserver Members

        /// <summary>
        /// Each observer callback identifies the chip only by Guid. The bodies are empty, so
        /// online, found, lost, connection and register notifications change nothing.
        /// </summary>
        public void OnlineChanged(Guid chipId, bool online)
        {
        }

        public void Found(Guid chipId)
        {
        }

        public void Lost(Guid chipId)
        {
        }

        public void ConnectionStateChanged(Guid chipId, eChipConnectionState state)
        {
        }

        public void RegistersChanged(Guid chipId)
        {
        }

        #endregion

        private void InitializeComponent()
        {
        }
    }
}
