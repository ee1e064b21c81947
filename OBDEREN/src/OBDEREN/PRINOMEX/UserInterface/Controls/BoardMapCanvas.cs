/*
 * Draws a heads-up layer over the canvas's picture. While the overlay is on, each display update
 * re-renders a viewport-sized transparent bitmap, but only when something changed. The bitmap
 * holds a small fitted thumbnail of the picture in the top-right corner, the cockpit overlay
 * stretched over the whole area, an optional status box in the top band and, when enabled, a
 * channel status panel at the right. The bitmap is painted onto the picture through its
 * clip-region and draw-overlay events, which are hooked after the first complete render and
 * unhooked when the picture changes or the overlay is hidden. The _valid flag is the shared cache
 * state: anything that alters the image clears it, and only a full render sets it, while mouse
 * input over the channel panel goes to the panel instead of the canvas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using Rectangle = Prodige.Drawing.Rectangle;

namespace OBDEREN.PRINOMEX.UserInterface.Controls;

internal class BoardMapCanvas : Canvas
{
	/// <summary>
	/// Rounded, semi-transparent box that shows the status text; it is built in local units and
	/// then scaled onto the top band of the bitmap during each render.
	/// </summary>
	private Rectangle rectStatusText;

	private bool _overlayVisible;

	private bool _pictureHandlersSet;

	private Picture _lastPicture;

	private FMatrix _lastMatrix;

	private FRectangle _lastBounds;

	private FRectangle _lastChildVisibleArea;

	/// <summary>
	/// Off-screen render target, kept at the viewport size and recreated when that size changes;
	/// its 32-bit premultiplied ARGB format keeps the cleared background transparent.
	/// </summary>
	private Bitmap _bitmap;

	/// <summary>
	/// Where the bitmap is placed, in device coordinates; set by the clip-region handler and read
	/// by the draw handler.
	/// </summary>
	private System.Drawing.Rectangle _destination;

	/// <summary>
	/// Placement used for the previous frame, unioned into the next clip so the area it covered
	/// gets repainted when the overlay moves.
	/// </summary>
	private System.Drawing.Rectangle _previousDestination;

	/// <summary>
	/// True only after a complete render into the bitmap; while false, both picture handlers draw
	/// nothing and the next display update renders again.
	/// </summary>
	private bool _valid;

	private CockpitOverlay _cockpitOverlay;

	private bool _showChanStatus;

	private Vector _mouseUpPoint;

	private Vector _mouseDownPoint;

	private ChannelStatusOverlay _channelStatusOverlay;

	/// <summary>
	/// Channel panel visibility at the last invalidation, used to catch the update where the panel
	/// disappears.
	/// </summary>
	private bool _lastShowChannelOverlay;

	[Browsable(false)]
	public bool OverlayVisible
	{
		get
		{
			return _overlayVisible;
		}
		set
		{
			// Acting only on a real change keeps the Updating handler from being attached twice,
			// or removed when it was never attached.
			if (_overlayVisible != value)
			{
				_overlayVisible = value;
				_valid = false;
				if (_overlayVisible)
				{
					Display.Updating += DisplayUpdating;
				}
				else
				{
					Display.Updating -= DisplayUpdating;
					// Hiding also detaches from the picture so the stale bitmap is no longer
					// drawn; the bitmap itself is kept for reuse.
					RemovePictureHandlers();
				}
			}
		}
	}

	public string StatusText
	{
		get
		{
			return _cockpitOverlay.StatusText;
		}
		set
		{
			// Both copies of the text are updated; the change reaches the screen at the next
			// display update, which re-renders because the flag is cleared.
			_cockpitOverlay.StatusText = value;
			rectStatusText.Text = value;
			InvalidateOverlayView();
		}
	}

	private bool showChanStatus => _showChanStatus;

	public BoardMapCanvas()
	{
		_cockpitOverlay = new CockpitOverlay();
		_channelStatusOverlay = new ChannelStatusOverlay();
		_lastMatrix = FMatrix.Identity;
		Stroke stroke = new Stroke(Color.FromArgb(177, 255, 255, 255));
		TextAppearance textAppearance = new TextAppearance(Color.White);
		rectStatusText = new Rectangle();
		rectStatusText.CornerRadii = new Radii(20f);
		rectStatusText.Fill = new SolidFill(Color.FromArgb(200, 50, 50, 50));
		rectStatusText.Location = new Vector(-20f, 10f);
		rectStatusText.Size = new FSize(1018f, 320f);
		stroke.Width = 3f;
		rectStatusText.Stroke = stroke;
		rectStatusText.Text = "DEMO";
		textAppearance.FaceName = "Courier New";
		textAppearance.FontStyle = FontStyle.Regular;
		textAppearance.Size = 24f;
		rectStatusText.TextAppearance = textAppearance;
		rectStatusText.Visible = true;
	}

	public void InvalidateOverlayView()
	{
		_valid = false;
	}

	public override void OnPictureMouseUp(ElementMouseEventArgs e)
	{
		// The point is forwarded only when the panel is shown, enabled and contains it; the base
		// handler runs even then, unlike on mouse down.
		_mouseUpPoint = e.DevicePoint;
		if (this._channelStatusOverlay != null && this._channelStatusOverlay.ShouldShow && showChanStatus && this._channelStatusOverlay.DeviceBounds.Contains(_mouseUpPoint))
		{
			e.Handled = _channelStatusOverlay.SimMouseUp(e, _mouseUpPoint);
		}
		base.OnPictureMouseUp(e);
	}

	public override void OnPictureMouseDown(ElementMouseEventArgs e)
	{
		_mouseDownPoint = e.DevicePoint;
		if (this._channelStatusOverlay != null && this._channelStatusOverlay.ShouldShow && showChanStatus && this._channelStatusOverlay.DeviceBounds.Contains(_mouseDownPoint))
		{
			e.Handled = true;
			_channelStatusOverlay.SimMouseDown(_mouseDownPoint);
		}
		if (!e.Handled)
		{
			base.OnPictureMouseDown(e);
		}
	}

	public override void OnPictureClick(InputEventArgs e)
	{
		// A click carries no position, so the point saved at mouse down decides whether the panel
		// receives it.
		if (this._channelStatusOverlay != null && this._channelStatusOverlay.ShouldShow && showChanStatus && this._channelStatusOverlay.DeviceBounds.Contains(_mouseDownPoint))
		{
			e.Handled = true;
			_channelStatusOverlay.SimClick(_mouseDownPoint);
		}
		base.OnPictureClick(e);
	}

	public void UpdateSelectedChannelTelemetry(List<TestBoardMap.IChannelTelemetryProvider> providers, TestBoardMap testBoardMap1)
	{
		TestBoardMap.IChannelTelemetryProvider focusedTelemetryProvider = testBoardMap1.FocusedTelemetryProvider;
		_channelStatusOverlay.UpdateTelemetryData(focusedTelemetryProvider);
		// Invalidates on every telemetry update while the panel is shown, plus once when it turns
		// from shown to hidden so a frame without it is rendered; while it stays hidden nothing is
		// redrawn.
		if (_channelStatusOverlay.ShouldShow || _channelStatusOverlay.ShouldShow != _lastShowChannelOverlay)
		{
			InvalidateOverlayView();
			_lastShowChannelOverlay = _channelStatusOverlay.ShouldShow;
		}
	}

	protected override void OnClick(EventArgs e)
	{
		bool handled = false;
		// Same routing for the WinForms click, again using the stored mouse-down point; the base
		// click is suppressed only when the panel reports it handled.
		if (_channelStatusOverlay != null && _channelStatusOverlay.ShouldShow && showChanStatus && _channelStatusOverlay.DeviceBounds.Contains(_mouseDownPoint))
		{
			handled = _channelStatusOverlay.SimClick(_mouseDownPoint);
		}
		if (!handled)
		{
			base.OnClick(e);
		}
	}

	protected override void OnMouseDown(MouseEventArgs e)
	{
		// Recording the point here too means a following click on either path sees the latest
		// position.
		_mouseDownPoint = e.Location;
		bool handled = false;
		if (_channelStatusOverlay != null && _channelStatusOverlay.ShouldShow && showChanStatus && _channelStatusOverlay.DeviceBounds.Contains(_mouseDownPoint))
		{
			handled = true;
			_channelStatusOverlay.SimMouseDown(_mouseDownPoint);
		}
		if (!handled)
		{
			base.OnMouseDown(e);
		}
	}

	private void RemovePictureHandlers()
	{
		// Unsubscribing with new delegates works because .NET matches delegates by target and
		// method; clearing the flag lets the next complete render attach to the current picture.
		if (_pictureHandlersSet && _lastPicture != null)
		{
			_lastPicture.ComputeClipRegion -= new DrawEventHandler(PictureComputeClipRegion);
			_lastPicture.DrawOverlay -= new DrawEventHandler(PictureDrawOverlay);
			_lastPicture = null;
			_pictureHandlersSet = false;
			_valid = false;
		}
	}

	private void DisplayUpdating(object sender, EventArgs e)
	{
		// With no picture or an empty viewport there is nothing to size the bitmap from, so the
		// update is skipped and the cache is left as is.
		if (Picture == null || ViewPort.Width == 0f || ViewPort.Height == 0f)
		{
			return;
		}
		// A new picture means the handlers sit on the old one; removing them also clears the
		// cache, so this call re-renders and attaches to the new one.
		if (Picture != _lastPicture)
		{
			RemovePictureHandlers();
		}
		if (_bitmap == null || _bitmap.Size != ViewPort.Size)
		{
			if (_bitmap != null)
			{
				_bitmap.Dispose();
			}
			// Float viewport sizes are truncated to whole pixels, e.g. 800.7 by 600.2 gives an 800
			// by 600 bitmap.
			_bitmap = new Bitmap((int)ViewPort.Width, (int)ViewPort.Height, PixelFormat.Format32bppPArgb);
			_valid = false;
		}
		FMatrix childToDeviceMatrix = Picture.GetChildToDeviceMatrix();
		// The transform, picture bounds and visible child area are each compared with their last
		// value; any difference clears the cache, so panning, zooming or editing the picture
		// re-renders.
		if (_lastMatrix != childToDeviceMatrix)
		{
			_valid = false;
			_lastMatrix = childToDeviceMatrix;
		}
		FRectangle bounds = Picture.Bounds;
		if (_lastBounds != bounds)
		{
			_valid = false;
			_lastBounds = bounds;
		}
		FRectangle fRectangle = Picture.RectangleDeviceToChild(ViewPort);
		if (fRectangle != _lastChildVisibleArea)
		{
			_valid = false;
			_lastChildVisibleArea = fRectangle;
		}
		// Skips when nothing changed, when the picture has no width or height, or when the visible
		// area has a NaN width.
		if (_valid || bounds.Width == 0f || bounds.Height == 0f || float.IsNaN(fRectangle.Width))
		{
			return;
		}
		// Layout for an 800 by 600 bitmap: the thumbnail square sits at (706, 2), sized 92 and
		// keeping the picture's aspect ratio. The cockpit overlay covers 0,0 to 800,600, and the
		// status band sits at (20, 20), sized 760 by 150. The channel panel sits at (580, 170),
		// sized 200 by 410.
		FRectangle destinationRectangle = new FRectangle(_bitmap.Width - 96 + 2, 2f, 92f, 92f);
		ScalingTranslation scalingTranslation = new ScalingTranslation(bounds, destinationRectangle, aspectRatioFixed: true);
		RectangleF destination = new RectangleF(0f, 0f, _bitmap.Width, _bitmap.Height);
		ScalingTranslation scalingTranslation2 = new ScalingTranslation(_cockpitOverlay.Bounds, destination, aspectRatioFixed: false);
		RectangleF destination2 = new RectangleF(20f, 20f, _bitmap.Width - 40, (float)_bitmap.Height / 4f);
		ScalingTranslation scalingTranslation3 = new ScalingTranslation(rectStatusText.Bounds, destination2, aspectRatioFixed: false);
		ScalingTranslation scalingTranslation4 = scalingTranslation3;
		float num = (float)_bitmap.Width / 4f;
		RectangleF destination3 = new RectangleF((float)_bitmap.Width - num - 20f, (float)_bitmap.Height / 4f + 20f, (float)_bitmap.Width / 4f, (float)_bitmap.Height * 3f / 4f - 40f);
		if (showChanStatus)
		{
			scalingTranslation4 = new ScalingTranslation(_channelStatusOverlay.Bounds, destination3, aspectRatioFixed: false);
		}
		// The picture's own transformation is replaced to draw the thumbnail, so it is saved and
		// restored in the finally block, even if rendering throws; the overlays' transformations
		// are simply reset each time.
		Transformation transformation = Picture.Transformation;
		try
		{
			Picture.TransformationReference = TransformationReference.Origin;
			Picture.ResetTransformation();
			Picture.TransformBy(scalingTranslation);
			_cockpitOverlay.TransformationReference = TransformationReference.Origin;
			_cockpitOverlay.ResetTransformation();
			_cockpitOverlay.TransformBy(scalingTranslation2);
			using System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(_bitmap);
			// Clearing to fully transparent removes the previous frame, so only this render
			// appears over the picture.
			graphics.Clear(Color.FromArgb(0, Color.White));
			// The visible child area mapped into the thumbnail becomes the clip, so only the part
			// in view is drawn; it is widened to at least one pixel each way.
			System.Drawing.Rectangle rectangle = CoordMath.RectangleToClipBounds(scalingTranslation.TransformRectangle(fRectangle));
			if (rectangle.Width < 1)
			{
				rectangle.Width = 1;
			}
			if (rectangle.Height < 1)
			{
				rectangle.Height = 1;
			}
			graphics.SetClip(rectangle);
			Picture.RenderTo(graphics);
			graphics.ResetClip();
			// The cockpit overlay is drawn after the clip is reset so it covers the whole bitmap;
			// the status box and channel panel follow, so they sit on top.
			_cockpitOverlay.RenderTo(graphics);
			if (_cockpitOverlay.StatusVisible)
			{
				rectStatusText.TransformationReference = TransformationReference.Origin;
				rectStatusText.ResetTransformation();
				rectStatusText.TransformBy(scalingTranslation3);
				rectStatusText.RenderTo(graphics);
			}
			if (showChanStatus)
			{
				_channelStatusOverlay.TransformationReference = TransformationReference.Origin;
				_channelStatusOverlay.ResetTransformation();
				_channelStatusOverlay.TransformBy(scalingTranslation4);
				_channelStatusOverlay.RenderTo(graphics);
			}
		}
		finally
		{
			Picture.Transformation = transformation;
		}
		// Handlers are attached only after a complete render, so the picture never draws an
		// unrendered bitmap; the flag prevents adding them twice.
		if (!_pictureHandlersSet)
		{
			_lastPicture = Picture;
			_lastPicture.ComputeClipRegion += new DrawEventHandler(PictureComputeClipRegion);
			_lastPicture.DrawOverlay += new DrawEventHandler(PictureDrawOverlay);
			_pictureHandlersSet = true;
		}
		_valid = true;
	}

	private void PictureComputeClipRegion(object sender, DrawEventArgs e)
	{
		// Events from a different picture mean the canvas switched pictures; the handlers are
		// dropped and reattached on the next render.
		if (e.Picture != Picture)
		{
			RemovePictureHandlers();
			return;
		}
		if (!_overlayVisible || !_valid)
		{
			return;
		}
		// The bitmap is aligned with the viewport's top-right; since it has the viewport's
		// truncated size, it also lines up with the viewport's left edge to within a pixel.
		_destination = new System.Drawing.Rectangle((int)ViewPort.Right - _bitmap.Width, (int)ViewPort.Top, _bitmap.Width, _bitmap.Height);
		// The old area is added first, so a moved or resized overlay leaves no stale pixels; an
		// empty rectangle means nothing was placed yet.
		if (!_previousDestination.IsEmpty)
		{
			e.UnionClipRegion(_previousDestination);
		}
		e.UnionClipRegion(_destination);
		_previousDestination = _destination;
	}

	private void PictureDrawOverlay(object sender, DrawEventArgs e)
	{
		if (_overlayVisible && _valid)
		{
			// Drawn unscaled because the bitmap is already in device pixels at viewport size.
			e.Graphics.DrawImageUnscaled(_bitmap, _destination.Location);
		}
	}
}
