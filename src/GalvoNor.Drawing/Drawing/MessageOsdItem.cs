using System.Drawing;
using System.Windows.Forms;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Represents a message <see cref="IOsdItem"/>.
    /// </summary>
    public class MessageOsdItem : IOsdItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MessageOsdItem"/> class.
        /// </summary>
        /// <param name="font">The font to use.</param>
        /// <param name="format">The string format to use.</param>
        /// <param name="message">The message to draw.</param>
        public MessageOsdItem(Font font, StringFormat format, string message)
        {
            // The font and format are shared with OnScreenDisplay and not owned here, so they are
            // unusable once that display is disposed.
            this.font = font;
            this.format = format;
            this.message = message;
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
            OnScreenDisplay.DrawMessage(args, dest, message, font, format);
        }

        private Font font;
        private StringFormat format;
        private string message;
    }
}
