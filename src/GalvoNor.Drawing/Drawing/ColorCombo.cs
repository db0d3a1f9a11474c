using System.Drawing;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Represents the fore, back and highlight colours a canvas draws with.
    /// </summary>
    public class ColorCombo
    {
        public ColorCombo(Color foreColor, Color backColor, Color highlightColor)
        {
            ForeColor = foreColor;
            BackColor = backColor;
            HighlightColor = highlightColor;
        }

        public Color ForeColor { get; private set; }

        public Color BackColor { get; private set; }

        public Color HighlightColor { get; private set; }

        /// <summary>
        /// Gets the fore colour to draw with. Inverted in <see cref="ColorMode.Color"/>, the
        /// picture keeps its own colours and is inverted, so the colour is complemented; in any
        /// other mode the two colours of the combo swap.
        /// </summary>
        public Color GetInvertedForeColor(bool inverted, ColorMode mode)
        {
            return GetColor(ForeColor, BackColor, inverted, mode);
        }

        /// <summary>
        /// Gets the back colour to draw with, the mirror of <see cref="GetInvertedForeColor"/>.
        /// </summary>
        public Color GetInvertedBackColor(bool inverted, ColorMode mode)
        {
            return GetColor(BackColor, ForeColor, inverted, mode);
        }

        private static Color GetColor(Color color, Color other, bool inverted, ColorMode mode)
        {
            if (!inverted)
            {
                return color;
            }
            if (mode == ColorMode.Color)
            {
                return Color.FromArgb(255 - color.R, 255 - color.G, 255 - color.B);
            }
            return other;
        }
    }
}
