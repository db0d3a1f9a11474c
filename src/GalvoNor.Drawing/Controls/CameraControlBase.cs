using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using GalvoNor.Camera;
using GalvoNor.Drawing;
using GalvoNor.Drawing.Properties;

namespace GalvoNor.Controls
{
	/// <summary>
	/// An abstract <see cref="UserControl"/> implementing both the
	/// <see cref="IImageControl"/> and <see cref="ICameraControl"/>
	/// interfaces, that performs common initialization and provides
	/// virtual methods for simplifying interaction with the camera.
	/// Derived classes need only fill in details relevant to them
	/// while leaving the common implementation in place.
	/// </summary>
	public class CameraControlBase : UserControl, ICameraControl, IImageControl
	{
		#region Declarations
		/// <summary>
		///	Equal to 3.
		/// </summary>
		protected const int UpdatesToForce = 3;

		private IContainer components;

		private MotionEventHandler motionDelegate;

		/// <summary>
		/// The number of remaining frames for which a redraw is forced.
		/// </summary>
		protected int ForceUpdates;

		/// <summary>
		/// Indicates whether the current frame must be redrawn.
		/// </summary>
		protected bool ForceCameraUpdate;

		private DateTime lastMotion;

		private int pressure;

		/// <summary>
		/// The number of motion notifications queued on the UI thread.
		/// </summary>
		protected long Invoking;

		/// <summary>
		/// The minimum motion value that causes the image to be redrawn.
		/// </summary>
		protected float MotionRedrawThreshold = 0.1f;

		private TimeSpan redrawSpan = TimeSpan.FromMilliseconds(500);

		/// <summary>
		/// Raised when the camera preview should change to reflect new
		/// camera motion.
		/// </summary>
		public event EventHandler<MotionEventArgs> Motion;

		/// <summary>
		/// Raised when the viewfinder has snapped a still image.
		/// </summary>
		public event EventHandler<ImageEventArgs> StillFrame;

		/// <summary>
		/// Raised when the viewfinder has snapped a still video
		/// compressed using the current compression settings.
		/// </summary>
		public event EventHandler<StreamEventArgs> StillStream;

		/// <summary>
		/// Raised when the viewfinder's virtual x-y location has changed.
		/// </summary>
		public event EventHandler ScrollBoundsChanged;

		/// <summary>
		/// Raised when the viewfinder's automatic target has changed.
		/// </summary>
		public event EventHandler AutomaticTargetChanged;

		public int MotionPixelThreshold { get; set; }

		protected CanvasControl Canvas { get; private set; }

		public int ContrastPercentile { get; protected set; }

		/// <summary>
		/// Controls whether the viewfinder gets a complete bitmap version
		/// of each live camera frame, which is saved into a new instance
		/// of <see cref="Bitmap"/> that could be quite large.
		/// </summary>
		/// <remarks>
		/// If this property is <c>false</c>, the existing bitmap is
		/// updated in place through <see cref="UpdateLiveBitmap"/>.
		/// To force this control to call <see cref="GetLiveBitmap"/>
		/// for each frame, you can set this property to <c>true</c>.
		/// </remarks>
		protected bool AlwaysGetBitmap { get; set; }

		protected Bitmap StableImage { get; set; }

		protected Bitmap UnstableImage { get; set; }

		protected Bitmap ReadyImage { get; set; }

