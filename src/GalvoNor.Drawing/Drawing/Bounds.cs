using System;
using System.Drawing;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Contains helper methods for bound calc.
    /// </summary>
    public static class Bounds
    {
        /// <summary>
        /// Rectangle that makes expanding simple.
        /// </summary>
        public static Rectangle MinRectangle
        {
            // A seed for ExpandBounds. Its X and Y lose every Min comparison and its Right and
            // Bottom every Max comparison, so the first element sets all four edges.
            get { return Rectangle.FromLTRB(
                Int32.MaxValue, Int32.MaxValue,
                Int32.MinValue, Int32.MinValue); }
        }

        /// <summary>
        /// Includes bounds of elem to bounds of bounds.
        /// </summary>
        /// <param name="bounds">
        /// A bounds to be expanded.
        /// </param>
        /// <param name="elem">
        /// A rectangle that indicates expanding direction.
        /// </param>
        public static void ExpandBounds(ref Rectangle bounds, Rectangle elem)
        {
            // A copy is taken first because bounds.X changes before old.Right is read.
            Rectangle old = bounds;

            // X
            bounds.X = Math.Min(old.X, elem.X);

            // Y
            bounds.Y = Math.Min(old.Y, elem.Y);

            // Width
            int maxRight = Math.Max(old.Right, elem.Right);
            // Width is measured from the new left edge so that the right edge stays at maxRight.
            bounds.Width = maxRight - bounds.X;

            // Height
            int maxBottom = Math.Max(old.Bottom, elem.Bottom);
            bounds.Height = maxBottom - bounds.Y;
        }

        /// <summary>
        /// Treats elem as rotated a quarter turn, with its width and height swapped. For example, a
        /// 10x20 elem at (0,0) reaches x=20 and y=10.
        /// </summary>
        public static void ExpandBoundsSwapped(
            ref Rectangle bounds, Rectangle elem)
        {
            Rectangle old = bounds;

            // X
            bounds.X = Math.Min(old.X, elem.X);

            // Y
            bounds.Y = Math.Min(old.Y, elem.Y);

            // Width
            int maxRight = Math.Max(old.Right, elem.X + elem.Height);
            bounds.Width = maxRight - bounds.X;

            // Height
            int maxBottom = Math.Max(old.Bottom, elem.Y + elem.Width);
            bounds.Height = maxBottom - bounds.Y;
        }

        public static int GetArea(this Rectangle rect)
        {
            // This can overflow int for very large rectangles.
            return rect.Width * rect.Height;
        }

        /// <summary>
        /// Gets the center of the rectangle.
        /// </summary>
        /// <param name="rect">
        /// Target rectangle.
        /// </param>
        public static Point GetCenter(this Rectangle rect)
        {
            // Integer division truncates. For example, X=0 and Width=5 give a center at 2.
            return new Point(
                rect.X + rect.Width / 2,
                rect.Y + rect.Height / 2);
        }

        /// <summary>
        /// Gets the center of the rectangle.
        /// </summary>
        /// <param name="rect">
        /// Target rectangle.
        /// </param>
        public static PointF GetCenter(this RectangleF rect)
        {
            return new PointF(
                rect.X + rect.Width / 2,
                rect.Y + rect.Height / 2);
        }

        /// <summary>
        /// Gets the bottom right point of the rectangle.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static PointF GetBottomRight(this RectangleF rect)
        {
            return new PointF(rect.Right, rect.Bottom);
        }

        /// <summary>
        /// Calculates difference between points.
        /// </summary>
        public static Size GetDifference(this Point p1, Point p2)
        {
            return new Size(p1.X - p2.X, p1.Y - p2.Y);
        }

        /// <summary>
        /// Calculates difference between points.
        /// </summary>
        public static SizeF GetDifference(this PointF p1, PointF p2)
        {
            return new SizeF(p1.X - p2.X, p1.Y - p2.Y);
        }

        public static int GetDistance(this Point p1, Point p2)
        {
            int xDiff = p1.X - p2.X;
            int yDiff = p1.Y - p2.Y;
            // The result is rounded to the nearest integer. For example, a difference of (3,4)
            // gives 5, and (1,1) gives 1.
            return (int)Math.Round(
                Math.Sqrt(xDiff * xDiff + yDiff * yDiff));
        }

        public static int GetDistance(this Size size)
        {
            return (int)Math.Round(
                Math.Sqrt(size.Width * size.Width + size.Height * size.Height));
        }

        public static float GetDistance(this PointF p1, PointF p2)
        {
            float xDiff = p1.X - p2.X;
            float yDiff = p1.Y - p2.Y;
            return (float)Math.Sqrt(xDiff * xDiff + yDiff * yDiff);
        }

        public static float GetDistance(this SizeF size)
        {
            return (float)Math.Sqrt(size.Width * size.Width + size.Height * size.Height);
        }

        /// <summary>
        /// Gets distance from the center of the rectangle.
        /// </summary>
        /// <param name="rect">Target rectangle.</param>
        /// <param name="point">Target point.</param>
        /// <returns></returns>
        public static int GetDistanceFromCenter(
            this Rectangle rect, Point point)
        {
            Point center = GetCenter(rect);
            return GetDistance(center, point);
        }

        /// <summary>
        /// Gets distance from the center of the rectangle.
        /// </summary>
        /// <param name="rect">Target rectangle.</param>
        /// <param name="point">Target point.</param>
        /// <returns></returns>
        public static float GetDistanceFromCenter(
            this RectangleF rect, PointF point)
        {
            PointF center = GetCenter(rect);
            return GetDistance(center, point);
        }

        public static float GetDistanceFromEdge(
            this RectangleF rect, PointF point)
        {
            // The point is clamped onto the rectangle, so a point inside gives 0.
            PointF nearest = Point.Empty;

            if (point.X < rect.Left)
                nearest.X = rect.Left;
            else if (point.X < rect.Right)
                nearest.X = point.X;
            else
                nearest.X = rect.Right;

            if (point.Y < rect.Top)
                nearest.Y = rect.Top;
            else if (point.Y < rect.Bottom)
                nearest.Y = point.Y;
            else
                nearest.Y = rect.Bottom;

            return GetDistance(nearest, point);
        }

        /// <summary>
        /// Scales size by given factor.
        /// </summary>
        public static void Scale(ref SizeF size, float factor)
        {
            // Scaling is done in place through the ref parameter.
            size.Width *= factor;
            size.Height *= factor;
        }

        /// <summary>
        /// Scales rectangle by given factor.
        /// </summary>
        public static void Scale(ref RectangleF rect, float factor)
        {
            // Location is scaled as well as size, so the rectangle scales about the origin and not
            // about its center.
            rect.X *= factor;
            rect.Y *= factor;
            rect.Width *= factor;
            rect.Height *= factor;
        }
    }
}
