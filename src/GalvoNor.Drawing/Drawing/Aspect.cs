/*
 * Computes rectangles that fit, crop or zoom one area into another while keeping the
 * width-to-height ratio. GetRatio gives width over height, and the fit and crop methods divide the
 * destination ratio by the source ratio to choose which side shrinks.
 */
namespace GalvoNor.Drawing {
	using System;
	using System.Drawing;
	
	public static class Aspect {
		
		public static float GetRatio(this Size size) {
			return (float)size.Width / size.Height;
		}
		
		public static Rectangle GetLargestDestinationRectangle(Size img, Size dest) {
			Rectangle rect = new Rectangle(Point.Empty, dest);

			// Example: a 200x100 image in a 100x100 destination gives 0.5, so the height becomes
			// 50 and Y becomes 25, a centred band.
			float ratio = Aspect.GetRatio(dest) / Aspect.GetRatio(img);
			if (ratio < 1) {
				// It's too narrow, Captain!
				rect.Height = (int)(dest.Height * ratio);
				rect.Y += (dest.Height - rect.Height) / 2;
			} else if (ratio > 1) {
				// Too flat!
				rect.Width = (int)(dest.Width / ratio);
				rect.X += (dest.Width - rect.Width) / 2;
			}
			
			return rect;
		}
		
		public static Rectangle GetClippedAndStretchedRectangle(Rectangle src, Size dest) {
			// Unlike the fit above, X and Y are kept, so the crop stays at the source's top-left
			// corner.
			float ratio = Aspect.GetRatio(dest) / Aspect.GetRatio(src.Size);
			if (ratio < 1) {
				// It's too narrow, Captain!
				src.Width = (int)Math.Round(src.Width * ratio);
			} else if (ratio > 1) {
				// Too flat!
				src.Height = (int)Math.Round(src.Height / ratio);
			}
			return src;
		}
		
		public static Rectangle GetZoomedRectangle(Rectangle rect, float zoom) {
			Rectangle zoomedRect = rect;
			// Zoom 2 on 100x100 at 0,0 gives 50x50 at 25,25.
			zoomedRect.Width = (int)(rect.Width / zoom);
			zoomedRect.Height = (int)(rect.Height / zoom);
			zoomedRect.X = rect.X + ((rect.Width - zoomedRect.Width) / 2);
			zoomedRect.Y = rect.Y + ((rect.Height - zoomedRect.Height) / 2);
			return zoomedRect;
		}
		
		public static PointF GetZoomedLocation(RectangleF viewport, float zoom) {
			PointF loc = viewport.Location;
			SizeF zoomed = new SizeF(viewport.Width / zoom, viewport.Height / zoom);
			loc.X += (viewport.Width - zoomed.Width) / 2;
			loc.Y += (viewport.Height - zoomed.Height) / 2;
			return loc;
		}
	}
}
