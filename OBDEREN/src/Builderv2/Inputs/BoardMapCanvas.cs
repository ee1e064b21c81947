/*
 * BoardMapCanvas derives from Canvas and overrides its click, mouse and picture input hooks with
 * empty bodies that never call the base versions, so none of those events does anything here. Its
 * properties keep no state: OverlayVisible always reads true, StatusText always reads null, and
 * values assigned to either are dropped. SetDrawObjects and RefreshOverlays accept their inputs
 * and return without acting on them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Prodige.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace Builderv2.Inputs
{
    class BoardMapCanvas : Canvas
    {
        Prodige.Drawing.Rectangle rectStatusText;

        public BoardMapCanvas()
        {
        }

        [Browsable(false)]
        public bool OverlayVisible
        {
            // Returns a constant, so _overlayVisible has no bearing on what callers read.
            get { return true; }
            // The assigned value is discarded, so a later read still gives true.
            set { }
        }

        bool _overlayVisible = false;
        bool _pictureHandlersSet = false;
        Picture _lastPicture = null;

        FMatrix _lastMatrix = null;
        FRectangle _lastBounds = null;
        FRectangle _lastChildVisibleArea = null;

        System.Drawing.Bitmap _bitmap = null;
        System.Drawing.Rectangle _destination = new System.Drawing.Rectangle();
        System.Drawing.Rectangle _previousDestination = new System.Drawing.Rectangle();
        bool _valid = false;

        public string StatusText
        {
            // Always null, whatever was assigned, and rectStatusText is not consulted.
            get { return null; }
            set { }
        }

        CockpitOverlay _cockpitOverlay;

        /// <summary>
        /// The base OnClick is not called, so its handling of a click is skipped.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
        }

        void SetPictureHandler()
        {
        }

        /// <summary>
        /// Gets whether to show channel overlays
        /// </summary>
        private bool showChanStatus
        {
            // Reads true whatever _showChanStatus holds.
            get { return true; }
        }

        bool _showChanStatus = false;

        void channelStatusOverlay_DragDrop(object sender, EventArgs e)
        {
        }

        public override void OnPictureMouseUp(ElementMouseEventArgs e)
        {
        }

        Vector _mouseUpPoint, _mouseDownPoint = default(Vector);

        public override void OnPictureMouseDown(ElementMouseEventArgs e)
        {
        }

        /// <summary>
        /// Empty, with no call to the base OnMouseDown.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
        }

        public override void OnPictureClick(InputEventArgs e)
        {
        }

        void PictureDrawEvent(object sender, DrawEventArgs e)
        {
        }

        void PostProcessEvent(object sender, DrawEventArgs e)
        {
        }

        /// <summary>
        /// Sets the objects to be drawn in Prodige
        /// </summary>
        /// <param name="providers">List of channel telemetry providers</param>
        /// <param name="boardMap">Test board map object</param>
        public void SetDrawObjects(List<OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap.IChannelTelemetryProvider> providers, OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap boardMap)
        {
        }

        ChannelStatusOverlay _channelStatusOverlay;

        bool _lastShowChannelOverlay = false;

        /// <summary>
        /// Returns at once and leaves both overlay fields untouched.
        /// </summary>
        public void RefreshOverlays()
        {
        }
    }
}
