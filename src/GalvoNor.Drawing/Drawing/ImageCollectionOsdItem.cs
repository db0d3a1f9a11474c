using System.Collections.Generic;
using System.Drawing;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Represents a collection of image items. Each image is drawn at the bottom-right
    /// corner of the bounds.
    /// </summary>
    public class ImageCollectionOsdItem : IOsdItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageCollectionOsdItem"/> class.
        /// </summary>
        /// <param name="images">The images to draw.</param>
        public ImageCollectionOsdItem(ICollection<Image> images)
        {
            this.images = images;
        }

        /// <summary>
        /// Draws the on-screen display.
        /// </summary>
        /// <param name="args">The <see cref="GraphicsArgs"/>.</param>
        /// <param name="dest">
        /// The destination <see cref="Rectangle"/> that indicates the boundaries of the display.
        /// </param>
        /// <param name="scrollBarWidth">
        /// The width of any scrollbar.
        /// </param>
        public void Draw(GraphicsArgs args, Rectangle dest, int scrollBarWidth)
        {
            int i = 0;
            foreach (var image in images)
            {
                // The first image gets the largest slot count, so the images line up left to
                // right, with the last one nearest the right edge.
                Rectangle rect = GetIconRectangle(images.Count - i, dest, scrollBarWidth);
                args.Graphics.DrawImage(image, rect);
                i++;
            }
        }

        /// <summary>
        /// Slot count is counted from the right: count 1 puts the icon at dest.Width -
        /// scrollBarWidth - 79, and count 2 puts it 79 pixels further left.
        /// </summary>
        protected static Rectangle GetIconRectangle(int count, Rectangle dest, int scrollBarWidth)
        {
            ///         ,-------.
            /// [Icon, Icon]    |
            ///         `-------`

            return new Rectangle(
                dest.Width - scrollBarWidth - (OnScreenDisplay.IconSize.Width + OnScreenDisplay.Padding) * count,
                dest.Height - OnScreenDisplay.IconSize.Height - OnScreenDisplay.Padding - scrollBarWidth,
                OnScreenDisplay.IconSize.Width,
                OnScreenDisplay.IconSize.Height
                );
        }

        private ICollection<Image> images;
    }
}
