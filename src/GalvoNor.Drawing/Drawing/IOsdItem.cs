using System.Drawing;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Represents an item shown by the <see cref="OnScreenDisplay"/>.
    /// </summary>
    public interface IOsdItem
    {
        void Draw(GraphicsArgs args, Rectangle dest, int scrollBarWidth);
    }
}