		protected Size ImageSize { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="CameraControlBase"/>
		/// supports preview zoom.
		/// </summary>
		protected bool PreviewAvailable { get; set; }
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="CameraControlBase"/>
		/// class.
		/// </summary>
		/// <param name="canvas">An instance of <see cref="CanvasControl"/>
		/// that defines the visual representation of this control.</param>
		/// <param name="combo">An instance of <see cref="ColorCombo"/> that defines
		/// the foreground and background colors this canvas will use.</param>
		public CameraControlBase(CanvasControl canvas, ColorCombo combo)
		{
			Canvas = canvas;
			ColorCombo = combo;
			AlwaysGetBitmap = false;
			MotionPixelThreshold = 32;
			MinZoom = 1.0F;
			MaxZoom = 1.0F;
			MaxOpticalZoom = 1.0F;
			Zoom = 1.0F;
			ZoomPreview = 1.0F;
			TintAmount = 50;
			ContrastPercentile = 30;
			GrayscaleContrast = 50;
			CameraTarget = CameraTarget.Document;
			AutomaticTarget = CameraTarget.Automatic;
			InitializeComponent();
			// Forces the window handle to exist, which BeginInvoke in HandleFrameMotion needs.
			CreateControl();
			motionDelegate = OnMotion;
			// 1920 × 1080 × 4 = 8,294,400 bytes reported to the GC for the life of the control.
			// Dispose removes the same amount.
			pressure = 1920 * 1080 * 4;

			GC.AddMemoryPressure(pressure);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The target rotation must be computed before the combined one, because Combine reads
			// RotateFlipTypeForTarget.
			UpdateRotateFlipTypeForTarget();
			UpdateCombinedRotateFlipType();
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "CameraControlBase";
			this.ResumeLayout(false);
		}
		#endregion

		#region Start and Stop Video
		/// <summary>
		/// When overridden by a derived class, starts the Video event
		/// if it is not already running.
		/// </summary>
		/// <exception cref="NotImplementedException">Always thrown.</exception>
		public virtual void StartVideo()
		{
			throw new NotImplementedException(
				Resources.UnsupportedCameraOperation);
		}

		/// <summary>
		/// When overridden by a derived class, stops the Video event
		/// if it is running.
		/// </summary>
		/// <exception cref="NotImplementedException">Always thrown.</exception>
		public virtual void StopVideo()
		{
			throw new NotImplementedException(
				Resources.UnsupportedCameraOperation);
		}
		#endregion

		#region Disposing
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
					components = null;
				}
				if (StableImage != null)
				{
					StableImage.Dispose();
					StableImage = null;
				}
				if (UnstableImage != null)
				{
					UnstableImage.Dispose();
					UnstableImage = null;
				}
				if (ReadyImage != null)
				{
					ReadyImage.Dispose();
					ReadyImage = null;
				}
				if (pressure != 0)
				{
					GC.RemoveMemoryPressure(pressure);
					// Zeroed so a second Dispose does not remove the pressure twice.
					pressure = 0;
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Update Scroll Bounds
		/// <summary>
		/// Gets the viewport size as a <see cref="Size"/> value, adjusted
		/// based on the scroll bar size.
		/// </summary>
		protected Size AvailableViewportSize
		{
			get
			{
				if (CanScrollLocation)
				{
					// The scroll bar width is subtracted from both dimensions only in VirtualXY
					// mode, the only mode with scroll bars.
					return new Size(ViewportSize.Width - scrollBarWidth,
						ViewportSize.Height - scrollBarWidth);
				}
				return ViewportSize;
			}
		}

		/// <summary>
		/// Updates the stored image size based on the specified image,
		/// then calls <see cref="UpdateScrollBounds()"/>.
		/// </summary>
		/// <param name="image">An instance of <see cref="Image"/>
		/// containing the dimensions to update the current image size with.</param>
		protected void UpdateScrollBounds(Image image)
		{
			var size = (image == null ? Size.Empty : image.Size);

			// Null is treated as Size.Empty. Bounds are recomputed only when the size actually
			// changes, so calling this for every frame is cheap.
			if (size != ImageSize)
			{
				ImageSize = size;
				UpdateScrollBounds();
			}
		}

		/// <summary>
		/// Calculates new scroll bounds based on the current zoom
		/// and viewport size.
		/// </summary>
		protected void UpdateScrollBounds()
		{
			if (DrawMode != CameraImageDrawMode.VirtualXY)
			{
				scrollBounds = Rectangle.Empty;
			}
			else
			{
				var viewport = AvailableViewportSize;

				float left;
				float right;
				float top;
				float bottom;

				if (ImageSize.Width == 0)
				{
					left = 0F;
					right = 0F;
				}
				else if (ImageSize.Width < viewport.Width / zoom)
				{
					left = ImageSize.Width - viewport.Width / zoom;
					right = 0F;
				}
				else
				{
					left = 0F;
					right = ImageSize.Width - viewport.Width / zoom;
				}

				if (ImageSize.Height == 0)
				{
					top = 0F;
					bottom = 0F;
				}
				else if (ImageSize.Height < viewport.Height / zoom)
				{
					top = ImageSize.Height - viewport.Height / zoom;
					bottom = 0F;
				}
				else
				{
					top = 0F;
					bottom = ImageSize.Height - viewport.Height / zoom;
				}

				scrollBounds = RectangleF.FromLTRB(left, top, right, bottom);
			}
			// Clamps the current location into the new bounds. Outside VirtualXY this call does
			// nothing, and the event below fires even when the bounds did not change.
			SetLocation(location);
			if (ScrollBoundsChanged != null)
			{
				ScrollBoundsChanged(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Easy Image Access
		/// <summary>
		/// Obtains a bitmap of the live camera capture that is copied
		/// to a buffer specific to this instance.
		/// </summary>
		/// <returns>An instance of <see cref="Bitmap"/> containing
		/// the current frame captured from the camera, or <c>null</c>
		/// if none is immediately available.</returns>
		protected virtual Bitmap GetLiveBitmap()
		{
			return null;
		}

		/// <summary>
		/// Obtains a bitmap of the live camera capture and copies that to
		/// the specified buffer.
		/// </summary>
		/// <param name="bitmap">An instance of <see cref="Bitmap"/>
		/// into which the live camera image should be transferred.</param>
		protected virtual void UpdateLiveBitmap(Bitmap bitmap)
		{
		}

		/// <summary>
		/// Obtains a bitmap of a single still image from the camera.
		/// </summary>
		/// <returns>An instance of <see cref="Bitmap"/> containing
		/// a frame as reproduced by the camera, or <c>null</c> if
		/// none is immediately available.</returns>
		protected virtual Bitmap GetStillBitmap()
		{
			return null;
		}
		#endregion

		#region Activity
		/// <summary>
		/// Signals that the camera has detected motion over the
		/// specified threshold.
		/// </summary>
		protected virtual void SignalMotionThresholdExceeded()
		{
		}
		#endregion

		#region Graphic Operations
		private void DrawClipped(GraphicsArgs args, Image img)
		{
			var clippedRect = GetSourceRectangle(img.Size);
			var viewportRect = new Rectangle(Point.Empty, ViewportSize);

			clippedRect = Aspect.GetClippedAndStretchedRectangle(clippedRect,
				viewportRect.Size);

			args.Graphics.DrawImage(img, viewportRect, clippedRect,
				GraphicsUnit.Pixel);

			Canvas.DrawGuide(args, img.Size, viewportRect, clippedRect);
		}

		private void DrawFull(GraphicsArgs args, Image img)
		{
			var zoomedRect = GetSourceRectangle(img.Size);
			var viewportRect = new Rectangle(Point.Empty, ViewportSize);
			viewportRect = Aspect.GetLargestDestinationRectangle(
				zoomedRect.Size, viewportRect.Size);

			args.Graphics.DrawImage(img, viewportRect, zoomedRect,
				GraphicsUnit.Pixel);
		}

		private void DrawVirtualXY(GraphicsArgs args, Image img)
		{
			var g = args.Graphics;
			// With the default prepend order, the translation acts first in image pixels and the
			// scale follows. Scroll locations are therefore in unscaled image coordinates.
			g.ScaleTransform(Zoom, Zoom);
			g.TranslateTransform(-this.location.X, -this.location.Y);

			var rect = new Rectangle(Point.Empty, img.Size);
			args.Graphics.DrawImage(img, rect);

			// Reset before drawing the guide so it is positioned in viewport pixels, not scaled
			// image space.
			g.ResetTransform();

			rect = new Rectangle(Point.Empty, AvailableViewportSize);
			Canvas.DrawGuide(args, rect);
		}

		private Rectangle GetSourceRectangle(Size imgSize)
		{
			var sourceRect = new Rectangle(Point.Empty, imgSize);
			if (this.PreviewZoom == true)
			{
				// Example: ZoomPreview 2 with Zoom 4 gives 0.5, passed to
				// Aspect.GetZoomedRectangle as the preview factor.
				var zoomFactor = this.ZoomPreview / this.Zoom;
				sourceRect = Aspect.GetZoomedRectangle(sourceRect, zoomFactor);
			}
			return sourceRect;
		}
		#endregion

		#region Base Class Event Invocation
		protected virtual void HandleFrameMotion(float motion)
		{
			// Frames arriving while the control is hidden are ignored entirely, including pending
			// forced updates.
			if (IsShown == false)
			{
				return;
			}
			#region Initialize Local Variables
			var timestamp = DateTime.Now;

			// The flag is set on every frame while forced updates remain, and cleared only after a
			// notification goes out.
			if (ForceUpdates > 0)
			{
				ForceCameraUpdate = true;
			}

			var doRender = (motion >= MotionRedrawThreshold);
			#endregion

			#region Signal Motion
			// Notifications with zero motion are dropped once more than two are already queued, so
			// a still camera cannot pile up BeginInvoke calls faster than the UI thread drains
			// them. Any nonzero motion is always posted.
			if (motion != 0 || Interlocked.Read(ref Invoking) <= 2L)
			{
				var span = timestamp - lastMotion;
				// The frame is refreshed if motion reaches the threshold, a forced update is
				// pending, or less than redrawSpan (500 ms) has passed since the last frame at or
				// above the threshold. This keeps redrawing briefly after movement stops.
				var invalidate = doRender || ForceCameraUpdate || span < redrawSpan;

				if (invalidate == true)
				{
					UpdateViewfinderImage();
				}

				BeginInvoke(motionDelegate, new object[] { motion, invalidate });
				// Balanced by the decrement in OnMotion, which runs on the UI thread when the
				// posted call executes.
				Interlocked.Increment(ref Invoking);

				// A forced update is used up only when a notification is actually posted, so
				// skipped frames do not count toward the three.
				if (ForceUpdates > 0)
				{
					ForceCameraUpdate = false;
					ForceUpdates--;
				}
			}

			if (doRender)
			{
				// Only frames at or above the threshold restart the redrawSpan window.
				lastMotion = timestamp;
				SignalMotionThresholdExceeded();
			}
			#endregion
		}

		protected void OnMotion(float motion, bool invalidate)
		{
			try
			{
				if (Motion != null)
				{
					Motion(this,
						new MotionEventArgs(motion, invalidate));
				}
			}
			finally
			{
				// In a finally block so the queued count still drops when a Motion handler throws.
				// Otherwise the counter would stay high and zero-motion frames would be dropped
				// from then on.
				Interlocked.Decrement(ref Invoking);
			}
		}

		protected void OnStillFrame(object sender, ImageEventArgs e)
		{
			if (StillFrame != null)
			{
				StillFrame(this, e);
			}
		}

		/// <summary>
		/// Invokes the <see cref="CameraControlBase.StillStream"/>
		/// event.
		/// </summary>
		protected void OnStillStream(object sender, StreamEventArgs e)
		{
			if (StillStream != null)
			{
				StillStream(this, e);
			}
		}

		/// <summary>
		/// Invokes the <see cref="CameraControlBase.AutomaticTargetChanged"/>
		/// event.
		/// </summary>
		protected void OnAutomaticTargetChanged()
		{
			if (AutomaticTargetChanged != null)
			{
				AutomaticTargetChanged(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Graphic Configuration
		/// <summary>
		/// Gets the real text color that should be drawn by the
		/// control.
		/// </summary>
		public Color ImageForeColor
		{
			get
			{
				return ColorCombo.GetInvertedForeColor(IsColorInverted,
					ColorMode);
			}
		}

		/// <summary>
		/// Gets the real background color that should be painted
		/// on the control.
		/// </summary>
		public Color ImageBackColor
		{
			get
			{
				return ColorCombo.GetInvertedBackColor(IsColorInverted,
					ColorMode);
			}
		}
		#endregion

		#region Color Configuration
		public ColorMode ColorMode { get; protected set; }
		public virtual void SetColorMode(ColorMode mode)
		{
			ColorMode = mode;
		}

		public ColorCombo ColorCombo { get; protected set; }
		public virtual void SetColorCombo(ColorCombo combo)
		{
			// Null is rejected here, though the constructor stores its combo argument without this
			// check.
			if (combo == null)
			{
				throw new ArgumentNullException("combo");
			}
			ColorCombo = combo;
		}

		public bool IsColorInverted { get; protected set; }
		public virtual void SetColorInverted(bool inverted)
		{
			IsColorInverted = inverted;
		}
		#endregion

		#region Color Calibration Configuration
		public int MinBrightness { get; protected set; }
		public int MaxBrightness { get; protected set; }
		public int Brightness { get; protected set; }
		public virtual void SetBrightness(int brightness)
		{
			// MinBrightness and MaxBrightness default to 0, so only 0 is accepted until a derived
			// class sets the range. The same applies to contrast and saturation below.
			if (brightness < MinBrightness || brightness > MaxBrightness)
			{
				throw new ArgumentOutOfRangeException("brightness");
			}
			Brightness = brightness;
		}

		public int MinContrast { get; protected set; }
		public int MaxContrast { get; protected set; }
		public int Contrast { get; protected set; }
		public virtual void SetContrast(int contrast)
		{
			if (contrast < MinContrast || contrast > MaxContrast)
			{
				throw new ArgumentOutOfRangeException("contrast");
			}
			Contrast = contrast;
		}

		public int MinSaturation { get; protected set; }
		public int MaxSaturation { get; protected set; }
		public int Saturation { get; protected set; }
		public virtual void SetSaturation(int saturation)
		{
			if (saturation < MinSaturation ||
				saturation > MaxSaturation)
			{
				throw new ArgumentOutOfRangeException("saturation");
			}
			Saturation = saturation;
		}

		public int TintAmount { get; protected set; }
		public virtual void SetTintAmount(int tintAmount)
		{
			TintAmount = tintAmount;
		}

		public int GrayscaleContrast { get; protected set; }
		public virtual void SetGrayscaleContrast(int percentile, int contrast)
		{
			if (percentile <= 0)
			{
				throw new ArgumentOutOfRangeException("percentile");
			}
			// Requires contrast ± percentile/2 to stay within 0..100. Example: percentile 30
			// allows contrast 15..85. Integer division means an odd percentile 31 still uses 15.
			if ((contrast - (percentile / 2) < 0) ||
				(contrast + (percentile / 2) > 100))
			{
				throw new ArgumentOutOfRangeException("contrast");
			}

			ContrastPercentile = percentile;
			GrayscaleContrast = contrast;
		}

		public int ContrastOffset { get; protected set; }
		public virtual void SetContrastOffset(int offset)
		{
			// Limited to -255..255. ThresholdOffset below uses the same range.
			if (offset < -255 || offset > 255)
			{
				throw new ArgumentOutOfRangeException("offset");
			}
			ContrastOffset = offset;
		}

		public int ThresholdOffset { get; protected set; }
		public virtual void SetThresholdOffset(int offset)
		{
			if (offset < -255 || offset > 255)
			{
				throw new ArgumentOutOfRangeException("offset");
			}
			ThresholdOffset = offset;
		}
		#endregion

		#region Zoom
		public virtual float MinZoom { get; protected set; }
		public virtual float MaxZoom { get; protected set; }

		private float zoom;
		public virtual float Zoom
		{
			get
			{
				return zoom;
			}
			protected set
			{
				zoom = value;
			}
		}
		public virtual void SetZoom(float zoom)
		{
			if (zoom < MinZoom || zoom > MaxZoom)
			{
				throw new ArgumentOutOfRangeException("zoom");
			}
			Zoom = zoom;
			// Scroll bounds depend on Zoom, so they are recomputed here. ZoomPreview does not
			// enter the bounds, which is why SetZoomPreview skips this step.
			UpdateScrollBounds();
		}

		private bool previewZoom;
		public virtual bool PreviewZoom
		{
			get
			{
				// Reports false whenever the control does not support preview zoom, whatever was
				// set.
				return previewZoom && PreviewAvailable;
			}
			set
			{
				previewZoom = value;
			}
		}
		public virtual float ZoomPreview { get; protected set; }
		public virtual void SetZoomPreview(float zoom)
		{
			if (zoom < MinZoom || zoom > MaxZoom)
			{
				throw new ArgumentOutOfRangeException("zoom");
			}
			ZoomPreview = zoom;
		}
		#endregion

		#region Panning and Scrolling
		public virtual bool CanScrollLocation
		{
			get
			{
				return (DrawMode == CameraImageDrawMode.VirtualXY);
			}
		}

		private PointF location;
		public virtual PointF ScrollLocation
		{
			get
			{
				return location;
			}
			protected set
			{
				location = value;
			}
		}
		public virtual void SetLocation(PointF location)
		{
			if (CanScrollLocation)
			{
				// Each axis is clamped into scrollBounds. The raw value passed in is never stored.
				this.location.X = Math.Max(scrollBounds.Left,
					Math.Min(location.X, scrollBounds.Right));
				this.location.Y = Math.Max(scrollBounds.Top,
					Math.Min(location.Y, scrollBounds.Bottom));
			}
		}

		private RectangleF scrollBounds;
		public virtual RectangleF ScrollBounds
		{
			get
			{
				return scrollBounds;
			}
		}

		public virtual RectangleF VisibleBounds
		{
			get
			{
				return Rectangle.Empty;
			}
		}

		public virtual SizeF VisibleFraction
		{
			get
			{
				var vp = ViewportSize;
				// With no image yet, ImageSize is zero and the float division yields infinity or
				// NaN rather than throwing.
				return new SizeF(vp.Width / (ImageSize.Width * zoom),
					ViewportSize.Height / (ImageSize.Height * zoom));
			}
		}

		public virtual PointF OffsetScrollLocation(PointF offset)
		{
			if (CanScrollLocation)
			{
				// The offset is in viewport pixels and is divided by Zoom to move in image pixels.
				var origin = new PointF(location.X + (offset.X / Zoom),
					location.Y + (offset.Y / Zoom));
				SetLocation(origin);
				// Returns how far the requested point lay beyond the scroll bounds, in image
				// pixels. The result is zero when the move was not clamped.
				return new PointF(origin.X - location.X,
					origin.Y - location.Y);
			}
			return PointF.Empty;
		}

		private int scrollBarWidth;

		public Size ViewportSize { get; protected set; }

		public virtual void SetViewportSize(Size size, int scrollBarWidth)
		{
			ViewportSize = size;
			this.scrollBarWidth = scrollBarWidth;
			// The bounds depend on both the viewport and the scroll bar width, so they are
			// recomputed here.
			UpdateScrollBounds();
		}
		#endregion

		public virtual void Draw(GraphicsArgs args)
		{
			if (!IsConnected)
			{
				var rect = new Rectangle(Point.Empty, ViewportSize);
				Canvas.DrawNoCamera(args, rect);
				return;
			}
			Image displayImage = null;
			// Shares the lock with UpdateViewfinderImage. The freshest frame moves into ReadyImage
			// here, and the old ready bitmap becomes the next StableImage slot, so the painter
			// never holds a bitmap the capture side is writing.
			lock (this)
			{
				if (newStable && StableImage != null)
				{
					var temp = ReadyImage;
					ReadyImage = StableImage;
					StableImage = temp;
					newStable = false;
				}
				displayImage = ReadyImage;
			}
			// Before the first frame arrives, the viewport is cleared to the back colour.
			if (displayImage == null)
			{
				args.Graphics.Clear(args.ColorCombo.BackColor);
				return;
			}
			try
			{
				// SourceCopy overwrites destination pixels without blending. It is restored in the
				// finally block so later drawing on the same Graphics blends normally.
				args.Graphics.CompositingMode = CompositingMode.SourceCopy;
				switch (DrawMode)
				{
					case CameraImageDrawMode.Clipped:
						DrawClipped(args, displayImage);
						break;

					case CameraImageDrawMode.Full:
					case CameraImageDrawMode.Capture:
						DrawFull(args, displayImage);
						break;

					case CameraImageDrawMode.VirtualXY:
						DrawVirtualXY(args, displayImage);
						break;
				}
			}
			finally
			{
				args.Graphics.CompositingMode = CompositingMode.SourceOver;
			}
		}

		#region Device Settings

		/// <summary>
		/// Gets a value indicating whether a video source is active.
		/// </summary>
		/// <remarks>
		/// This property should mirror the value in 
		/// <see cref="IsVideoRunning"/> when the video is actually
		/// running.
		/// </remarks>
		public virtual bool IsConnected
		{
			get
			{
				return false;
			}
		}

		#region Device Settings Object

		/// <summary>
		/// Gets the currrent camera settings.
		/// </summary>
		/// <remarks>
		/// Use this property to obtain a serializable version of all
		/// the camera settings that can be saved and reloaded later.
		/// </remarks>
		public ICameraSettings Settings { get; protected set; }

		#endregion

		#region Resolution

		/// <summary>
		/// Gets a list of supported pixel resolutions.
		/// </summary>
		public virtual IList<Size> SupportedResolutions
		{
			get
			{
				return new List<Size>();
			}
		}

		public Size Resolution { get; protected set; }

		/// <summary>
		/// Sets the resolution of the camera preview.
		/// </summary>
		/// <param name="resolution">An instance of <see cref="Size"/> representing
		/// the new resolution.</param>
		public virtual void SetResolution(Size resolution)
		{
			Resolution = resolution;
		}
		#endregion

		#region Frame Rate

		/// <summary>
		/// Gets a list of supported capture frame rates, in frames per second.
		/// </summary>
		public virtual IList<int> SupportedFrameRates
		{
			get
			{
				return new List<int>();
			}
		}

		public int FrameRate { get; protected set; }

		public virtual void SetFrameRate(int fps)
		{
			FrameRate = fps;
		}
		#endregion

		#region Bit Rate

		/// <summary>
		/// Gets a list of supported bitrates, in bits per second.
		/// </summary>
		public virtual IList<int> SupportedBitRates
		{
			get
			{
				return new List<int>();
			}
		}

		public int BitRate { get; protected set; }

		public virtual void SetBitRate(int bps)
		{
			BitRate = bps;
		}
		#endregion

		#region Magnification
		/// <summary>
		/// Gets a value indicating whether the device supports optically
		/// zooming the view.
		/// </summary>
		public virtual bool HasOpticalZoom
		{
			get
			{
				return false;
			}
		}

		public virtual float MaxOpticalZoom { get; protected set; }
		#endregion

		#region Capture Size

		public PaperSize CaptureSize { get; protected set; }

		/// <summary>
		/// Sets the best size to capture an image with.
		/// </summary>
		/// <param name="size">An instance of <see cref="PaperSize"/>
		/// indicating the maximum size and best image quality to
		/// use.</param>
		public virtual void SetCaptureSize(PaperSize size)
		{
			CaptureSize = size;
		}
		#endregion

		#region Focus Control Properties and Methods

		/// <summary>
		/// Gets a value indicating whether the current device supports
		/// manual focus-distance control.
		/// </summary>
		public virtual bool HasManualFocus
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current device supports
		/// focusing on a one-time basis.
		/// </summary>
		public virtual bool HasAutofocus
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current device supports
		/// continuous autofocus.
		/// </summary>
		public virtual bool HasContinuousAutofocus
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether continuous autofocus is
		/// enabled, if it is supported.
		/// </summary>
		public virtual bool ContinuousAutofocus
		{
			get
			{
				return false;
			}
		}

		public virtual void SetContinuousAutofocus(bool enabled)
		{
			throw new NotImplementedException(
				Resources.UnsupportedCameraOperation);
		}

		/// <summary>
		/// Gets the minimum camera focus, if focus is supported by the
		/// device.
		/// </summary>
		public virtual int MinFocus
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the maximum camera focus, if the device supports full
		/// manual focus control.
		/// </summary>
		public virtual int MaxFocus
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the current focus of the camera, if manual focus
		/// control is supported.
		/// </summary>
		public virtual int CameraFocus
		{
			get
			{
				return 0;
			}
		}

		public virtual void SetCameraFocus(int focus)
		{
			throw new NotImplementedException(
				Resources.UnsupportedCameraOperation);
		}

		/// <summary>
		/// Refocuses the camera immediately.
		/// </summary>
		/// <exception cref="NotImplementedException">Always thrown.</exception>
		public virtual void Refocus()
		{
			throw new NotImplementedException(
				Resources.UnsupportedCameraOperation);
		}
		#endregion

		#region Draw Mode
		/// <summary>
		/// Gets the way the camera image is drawn in the viewport.
		/// </summary>
		public CameraImageDrawMode DrawMode { get; protected set; }

		/// <summary>
		/// Sets the way the camera image is drawn and updates scroll
		/// bounds to match.
		/// </summary>
		/// <param name="mode">The new draw mode.</param>
		public virtual void SetDrawMode(CameraImageDrawMode mode)
		{
			DrawMode = mode;
			// Switching to or from VirtualXY either creates scroll bounds or empties them.
			UpdateScrollBounds();
		}
		#endregion

		#region Still Capturing
		/// <summary>
		/// Gets a value indicating whether the current camera
		/// supports an explicitly signaled still capture trigger.
		/// </summary>
		/// <remarks>
		/// If this value is true, using the <see cref="StillFrame"/> event
		/// requires calling <see cref="TriggerStillCapture"/> to obtain the
		/// next viewfinder image.
		/// </remarks>
		public virtual bool HasStillCaptureTrigger
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// For cameras that support an explicity signaled still capture
		/// trigger, signals that trigger.
		/// </summary>
		/// <exception cref="NotImplementedException">Always thrown.</exception>
		public virtual void TriggerStillCapture()
		{
			throw new NotImplementedException(
				Resources.UnsupportedCameraOperation);
		}
		#endregion

		/// <summary>
		/// Gets a value indicating whether the viewfinder is currently
		/// displaying a live preview from the camera.
		/// </summary>
		public bool IsVideoRunning { get; protected set; }
		/// <summary>
		/// Gets a value indicating whether the control is visible
		/// to the user and should pass motion events to attached
		/// handlers.
		/// </summary>
		/// <remarks>
		/// This property must explicitly be set to <c>true</c> by
		/// the parent viewfinder.
		/// </remarks>
		public bool IsShown { get; set; }

		#region Viewfinder Unstable Image
		public virtual void UpdateViewfinderImage()
		{
			// AlwaysGetBitmap, or a missing buffer, replaces the unstable bitmap with a new one
			// from GetLiveBitmap. The old buffer is disposed first.
			if (UnstableImage == null || this.AlwaysGetBitmap)
			{
				if (UnstableImage != null)
				{
					UnstableImage.Dispose();
				}
				UnstableImage = GetLiveBitmap();
			}
			else
			{
				// Reuses the existing buffer. An ArgumentException falls back to a fresh bitmap
				// from GetLiveBitmap, which may return null and leave no unstable buffer.
				try
				{
					UpdateLiveBitmap(UnstableImage);
				}
				catch (ArgumentException)
				{
					UnstableImage.Dispose();
					UnstableImage = GetLiveBitmap();
				}
			}
			if (UnstableImage != null)
			{
				// The combined rotation is applied to every captured frame before it is shared, so
				// all draw modes and scroll bounds see the rotated size.
				UnstableImage.RotateFlip(CombinedRotateFlipType);
				UpdateScrollBounds(UnstableImage);
			}
			// Rotation and scroll-bound updates happen outside the lock, on the bitmap only this
			// method touches. Only the reference swap is guarded, so Draw blocks for as short a
			// time as possible.
			lock (this)
			{
				if (UnstableImage != null)
				{
					var temp = StableImage;
					StableImage = UnstableImage;
					UnstableImage = temp;
					// Tells Draw that StableImage holds a frame it has not displayed yet. Draw
					// clears the flag after moving that frame into ReadyImage.
					newStable = true;
				}
			}
		}
		private bool newStable;
		#endregion

		#region Still Capture
		/// <summary>
		/// Uses the current camera properties to capture a still image
		/// from the current video feed.
		/// </summary>
		/// <returns>An instance of <see cref="MemoryStream"/> containing
		/// an JPEG rendering of the source image.</returns>
		/// <remarks>
		/// The caller is responsible for disposing of the returned
		/// <see cref="MemoryStream"/> when it is no longer required.
		/// </remarks>
		public virtual MemoryStream CaptureStill()
		{
			// Returns null when no camera is connected or no still is available, never an empty
			// stream.
			if (IsConnected == false)
			{
				return null;
			}

			using (var bitmap = GetStillBitmap())
			{
				if (bitmap == null)
				{
					return null;
				}

				var stream = new MemoryStream();
				bitmap.Save(stream, ImageFormat.Jpeg);
				// The stream is rewound so the caller reads the JPEG from its first byte. The
				// bitmap is disposed by the using block, but the stream is the caller's to
				// dispose.
				stream.Seek(0, SeekOrigin.Begin);
				return stream;
			}
		}
		#endregion

		/// <summary>
		/// Gets the estimated amount of time required for the
		/// video stream to settle after changing settings.
		/// </summary>
		/// <remarks>
		/// Device implementations may return 0, indicating that no
		/// delay is needed.</remarks>
		public TimeSpan SettleTime { get; protected set; }

		#region Target Configuration
		/// <summary>
		/// Gets the desired camera target.
		/// </summary>
		public CameraTarget CameraTarget { get; protected set; }

		/// <summary>
		/// Gets the target detected in real time from the current
		/// camera image, or <see cref="CameraTarget.Automatic"/>
		/// if no target mode has been detected.
		/// </summary>
		public CameraTarget AutomaticTarget { get; protected set; }

		/// <summary>
		/// Gets the real camera target in use, which is either
		/// <see cref="CameraTarget"/> if a concrete value, or
		/// <see cref="AutomaticTarget"/> if no
		/// <see cref="CameraTarget"/> has been selected.
		/// </summary>
		public CameraTarget EffectiveTarget
		{
			get
			{
				if (CameraTarget != CameraTarget.Automatic)
				{
					return CameraTarget;
				}
				if (AutomaticTarget != CameraTarget.Automatic)
				{
					return AutomaticTarget;
				}
				// Falls back to Document when neither the chosen nor the detected target is
				// concrete.
				return CameraTarget.Document;
			}
		}

		/// <summary>
		/// Sets the target being captured so that it appears
		/// right-side-up as needed.
		/// </summary>
		/// <param name="target">An instance of <see cref="CameraTarget"/>
		/// that defines the medium being captured.</param>
		public virtual void SetCameraTarget(CameraTarget target)
		{
			CameraTarget = target;
			UpdateRotateFlipTypeForTarget();
			UpdateCombinedRotateFlipType();
			// Forces the next three posted notifications to refresh the frame, so the new
			// orientation appears even without camera motion.
			ForceUpdates = UpdatesToForce;
		}

		protected virtual RotateFlipType CameraRotateFlipType
		{
			get
			{
				return RotateFlipType.RotateNoneFlipNone;
			}
		}

		protected virtual void UpdateRotateFlipTypeForTarget()
		{
			RotateFlipTypeForTarget = CameraRotateFlipType;
		}
		#endregion
		#region Rotation
		public RotateFlipType RotateFlipTypeForTarget { get; protected set; }
		public RotateFlipType ManualRotation { get; protected set; }
		public void SetManualRotation(RotateFlipType rotateFlipType)
		{
			ManualRotation = rotateFlipType;
			UpdateCombinedRotateFlipType();
			// Forces redraws as in SetCameraTarget, so the new rotation appears while the camera
			// is still.
			ForceUpdates = UpdatesToForce;
		}

		protected void UpdateCombinedRotateFlipType()
		{
			CombinedRotateFlipType = Rotation.Combine(RotateFlipTypeForTarget,
				ManualRotation);
		}
		public RotateFlipType CombinedRotateFlipType { get; protected set; }

		#endregion
		#endregion
	}
}
