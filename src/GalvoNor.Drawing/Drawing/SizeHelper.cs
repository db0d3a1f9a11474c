using System;
using System.Collections.Generic;
using System.Drawing;

namespace GalvoNor.Drawing
{
    public static class SizeHelper
    {
        /// <summary>
        /// A lower bound for size comparision.
        /// </summary>
        public static Size MinSize
        {
            // Its area is Int32.MinValue, below that of any other size.
            get { return new Size(Int32.MinValue, 1); }
        }

        /// <summary>
        /// Gets an area of the size.
        /// </summary>
        public static int GetArea(this Size size)
        {
            return size.Width * size.Height;
        }

        /// <summary>
        /// Gets the largest one from the sizes.
        /// </summary>
        public static Size GetLargest(this IList<Size> sizes)
        {
            if (sizes == null)
                throw new ArgumentNullException("sizes");

            // An empty list returns MinSize. When two sizes have equal areas, the first one is
            // kept.
            Size max = MinSize;

            foreach (Size size in sizes)
            {
                if (GetArea(size) > GetArea(max))
                    max = size;
            }

            return max;
        }
    }
}
