using System;
using System.Drawing;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Represents an image item. The image is drawn at the bottom-left corner of the
    /// destination rectangle.
    /// </summary>
    public class ImageOsdItem : IOsdItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageOsdItem"/> class.
        /// </summary>
        /// <param name="image">The image to draw.</param>
        public ImageOsdItem(Image image)
        {
            this.image = image;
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
            // Height is capped at dest's height; the icon is still drawn at full IconSize.
            int height = Math.Min(dest.Height, OnScreenDisplay.IconSize.Height);
            // Under about 60 pixels the padding is dropped and the icon is pinned to the top-left.
            // Otherwise it sits above the scrollbar: with dest height 480 and scrollbar 17, Y =
            // 480 - 64 - 15 - 17 = 384.
            var rect = new Rectangle(
                dest.Width > 60 ? OnScreenDisplay.Padding : 0,
                dest.Height > 60
                ? dest.Height - height - OnScreenDisplay.Padding - scrollBarWidth
                : 0,
                OnScreenDisplay.IconSize.Width,
                OnScreenDisplay.IconSize.Height
                );
            args.Graphics.DrawImage(image, rect);
        }

        private Image image;
    }
}
